/*
 * Carries no state or commands; the constructor does nothing beyond a design-mode check.
 */
using AntiBrowserSpyLibrary.Utils;

namespace GoogleClean.ViewModel
{
    public class TabGoogleCleanSuggestionsViewModel : ViewModelBase
    {
        public TabGoogleCleanSuggestionsViewModel()
        {
            if (HelpProvider.IsDesign) return;
        }
    }
}
