using System.Windows.Controls;

namespace Calrelio.Companion.Gui.Views
{
	public partial class CompanionView : UserControl, ICompanionView
	{
		public CompanionView()
		{
			InitializeComponent();
		}
	}
}
