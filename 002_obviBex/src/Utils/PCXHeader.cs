/*
 * Reads the little-endian header of a PCX image from a byte array and derives the picture size, a
 * scan-line length padded to a multiple of 8, and the total decoded size. It then expands
 * run-length-encoded pixel bytes into a buffer of that size. LoadData relies on the fields set by
 * LoadFromBytes, so LoadFromBytes must run first.
 */
using System;
using System.Drawing;

namespace obviBex.Utils
{
	public class PCXHeader
	{
		public byte ID;
		public byte Version;
		public byte Encoding;
		public byte BitPerPixel;
		public short X1, Y1, X2, Y2;
		public short HRes, VRes;
		public byte[] ClrMap;
		public byte Reserved1;
		public byte NumPlanes;
		public short BPL;
		public short Pal_t;
		public byte[] Filler;
		public Size PicSize;
		public int ScanLineSize;
		public long ImageSize;
		public PCXHeader()
		{
			ClrMap = new byte[48];
			Filler = new byte[58];
		}

		public void LoadFromBytes(byte[] head)
		{
			if (head == null || head.Length < 70)
				throw new ArgumentException("PCX header is too short.", "head");
			int j = 0;
			ID = head[j++];
			Version = head[j++];
			Encoding = head[j++];
			BitPerPixel = head[j++];
			// Each 16-bit field stores its low byte first, so bytes 0x3F, 0x01 give 319.
			X1 = (short)(head[j++] + (head[j++] << 8));
			Y1 = (short)(head[j++] + (head[j++] << 8));
			X2 = (short)(head[j++] + (head[j++] << 8));
			Y2 = (short)(head[j++] + (head[j++] << 8));
			HRes = (short)(head[j++] + (head[j++] << 8));
			VRes = (short)(head[j++] + (head[j++] << 8));
			int i;
			for (i = 0; i < 48; i++) ClrMap[i] = head[j++];
			Reserved1 = head[j++];
			NumPlanes = head[j++];
			BPL = (short)(head[j++] + (head[j++] << 8));
			Pal_t = (short)(head[j++] + (head[j++] << 8));

			// Bounds are inclusive, so X1=0 and X2=319 give width 320.
			PicSize.Width = ((X2 - X1) + 1);
			PicSize.Height = ((Y2 - Y1) + 1);
			if (BPL == 1)
				ScanLineSize = NumPlanes * 8;
			else
				ScanLineSize = NumPlanes * BPL;
			int tmp;
			// A remainder rounds up, so 3 planes × 42 = 126 becomes 128.
			Math.DivRem(ScanLineSize, 8, out tmp);
			if (tmp > 0) ScanLineSize = ((int)(ScanLineSize / 8) + 1) * 8;

			ImageSize = (long)ScanLineSize * PicSize.Height;

		}

		public byte[] LoadData(byte[] data)
		{
			if (ImageSize < 0 || ImageSize > int.MaxValue)
				throw new InvalidOperationException("PCX image size is out of range.");
			byte[] imgdata = new byte[ImageSize];
			int i = 0, j = 0;
			int count = 0;
			byte b = 0;
			for (int y = 0; y < PicSize.Height; y++)
			{
				for (int x = 0; x < NumPlanes * BPL; x++)
				{
					// Input that ends early returns the partly filled buffer instead of throwing.
					if (j >= data.Length) return imgdata;
					b = data[j++];
					// A byte above 192 starts a run, so 0xC3 then 0x07 writes 0x07 three times.
					if (b > 192)
					{
						count = b - 192;
						if (j >= data.Length) return imgdata;
						b = data[j++];
						if (x <= PicSize.Width)
						{
							for (int c = 0; c < count; c++)
							{
								// Bytes past ImageSize are dropped.
								if (i < imgdata.Length)
									imgdata[i++] = b;
								x++;
							}
						}
						else x += count;
						// The run already advanced x by count, so this undoes the loop's own
						// increment.
						x--;

					}
					else if (i < imgdata.Length)
						imgdata[i++] = b;
				}
			}
			return imgdata;
		}
	}
}
