using System.Windows;

namespace Calrelio.Companion.Gui.Views
{
	/// <summary>
	/// Hands a view's DataContext to what stands outside its visual tree, such as a DataGrid
	/// column's Visibility.
	/// </summary>
	public class BindingProxy : Freezable
	{
		public static readonly DependencyProperty DataProperty =
			DependencyProperty.Register("Data", typeof(object), typeof(BindingProxy));

		public object Data
		{
			get { return GetValue(DataProperty); }
			set { SetValue(DataProperty, value); }
		}

		protected override Freezable CreateInstanceCore()
		{
			return new BindingProxy();
		}
	}
}
