using System;
using System.Windows.Forms;

namespace PlayoutStudio
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
            // Command-line arguments are passed straight to the main window; visual styles must be
            // enabled before it is created.
            Application.Run(new MainForm(args));
		}
	}
}
