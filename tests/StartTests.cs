/*
 * Checks the layout right after start. The playlist docks as the document and the four tool panels
 * are visible in four panes apart from it. The View menu's Properties item hides and reshows its
 * panel, with its check mark following.
 */
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace PlayoutStudio.Tests
{
	public class StartTests
	{
		[Fact]
		public void MainFormDocksAllFivePanelsAndViewTogglesAToolPanel()
		{
			using (MainForm main = Studio.Start())
			{
				Assert.Equal(DockState.Document, main.m_fmPlaylist.DockState);
				DockContent[] tools = { main.m_fmPreview, main.m_fmOutput, main.m_fmProp, main.m_fmTnG };
				Assert.All(tools, t => Assert.True(t.Visible));
				Assert.Equal(4, tools.Select(t => t.Pane).Distinct().Count());
				Assert.DoesNotContain(main.m_fmPlaylist.Pane, tools.Select(t => t.Pane));

				ToolStripMenuItem item = main.viewStripMenuItem.DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Text == "Properties");
				Assert.True(item.Checked);
				item.PerformClick();
				Assert.True(main.m_fmProp.IsHidden);
				Assert.False(item.Checked);
				item.PerformClick();
				Assert.False(main.m_fmProp.IsHidden);
				Assert.True(item.Checked);
			}
		}
	}
}
