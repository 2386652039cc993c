using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace AntiBrowserSpyLibrary.Utils
{
    /// <summary>Keeps a long-running program small: frees unused memory and trims its working set.</summary>
    public static class RamOptimizer
    {
        [DllImport("psapi.dll")]
        private static extern bool EmptyWorkingSet(IntPtr process);

        public static void OptimizeRamUsage()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            try
            {
                using (Process process = Process.GetCurrentProcess())
                    EmptyWorkingSet(process.Handle);
            }
            catch (Exception ex)
            {
                // Only Windows has psapi; elsewhere the collection above is all there is.
                AbSettings.G.log("RamOptimizer: " + ex.Message);
            }
        }
    }
}
