using System.Windows;
using Calrelio.Companion.Gui.Views.Models;

namespace Calrelio.Companion.Gui.Views
{
	public partial class ConfigurationView : Window, IConfigurationView
	{
		public ConfigurationView()
		{
			InitializeComponent();
			Loaded += (sender, e) => PasswordInput.Password = ((ConfigurationViewModel)DataContext).Password;
		}

		/// <summary>
		/// A password box cannot be bound, so its text is handed to the view model as it changes.
		/// </summary>
		private void OnPasswordChanged(object sender, RoutedEventArgs e)
		{
			((ConfigurationViewModel)DataContext).Password = PasswordInput.Password;
		}
	}
}
