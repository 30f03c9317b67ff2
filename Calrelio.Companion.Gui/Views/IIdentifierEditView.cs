using Calrelio.Wpf.ViewModels;

namespace Calrelio.Companion.Gui.Views
{
	/// <summary>
	/// The view that IdentifierEditViewModel drives.
	/// </summary>
	public interface IIdentifierEditView : IView
	{
	}
}
