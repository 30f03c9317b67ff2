using System.Windows;
using Calrelio.Companion.Gui.Views.Models;

namespace Calrelio.Companion.Gui.Views
{
	/// <summary>
	/// The program's start: shows the main window, and ends when it closes.
	/// </summary>
	public partial class App : Application
	{
		private void OnStartup(object sender, StartupEventArgs e)
		{
			new MainViewModel().ShowView();
		}
	}
}
