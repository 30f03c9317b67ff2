using Calrelio.Wpf.ViewModels;

namespace Calrelio.Companion.Gui.Views
{
	/// <summary>
	/// The view that ConfigurationViewModel drives.
	/// </summary>
	public interface IConfigurationView : IView
	{
	}
}
