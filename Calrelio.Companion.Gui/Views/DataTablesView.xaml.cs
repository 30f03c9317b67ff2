using System.Windows.Controls;

namespace Calrelio.Companion.Gui.Views
{
	public partial class DataTablesView : UserControl, IDataTablesView
	{
		public DataTablesView()
		{
			InitializeComponent();
		}
	}
}
