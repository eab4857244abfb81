using System;
using System.Drawing;
using Xunit;

namespace EasyHash.Tests
{
	/// <summary>
	/// Draws into a bitmap filled with magenta, so unpainted pixels stand out, and compares colours.
	/// </summary>
	static class Pixels
	{
		public static Bitmap Draw(int width, int height, Action<Graphics> draw)
		{
			Bitmap bmp = new Bitmap(width, height);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(Color.Magenta);
				draw(g);
			}
			return bmp;
		}

		/// <summary>Exact colour, for solid fills and lines.</summary>
		public static void Is(Color expected, Color actual)
		{
			Assert.Equal(Color.FromArgb(expected.ToArgb()), Color.FromArgb(actual.ToArgb()));
		}

		/// <summary>Within a few steps a channel, for the ends of a gradient.</summary>
		public static void Near(Color expected, Color actual)
		{
			Assert.True(Math.Abs(expected.R - actual.R) <= 8 && Math.Abs(expected.G - actual.G) <= 8 && Math.Abs(expected.B - actual.B) <= 8,
				"expected about " + expected + ", got " + actual);
		}
	}
}
