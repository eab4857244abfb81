using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EasyHash.Menu;
using EasyHash.Nuvola;
using EasyHash.UI;

namespace Example
{
	/// <summary>
	/// Shows the library at work: a gradient menu bar and tool bar in a BToolStripContainer, a
	/// context menu, and the tool bar's state kept in an XML settings file beside the program.
	/// </summary>
	public class MainForm : Form
	{
		/// <summary>
		/// The settings file, and the settings read from it
		/// </summary>
		protected string m_strConfigFile				= Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Example.xml");
		protected PrivateXmlConfig m_oConfig			= new PrivateXmlConfig();

		protected BToolStrip m_toolStrip				= new BToolStrip();
		protected ToolStripMenuItem m_menuToolbar		= new ToolStripMenuItem("Toolbar", Nuvola_16._16_window_list);
		protected ToolStripMenuItem m_contextToolbar	= new ToolStripMenuItem("Toolbar", Nuvola_16._16_window_list);

		public MainForm()
		{
			Text							= "EasyHash example";
			Size							= new Size(480, 320);

			BToolStripContainer container	= new BToolStripContainer { Dock = DockStyle.Fill };
			BMenuStrip menuStrip			= new BMenuStrip();
			ToolStripMenuItem menuFile		= new ToolStripMenuItem("File");
			BContextMenuStrip contextMenu	= new BContextMenuStrip();

			foreach (ToolStripMenuItem item in new ToolStripMenuItem[] { m_menuToolbar, m_contextToolbar })
			{
				item.CheckOnClick			= true;
				item.Click					+= new EventHandler(this.Toolbar_Click);
			}
			menuFile.DropDownItems.AddRange(new ToolStripItem[] { m_menuToolbar, new ToolStripSeparator(), new ToolStripMenuItem("Exit", Nuvola_16._16_exit, this.Exit_Click) });
			menuStrip.Items.Add(menuFile);
			contextMenu.Items.AddRange(new ToolStripItem[] { m_contextToolbar, new ToolStripSeparator(), new ToolStripMenuItem("Exit", Nuvola_16._16_exit, this.Exit_Click) });

			// A tool strip as wide as the panel, so that Mono's panel grows to hold both rows.
			m_toolStrip.AutoSize			= false;
			m_toolStrip.Stretch				= true;
			m_toolStrip.ImageScalingSize	= new Size(22, 22);
			m_toolStrip.Items.Add(new ToolStripButton("Exit", Nuvola_22._22_exit, this.Exit_Click));

			Controls.Add(container);
			container.TopToolStripPanel.Join(menuStrip, 0);
			container.TopToolStripPanel.Join(m_toolStrip, 1);
			container.ContentPanel.ContextMenuStrip	= contextMenu;
			MainMenuStrip					= menuStrip;

			// A missing or broken settings file gives its code and the tool bar stays shown.
			uint uCode						= m_oConfig.LoadFromFile(m_strConfigFile);
			Console.WriteLine("LoadFromFile(" + m_strConfigFile + ") = " + uCode);
			ShowToolbar(m_oConfig.GetValue("Toolbar") != "False");
		}

		/// <summary>
		/// Show or hide the tool strip, keeping both Toolbar items' checks in step
		/// </summary>
		protected void ShowToolbar(bool bShow)
		{
			m_toolStrip.Visible				= bShow;
			m_menuToolbar.Checked			= bShow;
			m_contextToolbar.Checked		= bShow;
		}

		private void Toolbar_Click(object sender, EventArgs e)
		{
			ShowToolbar(((ToolStripMenuItem)sender).Checked);
		}

		private void Exit_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			m_oConfig.SetValue("Toolbar", m_menuToolbar.Checked.ToString());
			Console.WriteLine("SaveToFile(" + m_strConfigFile + ") = " + m_oConfig.SaveToFile(m_strConfigFile));
		}

		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new MainForm());
		}
	}
}
