/*
 * Code-behind for a tab that puts itself in a static property, shows or hides a progress overlay
 * through the dispatcher, and displays an answer popup while the pointer hovers a question
 * element. The overlay keeps its last title when it is shown with a blank one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GoogleClean.Bl;
using GoogleClean.Util;

namespace GoogleClean.Controls.Tab
{
  public partial class TabGoogleCookies
  {
    #region Properties

    public static TabGoogleCookies Instance { get; set; }

    #endregion

    #region Constructor

    public TabGoogleCookies()
    {
      // Set before InitializeComponent, so code that runs during the XAML load can already reach
      // this tab.
      Instance = this;
      InitializeComponent();
    }

    #endregion

    #region Overlay

    public void ShowProgressOverlay(bool trigger, string title = "Progress_Title_LoadData")
    {
      Dispatcher.Invoke(new Action(() =>
      {
        ProgressOverlay.Visibility = trigger ? Visibility.Visible : Visibility.Collapsed;
        // For example, ShowProgressOverlay(true, " ") makes the overlay visible but keeps whatever
        // title it had before.
        if (trigger && !string.IsNullOrWhiteSpace(title))
        {
          ProgressOverlay.ContainerTitle = title;
        }
        // Forces WPF to re-run CanExecute after hiding, so buttons bound to commands become
        // available again without waiting for user input.
        if (!trigger)
        {
          CommandManager.InvalidateRequerySuggested();
        }
      }));
    }

    #endregion

    #region Events

    /// <summary>
    /// The enter and leave handlers work as a pair, so the answer popup is visible only during the
    /// hover.
    /// </summary>
    private void QuestionPopup_OnMouseEnter(object sender, MouseEventArgs e)
    {
      AnswerPopup.Visibility = Visibility.Visible;
    }

    private void QuestionPopup_OnMouseLeave(object sender, MouseEventArgs e)
    {
      AnswerPopup.Visibility = Visibility.Collapsed;
    }

    #endregion

  }
}
