// Stand-in for the maker's AbCommons library: opening a web address and checking an e-mail
// address.
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace AbCommons.Internet
{
    public static class InternetTools
    {
        private static readonly Regex s_emailRegex = new Regex(@"^[^@\s]+@[^@\s]+\.[A-Za-z]{2,}$");

        /// <summary>Opens the address in the user's default browser.</summary>
        public static void OpenURL(string url)
        {
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }

        /// <summary>True for one "@" between a name and a domain with a dot, e.g. a@b.de.</summary>
        public static bool IsEmailValidRegex(string email)
        {
            return email != null && s_emailRegex.IsMatch(email.Trim());
        }
    }
}
