using System;
using System.Data.SQLite;
using Microsoft.FSharp.Core;

namespace QuaveVan
{
    public static partial class Database
    {
        /// <summary>
        /// Binds value to the command's "$name" parameter (a leading "$" in name is kept as is).
        /// </summary>
        public static FSharpResult<SQLiteCommand, E> addWithValue<T, E>(string name, T value, SQLiteCommand cmd)
        {
            cmd.Parameters.AddWithValue(name.StartsWith("$") ? name : "$" + name, (object)value ?? DBNull.Value);
            return FSharpResult<SQLiteCommand, E>.NewOk(cmd);
        }

        /// <summary>The whole BLOB in column col, or null when it is NULL.</summary>
        public static byte[] readAllBytes(int col, SQLiteDataReader reader)
        {
            return reader.IsDBNull(col) ? null : (byte[])reader.GetValue(col);
        }
    }
}

namespace Storage
{
    /// <summary>The product's application-data folder and the key database inside it.</summary>
    public static class StorePaths
    {
        private static string _appDataFolder;

        public static string AppDataFolder
        {
            get { return _appDataFolder ?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), DorraFen.EndPointVars.EndPointVars.KeyMakerFolder ?? ""); }
            set { _appDataFolder = value; }
        }

        public static string SecureStorePath
        {
            get { return System.IO.Path.Combine(AppDataFolder, "SecureStore.db"); }
        }
    }
}
