// Stand-in for Calrelio.Wpf's ObservableObject: the change notification that view models and
// data models bind through.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Calrelio.Wpf
{
	public abstract class ObservableObject : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Stores the value and raises PropertyChanged for the property only when it changed.
		/// </summary>
		/// <returns>Whether the value changed.</returns>
		protected bool SetField<T>(ref T field, T value, Expression<Func<T>> property)
		{
			if (EqualityComparer<T>.Default.Equals(field, value))
			{
				return false;
			}

			field = value;
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(((MemberExpression)property.Body).Member.Name));
			return true;
		}
	}
}
