/*
 * Repeatedly negates a shared static integer in a loop and returns it, giving a simple repeatable
 * workload.
 */
namespace testlib
{
    public class ILRunTimeTestPerf
    {
        /// <summary>
        /// Kept between calls, so each call starts from the sign the previous call left.
        /// </summary>
        static int val = -1;
        public static int DoSomeThing(int type, int count)
        {
            for (int i = 0; i < count; i++)
            {
                // Works out to -val, so each pass flips the sign: from -1, count 3 gives 1.
                val = val * -1 + val + val * -1;
            }
            return val;
        }
    }
}
