using Calrelio.Wpf.ViewModels;

namespace Calrelio.Companion.Gui.Views
{
	/// <summary>
	/// The view that AboutViewModel drives.
	/// </summary>
	public interface IAboutView : IView
	{
	}
}
