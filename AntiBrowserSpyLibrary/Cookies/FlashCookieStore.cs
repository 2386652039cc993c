/*
 * Reads and deletes Flash shared objects by folder layout alone. GetHostFolders lists the
 * second-level folders under the shared objects folder, and their names act as hosts for both
 * reading and deleting.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace AntiBrowserSpyLibrary.Cookies
{
    /// <summary>
    /// Flash Player's shared objects: #SharedObjects\&lt;random folder&gt;\&lt;host&gt;\...\*.sol.
    /// Each .sol file counts as one cookie of the host folder it lies under.
    /// </summary>
    internal class FlashCookieStore : CookieStore
    {
        private readonly string mFolder;

        public FlashCookieStore(string sharedObjectsFolder)
        {
            mFolder = sharedObjectsFolder;
        }

        public override List<string> ReadHosts()
        {
            var hosts = new List<string>();
            foreach (string hostFolder in GetHostFolders())
            {
                string host = Path.GetFileName(hostFolder);
                // Adds one entry per .sol file at any depth, so a host folder with three files
                // adds its name three times and one with no .sol files adds none.
                foreach (string unused in Directory.GetFiles(hostFolder, "*.sol", SearchOption.AllDirectories))
                {
                    hosts.Add(host);
                }
            }
            return hosts;
        }

        public override void DeleteHosts(ICollection<string> hosts)
        {
            var deleted = new HashSet<string>(hosts, StringComparer.OrdinalIgnoreCase);
            foreach (string hostFolder in GetHostFolders())
            {
                // Deletes the whole host folder with everything under it; names match ignoring
                // case.
                if (deleted.Contains(Path.GetFileName(hostFolder))) Directory.Delete(hostFolder, true);
            }
        }

        private List<string> GetHostFolders()
        {
            var folders = new List<string>();
            // Only two levels are walked, so files lying directly under the random folders are
            // never seen.
            foreach (string randomFolder in Directory.GetDirectories(mFolder))
            {
                folders.AddRange(Directory.GetDirectories(randomFolder));
            }
            return folders;
        }
    }
}
