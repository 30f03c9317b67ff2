using Calrelio.Wpf.ViewModels;

namespace Calrelio.Companion.Gui.Views
{
	/// <summary>
	/// The view that MainViewModel drives.
	/// </summary>
	public interface IMainView : IView
	{
	}
}
