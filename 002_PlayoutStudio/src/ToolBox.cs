using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace PlayoutStudio
{
    /// <summary>
    /// ToolBox - base of the dockable tool panels, each with an entry in the main window's View menu
    /// </summary>
    public class ToolBox : DockContent
    {
        public MainForm m_fmMain;
        public ToolStripMenuItem m_MenuItem;

        public ToolBox()
        {
        }

        public ToolBox(MainForm Main)
        {
            m_fmMain = Main;
        }

        /// <summary>
        /// The View menu entry shows or hides the panel.
        /// </summary>
        protected void m_MenuItem_Click(object sender, EventArgs e)
        {
            IsHidden = !IsHidden;
        }

        /// <summary>
        /// The View menu entry is ticked while the panel is shown.
        /// </summary>
        protected override void OnDockStateChanged(EventArgs e)
        {
            base.OnDockStateChanged(e);
            if (m_MenuItem != null)
                m_MenuItem.Checked = !IsHidden;
        }
    }
}
