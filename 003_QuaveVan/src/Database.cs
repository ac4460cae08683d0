/*
 * Opens the SQLite database at the store path and makes sure its schema exists, reporting each
 * step's outcome as an F# Result whose error is a message string. Each operation chains small
 * steps with bindFSResult: create a command, attach parameters, execute, then read. The first
 * failing step's message skips the remaining steps and is returned unchanged. openDatabase is the
 * entry point: it opens a connection and runs initializeDatabase, which creates the tables and
 * index only when shouldInitialize finds no schema marker in the meta table.
 */
using System;
using System.Text;
using System.Data;
using System.Runtime.InteropServices;
using System.Data.SQLite;
using Microsoft.FSharp.Core;
using Storage;

namespace QuaveVan
{
    public static partial class Database
    {
        /// <summary>
        /// Passes the Ok value into func, whose own Result becomes the outcome. An Error is rebuilt
        /// under the new Ok type with the same message, so in a chain every step after the first
        /// failure is skipped.
        /// </summary>
        private static FSharpResult<U, string> bindFSResult<T, U>(Func<T, FSharpResult<U, string>> func, FSharpResult<T, string> fsresult)
        {
            if (fsresult.IsOk)
                return func(fsresult.ResultValue);
            return FSharpResult<U, string>.NewError(fsresult.ErrorValue);
        }

        /// <summary>
        /// Like bindFSResult, but func cannot fail, so its plain return value is wrapped in Ok.
        /// </summary>
        private static FSharpResult<U, string> mapFSResult<T, U>(Func<T, U> func, FSharpResult<T, string> fsresult)
        {
            if (fsresult.IsOk)
                return FSharpResult<U, string>.NewOk(func(fsresult.ResultValue));
            return FSharpResult<U, string>.NewError(fsresult.ErrorValue);
        }

        public static string getAppData
        {
            get { return StorePaths.AppDataFolder; }
        }

        public static string databasePath
        {
            get { return StorePaths.SecureStorePath; }
        }

        /// <summary>
        /// An exception from the driver becomes an Error holding only the exception message; Ok
        /// carries the count returned by ExecuteNonQuery.
        /// </summary>
        public static FSharpResult<int, string> executeNonQuery(SQLiteCommand cmd)
        {
            try
            {
                return FSharpResult<int, string>.NewOk(cmd.ExecuteNonQuery());
            }
            catch (Exception ex)
            {
                return FSharpResult<int, string>.NewError(ex.Message);
            }
        }

        /// <summary>
        /// The reader is returned open. Callers in this class dispose it with a using block inside
        /// the step that reads it.
        /// </summary>
        public static FSharpResult<SQLiteDataReader, string> executeReader(SQLiteCommand cmd)
        {
            try
            {
                return FSharpResult<SQLiteDataReader, string>.NewOk(cmd.ExecuteReader());
            }
            catch (Exception ex)
            {
                return FSharpResult<SQLiteDataReader, string>.NewError(ex.Message);
            }
        }

        /// <summary>
        /// Only sets the command text; parameters are attached by later steps in each chain.
        /// </summary>
        public static FSharpResult<SQLiteCommand, string> dbCommand(SQLiteConnection conn, string s)
        {
            try
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = s;
                return FSharpResult<SQLiteCommand, string>.NewOk(cmd);
            }
            catch (Exception ex)
            {
                return FSharpResult<SQLiteCommand, string>.NewError(ex.Message);
            }
        }

        public static FSharpResult<SQLiteConnection, string> databaseConnection()
        {
            try
            {
                var connString =
                    "Data Source=" + databasePath;

                var conn =
                    new SQLiteConnection(connString);

                conn.Open();

                return FSharpResult<SQLiteConnection, string>.NewOk(conn);
            }
            catch (Exception ex)
            {
                // The path is included in the message so a failure to open can be traced to the
                // file.
                return FSharpResult<SQLiteConnection, string>.NewError("failed to open '" + databasePath + "': " + ex.Message);
            }
        }

        //
        // "MetaTable" Support
        //

        public static FSharpResult<int, string> createMetaTable(SQLiteConnection conn)
        {
            var createSQL =
                "CREATE TABLE IF NOT EXISTS meta (name TEXT PRIMARY KEY, data TEXT)";

            return bindFSResult(executeNonQuery, dbCommand(conn, createSQL));
        }

        //
        // "TPMAlgorithms" Support
        //

        public static FSharpResult<int, string> createTPMAlgorithmsIndex(SQLiteConnection conn)
        {
            // CREATE INDEX needs tpm_algorithms to exist, which is why initializeDatabase creates
            // that table first. The unique pair allows at most one row per algorithm for each
            // tpm_info_id.
            var createSQL =
                "CREATE UNIQUE INDEX IF NOT EXISTS tpm_algorithms_index ON tpm_algorithms (tpm_info_id, algorithm)";

            return bindFSResult(executeNonQuery, dbCommand(conn, createSQL));
        }

        public static FSharpResult<int, string> createTPMAlgorithms(SQLiteConnection conn)
        {
            var createSQL =
                "CREATE TABLE IF NOT EXISTS tpm_algorithms (tpm_info_id INTEGER, algorithm TEXT)";

            return bindFSResult(executeNonQuery, dbCommand(conn, createSQL));
        }

        //
        // "TPMInfo" Support
        //

        public static FSharpResult<int, string> createTPMInfo(SQLiteConnection conn)
        {
            var createSQL =
                "CREATE TABLE IF NOT EXISTS tpm_info (id INTEGER PRIMARY KEY, tpm_version TEXT, vendor_id TEXT, firmware_version TEXT, specification TEXT, srk_pub BLOB, ek_cert BLOB)";

            return bindFSResult(executeNonQuery, dbCommand(conn, createSQL));
        }

        public static FSharpResult<int, string> createKeyInfo(SQLiteConnection conn)
        {
            var createSQL =
                "CREATE TABLE IF NOT EXISTS key_info (handle TEXT PRIMARY KEY, device_id TEXT, date_created INTEGER, aes_key BLOB)";

            return bindFSResult(executeNonQuery, dbCommand(conn, createSQL));
        }

        public static FSharpResult<bool, string> tableExists(string name, SQLiteConnection conn)
        {
            // The table name goes in as the $name parameter rather than into the SQL text. A row
            // comes back only when a table of that name exists.
            var sql =
                "SELECT name FROM sqlite_master WHERE type='table' AND name=$name";

            Func<SQLiteCommand, FSharpResult<SQLiteCommand, string>> retrieveTableRow =
                cmd => addWithValue<string, string>("name", name, cmd);

            Func<SQLiteDataReader, FSharpResult<bool, string>> checkTableRow = reader =>
            {
                using (reader)
                {
                    // Read returns true only if there is a first row, so Ok(true) means the table
                    // exists and Ok(false) means no match. The using block closes the reader in
                    // both cases.
                    return FSharpResult<bool, string>.NewOk(reader.Read());
                }
            };

            var commandResult = bindFSResult(retrieveTableRow, dbCommand(conn, sql));
            var readerResult = bindFSResult(executeReader, commandResult);
            return bindFSResult(checkTableRow, readerResult);
        }

        public static FSharpResult<FSharpOption<string>, string> queryMetaValue(SQLiteConnection conn, string name)
        {
            var sql =
                "SELECT data FROM meta WHERE name=$name";

            Func<SQLiteDataReader, FSharpResult<FSharpOption<string>, string>> checkDataValue = reader =>
            {
                using (reader)
                {
                    if (reader.Read())
                        return FSharpResult<FSharpOption<string>, string>.NewOk(FSharpOption<string>.Some(reader.GetString(0)));
                    // A null FSharpOption is F#'s None, so a missing key yields Ok(None) rather
                    // than an error.
                    return FSharpResult<FSharpOption<string>, string>.NewOk(null);
                }
            };

            var commandResult = bindFSResult(cmd => addWithValue<string, string>("name", name, cmd), dbCommand(conn, sql));
            var readerResult = bindFSResult(executeReader, commandResult);
            return bindFSResult(checkDataValue, readerResult);
        }

        public static FSharpResult<Unit, string> setMetaValue(SQLiteConnection conn, string name, string data)
        {
            var sql =
                "REPLACE INTO meta (name, data) VALUES($name, $data)";

            var nameResult = bindFSResult(cmd => addWithValue<string, string>("name", name, cmd), dbCommand(conn, sql));
            var dataResult = bindFSResult(cmd => addWithValue<string, string>("data", data, cmd), nameResult);
            var executed = bindFSResult(executeNonQuery, dataResult);
            // The affected-row count is dropped; null is how F# represents the Unit value.
            return mapFSResult<int, Unit>(_ => null, executed);
        }

        //
        // other
        //

        public static FSharpResult<bool, string> shouldInitialize(SQLiteConnection conn)
        {
            // For a fresh file, tableExists gives Ok(false) and this returns Ok(true). When meta
            // exists, the result is true only if the schema row is missing (None, which is null).
            // Any query error propagates instead.
            return bindFSResult(v =>
            {
                if (v)
                    return mapFSResult(value => value == null, queryMetaValue(conn, "schema"));
                return FSharpResult<bool, string>.NewOk(true);
            }, tableExists("meta", conn));
        }

        public static FSharpResult<SQLiteConnection, string> initializeDatabase(SQLiteConnection conn)
        {
            // Ignores the int from the preceding create step. The marker is written last, so it
            // exists only after every create statement has succeeded. An earlier failure leaves
            // shouldInitialize returning true on the next open.
            Func<int, FSharpResult<Unit, string>> setSchemaVersion =
                _ => setMetaValue(conn, "schema", "1");

            return bindFSResult(init =>
            {
                if (init)
                {
                    var result = bindFSResult(_ => createKeyInfo(conn), createMetaTable(conn));
                    result = bindFSResult(_ => createTPMInfo(conn), result);
                    result = bindFSResult(_ => createTPMAlgorithms(conn), result);
                    // The index statement uses IF NOT EXISTS, so this chain can run again after a
                    // partial failure. Once the "schema" row is written, later opens skip this
                    // block.
                    result = bindFSResult(_ => createTPMAlgorithmsIndex(conn), result);
                    var schemaResult = bindFSResult(setSchemaVersion, result);
                    // The connection is passed through only if the schema row was written;
                    // otherwise the first error message from the chain is returned.
                    return bindFSResult(_ => FSharpResult<SQLiteConnection, string>.NewOk(conn), schemaResult);
                }
                return FSharpResult<SQLiteConnection, string>.NewOk(conn);
            }, shouldInitialize(conn));
        }

        public static FSharpResult<SQLiteConnection, string> openDatabase()
        {
            return bindFSResult(conn =>
            {
                var result = initializeDatabase(conn);
                // When initialization fails, the connection is disposed before the error is
                // returned. A caller therefore receives an open connection only in the Ok case and
                // owns it from then on.
                if (result.IsOk)
                    return FSharpResult<SQLiteConnection, string>.NewOk(conn);
                var e = result.ErrorValue;
                conn.Dispose();
                return FSharpResult<SQLiteConnection, string>.NewError(e);
            }, databaseConnection());
        }
    }
}
