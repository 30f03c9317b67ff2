using System.Windows;
using System.Windows.Controls;
using Calrelio.Companion.Gui.Views.Models;

namespace Calrelio.Companion.Gui.Views
{
	public partial class ReportsView : UserControl, IReportsView
	{
		public ReportsView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Hands the report viewer to the view model, which runs the reports into it.
		/// </summary>
		private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			ReportsViewModel viewModel = e.NewValue as ReportsViewModel;
			if (viewModel != null)
			{
				viewModel.CRViewer = Viewer;
			}
		}
	}
}
