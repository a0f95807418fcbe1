/*
 * Shared network constants: the frame start flag, the six-byte header size, two socket codes and
 * the compression bit.
 */
using System;

public static class GSDEFINE
{
    public static Int16 GG_STX = 0x66CC;
    public static int GG_NET_HEAD_SIZE = 6; //4+2=GG_NET_HEAD_SIZE
    public static int FIONREAD = unchecked((int)0X4004667F);
    public static Int32 CONNECTING_ERR_CODE = 10035;

    //网络包状态 
    public static Int16 GG_NET_FLAG_COMPRESS = 0x01; //1<<0
}
