using System.Drawing;
using System.Drawing.Drawing2D;

namespace EasyHash.Menu
{
	/// <summary>
	/// The colours shared by the menu and tool strip renderers, and the rounded outline they draw.
	/// </summary>
	public class clsColor
	{
		/// <summary>
		/// Horizontal background gradient of the menu strip and the tool strip container, left to right
		/// </summary>
		public static Color clrHorBG_GrayBlue					= Color.FromArgb(196, 208, 226);
		public static Color clrHorBG_White						= Color.FromArgb(250, 251, 253);

		/// <summary>
		/// Vertical background gradient of the tool strip, top to bottom, and its shadow line
		/// </summary>
		public static Color clrVerBG_White						= Color.FromArgb(252, 253, 254);
		public static Color clrVerBG_GrayBlue					= Color.FromArgb(201, 214, 232);
		public static Color clrVerBG_Shadow						= Color.FromArgb(133, 150, 178);

		/// <summary>
		/// Tool strip button: hover gradient, pressed gradient and border
		/// </summary>
		public static Color clrToolstripBtnGrad_White			= Color.FromArgb(255, 255, 255);
		public static Color clrToolstripBtnGrad_Blue			= Color.FromArgb(193, 215, 245);
		public static Color clrToolstripBtnGrad_White_Pressed	= Color.FromArgb(218, 230, 247);
		public static Color clrToolstripBtnGrad_Blue_Pressed	= Color.FromArgb(142, 179, 231);
		public static Color clrToolstripBtn_Border				= Color.FromArgb(73, 115, 180);

		/// <summary>
		/// Image margin of a drop-down: gradient, dividing line, and the drop-down's background and border
		/// </summary>
		public static Color clrImageMarginWhite					= Color.FromArgb(252, 252, 253);
		public static Color clrImageMarginBlue					= Color.FromArgb(214, 224, 240);
		public static Color clrImageMarginLine					= Color.FromArgb(160, 172, 192);
		public static Color clrSubmenuBG						= Color.FromArgb(250, 250, 252);
		public static Color clrMenuBorder						= Color.FromArgb(118, 134, 162);

		/// <summary>
		/// Background of the box behind a checked item's image
		/// </summary>
		public static Color clrCheckBG							= Color.FromArgb(236, 242, 252);

		/// <summary>
		/// Selected menu items: hover gradients, drop-down outline, and an open top-level menu
		/// </summary>
		public static Color clrSelectedBG_White					= Color.FromArgb(255, 255, 255);
		public static Color clrSelectedBG_Blue					= Color.FromArgb(205, 222, 246);
		public static Color clrSelectedBG_Header_Blue			= Color.FromArgb(181, 205, 240);
		public static Color clrSelectedBG_Border				= Color.FromArgb(104, 140, 200);
		public static Color clrSelectedBG_Drop_Blue				= Color.FromArgb(168, 190, 222);
		public static Color clrSelectedBG_Drop_Border			= Color.FromArgb(88, 112, 152);

		/// <summary>
		/// Draw the outline of a rectangle with rounded corners
		/// </summary>
		/// <param name="g">The graphics to draw on</param>
		/// <param name="x">Left of the rectangle</param>
		/// <param name="y">Top of the rectangle</param>
		/// <param name="width">Width of the rectangle</param>
		/// <param name="height">Height of the rectangle</param>
		/// <param name="cornerSize">Width and height of the arc that rounds each corner</param>
		/// <param name="color">Colour of the outline</param>
		public static void DrawRoundedRectangle(Graphics g, int x, int y, int width, int height, int cornerSize, Color color)
		{
			using (GraphicsPath path	= new GraphicsPath())
			using (Pen pen				= new Pen(color))
			{
				path.AddArc(x, y, cornerSize, cornerSize, 180, 90);
				path.AddArc(x + width - cornerSize, y, cornerSize, cornerSize, 270, 90);
				path.AddArc(x + width - cornerSize, y + height - cornerSize, cornerSize, cornerSize, 0, 90);
				path.AddArc(x, y + height - cornerSize, cornerSize, cornerSize, 90, 90);
				path.CloseFigure();

				g.DrawPath(pen, path);
			}
		}
	}
}
