/// <summary>
/// Device performance test results handed to Lua (U1GameInit.AutoSetQuality).
/// </summary>
public class WELLANOPerformTestUtil
{
    public class DeviceScore
    {
        public enum PipeType
        {
            PT_Unknown = 0,
        }

        public int cpuScore;
        public int gpuScore;
        public PipeType pipeType;
        public int memoryMB;

        /// <summary>
        /// Stores the four values exactly as given, with no range checks; the Lua binding's New
        /// passes them in this same order.
        /// </summary>
        public DeviceScore(int _cpuScore, int _gpuScore, PipeType _pipeType, int _memoryMB)
        {
            cpuScore = _cpuScore;
            gpuScore = _gpuScore;
            pipeType = _pipeType;
            memoryMB = _memoryMB;
        }
    }
}
