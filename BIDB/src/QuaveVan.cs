using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using CaltaBex;
using Microsoft.FSharp.Core;
using Unit = CaltaBex.Unit;

namespace BIDB
{
    public enum QuaveVanOpen
    {
        /// <summary>Fails when the file does not exist.</summary>
        ExistingOnly,
        /// <summary>Creates the file (and its folder) when missing.</summary>
        AutoCreate,
        /// <summary>An existing file, opened for reading only.</summary>
        ReadOnly,
        /// <summary>Creates the file when missing and keeps an existing one's rows, as AutoCreate.</summary>
        CreateAlways
    }

    /// <summary>Encrypts the secret fields of a database at rest.</summary>
    public interface IDatabaseEncryption
    {
        Result<byte[], string> Encrypt(byte[] decrypted);
        Result<byte[], string> Decrypt(byte[] encrypted);
    }

    /// <summary>
    /// A SQLite database file with a meta table of named values. Each database creates its
    /// tables when it is opened for writing; New SQL binds every value as a "$name" parameter.
    /// </summary>
    public abstract class QuaveVan : IDisposable
    {
        protected SQLiteConnection Connection { get; private set; }

        public Result<Unit, string> Open(string path) => Open(path, QuaveVanOpen.AutoCreate);

        public Result<Unit, string> Open(string path, QuaveVanOpen mode)
        {
            try
            {
                Close();
                if (mode == QuaveVanOpen.ExistingOnly || mode == QuaveVanOpen.ReadOnly)
                {
                    if (!File.Exists(path))
                        return Result<Unit, string>.NewError("database '" + path + "' does not exist");
                }
                else if (!string.IsNullOrEmpty(Path.GetDirectoryName(path)))
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                var conn = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = path, ReadOnly = mode == QuaveVanOpen.ReadOnly }.ConnectionString);
                conn.Open();
                Connection = conn;
                if (mode == QuaveVanOpen.ReadOnly)
                    return Result<Unit, string>.NewResult(Unit.Default);
                var created = Result<int, string>.FromFSharp(global::QuaveVan.Database.createMetaTable(conn)).Bind(_ => CreateTables());
                if (created.IsError)
                    Close();
                return created;
            }
            catch (Exception e)
            {
                Close();
                return Result<Unit, string>.NewError("failed to open '" + path + "': " + e.Message);
            }
        }

        protected abstract Result<Unit, string> CreateTables();

        public void Close()
        {
            Connection?.Dispose();
            Connection = null;
        }

        public void Dispose() => Close();

        private SQLiteCommand Command(string sql, object[] args)
        {
            var cmd = Connection.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i + 1 < args.Length; i += 2)
                cmd.Parameters.AddWithValue("$" + args[i], args[i + 1] ?? DBNull.Value);
            return cmd;
        }

        /// <summary>Runs sql with args given as name, value pairs; returns the rows changed.</summary>
        protected Result<int, string> Execute(string sql, params object[] args)
        {
            try
            {
                using (var cmd = Command(sql, args))
                    return Result<int, string>.NewResult(cmd.ExecuteNonQuery());
            }
            catch (Exception e)
            {
                return Result<int, string>.NewError(e.Message);
            }
        }

        protected Result<Unit, string> ExecuteUnit(string sql, params object[] args) => Execute(sql, args).Map(_ => Unit.Default);

        /// <summary>Every row of the query read by row; row may answer an error for a row it cannot read.</summary>
        protected Result<List<T>, string> Query<T>(string sql, Func<SQLiteDataReader, Result<T, string>> row, params object[] args)
        {
            try
            {
                var list = new List<T>();
                using (var cmd = Command(sql, args))
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                    {
                        var value = row(reader);
                        if (value.IsError)
                            return Result<List<T>, string>.NewError(value.Error);
                        list.Add(value.Success);
                    }
                return Result<List<T>, string>.NewResult(list);
            }
            catch (Exception e)
            {
                return Result<List<T>, string>.NewError(e.Message);
            }
        }

        /// <summary>The first row of the query, or null/default when there is none.</summary>
        protected Result<T, string> QueryOne<T>(string sql, Func<SQLiteDataReader, Result<T, string>> row, params object[] args) =>
            Query(sql + " LIMIT 1", row, args).Map(list => list.Count == 0 ? default(T) : list[0]);

        protected static string Text(SQLiteDataReader r, int col) => r.IsDBNull(col) ? null : r.GetString(col);

        protected static byte[] Blob(SQLiteDataReader r, int col) => global::QuaveVan.Database.readAllBytes(col, r);

        /// <summary>The meta value of that name, or null when there is none.</summary>
        public Result<string, string> QueryMetaValue(string name) =>
            Result<FSharpOption<string>, string>.FromFSharp(global::QuaveVan.Database.queryMetaValue(Connection, name)).Map(v => v?.Value);

        public Result<Unit, string> SetMetaValue(string name, string value) =>
            Result<Microsoft.FSharp.Core.Unit, string>.FromFSharp(global::QuaveVan.Database.setMetaValue(Connection, name, value)).Map(_ => Unit.Default);

        public Result<Unit, string> DeleteMetaValue(string name) =>
            ExecuteUnit("DELETE FROM meta WHERE name=$name", "name", name);
    }
}
