using System.Windows;

namespace Calrelio.Companion.Gui.Views
{
	public partial class UsbTransferView : Window, IUsbTransferView
	{
		public UsbTransferView()
		{
			InitializeComponent();
		}
	}
}
