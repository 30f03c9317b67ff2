using System.Windows;

namespace Calrelio.Companion.Gui.Views
{
	public partial class IdentifierEditView : Window, IIdentifierEditView
	{
		public IdentifierEditView()
		{
			InitializeComponent();
		}
	}
}
