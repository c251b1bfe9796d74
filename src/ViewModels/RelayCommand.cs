/*
 * Wraps a parameterless action as a command that can always run.
 */
using System;
using System.Windows.Input;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.ViewModels
{
    public class RelayCommand : ICommand
    {
        private readonly Action execute;

        public RelayCommand(Action execute)
        {
            this.execute = execute;
        }

        /// <summary>
        /// Handlers are dropped and CanExecute is always true, so bound controls stay enabled.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            // The command parameter is ignored.
            execute();
        }
    }
}
