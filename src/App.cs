/*
 * Loads the image named by the pattern option, draws the text option onto it centered, and writes
 * the result to the dst path. The constructor registers the options, and Main reads them through
 * GetOption. DrawText then measures the string in the chosen font and centers it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using LR.Util;
using LR.Drawing;
using LR.App;

namespace Shell.NET.ImageBuilder {
	public class App: CmdLineApp {

		[STAThread]
		static void Main(string[] args)
		{
			CmdLineApp app = new App();
			Environment.Exit(app.Enter(args));
		}

		protected App()
		{
			AddCmdLineOption(
				"pattern",
				's',
				true,
				true,
				"",
				"-s src",
				"pattern of the image"
			);
			AddCmdLineOption(
				"dst",
				'o',
				true,
				true,
				"",
				"-o dst",
				"name of the image to create."
			);
			AddCmdLineOption(
				"text",
				't',
				true,
				true,
				"",
				"-t txt",
				"text of the image."
			);
			AddCmdLineOption(
				"color",
				'c',
				true,
				false,
				"White",
				"-c color",
				"foreground color of the text."
			);
			AddCmdLineOption(
				"font",
				'f',
				true,
				false,
				"Arial,4,Bold",
				"-f font",
				"font description: family-name, font-size, font-style."
			);
		}

		protected override string[] UsageLines
		{
			get {
				return new string[] {
					"usage: ImageBuilder [options] -s src -t text -o dst"
				};
			}
		}

		protected override int Main()
		{
			// The pattern bitmap is edited in place: graphics draws onto it, so the save below
			// writes the image with the text on it.
			Bitmap bitmap = new Bitmap(GetOption("pattern"));
			Graphics graphics = Graphics.FromImage(bitmap);

			DrawText(bitmap, graphics);

			bitmap.Save(GetOption("dst"));

			return 0;
		}

		private void DrawText(Bitmap bitmap, Graphics graphics)
		{
			string text = GetOption("text");
			Color color = DrawingUtil.GetColor(GetOption("color"));
			Font font = DrawingUtil.GetFont(GetOption("font"));
			Brush brush = new SolidBrush(color);	

			graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
			graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

			// The measured size drives centering: for a 200x50 image and a 120x20 string, x = 40
			// and y = 15. A string larger than the image gets negative coordinates and is clipped
			// on both sides.
			SizeF size = graphics.MeasureString(text, font);

			float x = (bitmap.Width - size.Width) / 2;
			float y = (bitmap.Height - size.Height) / 2;

			graphics.DrawString(
				text,
				font,
				brush,
				x,
				y
			);
		}
	}
}
