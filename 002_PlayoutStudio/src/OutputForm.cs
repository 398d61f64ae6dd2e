using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace PlayoutStudio
{
	/// <summary>
	/// Dockable output panel: the screens the engine can play out to full screen.
	/// </summary>
	public partial class OutputForm : DockContent
	{
		public OutputForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Lists the screens and enables the panel; the playlist calls it once media is loaded.
		/// </summary>
		public void InitCapture()
		{
			foreach (Screen screen in Screen.AllScreens)
				comboOutput.Items.Add(screen.DeviceName);
			comboOutput.SelectedIndex = 0;
			comboOutput.Enabled = true;
			checkOutput.Enabled = true;
		}

		/// <summary>
		/// Turns the output off and empties the list.
		/// </summary>
		public void CloseCapture()
		{
			checkOutput.Checked = false;
			comboOutput.Items.Clear();
		}

		private void checkOutput_CheckedChanged(object sender, EventArgs e)
		{
			((MainForm)ParentForm).GetPlayout().FullScreen(comboOutput.SelectedIndex, (checkOutput.Checked ? 1 : 0));
		}
	}
}
