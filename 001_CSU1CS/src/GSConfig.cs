public static class GSConfig
{
    //0--不压缩  1--压缩  2--自适应   //通过lua脚本设置;默认自适应
    public static int sendBuffCompressType = 2;
    public static int sendBuffCompressSize = 200;
}
