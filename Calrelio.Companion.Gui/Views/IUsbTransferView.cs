using Calrelio.Wpf.ViewModels;

namespace Calrelio.Companion.Gui.Views
{
	/// <summary>
	/// The view that UsbTransferViewModel drives.
	/// </summary>
	public interface IUsbTransferView : IView
	{
	}
}
