/*
 * Supplies a toolbar and a toolbar container that paint gradient backgrounds in place of the
 * default look. BToolStrip installs BToolStripRenderer in its constructor, and that renderer draws
 * the strip background, a shadow line and the button highlights. BToolStripContainer hooks its top
 * panel's Paint and SizeChanged events, so it paints that panel itself and asks for a repaint
 * whenever the panel is resized.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EasyHash.Menu
{
	public class BToolStrip : ToolStrip
	{
		public BToolStrip()
		{
			Renderer = new BToolStripRenderer();
		}
	}

	public class BToolStripContainer : ToolStripContainer
	{
		public BToolStripContainer()
		{
			this.TopToolStripPanel.Paint	+= new PaintEventHandler(this.TopToolStripPanel_Paint);
			this.TopToolStripPanel.SizeChanged	+= new EventHandler(this.TopToolStripPanel_SizeChanged);
		}

		private void TopToolStripPanel_SizeChanged(object sender, EventArgs e)
		{
			this.Invalidate();
		}

		private void TopToolStripPanel_Paint(object sender, PaintEventArgs e)
		{
			Graphics g		= e.Graphics;
			// The rectangle spans the container's width but the whole form's height, so the panel
			// shows only the top slice of a horizontal gradient, whose colour changes only across
			// the width.
			Rectangle rect	= new Rectangle(0, 0, this.Width, this.FindForm().Height);

			using (LinearGradientBrush gradientRect					= new LinearGradientBrush(rect, clsColor.clrHorBG_GrayBlue, clsColor.clrHorBG_White, LinearGradientMode.Horizontal))
			{
				g.FillRectangle(gradientRect, rect);
			}
		}
		
	}

	public class BToolStripRenderer : ToolStripProfessionalRenderer
	{
		protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
		{
			base.OnRenderToolStripBackground (e);

			using (LinearGradientBrush gradientBrush	= new LinearGradientBrush(e.AffectedBounds, clsColor.clrVerBG_White, clsColor.clrVerBG_GrayBlue, LinearGradientMode.Vertical))
			using (SolidBrush shadow					= new SolidBrush(clsColor.clrVerBG_Shadow))
			{
				// The one-pixel shadow row sits one pixel above the bottom edge: with a strip
				// height of 25 it fills y=23, and y=24 keeps the gradient.
				Rectangle rectShadow					= new Rectangle(0, e.ToolStrip.Height - 2, e.ToolStrip.Width, 1);

				e.Graphics.FillRectangle(gradientBrush, e.AffectedBounds);
				e.Graphics.FillRectangle(shadow, rectShadow);
			}
		}

		protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
		{
			base.OnRenderButtonBackground (e);

			// The outer rectangle is filled with the border colour first. The inner gradient then
			// goes over it, one pixel in from the top-left.
			Rectangle rOuterBorder		= new Rectangle(0, 0, e.Item.Width - 1, e.Item.Height - 1);
			Rectangle rInnerBorder		= new Rectangle(1, 1, e.Item.Width - 2, e.Item.Height - 2);

			// Hovered or checked buttons get the normal highlight.
			if(e.Item.Selected == true || ((ToolStripButton)e.Item).Checked == true)
			{
				using (LinearGradientBrush gradientBrush	= new LinearGradientBrush(rInnerBorder, clsColor.clrToolstripBtnGrad_White, clsColor.clrToolstripBtnGrad_Blue, LinearGradientMode.Vertical))
				using (SolidBrush brBorder					= new SolidBrush(clsColor.clrToolstripBtn_Border))
				{
					e.Graphics.FillRectangle(brBorder, rOuterBorder);
					e.Graphics.FillRectangle(gradientBrush, rInnerBorder);
				}
			}

			// This runs after the hover block, so a pressed button is painted again with the
			// pressed gradient over the hover fill.
			if(e.Item.Pressed == true)
			{
				using (LinearGradientBrush gradientBrush	= new LinearGradientBrush(rInnerBorder, clsColor.clrToolstripBtnGrad_White_Pressed, clsColor.clrToolstripBtnGrad_Blue_Pressed, LinearGradientMode.Vertical))
				using (SolidBrush brBorder					= new SolidBrush(clsColor.clrToolstripBtn_Border))
				{
					e.Graphics.FillRectangle(brBorder, rOuterBorder);
					e.Graphics.FillRectangle(gradientBrush, rInnerBorder);
				}
			}
		}
	}
}
