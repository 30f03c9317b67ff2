using Calrelio.Wpf.ViewModels;

namespace Calrelio.Companion.Gui.Views
{
	/// <summary>
	/// The view that ReportsViewModel drives.
	/// </summary>
	public interface IReportsView : IView
	{
	}
}
