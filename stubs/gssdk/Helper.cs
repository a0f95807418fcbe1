// Stand-in of the gssdk platform helper: the SDK's service is not rebuilt; init only marks it started.
namespace gssdk
{
    public static class Helper
    {
        public static bool inited;

        public static void init()
        {
            inited = true;
        }
    }
}
