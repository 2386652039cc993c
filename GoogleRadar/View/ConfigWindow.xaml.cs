using System.Windows;
using System.Windows.Controls;

namespace GoogleRadar.View
{
    /// <summary>
    /// Логика взаимодействия для ConfigWindow.xaml
    /// </summary>
    public partial class ConfigWindow : Window
    {
        public static ConfigWindow Instance;

        /// <summary>
        /// Конструктор
        /// </summary>
        public ConfigWindow()
        {
            InitializeComponent();
            // Later constructions replace this reference.
            Instance = this;

            InitMoveWindow();
        }

        /// <summary>
        /// Перемещение окна за заголовок
        /// </summary>
        void InitMoveWindow()
        {
            // DragMove must be called while the left button is down; the header's Transparent
            // background makes the whole strip hit-testable so clicks reach this handler.
            Header.MouseLeftButtonDown += (sender, e) => { DragMove(); };
        }

        /// <summary>
        /// Показать окно настроек
        /// </summary>
        public void ShowWindow(int tabIndex)
        {
            // The index is not range-checked; a value outside the tab count leaves no tab
            // selected.
            MainTabControl.SelectedIndex = tabIndex;
            Visibility = Visibility.Visible;
            ShowInTaskbar = true;
        }

        /// <summary>
        /// Какая вкладка открыта
        /// </summary>
        public int GetSelectedWindows()
        {
            return MainTabControl.SelectedIndex;
        }

        /// <summary>
        /// Закрыть окно настроек
        /// </summary>
        public void CloseWindow()
        {
            // Collapsing instead of closing keeps this instance alive for later ShowWindow calls.
            Visibility = Visibility.Collapsed;
            ShowInTaskbar = false;
        }
    }
}
