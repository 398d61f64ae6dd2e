using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace PlayoutStudio
{
	/// <summary>
	/// Main window: the playlist as the document and the tool panels docked around it, each in a
	/// pane of its own. It owns the playout engine and the T&G overlay mixer.
	/// </summary>
	public partial class MainForm : Form
	{
		public PlayListForm m_fmPlaylist;
		public PreviewForm m_fmPreview;
		public OutputForm m_fmOutput;
		public PropForm m_fmProp;
		public TnGForm m_fmTnG;
		/// <summary>
		/// Held around SetSeekingFile and the index-less seeking calls that follow it.
		/// </summary>
		public object m_csSeeking = new object();

		private MGPLAYOUTLib.CoMGPlayoutClass m_player;
		private PICTUREMIXERLib.CoPictureMixerClass m_TnGOverlay;
		private string[] m_args;

		/// <summary>
		/// The first argument, when given, is a playlist opened at start.
		/// </summary>
		public MainForm(string[] args)
		{
			InitializeComponent();
			m_args = args;
			dockPanel.Theme = new Stubs.DockingTheme();

			m_fmPlaylist = new PlayListForm();
			m_fmPreview = new PreviewForm();
			m_fmOutput = new OutputForm();
			m_fmProp = new PropForm(this);
			m_fmTnG = new TnGForm(this);

			m_fmPlaylist.Show(dockPanel, DockState.Document);
			m_fmPreview.Show(dockPanel, DockState.DockRight);
			m_fmOutput.Show(m_fmPreview.Pane, DockAlignment.Bottom, 0.3);
			m_fmProp.Show(dockPanel, DockState.DockLeft);
			m_fmTnG.Show(dockPanel, DockState.DockBottom);
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			if (m_args.Length > 0)
				m_fmPlaylist.ReadPlayListAndUpdateWindow(m_args[0]);
		}

		/// <summary>
		/// Created once; the preview's video area is the engine's output 0.
		/// </summary>
		public MGPLAYOUTLib.CoMGPlayoutClass GetPlayout()
		{
			if (m_player == null)
			{
				m_player = new MGPLAYOUTLib.CoMGPlayoutClass();
				m_player.SetOutputWindow(0, m_fmPreview.panelVideo.Handle.ToInt32(), Handle.ToInt32());
			}
			return m_player;
		}

		public PICTUREMIXERLib.CoPictureMixerClass GetTnGOverlay()
		{
			if (m_TnGOverlay == null)
				m_TnGOverlay = new PICTUREMIXERLib.CoPictureMixerClass();
			return m_TnGOverlay;
		}

		/// <summary>
		/// Refreshes every playlist row from the engine, since a change to one file moves the start
		/// times of the files after it.
		/// </summary>
		public void UpdateAllFiles()
		{
			for (int i = 0; i < m_fmPlaylist.listFiles.Items.Count; i++)
			{
				ListViewItem lvItem = m_fmPlaylist.listFiles.Items[i];
				m_fmPlaylist.UpdateListItem(ref lvItem, i);
			}
		}
	}
}
