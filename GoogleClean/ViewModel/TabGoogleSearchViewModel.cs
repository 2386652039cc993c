/*
 * Drives the search tab: one command opens an external request form in the browser and another
 * switches the tab to its second page; both stay null in design mode.
 */
using System;
using System.Windows.Input;

using AbCommons.Internet;

using AbSettings;

using AntiBrowserSpyLibrary.Utils;

using GoogleClean.Controls;
using GoogleClean.Controls.Tab;

namespace GoogleClean.ViewModel
{
    public class TabGoogleSearchViewModel : ViewModelBase
    {
        #region public methods

        public ICommand OpenGoogleFormButton { get; set; }
        public ICommand ShowBrowserButton { get; set; }

        public TabGoogleSearchViewModel()
        {
            if (HelpProvider.IsDesign)
                return;

            OpenGoogleFormButton = new RelayCommand(OpenGoogleForm);
            ShowBrowserButton = new RelayCommand(ShowBrowser);
        }

        private static void OpenGoogleForm(Object obj)
        {
            try
            {
                // The German-language address is used when C.L.IsGerman() is true; any failure to
                // open it is logged rather than raised.
                InternetTools.OpenURL(C.L.IsGerman() ? "https://support.google.com/legal/contact/lr_eudpa?product=websearch&hl=de" : "https://support.google.com/legal/contact/lr_eudpa?product=websearch");
            }
            catch (Exception e)
            {
                G.log(e);
            }
        }

        private static void ShowBrowser(Object obj)
        {
            TabGoogleSearch.Instance.ShowTab(1);
        }

        #endregion
    }
}
