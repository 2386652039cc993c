/*
 * Reads and deletes the host names in one SQLite cookie database, whose file, table and host
 * column are fixed at construction. ReadHosts opens the file read-only through TraceStore.Open and
 * returns the host of each row. DeleteHosts opens it read-write and removes the rows of every
 * given host inside one transaction. The three readonly fields are the only state.
 */
using System.Collections.Generic;
using AntiBrowserSpyLibrary.Cleaning;
using Microsoft.Data.Sqlite;

namespace AntiBrowserSpyLibrary.Cookies
{
    /// <summary>
    /// A cookie database in SQLite: Chromium's Cookies (table cookies, column host_key) and
    /// Firefox's cookies.sqlite (table moz_cookies, column host).
    /// </summary>
    internal class SqliteCookieStore : CookieStore
    {
        #region private fields
        private readonly string mFile;
        private readonly string mTable;
        private readonly string mHostColumn;
        #endregion

        /// <summary>Table and column are names fixed in code; values always go in as parameters.</summary>
        public SqliteCookieStore(string file, string table, string hostColumn)
        {
            mFile = file;
            mTable = table;
            mHostColumn = hostColumn;
        }

        public override List<string> ReadHosts()
        {
            var hosts = new List<string>();
            using (SqliteConnection connection = TraceStore.Open(mFile, SqliteOpenMode.ReadOnly))
            using (SqliteCommand command = connection.CreateCommand())
            {
                // One entry per cookie row, with duplicates kept: a host with three cookies
                // appears three times. Rows with a NULL host are skipped.
                command.CommandText = "SELECT " + mHostColumn + " FROM " + mTable;
                using (SqliteDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                        if (!reader.IsDBNull(0)) hosts.Add(reader.GetString(0));
            }
            return hosts;
        }

        public override void DeleteHosts(ICollection<string> hosts)
        {
            using (SqliteConnection connection = TraceStore.Open(mFile, SqliteOpenMode.ReadWrite))
            using (SqliteTransaction transaction = connection.BeginTransaction())
            using (SqliteCommand command = connection.CreateCommand())
            {
                // Microsoft.Data.Sqlite requires a command on a connection with an open
                // transaction to name that transaction, or execution throws.
                command.Transaction = transaction;
                command.CommandText = "DELETE FROM " + mTable + " WHERE " + mHostColumn + " = $host";
                // The command and its one parameter are built once. The loop only rebinds the
                // value, so each host costs one execution.
                SqliteParameter host = command.Parameters.Add("$host", SqliteType.Text);
                foreach (string value in hosts)
                {
                    host.Value = value;
                    command.ExecuteNonQuery();
                }
                // If any delete throws, the transaction is disposed without this commit and none
                // of the deletions persist. An empty collection commits with no changes.
                transaction.Commit();
            }
        }
    }
}
