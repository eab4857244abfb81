/*
 * Paints menu bars and context menus with one shared renderer; BMenuStrip and BContextMenuStrip
 * both install BMenuRenderer in their constructors. The renderer sets black text when the strip
 * and each item are initialised, and paints a horizontal gradient behind the strip. On drop-downs,
 * the image-margin hook also paints the whole submenu background and border, and separators, check
 * boxes and item highlights are each drawn to match that margin. Every hook calls the base
 * renderer first, except the arrow hook, which sets the colour before calling it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EasyHash.Menu
{
	public class BMenuRenderer : ToolStripRenderer
	{
		protected override void InitializeItem(ToolStripItem item)
		{
			base.InitializeItem (item);
			item.ForeColor = Color.Black;
		}
		protected override void Initialize(ToolStrip toolStrip)
		{
			base.Initialize (toolStrip);
			toolStrip.ForeColor = Color.Black;
		}
		protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
		{
			base.OnRenderToolStripBackground (e);

			LinearGradientBrush gradientBrush = new LinearGradientBrush(e.AffectedBounds, clsColor.clrHorBG_GrayBlue, clsColor.clrHorBG_White, LinearGradientMode.Horizontal);
			e.Graphics.FillRectangle(gradientBrush, e.AffectedBounds);
			gradientBrush.Dispose();
		}
		protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
		{
			base.OnRenderImageMargin (e);

			LinearGradientBrush gradientBrush	= new LinearGradientBrush(e.AffectedBounds, clsColor.clrImageMarginWhite, clsColor.clrImageMarginBlue, LinearGradientMode.Horizontal);
			SolidBrush line						= new SolidBrush(clsColor.clrImageMarginLine);
			SolidBrush white					= new SolidBrush(Color.White);
			// The dark line sits just right of the margin, with a white line beside it. With a
			// 25-pixel margin the dark line is at x=25 and the white one at x=26, both starting at
			// y=2.
			Rectangle rectLine					= new Rectangle(e.AffectedBounds.Width, 2, 1, e.AffectedBounds.Height);
			Rectangle rectWhite					= new Rectangle(e.AffectedBounds.Width + 1, 2, 1, e.AffectedBounds.Height);

			SolidBrush brushSubmenuBG			= new SolidBrush(clsColor.clrSubmenuBG);
			Rectangle rectSubmenuBG				= new Rectangle(0, 0, e.ToolStrip.Width, e.ToolStrip.Height);
			Pen pMenuBorder				= new Pen(clsColor.clrMenuBorder);
			// DrawRectangle covers Width+1 pixels, so Width-1 puts the right edge on the strip's
			// last column; the border starts at y=1 and is 2 pixels shorter than the strip.
			Rectangle rectBorder				= new Rectangle(0, 1, e.ToolStrip.Width - 1, e.ToolStrip.Height - 2);

			// The order matters. The submenu background covers the whole strip first, then the
			// margin gradient, the lines and the border go over it; any other order would hide the
			// margin.
			e.Graphics.FillRectangle(brushSubmenuBG, rectSubmenuBG);
			e.Graphics.FillRectangle(gradientBrush, e.AffectedBounds);
			e.Graphics.FillRectangle(line, rectLine);
			e.Graphics.FillRectangle(white, rectWhite);

			e.Graphics.DrawRectangle (pMenuBorder, rectBorder);

			gradientBrush.Dispose();
			line.Dispose();
			white.Dispose();
			brushSubmenuBG.Dispose();
			pMenuBorder.Dispose();
		}

		protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
		{
			base.OnRenderItemCheck (e);

			if (e.Item.Selected)
			{
				// A 20x20 box at (3,1) with an 18x18 inner fill leaves a one-pixel frame. The
				// image at (5,3) sits one pixel inside the fill. The selected and unselected cases
				// differ only in frame colour.
				// Mono passes no image here and draws the item's own image itself.
				Rectangle rOuter					= new Rectangle(3, 1, 20, 20);
				Rectangle rInner					= new Rectangle(4, 2, 18, 18);
				SolidBrush brOuter					= new SolidBrush(clsColor.clrToolstripBtn_Border);
				SolidBrush brInner					= new SolidBrush(clsColor.clrCheckBG);

				e.Graphics.FillRectangle(brOuter, rOuter);
				e.Graphics.FillRectangle(brInner, rInner);
				if (e.Image != null)
					e.Graphics.DrawImage(e.Image, new Point(5, 3));
				brOuter.Dispose();
				brInner.Dispose();
			}
			else
			{
				Rectangle rOuter					= new Rectangle(3, 1, 20, 20);
				Rectangle rInner					= new Rectangle(4, 2, 18, 18);
				SolidBrush brOuter					= new SolidBrush(clsColor.clrSelectedBG_Drop_Border);
				SolidBrush brInner					= new SolidBrush(clsColor.clrCheckBG);

				e.Graphics.FillRectangle(brOuter, rOuter);
				e.Graphics.FillRectangle(brInner, rInner);
				if (e.Image != null)
					e.Graphics.DrawImage(e.Image, new Point(5, 3));
				brOuter.Dispose();
				brInner.Dispose();
			}

		}

		protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
		{
			base.OnRenderSeparator (e);

			SolidBrush line						= new SolidBrush(clsColor.clrImageMarginLine);
			SolidBrush white					= new SolidBrush(Color.White);
			// Separators start at x=32, to the right of the image margin, and run to the item's
			// right edge. They form a dark row at y=3 over a white row at y=4, the same pairing as
			// the margin line.
			Rectangle rectLine					= new Rectangle(32, 3, e.Item.Width - 32, 1);
			Rectangle rectWhite					= new Rectangle(32, 4, e.Item.Width - 32, 1);

			e.Graphics.FillRectangle(line, rectLine);
			e.Graphics.FillRectangle(white, rectWhite);
			line.Dispose();
			white.Dispose();
		}

		protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
		{
			// This must be set before the base call, because the base renderer draws the arrow in
			// whatever colour the event arguments hold at that point.
			e.ArrowColor	= Color.Black;
			base.OnRenderArrow (e);
		}
		protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
		{
			base.OnRenderMenuItemBackground (e);

			// Disabled items keep only the base background, so they never get a highlight.
			if(e.Item.Enabled == true)
			{
				// A hovered top-level item gets the header gradient, a rounded border of radius 4
				// and, one pixel further out, a white rounded outline.
				if(e.Item.IsOnDropDown == false && e.Item.Selected == true)
				{
					Rectangle rect						= new Rectangle(3, 2, e.Item.Width - 6, e.Item.Height - 4);

					using (LinearGradientBrush benasRect = new LinearGradientBrush(rect, clsColor.clrSelectedBG_White, clsColor.clrSelectedBG_Header_Blue, LinearGradientMode.Vertical))
					{
						e.Graphics.FillRectangle(benasRect, rect);
						clsColor.DrawRoundedRectangle(e.Graphics, rect.Left - 1, rect.Top - 1, rect.Width, rect.Height + 1, 4, clsColor.clrToolstripBtn_Border);
						clsColor.DrawRoundedRectangle(e.Graphics, rect.Left - 2, rect.Top - 2, rect.Width + 2, rect.Height + 3, 4, Color.White);
						e.Item.ForeColor = Color.Black;
					}
				}
				else if(e.Item.IsOnDropDown == true && e.Item.Selected == true)
				{
					// A hovered drop-down item starts one pixel further right, at x=4, and has a
					// single rounded border of radius 6.
					Rectangle rect						= new Rectangle(4, 2, e.Item.Width - 6, e.Item.Height - 4);

					using (LinearGradientBrush benasRect = new LinearGradientBrush(rect, clsColor.clrSelectedBG_White, clsColor.clrSelectedBG_Blue, LinearGradientMode.Vertical))
					{
						e.Graphics.FillRectangle(benasRect, rect);
						clsColor.DrawRoundedRectangle(e.Graphics, rect.Left - 1, rect.Top - 1, rect.Width, rect.Height + 1, 6, clsColor.clrSelectedBG_Border);
						e.Item.ForeColor = Color.Black;
					}
				}

				// The item is cast to a menu item to read its drop-down. While a top-level item's
				// drop-down is open, this block runs after the hover block and repaints it with
				// the drop gradient and drop border, so the open state wins.
				if(((ToolStripMenuItem)e.Item).DropDown.Visible == true && e.Item.IsOnDropDown == false)
				{
					Rectangle rect						= new Rectangle(3, 2, e.Item.Width - 6, e.Item.Height - 4);

					using (LinearGradientBrush benasRect = new LinearGradientBrush(rect, Color.White, clsColor.clrSelectedBG_Drop_Blue, LinearGradientMode.Vertical))
					{
						e.Graphics.FillRectangle(benasRect, rect);
						clsColor.DrawRoundedRectangle(e.Graphics, rect.Left - 1, rect.Top - 1, rect.Width, rect.Height + 1, 4, clsColor.clrSelectedBG_Drop_Border);
						clsColor.DrawRoundedRectangle(e.Graphics, rect.Left - 2, rect.Top - 2, rect.Width + 2, rect.Height + 3, 4, Color.White);
						e.Item.ForeColor = Color.Black;
					}
				}
			}
		}
	}

	public class BMenuStrip : MenuStrip
	{
		public BMenuStrip()
		{
			this.Renderer = new BMenuRenderer();
		}
	}

	public class BContextMenuStrip : ContextMenuStrip
	{
		public BContextMenuStrip()
		{
			this.Renderer = new BMenuRenderer();
		}
	}
}
