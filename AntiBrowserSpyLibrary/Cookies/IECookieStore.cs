using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace AntiBrowserSpyLibrary.Cookies
{
    /// <summary>
    /// Internet Explorer's cookies: text files (*.txt) in the user's Cookies folder and its
    /// subfolders. Each file holds records of nine lines (name, value, host/path, flags, four time
    /// values, "*"); a file can hold several records.
    /// </summary>
    internal class IECookieStore : CookieStore
    {
        private readonly string mFolder;

        public IECookieStore(string folder)
        {
            mFolder = folder;
        }

        public override List<string> ReadHosts()
        {
            var hosts = new List<string>();
            foreach (string file in Directory.GetFiles(mFolder, "*.txt", SearchOption.AllDirectories))
            {
                hosts.AddRange(ReadRecords(file).Select(GetHost));
            }
            return hosts;
        }

        /// <summary>Rewrites each file without the records of the hosts; a file left empty is deleted.</summary>
        public override void DeleteHosts(ICollection<string> hosts)
        {
            var deleted = new HashSet<string>(hosts, StringComparer.OrdinalIgnoreCase);
            foreach (string file in Directory.GetFiles(mFolder, "*.txt", SearchOption.AllDirectories))
            {
                List<string[]> records = ReadRecords(file);
                List<string[]> kept = records.Where(r => !deleted.Contains(GetHost(r))).ToList();
                if (kept.Count == records.Count) continue;
                if (kept.Count == 0) File.Delete(file);
                else File.WriteAllText(file, string.Concat(kept.Select(r => string.Join("\n", r) + "\n")));
            }
        }

        private static List<string[]> ReadRecords(string file)
        {
            var records = new List<string[]>();
            var record = new List<string>();
            foreach (string line in File.ReadAllLines(file))
            {
                record.Add(line);
                if (line != "*") continue;
                if (record.Count >= 3) records.Add(record.ToArray());
                record.Clear();
            }
            return records;
        }

        /// <summary>The third line is host and path, e.g. "youtube.com/".</summary>
        private static string GetHost(string[] record)
        {
            string hostAndPath = record[2];
            int slash = hostAndPath.IndexOf('/');
            return slash < 0 ? hostAndPath : hostAndPath.Substring(0, slash);
        }
    }
}
