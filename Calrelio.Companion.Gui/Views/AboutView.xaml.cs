using System.Windows;

namespace Calrelio.Companion.Gui.Views
{
	public partial class AboutView : Window, IAboutView
	{
		public AboutView()
		{
			InitializeComponent();
		}
	}
}
