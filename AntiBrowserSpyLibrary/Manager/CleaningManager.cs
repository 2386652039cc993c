using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AbSettings;
using AntiBrowserSpyLibrary.Cleaning;
using AntiBrowserSpyLibrary.Utils;
using Microsoft.Data.Sqlite;
using Microsoft.Win32;

namespace AntiBrowserSpyLibrary.Manager
{
    /// <summary>
    /// Checks whether a browser or a Google program holds Google traces of one kind, and removes
    /// just those. A running browser is not touched: its check and its clean answer ColdStart.
    /// </summary>
    public static partial class CleaningManager
    {
        #region Browser traces

        /// <summary>CleaningNeeded when the browser's data holds Google entries of this kind.</summary>
        public static CleaningResult CheckCleaningOption(BrowserType browser, BrowserCleaningType cleaningType)
        {
            if (InstallManager.IsBrowserActive(browser))
                return CleaningResult.ColdStart;
            switch (cleaningType)
            {
                case BrowserCleaningType.WebSearch:
                case BrowserCleaningType.SearchSuggestions:
                case BrowserCleaningType.CompletionHistory:
                case BrowserCleaningType.RecentlyVisitedUrls:
                case BrowserCleaningType.DownloadHistory:
                case BrowserCleaningType.AddressBarHistory:
                    return RunTraceQueries(GetTraceQueries(browser, cleaningType), false);
                default:
                    return CheckEntityCleaning(browser, cleaningType);
            }
        }

        /// <summary>
        /// Removes the browser's Google entries of this kind (onlyGoogleEntries false: all entries
        /// of this kind) and answers Success, also when there were none.
        /// </summary>
        public static CleaningResult CleanOption(BrowserType browser, BrowserCleaningType cleaningType, bool onlyGoogleEntries)
        {
            if (InstallManager.IsBrowserActive(browser))
                return CleaningResult.ColdStart;
            switch (cleaningType)
            {
                case BrowserCleaningType.WebSearch:
                case BrowserCleaningType.SearchSuggestions:
                case BrowserCleaningType.CompletionHistory:
                case BrowserCleaningType.RecentlyVisitedUrls:
                case BrowserCleaningType.DownloadHistory:
                case BrowserCleaningType.AddressBarHistory:
                    return RunTraceQueries(GetTraceQueries(browser, cleaningType), true, onlyGoogleEntries);
                default:
                    return CleanEntityCleaning(browser, cleaningType);
            }
        }

        #endregion

        #region Google product traces

        /// <summary>CleaningNeeded when the product's folders, keys or the browsers hold traces of this kind.</summary>
        public static CleaningResult CheckCleaningOption(GoogleType googleType, Actions action)
        {
            return HandleGoogleTraces(googleType, action, false, true);
        }

        /// <summary>Removes the product's traces of this kind and answers Success, also when there were none.</summary>
        public static CleaningResult CleanOption(GoogleType googleType, Actions action, bool onlyGoogleEntries)
        {
            return HandleGoogleTraces(googleType, action, true, onlyGoogleEntries);
        }

        private static CleaningResult HandleGoogleTraces(GoogleType googleType, Actions action, bool clean, bool onlyGoogleEntries)
        {
            switch (googleType)
            {
                case GoogleType.GoogleApps:
                    switch (action)
                    {
                        case Actions.DatabaseEntries:
                            return HandleGoogleAppFiles(clean);
                        case Actions.RegistryEntries:
                            return HandleGoogleRlzKey(clean);
                        default:
                            return CleaningResult.NotNeeded;
                    }
                case GoogleType.SearchHistory:
                    switch (action)
                    {
                        case Actions.SearchHistory:
                            // Both browsers' Google searches; a running browser is left for later.
                            var results = new List<CleaningResult>();
                            foreach (BrowserType browser in new[] { BrowserType.GoogleChrome, BrowserType.Firefox })
                            {
                                if (InstallManager.IsBrowserActive(browser))
                                    results.Add(clean ? CleaningResult.ColdStart : CleaningResult.NotNeeded);
                                else
                                    results.Add(RunTraceQueries(GetSearchPageQueries(browser), clean, onlyGoogleEntries));
                            }
                            return CombineResults(results, clean);
                        default:
                            return CleaningResult.NotNeeded;
                    }
                default:
                    return clean ? CleanEntityCleaning(googleType, action) : CheckEntityCleaning(googleType, action);
            }
        }

        /// <summary>A check needs cleaning when one part does; a clean succeeds when every part does.</summary>
        private static CleaningResult CombineResults(List<CleaningResult> results, bool clean)
        {
            if (clean)
                return results.Where(r => r != CleaningResult.Success && r != CleaningResult.NotNeeded).DefaultIfEmpty(CleaningResult.Success).First();
            if (results.Contains(CleaningResult.CleaningNeeded)) return CleaningResult.CleaningNeeded;
            return results.Contains(CleaningResult.Error) ? CleaningResult.Error : CleaningResult.NotNeeded;
        }

        /// <summary>
        /// The caches of Google programs (under LocalApplicationData\Google) that keep what the user
        /// looked at: Earth's dbCache.dat files and Picasa's thumbnail databases. Picasa's other
        /// files in db3 (such as imagedata_caption.pmp, the captions) are the user's data.
        /// </summary>
        private static readonly Dictionary<GoogleType, string[]> s_googleAppDatabases = new Dictionary<GoogleType, string[]>
        {
            { GoogleType.Earth, new[] { "GoogleEarth", "dbCache.dat*" } },
            { GoogleType.Picasa, new[] { Path.Combine("Picasa2", "db3"), "thumbs*.db" } }
        };

        /// <summary>
        /// The program's cache files that hold something, in its cache folder itself (not below):
        /// the one rule for GoogleRadar and GoogleClean's Earth and Picasa tabs.
        /// </summary>
        private static List<string> GoogleAppCacheFiles(GoogleType product)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Google", s_googleAppDatabases[product][0]);
            if (!Directory.Exists(folder)) return new List<string>();
            return Directory.GetFiles(folder, s_googleAppDatabases[product][1]).Where(f => new FileInfo(f).Length > 0).ToList();
        }

        private static CleaningResult HandleGoogleAppFiles(bool clean)
        {
            var files = new List<string>();
            foreach (GoogleType product in s_googleAppDatabases.Keys)
            {
                files.AddRange(GoogleAppCacheFiles(product));
            }
            if (!clean)
                return files.Count > 0 ? CleaningResult.CleaningNeeded : CleaningResult.NotNeeded;
            try
            {
                foreach (string file in files)
                {
                    File.Delete(file);
                }
                return CleaningResult.Success;
            }
            catch (Exception ex)
            {
                // A program that still runs keeps its cache open.
                G.log(ex);
                return CleaningResult.Error;
            }
        }

        /// <summary>The RLZ tracking ids that Google programs keep under the user's Software\Google\Common\Rlz.</summary>
        private const string GoogleRlzKey = @"Software\Google\Common\Rlz";

        private static CleaningResult HandleGoogleRlzKey(bool clean)
        {
            try
            {
                if (clean)
                {
                    Registry.CurrentUser.DeleteSubKeyTree(GoogleRlzKey, false);
                    return CleaningResult.Success;
                }
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(GoogleRlzKey))
                    return key != null && (key.ValueCount > 0 || key.SubKeyCount > 0) ? CleaningResult.CleaningNeeded : CleaningResult.NotNeeded;
            }
            catch (Exception ex)
            {
                G.log(ex);
                return CleaningResult.Error;
            }
        }

        #endregion

        #region SQLite trace queries

        /// <summary>
        /// Entries of one kind in a browser's SQLite file: Select gives (id, text) rows, Match picks
        /// the Google ones by their text, and each Delete (with $id) removes one picked id.
        /// </summary>
        private class TraceQuery
        {
            public string File;
            public string Select;
            public Func<string, bool> Match;
            public string[] Delete;
        }

        private const string FirefoxDownload = "7";

        private static List<TraceQuery> GetTraceQueries(BrowserType browser, BrowserCleaningType cleaningType)
        {
            var queries = new List<TraceQuery>();
            foreach (string profile in BrowserPaths.GetProfileFolders(browser))
            {
                switch (browser)
                {
                    case BrowserType.GoogleChrome:
                        switch (cleaningType)
                        {
                            case BrowserCleaningType.WebSearch:
                                queries.Add(ChromeSearchPages(profile));
                                break;
                            case BrowserCleaningType.SearchSuggestions:
                                // The terms the address bar suggests again, kept for the searches.
                                queries.Add(new TraceQuery
                                {
                                    File = Path.Combine(profile, "History"),
                                    Select = "SELECT k.url_id, u.url FROM keyword_search_terms k JOIN urls u ON u.id = k.url_id",
                                    Match = IsGoogleUrl,
                                    Delete = new[] { "DELETE FROM keyword_search_terms WHERE url_id = $id" }
                                });
                                break;
                        }
                        break;
                    case BrowserType.Firefox:
                        switch (cleaningType)
                        {
                            case BrowserCleaningType.CompletionHistory:
                                // What was typed into Google's search field (q) and the search bar,
                                // whose engine is Google unless the user changed it.
                                queries.Add(new TraceQuery
                                {
                                    File = Path.Combine(profile, "formhistory.sqlite"),
                                    Select = "SELECT id, fieldname FROM moz_formhistory",
                                    Match = field => field == "q" || field == "searchbar-history",
                                    Delete = new[] { "DELETE FROM moz_formhistory WHERE id = $id" }
                                });
                                break;
                            case BrowserCleaningType.RecentlyVisitedUrls:
                                queries.Add(FirefoxVisits(profile, "<>", IsGoogleUrl));
                                break;
                            case BrowserCleaningType.DownloadHistory:
                                TraceQuery downloads = FirefoxVisits(profile, "=", IsGoogleUrl);
                                downloads.Delete = downloads.Delete.Concat(new[] { "DELETE FROM moz_annos WHERE place_id = $id AND anno_attribute_id IN (SELECT id FROM moz_anno_attributes WHERE name LIKE 'downloads/%')" }).ToArray();
                                queries.Add(downloads);
                                break;
                            case BrowserCleaningType.AddressBarHistory:
                                queries.Add(new TraceQuery
                                {
                                    File = Path.Combine(profile, "places.sqlite"),
                                    Select = "SELECT i.place_id, p.url FROM moz_inputhistory i JOIN moz_places p ON p.id = i.place_id",
                                    Match = IsGoogleUrl,
                                    Delete = new[] { "DELETE FROM moz_inputhistory WHERE place_id = $id" }
                                });
                                break;
                        }
                        break;
                }
            }
            return queries;
        }

        /// <summary>The Google search result pages in a browser's history.</summary>
        private static List<TraceQuery> GetSearchPageQueries(BrowserType browser)
        {
            return BrowserPaths.GetProfileFolders(browser)
                .Select(profile => browser == BrowserType.Firefox ? FirefoxVisits(profile, "<>", IsGoogleSearchUrl) : ChromeSearchPages(profile))
                .ToList();
        }

        private static TraceQuery ChromeSearchPages(string profile)
        {
            return new TraceQuery
            {
                File = Path.Combine(profile, "History"),
                Select = "SELECT id, url FROM urls",
                Match = IsGoogleSearchUrl,
                Delete = new[]
                {
                    "DELETE FROM keyword_search_terms WHERE url_id = $id",
                    "DELETE FROM visits WHERE url = $id",
                    "DELETE FROM urls WHERE id = $id"
                }
            };
        }

        /// <summary>
        /// The visits of Firefox's places; downloads are the visits of type 7. The place stays (it
        /// may be bookmarked), with its visit count and last visit set from the visits left.
        /// </summary>
        private static TraceQuery FirefoxVisits(string profile, string downloadComparison, Func<string, bool> match)
        {
            string visits = "visit_type " + downloadComparison + " " + FirefoxDownload;
            return new TraceQuery
            {
                File = Path.Combine(profile, "places.sqlite"),
                Select = "SELECT DISTINCT p.id, p.url FROM moz_places p JOIN moz_historyvisits v ON v.place_id = p.id WHERE v." + visits,
                Match = match,
                Delete = new[]
                {
                    "DELETE FROM moz_historyvisits WHERE place_id = $id AND " + visits,
                    "UPDATE moz_places SET visit_count = (SELECT COUNT(*) FROM moz_historyvisits WHERE place_id = $id), " +
                    "last_visit_date = (SELECT MAX(visit_date) FROM moz_historyvisits WHERE place_id = $id) WHERE id = $id"
                }
            };
        }

        /// <summary>
        /// Check: CleaningNeeded at the first picked entry. Clean: deletes the picked entries (all
        /// of them when onlyGoogleEntries is false), one transaction per file.
        /// </summary>
        private static CleaningResult RunTraceQueries(List<TraceQuery> queries, bool clean, bool onlyGoogleEntries = true)
        {
            try
            {
                foreach (TraceQuery query in queries)
                {
                    if (!File.Exists(query.File)) continue;
                    // Read and write also for a check: a read-only Firefox file in WAL mode may not open.
                    using (SqliteConnection connection = TraceStore.Open(query.File, SqliteOpenMode.ReadWrite))
                    {
                        var ids = new List<long>();
                        using (SqliteCommand select = new SqliteCommand(query.Select, connection))
                        using (SqliteDataReader reader = select.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                string text = reader.IsDBNull(1) ? null : Convert.ToString(reader.GetValue(1));
                                if ((!onlyGoogleEntries || (text != null && query.Match(text))) && !ids.Contains(reader.GetInt64(0)))
                                    ids.Add(reader.GetInt64(0));
                            }
                        }
                        if (ids.Count == 0) continue;
                        if (!clean) return CleaningResult.CleaningNeeded;

                        using (SqliteTransaction transaction = connection.BeginTransaction())
                        {
                            foreach (long id in ids)
                            {
                                foreach (string sql in query.Delete)
                                {
                                    using (SqliteCommand delete = new SqliteCommand(sql, connection, transaction))
                                    {
                                        delete.Parameters.AddWithValue("$id", id);
                                        delete.ExecuteNonQuery();
                                    }
                                }
                            }
                            transaction.Commit();
                        }
                        G.log("Removed " + ids.Count + " entries from " + query.File);
                    }
                }
                return clean ? CleaningResult.Success : CleaningResult.NotNeeded;
            }
            catch (Exception ex)
            {
                G.log(ex);
                return CleaningResult.Error;
            }
        }

        #endregion

        #region Google addresses

        /// <summary>True when the host is a Google host (CookieManager.IsGoogleHost): www.google.com, google.co.uk, mail.google.com.</summary>
        private static bool IsGoogleUrl(string url)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || string.IsNullOrEmpty(uri.Host)) return false;
            return CookieManager.IsGoogleHost(uri.Host);
        }

        /// <summary>A Google search result page: /search, or a query (q=) in the address or its fragment.</summary>
        private static bool IsGoogleSearchUrl(string url)
        {
            if (!IsGoogleUrl(url)) return false;
            Uri uri = new Uri(url);
            return uri.AbsolutePath.StartsWith("/search", StringComparison.OrdinalIgnoreCase)
                || (uri.Query + uri.Fragment).IndexOf("q=", StringComparison.Ordinal) >= 0;
        }

        #endregion
    }
}
