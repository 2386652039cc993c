/*
 * Backs the configuration window with a single close command that forwards to
 * ConfigWindow.Instance.CloseWindow.
 */
using System.Windows.Input;
using AntiBrowserSpyLibrary.Utils;
using GoogleRadar.View;

namespace GoogleRadar.ViewModel
{
    public class ConfigWindowViewModel : ViewModelBase
    {
        public ICommand CloseWindowButton { get; set; }

        public ConfigWindowViewModel()
        {
            // In the designer the constructor stops here, so CloseWindowButton stays null and
            // ConfigWindow.Instance is never touched.
            if (HelpProvider.IsDesign)
                return;

            InitCommands();
        }

        private void InitCommands()
        {
            CloseWindowButton = new RelayCommand(CloseWindow);
        }

        private static void CloseWindow(object obj)
        {
            ConfigWindow.Instance.CloseWindow();
        }
    }
}
