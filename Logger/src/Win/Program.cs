using System;
using System.Windows.Forms;

namespace Win
{
	static class Program
	{
		/// <summary>
		/// Logging and the stored language are set up before the main window is made.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Logger.Win.Bootstrap.Bootstrap.Init();
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}
