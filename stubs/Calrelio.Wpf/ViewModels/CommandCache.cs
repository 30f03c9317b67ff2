// Stand-in for Calrelio.Wpf's command cache: one command per view-model property.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Input;
using Calrelio.Wpf.Relays;

namespace Calrelio.Wpf.ViewModels
{
	public class CommandCache
	{
		private readonly Dictionary<string, ICommand> _commands = new Dictionary<string, ICommand>();

		/// <summary>
		/// Hands back the command of the property, made on the first call from the handlers.
		/// </summary>
		public ICommand GetCommand(Expression<Func<ICommand>> property, Action<object> execute, Func<object, bool> canExecute = null)
		{
			string name = ((MemberExpression)property.Body).Member.Name;
			ICommand command;
			if (!_commands.TryGetValue(name, out command))
			{
				command = new RelayCommand(execute, canExecute);
				_commands.Add(name, command);
			}
			return command;
		}
	}
}
