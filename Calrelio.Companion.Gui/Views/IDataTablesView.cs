using Calrelio.Wpf.ViewModels;

namespace Calrelio.Companion.Gui.Views
{
	/// <summary>
	/// The view that DataTablesViewModel drives.
	/// </summary>
	public interface IDataTablesView : IView
	{
	}
}
