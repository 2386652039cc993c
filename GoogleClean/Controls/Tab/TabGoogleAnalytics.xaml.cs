/*
 * Code-behind for a tab that keeps its newest instance in a static field and lets callers on any
 * thread show or hide its progress overlay. Hiding the overlay also makes WPF re-query command
 * availability, so controls bound to commands refresh once the work ends.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GoogleClean.Bl;
using GoogleClean.Util;

namespace GoogleClean.Controls.Tab
{
  /// <summary>
  /// Interaction logic for TabGoogleAnalytics.xaml
  /// </summary>
  public partial class TabGoogleAnalytics
  {
    /// <summary>
    /// Each new tab overwrites this field, so it points at the most recently constructed one.
    /// </summary>
    public static TabGoogleAnalytics Instance;
    public TabGoogleAnalytics()
    {
      Instance = this;
      InitializeComponent();
    }

    public void ShowProgressOverlay(bool trigger, string title = "Progress_Title_PerformAction")
    {
      // Invoke runs the lambda on the UI thread and blocks until it finishes. A blank or null
      // title leaves the previous overlay title in place.
      Dispatcher.Invoke(new Action(() =>
      {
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
  }
}
