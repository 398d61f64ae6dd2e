// Stand-in for a DockPanel Suite theme package, none of which is served here: DockPanel shows no
// panel until its Theme is set. It takes the factories of a new DockPanel's own default theme; the
// auto-hide strip is handed out hidden, because Mono ignores its empty Region and it would cover
// every docked panel. It draws no tabs and no captions.
using WeifenLuo.WinFormsUI.Docking;

namespace Stubs
{
	public class DockingTheme : ThemeBase
	{
		public DockingTheme()
		{
			DockPanelExtender d = new DockPanel().Theme.Extender;
			Extender.DockPaneFactory = d.DockPaneFactory;
			Extender.DockPaneSplitterControlFactory = d.DockPaneSplitterControlFactory;
			Extender.WindowSplitterControlFactory = d.WindowSplitterControlFactory;
			Extender.FloatWindowFactory = d.FloatWindowFactory;
			Extender.DockWindowFactory = d.DockWindowFactory;
			Extender.DockPaneCaptionFactory = d.DockPaneCaptionFactory;
			Extender.DockPaneStripFactory = d.DockPaneStripFactory;
			Extender.AutoHideStripFactory = new HiddenAutoHideStripFactory(d.AutoHideStripFactory);
			Extender.AutoHideWindowFactory = d.AutoHideWindowFactory;
			Extender.PaneIndicatorFactory = d.PaneIndicatorFactory;
			Extender.PanelIndicatorFactory = d.PanelIndicatorFactory;
			Extender.DockOutlineFactory = d.DockOutlineFactory;
			Extender.DockIndicatorFactory = d.DockIndicatorFactory;
		}

		class HiddenAutoHideStripFactory : DockPanelExtender.IAutoHideStripFactory
		{
			DockPanelExtender.IAutoHideStripFactory m_factory;

			public HiddenAutoHideStripFactory(DockPanelExtender.IAutoHideStripFactory factory)
			{
				m_factory = factory;
			}

			public AutoHideStripBase CreateAutoHideStrip(DockPanel panel)
			{
				AutoHideStripBase strip = m_factory.CreateAutoHideStrip(panel);
				strip.Visible = false;
				return strip;
			}
		}
	}
}
