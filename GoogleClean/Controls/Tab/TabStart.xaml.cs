/*
 * Code-behind for a start tab that keeps its newest instance in a static field and toggles a
 * progress overlay through the UI dispatcher. Two question elements each drive their own answer
 * popup on hover. Clicking the stamp opens a buy form as a modal dialog.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GoogleClean.Bl;
using GoogleClean.Util;
using GoogleClean.View;

namespace GoogleClean.Controls.Tab
{
  public partial class TabStart
  {
    public static TabStart Instance;

    public TabStart()
    {
      InitializeComponent();
      // Set after InitializeComponent, so Instance is not updated if the XAML load fails.
      Instance = this;
    }

    public void ShowProgressOverlay(bool trigger, string title = "Progress_Title_LoadData")
    {
      Dispatcher.Invoke(new Action(() =>
      {
        ProgressOverlay.Visibility = trigger ? Visibility.Visible : Visibility.Collapsed;
        // The title is replaced only when the overlay is shown with a non-blank string; otherwise
        // the previous title stays.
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

    #region Events

    /// <summary>
    /// Each question element controls only its own popup, so hovering one leaves the other as it
    /// was.
    /// </summary>
    private void QuestionPopup_OnMouseEnter(object sender, MouseEventArgs e)
    {
      AnswerPopup.Visibility = Visibility.Visible;
    }

    private void QuestionPopup_OnMouseLeave(object sender, MouseEventArgs e)
    {
      AnswerPopup.Visibility = Visibility.Collapsed;
    }

    private void QuestionPopup2_OnMouseEnter(object sender, MouseEventArgs e)
    {
      AnswerPopup2.Visibility = Visibility.Visible;
    }

    private void QuestionPopup2_OnMouseLeave(object sender, MouseEventArgs e)
    {
      AnswerPopup2.Visibility = Visibility.Collapsed;
    }

    /// <summary>
    /// Each click builds a new buy form, hides its progress bar, and passes it two price strings
    /// through SetPrize. ShowDialog then blocks this handler until the form closes.
    /// </summary>
    private void Stamp_OnMouseDown(object sender, MouseButtonEventArgs e)
    {
      View.BuyFormViewer dataHandler = new View.BuyFormViewer();
      dataHandler.HideProgressBar();
      dataHandler.SetPrize("9,90 €","14,90 €");
      dataHandler.ShowDialog();
    }

    #endregion
  }
}
