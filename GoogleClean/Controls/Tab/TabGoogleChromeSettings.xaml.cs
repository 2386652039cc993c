/*
 * Code-behind for a tab that keeps its newest instance in a static property and toggles a progress
 * overlay on the UI thread. It shows an answer popup only while the pointer is over a question
 * element. The overlay title changes only when the overlay is shown with a non-blank title.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GoogleClean.Bl;
using GoogleClean.Util;

namespace GoogleClean.Controls.Tab
{
  public partial class TabGoogleChromeSettings
  {
    #region Properties

    public static TabGoogleChromeSettings Instance { get; set; }

    #endregion

    #region Constructor

    public TabGoogleChromeSettings()
    {
      // Assigning Instance first means it is already set while InitializeComponent loads the XAML.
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
        if (trigger && !string.IsNullOrWhiteSpace(title))
        {
          ProgressOverlay.ContainerTitle = title;
        }
        // The re-query runs only on hide, so commands that were disabled during the work are
        // evaluated again once it ends.
        if (!trigger)
        {
          CommandManager.InvalidateRequerySuggested();
        }
      }));
    }

    #endregion

    #region Events

    /// <summary>
    /// Paired with the leave handler below, so the popup stays visible exactly as long as the
    /// pointer is over the question element.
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
