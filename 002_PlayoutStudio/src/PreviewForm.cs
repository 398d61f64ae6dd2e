using System;
using WeifenLuo.WinFormsUI.Docking;

namespace PlayoutStudio
{
	/// <summary>
	/// Dockable preview: the engine's output 0, the played file and its position, and the
	/// Preview, Keep Aspect and Loop switches.
	/// </summary>
	public partial class PreviewForm : DockContent
	{
		public PreviewForm()
		{
			InitializeComponent();
		}

		private void tscheckPreview_Click(object sender, EventArgs e)
		{
			((MainForm)ParentForm).GetPlayout().EnableVideo(0, (tscheckPreview.Checked ? 1 : 0));
		}

		private void tscheckKeepAspect_Click(object sender, EventArgs e)
		{
			((MainForm)ParentForm).GetPlayout().KeepAspect(0, (tscheckKeepAspect.Checked ? 1 : 0));
		}

		/// <summary>
		/// Follows the engine's played file, which moves on by itself at each file's Out.
		/// </summary>
		private void timerPos_Tick(object sender, EventArgs e)
		{
			int nFile;
			((MainForm)ParentForm).GetPlayout().GetPlayedFile(out nFile);
			((MainForm)ParentForm).m_fmPlaylist.UpdateCurrentFile(nFile);
		}
	}
}
