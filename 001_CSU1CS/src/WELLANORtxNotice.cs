/*
 * RtxNotice logs noticeContent as an error and ignores namelist.
 */
using System;
using System.Text;

public class WELLANORtxNotice
{
	public static void RtxNotice(string namelist, string noticeContent)
	{
		WELLANOLogBase.LogErr(noticeContent);
	}

	static string EncodeUrlString(string str)
	{
		StringBuilder sb = new StringBuilder();
		byte[] byStr = System.Text.Encoding.UTF8.GetBytes(str);
		for (int i = 0; i < byStr.Length; i++)
		{
			// Percent-encodes each UTF-8 byte as two lowercase hex digits, zero-padded below 16;
			// byte 10 becomes %0a.
			if (byStr[i] < 16)
			{
				sb.Append("%0" + Convert.ToString(byStr[i], 16));
			}
			else
			{
				sb.Append("%" + Convert.ToString(byStr[i], 16));
			}
		}
		return sb.ToString();
	}
}
