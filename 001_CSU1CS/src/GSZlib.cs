/*
 * Wraps ZLibStream to turn whole byte arrays into zlib data and back, entirely in memory.
 */
using System.IO;
using System.IO.Compression;

/// <summary>
/// zlib (RFC 1950) compression of network message bodies.
/// </summary>
public static class GSZlib
{
    public static void CompressData(byte[] inData, out byte[] outData)
    {
        using (MemoryStream output = new MemoryStream())
        {
            using (ZLibStream zlib = new ZLibStream(output, CompressionLevel.Optimal))
            {
                zlib.Write(inData, 0, inData.Length);
            }
            // The zlib stream must be disposed before ToArray, so its last block and checksum are
            // flushed into output.
            outData = output.ToArray();
        }
    }

    public static void DecompressData(byte[] inData, out byte[] outData)
    {
        using (MemoryStream output = new MemoryStream())
        {
            using (ZLibStream zlib = new ZLibStream(new MemoryStream(inData), CompressionMode.Decompress))
            {
                zlib.CopyTo(output);
            }
            outData = output.ToArray();
        }
    }
}
