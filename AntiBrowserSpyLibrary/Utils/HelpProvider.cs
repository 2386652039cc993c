using System.ComponentModel;
using System.Diagnostics;

namespace AntiBrowserSpyLibrary.Utils
{
    /// <summary>
    /// Tells whether code runs inside a XAML designer. It names no WPF type, so view models that ask
    /// it can be built where WPF does not run.
    /// </summary>
    public static class HelpProvider
    {
        private static bool? s_isDesign;

        /// <summary>True inside the Visual Studio or Blend designer (asked once per process).</summary>
        public static bool IsDesign
        {
            get
            {
                if (s_isDesign == null)
                {
                    string process = Process.GetCurrentProcess().ProcessName.ToLowerInvariant();
                    s_isDesign = LicenseManager.UsageMode == LicenseUsageMode.Designtime
                        || process == "devenv" || process == "xdesproc" || process == "wpfsurface" || process == "blend";
                }
                return s_isDesign.Value;
            }
        }
    }
}
