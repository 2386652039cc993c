using System;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using Microsoft.Win32;

namespace AntiBrowserSpyLibrary.Cleaning
{
    /// <summary>
    /// Counts and removes traces in the places they are kept: rows of SQLite tables, files of a
    /// folder, values of a registry key. A place that does not exist holds nothing. Every SQLite
    /// file of the library is opened here.
    /// </summary>
    internal static class TraceStore
    {
        static TraceStore()
        {
            SQLitePCL.Batteries_V2.Init();
        }

        /// <summary>The rows of the tables that exist in the database.</summary>
        internal static long CountRows(string database, params string[] tables)
        {
            if (!File.Exists(database)) return 0;
            using (SqliteConnection connection = Open(database, SqliteOpenMode.ReadWrite))
                return tables.Where(t => TableExists(connection, t)).Sum(t => Scalar(connection, "SELECT COUNT(*) FROM \"" + t + "\""));
        }

        /// <summary>Deletes every row of the tables that exist in the database.</summary>
        internal static void DeleteRows(string database, params string[] tables)
        {
            if (!File.Exists(database)) return;
            using (SqliteConnection connection = Open(database, SqliteOpenMode.ReadWrite))
            using (SqliteTransaction transaction = connection.BeginTransaction())
            {
                foreach (string table in tables.Where(t => TableExists(connection, t)))
                {
                    using (SqliteCommand command = connection.CreateCommand())
                    {
                        command.Transaction = transaction;
                        command.CommandText = "DELETE FROM \"" + table + "\"";
                        command.ExecuteNonQuery();
                    }
                }
                transaction.Commit();
            }
        }

        internal static int CountFiles(string folder, string pattern)
        {
            return Directory.Exists(folder) ? Directory.GetFiles(folder, pattern, SearchOption.AllDirectories).Length : 0;
        }

        internal static void DeleteFiles(string folder, string pattern)
        {
            if (!Directory.Exists(folder)) return;
            foreach (string file in Directory.GetFiles(folder, pattern, SearchOption.AllDirectories))
            {
                File.Delete(file);
            }
        }

        internal static int CountRegistryValues(string keyPath)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(keyPath))
                return key == null ? 0 : key.ValueCount;
        }

        internal static void DeleteRegistryKey(string keyPath)
        {
            Registry.CurrentUser.DeleteSubKeyTree(keyPath, false);
        }

        /// <summary>Opens an existing file; without pooling, so the file is free for the browser once the connection closes.</summary>
        internal static SqliteConnection Open(string database, SqliteOpenMode mode)
        {
            var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = database, Mode = mode, Pooling = false }.ToString());
            connection.Open();
            return connection;
        }

        private static bool TableExists(SqliteConnection connection, string table)
        {
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = $name";
                command.Parameters.AddWithValue("$name", table);
                return Convert.ToInt64(command.ExecuteScalar()) > 0;
            }
        }

        private static long Scalar(SqliteConnection connection, string sql)
        {
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                return Convert.ToInt64(command.ExecuteScalar());
            }
        }
    }
}
