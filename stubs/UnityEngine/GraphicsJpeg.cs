// Stand-in for the JPEG encoder behind Texture2D.EncodeToJPG: baseline JPEG, 4:4:4, one quantisation table, flat Huffman tables.
using System;
using System.IO;

namespace UnityEngine
{
    internal static partial class JpegEncoder
    {
        static readonly byte[] s_BaseQuant =
        {
            16, 11, 10, 16, 24, 40, 51, 61, 12, 12, 14, 19, 26, 58, 60, 55,
            14, 13, 16, 24, 40, 57, 69, 56, 14, 17, 22, 29, 51, 87, 80, 62,
            18, 22, 37, 56, 68, 109, 103, 77, 24, 35, 55, 64, 81, 104, 113, 92,
            49, 64, 78, 87, 103, 121, 120, 101, 72, 92, 95, 98, 112, 100, 103, 99
        };

        // Every DC symbol gets a 4-bit code and every AC symbol an 8-bit code (canonical order).
        const int DcLen = 4, AcLen = 8;
        static readonly int[] s_Zigzag = MakeZigzag();
        static readonly int[] s_AcCode = new int[256];
        static readonly byte[] s_AcSymbols = MakeAcSymbols();
        static readonly double[] s_Cos = MakeCos();

        // s_Cos[u * 8 + x] = C(u) / 2 * cos((2x + 1) u pi / 16)
        static double[] MakeCos()
        {
            var c = new double[64];
            for (int u = 0; u < 8; u++)
                for (int x = 0; x < 8; x++)
                    c[u * 8 + x] = (u == 0 ? Math.Sqrt(0.5) : 1) * 0.5 * Math.Cos((2 * x + 1) * u * Math.PI / 16);
            return c;
        }

        static int[] MakeZigzag()
        {
            var zz = new int[64];
            int k = 0;
            for (int s = 0; s < 15; s++)
            {
                int lo = Math.Max(0, s - 7), hi = Math.Min(s, 7);
                if ((s & 1) == 1)
                    for (int r = lo; r <= hi; r++) zz[k++] = r * 8 + (s - r);
                else
                    for (int r = hi; r >= lo; r--) zz[k++] = r * 8 + (s - r);
            }
            return zz;
        }

        static byte[] MakeAcSymbols()
        {
            var syms = new byte[162];
            int n = 0;
            syms[n++] = 0x00;
            syms[n++] = 0xF0;
            for (int run = 0; run < 16; run++)
                for (int size = 1; size <= 10; size++)
                    syms[n++] = (byte)((run << 4) | size);
            for (int i = 0; i < syms.Length; i++) s_AcCode[syms[i]] = i;
            return syms;
        }

        public static byte[] Encode(Color[] pixels, int width, int height, int quality)
        {
            quality = Mathf.Clamp(quality, 1, 100);
            int scale = quality < 50 ? 5000 / quality : 200 - quality * 2;
            var quant = new int[64];
            for (int i = 0; i < 64; i++)
                quant[i] = Mathf.Clamp((s_BaseQuant[i] * scale + 50) / 100, 1, 255);

            var ms = new MemoryStream();
            Put(ms, 0xFF, 0xD8);
            Put(ms, 0xFF, 0xE0, 0, 16, (byte)'J', (byte)'F', (byte)'I', (byte)'F', 0, 1, 1, 0, 0, 1, 0, 1, 0, 0);
            Put(ms, 0xFF, 0xDB, 0, 67, 0);
            for (int i = 0; i < 64; i++) ms.WriteByte((byte)quant[s_Zigzag[i]]);
            Put(ms, 0xFF, 0xC0, 0, 17, 8, (byte)(height >> 8), (byte)height, (byte)(width >> 8), (byte)width, 3,
                1, 0x11, 0, 2, 0x11, 0, 3, 0x11, 0);
            int dhtLen = 2 + (17 + 12) + (17 + 162);
            Put(ms, 0xFF, 0xC4, (byte)(dhtLen >> 8), (byte)dhtLen, 0x00);
            for (int l = 1; l <= 16; l++) ms.WriteByte((byte)(l == DcLen ? 12 : 0));
            for (int i = 0; i < 12; i++) ms.WriteByte((byte)i);
            ms.WriteByte(0x10);
            for (int l = 1; l <= 16; l++) ms.WriteByte((byte)(l == AcLen ? 162 : 0));
            ms.Write(s_AcSymbols, 0, s_AcSymbols.Length);
            Put(ms, 0xFF, 0xDA, 0, 12, 3, 1, 0, 2, 0, 3, 0, 0, 63, 0);

            var bits = new BitWriter(ms);
            var block = new float[3][];
            for (int c = 0; c < 3; c++) block[c] = new float[64];
            var prevDc = new int[3];
            for (int by = 0; by < height; by += 8)
            {
                for (int bx = 0; bx < width; bx += 8)
                {
                    for (int y = 0; y < 8; y++)
                    {
                        // Texture rows run bottom-up, JPEG rows top-down.
                        int py = height - 1 - Math.Min(by + y, height - 1);
                        for (int x = 0; x < 8; x++)
                        {
                            Color p = pixels[py * width + Math.Min(bx + x, width - 1)];
                            float r = Mathf.Clamp01(p.r) * 255f, g = Mathf.Clamp01(p.g) * 255f, b = Mathf.Clamp01(p.b) * 255f;
                            block[0][y * 8 + x] = 0.299f * r + 0.587f * g + 0.114f * b - 128f;
                            block[1][y * 8 + x] = -0.1687f * r - 0.3313f * g + 0.5f * b;
                            block[2][y * 8 + x] = 0.5f * r - 0.4187f * g - 0.0813f * b;
                        }
                    }
                    for (int c = 0; c < 3; c++)
                        prevDc[c] = EncodeBlock(bits, block[c], quant, prevDc[c]);
                }
            }
            bits.Flush();
            Put(ms, 0xFF, 0xD9);
            return ms.ToArray();
        }

        static void Put(Stream s, params byte[] bytes) { s.Write(bytes, 0, bytes.Length); }

        static int EncodeBlock(BitWriter bits, float[] data, int[] quant, int prevDc)
        {
            // Separable DCT: rows first, then columns.
            var tmp = new double[64];
            for (int y = 0; y < 8; y++)
                for (int u = 0; u < 8; u++)
                {
                    double sum = 0;
                    for (int x = 0; x < 8; x++) sum += data[y * 8 + x] * s_Cos[u * 8 + x];
                    tmp[y * 8 + u] = sum;
                }
            var coef = new int[64];
            for (int v = 0; v < 8; v++)
                for (int u = 0; u < 8; u++)
                {
                    double sum = 0;
                    for (int y = 0; y < 8; y++) sum += tmp[y * 8 + u] * s_Cos[v * 8 + y];
                    coef[v * 8 + u] = (int)Math.Round(sum / quant[v * 8 + u]);
                }

            int dc = coef[0];
            int diff = dc - prevDc;
            int size = BitSize(diff);
            bits.Write(size, DcLen);
            bits.Write(Amplitude(diff, size), size);

            int run = 0;
            for (int k = 1; k < 64; k++)
            {
                int ac = coef[s_Zigzag[k]];
                if (ac == 0) { run++; continue; }
                while (run > 15) { bits.Write(s_AcCode[0xF0], AcLen); run -= 16; }
                size = BitSize(ac);
                bits.Write(s_AcCode[(run << 4) | size], AcLen);
                bits.Write(Amplitude(ac, size), size);
                run = 0;
            }
            if (run > 0) bits.Write(s_AcCode[0x00], AcLen);
            return dc;
        }

        static int BitSize(int v)
        {
            v = Math.Abs(v);
            int n = 0;
            while (v > 0) { n++; v >>= 1; }
            return n;
        }

        static int Amplitude(int v, int size) { return v >= 0 ? v : v + (1 << size) - 1; }

        sealed partial class BitWriter
        {
            readonly Stream m_Out;
            int m_Acc, m_Count;

            public BitWriter(Stream output) { m_Out = output; }

            public void Write(int value, int count)
            {
                for (int i = count - 1; i >= 0; i--)
                {
                    m_Acc = (m_Acc << 1) | ((value >> i) & 1);
                    if (++m_Count == 8) Emit();
                }
            }

            // Pads the last byte with ones, as the standard asks.
            public void Flush()
            {
                while (m_Count != 0) Write(1, 1);
            }

            void Emit()
            {
                m_Out.WriteByte((byte)m_Acc);
                if (m_Acc == 0xFF) m_Out.WriteByte(0);
                m_Acc = 0;
                m_Count = 0;
            }
        }
    }
}
