/*
 * Code-behind for a tab that exposes its newest instance statically, toggles a progress overlay
 * from any thread, and shows an answer popup while a question element is hovered.
 */
using System;
using System.Windows;
using System.Windows.Input;
using GoogleClean.Bl;
using GoogleClean.Util;

namespace GoogleClean.Controls.Tab
{
  public partial class TabGoogleToolbar
  {
    public static TabGoogleToolbar Instance;
    public TabGoogleToolbar()
    {
      InitializeComponent();
      // Assigned only after InitializeComponent returns, so if the XAML load throws, the static
      // field keeps its earlier value.
      Instance = this;
    }

    public void ShowProgressOverlay(bool trigger, string title = "Progress_Title_PerformAction")
    {
      // The cast lets the lambda be passed to Invoke, which runs it synchronously on the UI thread
      // before this method returns.
      Dispatcher.Invoke((Action)(() =>
      {
        ProgressOverlay.Visibility = trigger ? Visibility.Visible : Visibility.Collapsed;
        if (trigger && !string.IsNullOrWhiteSpace(title))
        {
          ProgressOverlay.ContainerTitle = title;
        }
        if (!trigger)
        {
          // Triggers a command re-query only when hiding, so command states are checked again once
          // the work is done.
          CommandManager.InvalidateRequerySuggested();
        }
      }));
    }

    private void QuestionPopup_OnMouseEnter(object sender, MouseEventArgs e)
    {
      AnswerPopup.Visibility = Visibility.Visible;
    }

    private void QuestionPopup_OnMouseLeave(object sender, MouseEventArgs e)
    {
      AnswerPopup.Visibility = Visibility.Collapsed;
    }
  }
}
