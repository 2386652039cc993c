/*
 * Code-behind for a tab that keeps its newest instance in a static property and toggles a progress
 * overlay through the UI dispatcher, so background work can call it. An answer popup is visible
 * only while the pointer hovers the question element.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GoogleClean.Bl;
using GoogleClean.Util;

namespace GoogleClean.Controls.Tab
{
  public partial class TabYouTubeCookies
  {
    #region Properties

    public static TabYouTubeCookies Instance { get; set; }

    #endregion

    #region Constructor

    public TabYouTubeCookies()
    {
      // Instance is set before InitializeComponent, so it is already set while the XAML loads.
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
        // Called only when hiding, so WPF checks CanExecute again and controls bound to commands
        // refresh once the overlay is gone.
        if (!trigger)
        {
          CommandManager.InvalidateRequerySuggested();
        }
      }));
    }

    #endregion

    #region Events

    /// <summary>
    /// Works with the leave handler below, so the popup is shown exactly for the duration of the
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
