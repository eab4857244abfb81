/*
 * Checks the tool strip renderer the same way as the menu tests: buttons and backgrounds are drawn
 * into magenta bitmaps through Pixels, and the container's top panel is drawn from a shown form.
 * DrawButton fixes each button at 23 by 22 so that the sampled offsets stay valid. HeldButton
 * forces the pressed state without a mouse.
 */
using System.Drawing;
using System.Windows.Forms;
using EasyHash.Menu;
using Xunit;

namespace EasyHash.Tests
{
	public class ToolStripRendererTests
	{
		/// <summary>A button that stays pressed, as it is while the mouse holds it down.</summary>
		class HeldButton : ToolStripButton
		{
			public override bool Pressed { get { return true; } }
		}

		static Bitmap DrawButton(BToolStrip strip, ToolStripButton button)
		{
			strip.Items.Add(button);
			button.AutoSize				= false;
			button.Size					= new Size(23, 22);
			return Pixels.Draw(23, 22, g => strip.Renderer.DrawButtonBackground(new ToolStripItemRenderEventArgs(g, button)));
		}

		[Fact]
		public void ToolStripBackgroundIsVerticalGradientWithShadowLine()
		{
			BToolStrip strip			= new BToolStrip { Size = new Size(200, 25) };

			Bitmap bmp = Pixels.Draw(200, 25, g => strip.Renderer.DrawToolStripBackground(new ToolStripRenderEventArgs(g, strip, new Rectangle(0, 0, 200, 25), Color.Empty)));

			// In a strip 25 pixels high, the gradient runs down to row 22, row 23 is the shadow
			// line, and row 24 is gray blue again.
			Pixels.Near(clsColor.clrVerBG_White, bmp.GetPixel(100, 0));
			Pixels.Near(clsColor.clrVerBG_GrayBlue, bmp.GetPixel(100, 22));
			Pixels.Is(clsColor.clrVerBG_Shadow, bmp.GetPixel(100, 23));
			Pixels.Near(clsColor.clrVerBG_GrayBlue, bmp.GetPixel(100, 24));
		}

		[Fact]
		public void CheckedAndHoveredButtonsGetBorderAndHoverGradient()
		{
			Bitmap plain				= DrawButton(new BToolStrip(), new ToolStripButton());
			// A button that is neither checked nor selected gets no background, so its left edge
			// stays magenta.
			Pixels.Is(Color.Magenta, plain.GetPixel(0, 11));

			ToolStripButton hovered		= new ToolStripButton();
			BToolStrip strip			= new BToolStrip();
			strip.Items.Add(hovered);
			hovered.Select();

			foreach (Bitmap bmp in new[] { DrawButton(new BToolStrip(), new ToolStripButton { Checked = true }), DrawButton(strip, hovered) })
			{
				// Checked and hovered buttons look alike. Each has a border on column 0 and row 0,
				// and a hover gradient from near white at row 1 to blue at row 20.
				Pixels.Is(clsColor.clrToolstripBtn_Border, bmp.GetPixel(0, 11));
				Pixels.Is(clsColor.clrToolstripBtn_Border, bmp.GetPixel(11, 0));
				Pixels.Near(clsColor.clrToolstripBtnGrad_White, bmp.GetPixel(11, 1));
				Pixels.Near(clsColor.clrToolstripBtnGrad_Blue, bmp.GetPixel(11, 20));
			}
		}

		[Fact]
		public void PressedButtonGetsPressedGradient()
		{
			Bitmap bmp					= DrawButton(new BToolStrip(), new HeldButton());

			Pixels.Is(clsColor.clrToolstripBtn_Border, bmp.GetPixel(0, 11));
			// A pressed button keeps the same border but gets the darker pressed gradient.
			Pixels.Near(clsColor.clrToolstripBtnGrad_White_Pressed, bmp.GetPixel(11, 1));
			Pixels.Near(clsColor.clrToolstripBtnGrad_Blue_Pressed, bmp.GetPixel(11, 20));
		}

		[Fact]
		public void ContainerTopPanelIsHorizontalGradientOnForm()
		{
			using (Form form			= new Form { Size = new Size(400, 300) })
			{
				BToolStripContainer container	= new BToolStripContainer { Dock = DockStyle.Fill };
				BToolStrip strip				= new BToolStrip();
				strip.Items.Add(new ToolStripButton("Exit"));
				container.TopToolStripPanel.Controls.Add(strip);
				form.Controls.Add(container);
				// Showing the form and running DoEvents lets the container lay out its panels, so
				// the top panel has a real size before DrawToBitmap paints it.
				form.Show();
				Application.DoEvents();

				ToolStripPanel top		= container.TopToolStripPanel;
				Bitmap bmp				= new Bitmap(top.Width, top.Height);
				top.DrawToBitmap(bmp, new Rectangle(0, 0, top.Width, top.Height));

				Pixels.Near(clsColor.clrHorBG_GrayBlue, bmp.GetPixel(0, top.Height / 2));
				Pixels.Near(clsColor.clrHorBG_White, bmp.GetPixel(top.Width - 1, top.Height / 2));
			}
		}
	}
}
