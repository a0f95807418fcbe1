/*
 * Registers managed callbacks with the native "ulua" library by id: each typed helper turns its
 * delegate into a native function pointer and hands it to the single untyped registration export.
 */
using System;
using System.Runtime.InteropServices;

public class CSCDll
{
    const string LUADLL = "ulua";

    [DllImport(LUADLL, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void wellano_ffi_register_csharp(int funcid, IntPtr func);

    public delegate void f_v_i1f3(int i1, float f1, float f2, float f3);
    public delegate void f_v_i1f4(int i1, float f1, float f2, float f3, float f4);

    public static void wellano_ffi_register_v_i1f3(int funcid, f_v_i1f3 func)
    {
        wellano_ffi_register_csharp(funcid, Marshal.GetFunctionPointerForDelegate(func));
    }

    public static void wellano_ffi_register_v_i1f4(int funcid, f_v_i1f4 func)
    {
        wellano_ffi_register_csharp(funcid, Marshal.GetFunctionPointerForDelegate(func));
    }
}
