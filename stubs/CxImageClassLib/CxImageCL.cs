// Stands in for the outside library CxImageClassLib (CxImageCL, a CxImage wrapper): loads an image
// file as 1 bit per pixel, done here with System.Drawing.
using System.Drawing;
using System.Drawing.Imaging;

namespace CxImageClassLib
{
    public static class CxImageCL
    {
        // lm: luminance threshold 1..255 (a pixel darker than it is black); anything else means 128.
        static int Threshold(int lm)
        {
            return (lm > 0 && lm < 256) ? lm : 128;
        }

        static bool IsBlack(Color c, int threshold)
        {
            return c.A >= 128 && (c.R * 299 + c.G * 587 + c.B * 114) / 1000 < threshold;
        }

        public static Bitmap LoadCXImage1bppBMP(string fileName, int lm)
        {
            byte[] data = LoadCXImage1bppBytesData(fileName, lm, out int w, out int h);
            Bitmap bmp = new Bitmap(w, h, PixelFormat.Format1bppIndexed);
            ColorPalette pal = bmp.Palette;
            pal.Entries[0] = Color.White;
            pal.Entries[1] = Color.Black;
            bmp.Palette = pal;
            BitmapData bd = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format1bppIndexed);
            int rowBytes = (w + 7) / 8;
            for (int y = 0; y < h; y++)
                System.Runtime.InteropServices.Marshal.Copy(data, y * rowBytes, bd.Scan0 + y * bd.Stride, rowBytes);
            bmp.UnlockBits(bd);
            return bmp;
        }

        // Rows of (width+7)/8 bytes, top row first, most significant bit = leftmost pixel, 1 = black.
        public static byte[] LoadCXImage1bppBytesData(string fileName, int lm)
        {
            return LoadCXImage1bppBytesData(fileName, lm, out _, out _);
        }

        static byte[] LoadCXImage1bppBytesData(string fileName, int lm, out int w, out int h)
        {
            int threshold = Threshold(lm);
            using (Bitmap src = new Bitmap(fileName))
            {
                w = src.Width;
                h = src.Height;
                int rowBytes = (w + 7) / 8;
                byte[] data = new byte[rowBytes * h];
                for (int y = 0; y < h; y++)
                    for (int x = 0; x < w; x++)
                        if (IsBlack(src.GetPixel(x, y), threshold))
                            data[y * rowBytes + x / 8] |= (byte)(0x80 >> (x % 8));
                return data;
            }
        }
    }
}
