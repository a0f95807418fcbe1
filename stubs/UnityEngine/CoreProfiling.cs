// Stand-in for UnityEngine.Profiling.Profiler: samples are no-ops; memory figures come from the .NET runtime.
using System;
using System.Diagnostics;

namespace UnityEngine.Profiling
{
    public static partial class Profiler
    {
        public static bool enabled { get; set; }

        public static void BeginSample(string name) { }
        public static void BeginSample(string name, Object targetObject) { }
        public static void EndSample() { }

        public static long GetMonoUsedSizeLong() { return GC.GetTotalMemory(false); }
        public static uint GetMonoUsedSize() { return (uint)Math.Min(uint.MaxValue, GetMonoUsedSizeLong()); }
    }
}
