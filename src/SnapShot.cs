/*
 * Copies a rectangle of a device context into a new bitmap with BitBlt and saves it as a BMP file;
 * the Graphics overload lends its handle to the handle overload.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Torvotec.SnapShot
{
	public class SnapShot
	{

		[DllImport("coredll.dll")]
		public static extern int BitBlt(IntPtr hdcDest, int nXDest, int nYDest, 
			int nWidth, int nHeight, 
			IntPtr hdcSrc, int nXSrc, int nYSrc, 
			uint dwRop);

		[DllImport("coredll.dll", SetLastError=true)]
		public static extern IntPtr GetDC(IntPtr hwnd);


		private const int SRCCOPY = 0x00CC0020; /* dest = source */

		public static void Snapshot(string filename, Graphics gx, Rectangle rect)
		{
			IntPtr hdc = gx.GetHdc();
			try
			{
				Snapshot(filename, hdc, rect);
			}
			finally
			{
				// Released in finally so the Graphics object is usable again even when saving
				// throws.
				gx.ReleaseHdc(hdc);
			}
		}
		
		public static void Snapshot(string filename, IntPtr AHDC, Rectangle rect)
		{
			Bitmap bmp = new Bitmap(rect.Width, rect.Height);

			Graphics g = Graphics.FromImage(bmp);
			IntPtr hdc = g.GetHdc();
			// Reads from rect's top-left in the source and writes at the bitmap origin, so rect
			// (10,20,100,50) gives a 100x50 image of that region.
			BitBlt(hdc, 0,0, rect.Width, rect.Height, AHDC, rect.Left, rect.Top, SRCCOPY);
			g.ReleaseHdc(hdc);
			try
			{
				bmp.Save(filename, ImageFormat.Bmp);
			}
			finally
			{
				bmp.Dispose();
				g.Dispose();
			}

		}
	}
}
