/*
 * Paints a red background with a blue 5x5 square on a bitmap and on the screen, saves an 8x6
 * snapshot from each, then checks the saved files; the exit code counts failures.
 */
using System;
using System.Drawing;
using Torvotec.SnapShot;

class Test
{
	static Graphics Draw(Graphics g)
	{
		g.Clear(Color.Red);
		g.FillRectangle(Brushes.Blue, 10, 20, 5, 5);
		return g;
	}

	static int Main()
	{
		int passed = 0;
		Rectangle rect = new Rectangle(10, 20, 8, 6);
		try
		{
			Graphics g = Draw(Graphics.FromImage(new Bitmap(40, 40)));
			SnapShot.Snapshot("graphics.bmp", g, rect);
			g.Dispose();
			Draw(Graphics.FromHdc(SnapShot.GetDC(IntPtr.Zero)));
			SnapShot.Snapshot("screen.bmp", SnapShot.GetDC(IntPtr.Zero), rect);
			foreach (string file in new[] { "graphics.bmp", "screen.bmp" })
			{
				Bitmap b = new Bitmap(file);
				// Snapshot pixel (4,4) is (14,24), inside the square spanning 10–14 and 20–24, so
				// blue; (5,5) is (15,25), just outside, so red.
				if (b.Size == rect.Size && b.GetPixel(4, 4) == Color.FromArgb(0, 0, 255) && b.GetPixel(5, 5) == Color.FromArgb(255, 0, 0))
					passed++;
			}
		}
		catch (Exception e)
		{
			Console.WriteLine(e);
		}
		Console.WriteLine(passed + " passed, " + (2 - passed) + " failed");
		return 2 - passed;
	}
}
