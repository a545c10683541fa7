/*
 * Holds one shared base font, built once by the static constructor, and creates new fonts of the
 * same family at any size and style.
 */
using System.Drawing;

namespace BranoMex.Common
{
	public static class BaseSettings
	{
		public static Font BaseFont { get; }

		public const float BASE_FONT_SIZE = 10.5f;

		public const string GUI_FONT_FAMILY = "Segoe UI";

		static BaseSettings()
		{
			BaseFont = new Font(GUI_FONT_FAMILY, BASE_FONT_SIZE);
		}

		public static Font CreateFont(float size, FontStyle fontStyle = FontStyle.Regular)
		{
			return new Font(GUI_FONT_FAMILY, size, fontStyle);
		}

	}
}
