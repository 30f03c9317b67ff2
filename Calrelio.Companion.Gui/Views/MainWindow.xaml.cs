using System.Windows;

namespace Calrelio.Companion.Gui.Views
{
	public partial class MainWindow : Window, IMainView
	{
		public MainWindow()
		{
			InitializeComponent();
		}
	}
}
