/*
 * Turns a delegate and an optional predicate into a WPF command; WPF re-asks CanExecute whenever
 * CommandManager raises RequerySuggested, not on a signal from this class.
 */
using System;
using System.Windows.Input;

namespace AntiBrowserSpyLibrary.Utils
{
    /// <summary>
    /// A command that hands its parameter to a delegate; CanExecute asks the optional predicate.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> mExecute;
        private readonly Predicate<object> mCanExecute;

        public RelayCommand(Action<object> execute, Predicate<object> canExecute = null)
        {
            // Failing here means Execute never meets a null delegate.
            if (execute == null) throw new ArgumentNullException("execute");
            mExecute = execute;
            mCanExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            // Handlers are kept on CommandManager's static event, so remove must get the same
            // delegate that add got.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            // Without a predicate the command is always enabled.
            return mCanExecute == null || mCanExecute(parameter);
        }

        public void Execute(object parameter)
        {
            mExecute(parameter);
        }
    }
}
