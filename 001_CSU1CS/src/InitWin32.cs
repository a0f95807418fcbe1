/*
 * Decides whether this game process may keep running on the Windows player: on other platforms it
 * always may, and on Windows it may when a development symbol file sits in the working directory
 * or no other process shares its name. The symbol-file check runs lazily on the first query and
 * its result is cached for later calls.
 */
using UnityEngine;





public class InitWin32

{

    bool mInit = false;

    bool mIsWin32InternalVersion;



    public InitWin32()

    {

    }



    void Init()

    {

        if (Application.platform == RuntimePlatform.WindowsPlayer)

        {

            // Relative path, so it is resolved against the process working directory.
            if (System.IO.File.Exists("player_win_development_x86.pdb"))

            {

                mIsWin32InternalVersion = true;

            }

            else

            {

                mIsWin32InternalVersion = false;

            }

        }

        else

        {

            mIsWin32InternalVersion = false;

        }



        mInit = true;

    }



    public bool IsWin32InternalVersion()

    {

        if (!mInit)

        {

            Init();

        }



        return mIsWin32InternalVersion;

    }



    public bool IsThisProcessAvailable()

    {

        if (!mInit)

        {

            Init();

        }



        return (Application.platform != RuntimePlatform.WindowsPlayer ||

            mIsWin32InternalVersion || !CheckMoreThanOneProcess());

    }



    static bool CheckMoreThanOneProcess()

    {

        bool res = false;



        System.Diagnostics.Process cur_process = System.Diagnostics.Process.GetCurrentProcess();

        // The list of processes with this name includes this one, hence the id comparison below.
        System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(cur_process.ProcessName);

        foreach (System.Diagnostics.Process process in processes)

        {

            if (process.Id != cur_process.Id)

            {

                res = true;

                break;

            }

        }



        return res;

    }



    public static void ShowWin32MessageBox(string title, string message)

    {

    }

}
