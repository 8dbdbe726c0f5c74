/*
 * Turns text settings into drawing objects: colours as HTML names or hex, and fonts as
 * "family,size,style".
 */
using System;
using System.Drawing;
using System.Globalization;

namespace LR.Drawing {
	public static class DrawingUtil {
		public static Color GetColor(string name)
		{
			return ColorTranslator.FromHtml(name);
		}

		public static Font GetFont(string description)
		{
			string[] parts = description.Split(',');
			return new Font(
				parts[0].Trim(),
				float.Parse(parts[1], CultureInfo.InvariantCulture),
				(FontStyle)Enum.Parse(typeof(FontStyle), parts[2])
			);
		}
	}
}
