// Stand-in for Calrelio.Wpf's ViewModel: makes, shows and closes the one view of a view model.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace Calrelio.Wpf.ViewModels
{
	public abstract class ViewModel<TView> : ObservableObject where TView : class, IView
	{
		private readonly bool _isWindow;
		private readonly bool _isModal;

		protected readonly CommandCache _cmds = new CommandCache();

		/// <param name="isWindow">The view is a window of its own, not a control shown inside another view.</param>
		/// <param name="isModal">ShowView shows the window modally and returns its DialogResult.</param>
		protected ViewModel(bool isWindow, bool isModal)
		{
			_isWindow = isWindow;
			_isModal = isModal;
		}

		public event EventHandler Closed;

		public TView View { get; private set; }

		public FrameworkElement ViewCore
		{
			get { return View as FrameworkElement; }
		}

		protected CommandCache Commands
		{
			get { return _cmds; }
		}

		/// <summary>
		/// Makes the view of the one class that implements TView, bound to this view model.
		/// </summary>
		public TView CreateView()
		{
			Type viewType = typeof(TView).Assembly.GetTypes().Single(x => typeof(TView).IsAssignableFrom(x) && x.IsClass && !x.IsAbstract);
			FrameworkElement view = (FrameworkElement)Activator.CreateInstance(viewType);
			view.DataContext = this;
			view.Loaded += (sender, e) => ViewLoaded();
			view.Unloaded += (sender, e) => ViewUnloaded();
			if (_isWindow)
			{
				Window window = (Window)view;
				window.Closing += (sender, e) => ViewClosing(e);
				window.Closed += (sender, e) => Closed?.Invoke(this, EventArgs.Empty);
			}
			View = (TView)(object)view;
			return View;
		}

		/// <summary>
		/// Makes the window and shows it; a modal one returns its DialogResult once closed.
		/// </summary>
		public bool? ShowView()
		{
			Window window = (Window)(object)CreateView();
			if (_isModal)
			{
				return window.ShowDialog();
			}
			window.Show();
			return null;
		}

		public void CloseView()
		{
			Window window = View as Window;
			if (window != null)
			{
				window.Close();
			}
		}

		protected virtual void ViewLoaded()
		{
		}

		protected virtual void ViewUnloaded()
		{
		}

		protected virtual void ViewClosing(CancelEventArgs e)
		{
		}
	}
}
