/*
 * Checks the menu renderers by calling one renderer method at a time with hand-made event
 * arguments. Each draws into a magenta bitmap through Pixels, and the test samples pixels against
 * clsColor. Menu gives the tests that need a real size a laid-out context menu.
 */
using System.Drawing;
using System.Windows.Forms;
using EasyHash.Menu;
using Xunit;

namespace EasyHash.Tests
{
	public class MenuRendererTests
	{
		[Fact]
		public void MenuStripBackgroundIsHorizontalGradient()
		{
			BMenuStrip strip			= new BMenuStrip { Size = new Size(200, 24) };

			// Samples x 0 and 199 at mid height, the two ends of the gradient.
			Bitmap bmp = Pixels.Draw(200, 24, g => strip.Renderer.DrawToolStripBackground(new ToolStripRenderEventArgs(g, strip, new Rectangle(0, 0, 200, 24), Color.Empty)));

			Pixels.Near(clsColor.clrHorBG_GrayBlue, bmp.GetPixel(0, 12));
			Pixels.Near(clsColor.clrHorBG_White, bmp.GetPixel(199, 12));
		}

		/// <summary>A context menu laid out as it is before it shows: Toolbar, a separator, Exit.</summary>
		static BContextMenuStrip Menu()
		{
			BContextMenuStrip menu		= new BContextMenuStrip();
			menu.Items.Add("Toolbar");
			menu.Items.Add(new ToolStripSeparator());
			menu.Items.Add("Exit");
			// Sets the Width, Height and separator size that the tests read.
			menu.PerformLayout();
			return menu;
		}

		[Fact]
		public void ContextMenuImageMarginHasLinesBackgroundAndBorder()
		{
			BContextMenuStrip menu		= Menu();
			int w						= menu.Width;
			int h						= menu.Height;

			Bitmap bmp = Pixels.Draw(w, h, g => menu.Renderer.DrawImageMargin(new ToolStripRenderEventArgs(g, menu, new Rectangle(0, 0, 24, h), Color.Empty)));

			// With a margin 24 pixels wide, x 24 holds its dividing line and x 25 a white line.
			// The middle of the menu shows the drop-down background, and x 0, w - 1 and row 1 show
			// the border.
			Pixels.Near(clsColor.clrImageMarginWhite, bmp.GetPixel(1, h / 2));
			Pixels.Is(clsColor.clrImageMarginLine, bmp.GetPixel(24, h / 2));
			Pixels.Is(Color.White, bmp.GetPixel(25, h / 2));
			Pixels.Is(clsColor.clrSubmenuBG, bmp.GetPixel(w / 2, h / 2));
			Pixels.Is(clsColor.clrMenuBorder, bmp.GetPixel(0, h / 2));
			Pixels.Is(clsColor.clrMenuBorder, bmp.GetPixel(w - 1, h / 2));
			Pixels.Is(clsColor.clrMenuBorder, bmp.GetPixel(w / 2, 1));
		}

		[Fact]
		public void SeparatorIsDarkLineOverWhiteLine()
		{
			BContextMenuStrip menu		= Menu();
			ToolStripSeparator sep		= (ToolStripSeparator)menu.Items[1];

			Bitmap bmp = Pixels.Draw(sep.Width, sep.Height, g => menu.Renderer.DrawSeparator(new ToolStripSeparatorRenderEventArgs(g, sep, false)));

			// The dark line is on row 3 and the white line on row 4. x 31 stays magenta, so the
			// separator leaves its left part unpainted.
			Pixels.Is(clsColor.clrImageMarginLine, bmp.GetPixel(40, 3));
			Pixels.Is(Color.White, bmp.GetPixel(40, 4));
			Pixels.Is(Color.Magenta, bmp.GetPixel(31, 3));
		}

		[Fact]
		public void CheckedItemBoxFrameFollowsSelection()
		{
			BContextMenuStrip menu		= new BContextMenuStrip();
			ToolStripMenuItem item		= new ToolStripMenuItem("Toolbar") { Checked = true };
			menu.Items.Add(item);

			Bitmap bmp = Pixels.Draw(30, 24, g => menu.Renderer.DrawItemCheck(new ToolStripItemImageRenderEventArgs(g, item, new Bitmap(16, 16), new Rectangle(5, 3, 16, 16))));
			// The image at 5,3, sized 16, gets a frame at 3,1 and a fill from 4,2 to 21,19, two
			// pixels past the image on every side. While the item is unselected, the frame is in
			// the drop-down border colour.
			Pixels.Is(clsColor.clrSelectedBG_Drop_Border, bmp.GetPixel(3, 1));
			Pixels.Is(clsColor.clrCheckBG, bmp.GetPixel(4, 2));
			Pixels.Is(clsColor.clrCheckBG, bmp.GetPixel(21, 19));

			// Mono's menu item asks for the check with no image.
			item.Select();
			bmp = Pixels.Draw(30, 24, g => menu.Renderer.DrawItemCheck(new ToolStripItemImageRenderEventArgs(g, item, new Rectangle(2, 1, 19, 19))));
			// Once the item is selected, the frame takes the button border colour.
			Pixels.Is(clsColor.clrToolstripBtn_Border, bmp.GetPixel(3, 1));
			Pixels.Is(clsColor.clrCheckBG, bmp.GetPixel(12, 10));
		}

		[Fact]
		public void HoveredTopLevelItemGetsGradientTwoOutlinesAndBlackText()
		{
			BMenuStrip strip			= new BMenuStrip();
			ToolStripMenuItem item		= new ToolStripMenuItem("File") { ForeColor = Color.Red };
			strip.Items.Add(item);
			item.Select();

			Bitmap bmp = Pixels.Draw(item.Width, item.Height, g => strip.Renderer.DrawMenuItemBackground(new ToolStripItemRenderEventArgs(g, item)));

			int mid = item.Height / 2;
			// The item is near white at row 2 and near the header blue at row Height - 3. It has a
			// button-border outline at x 2 and a white one at x 1, and its red ForeColor must turn
			// black.
			Pixels.Near(clsColor.clrSelectedBG_White, bmp.GetPixel(8, 2));
			Pixels.Near(clsColor.clrSelectedBG_Header_Blue, bmp.GetPixel(8, item.Height - 3));
			Pixels.Is(clsColor.clrToolstripBtn_Border, bmp.GetPixel(2, mid));
			Pixels.Is(Color.White, bmp.GetPixel(1, mid));
			Assert.Equal(Color.Black, item.ForeColor);
		}

		[Fact]
		public void HoveredDropDownItemGetsGradientAndOneOutline()
		{
			BMenuStrip strip			= new BMenuStrip();
			ToolStripMenuItem file		= new ToolStripMenuItem("File");
			ToolStripMenuItem exit		= new ToolStripMenuItem("Exit");
			strip.Items.Add(file);
			file.DropDown.Renderer		= strip.Renderer;
			file.DropDownItems.Add(exit);
			exit.Select();

			Bitmap bmp = Pixels.Draw(exit.Width, exit.Height, g => strip.Renderer.DrawMenuItemBackground(new ToolStripItemRenderEventArgs(g, exit)));

			int mid = exit.Height / 2;
			// A drop-down item fades to the lighter selected blue and has one outline, at x 3; x 1
			// stays magenta.
			Pixels.Near(clsColor.clrSelectedBG_White, bmp.GetPixel(10, 2));
			Pixels.Near(clsColor.clrSelectedBG_Blue, bmp.GetPixel(10, exit.Height - 3));
			Pixels.Is(clsColor.clrSelectedBG_Border, bmp.GetPixel(3, mid));
			Pixels.Is(Color.Magenta, bmp.GetPixel(1, mid));
		}
	}
}
