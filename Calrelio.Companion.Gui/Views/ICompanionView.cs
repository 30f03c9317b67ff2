using Calrelio.Wpf.ViewModels;

namespace Calrelio.Companion.Gui.Views
{
	/// <summary>
	/// The view that CompanionViewModel drives.
	/// </summary>
	public interface ICompanionView : IView
	{
	}
}
