/*
 * Code-behind for a tab that puts itself in a static property and lets callers on any thread
 * toggle its progress overlay through the UI dispatcher.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GoogleClean.Bl;
using GoogleClean.Util;

namespace GoogleClean.Controls.Tab
{
  public partial class TabGoogleChromeCleaning
  {
    #region Properties

    public static TabGoogleChromeCleaning Instance { get; set; }

    #endregion

    #region Constructor

    public TabGoogleChromeCleaning()
    {
      // Instance is set before InitializeComponent, so it already refers to this object while the
      // XAML is being built.
      Instance = this;
      InitializeComponent();
    }

    #endregion

    #region Overlay

    public void ShowProgressOverlay(bool trigger, string title = "Progress_Title_LoadData")
    {
      Dispatcher.Invoke(new Action(() =>
      {
        // ShowProgressOverlay(true) shows the overlay with the default title.
        // ShowProgressOverlay(false) collapses it and triggers a command re-query, so CanExecute
        // is checked again.
        ProgressOverlay.Visibility = trigger ? Visibility.Visible : Visibility.Collapsed;
        if (trigger && !string.IsNullOrWhiteSpace(title))
        {
          ProgressOverlay.ContainerTitle = title;
        }
        if (!trigger)
        {
          CommandManager.InvalidateRequerySuggested();
        }
      }));
    }

    #endregion
  }
}
