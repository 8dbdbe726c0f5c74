/*
 * Runs the image-building app end to end through Enter and checks how the drawing helpers parse
 * their input.
 */
using System;
using System.Drawing;
using System.IO;
using LR.Drawing;
using Xunit;

namespace Shell.NET.ImageBuilder {
	public class AppTests {
		class TestApp: App {
		}

		[Fact]
		public void DrawsCentredText()
		{
			string src = Path.GetTempFileName(), dst = src + ".png";
			Bitmap pattern = new Bitmap(240, 90);
			Graphics.FromImage(pattern).Clear(Color.Blue);
			pattern.Save(src);

			// Draws yellow text on a 240x90 blue image; exit code 0 means parsing succeeded and
			// Main ran.
			Assert.Equal(0, new TestApp().Enter(new[] { "-s", src, "-t", "Hello world", "-o", dst, "-c", "Yellow", "-f", "Arial,20,Bold" }));
			Bitmap image = new Bitmap(dst);
			Assert.Equal(pattern.Size, image.Size);
			Assert.Equal(Color.Blue.ToArgb(), image.GetPixel(0, 0).ToArgb());
			Assert.Equal(Color.Blue.ToArgb(), image.GetPixel(239, 89).ToArgb());
			bool text = false;
			// The centre of 240x90 is (120, 45), so the middle row near x=120 should contain text
			// pixels.
			for (int x = 100; x < 140; x++)
				text |= image.GetPixel(x, 45).ToArgb() == Color.Yellow.ToArgb();
			Assert.True(text);
		}

		[Fact]
		public void MissingOptionPrintsUsage()
		{
			string dst = Path.GetTempFileName() + ".png";
			StringWriter error = new StringWriter();
			Console.SetError(error);

			// Omits -t, so Enter should fail, print usage to the redirected stderr and never
			// create the output file.
			Assert.NotEqual(0, new TestApp().Enter(new[] { "-s", "pattern.png", "-o", dst }));
			Assert.Contains("-o dst  name of the image to create.", error.ToString());
			Assert.False(File.Exists(dst));
		}

		[Fact]
		public void ReadsFontAndHexColor()
		{
			Font font = DrawingUtil.GetFont("Arial,7.5,Italic");
			Assert.Equal(7.5f, font.Size);
			Assert.Equal(FontStyle.Italic, font.Style);
			// #FF8000 is hex for red 255, green 128, blue 0.
			Assert.Equal(Color.FromArgb(255, 128, 0).ToArgb(), DrawingUtil.GetColor("#FF8000").ToArgb());
		}
	}
}
