/*
 * Tracks nested profiling sections as a stack of names: BeginProfile pushes, EndProfile pops the
 * innermost, and an EndProfile with nothing open is ignored.
 */
using System.Collections.Generic;

namespace CSU1CS
{
    /// <remarks>
    /// 战斗逻辑的分段采样标记（BeginProfile/EndProfile 成对、可嵌套）；没有外接分析器，只维护当前的段
    /// </remarks>
    public static class CSU1Profiler
    {
        public static bool enableProfile = false;
        public static bool detailProfile = false;

        static Stack<string> sOpen = new Stack<string>();

        public static void BeginProfile(string name)
        {
            sOpen.Push(name);
        }

        public static void EndProfile()
        {
            if (sOpen.Count > 0)
                sOpen.Pop();
        }
    }
}
