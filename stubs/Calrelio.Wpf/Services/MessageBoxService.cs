// Stand-in for Calrelio.Wpf's message box service.
using System.Windows;

namespace Calrelio.Wpf.Services
{
	public static class MessageBoxService
	{
		public static MessageBoxResult ShowMessageBox(string message, string caption = "", MessageBoxButton button = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.None)
		{
			return MessageBox.Show(message, caption, button, icon);
		}
	}
}
