// Stand-in for the framework's drawing helper (Framework.UIComponent.Utility.Drawing).
using System.Drawing;
using System.Drawing.Imaging;

namespace Framework.UIComponent.Utility
{
	public static class Drawing
	{
		/// <summary>
		/// A premultiplied-alpha copy of the bitmap, which draws faster.
		/// </summary>
		public static Bitmap preRender(Bitmap source)
		{
			Bitmap rendered = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppPArgb);
			using (Graphics g = Graphics.FromImage(rendered))
			{
				g.DrawImage(source, 0, 0, source.Width, source.Height);
			}
			return rendered;
		}
	}
}
