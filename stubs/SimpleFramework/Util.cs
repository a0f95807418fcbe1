// Stand-in of SimpleFramework.Util (uLua's framework): the folder the game's downloaded data lives in.
using UnityEngine;

namespace SimpleFramework
{
    public static class Util
    {
        public static string DataPath
        {
            get { return Application.persistentDataPath; }
        }
    }
}
