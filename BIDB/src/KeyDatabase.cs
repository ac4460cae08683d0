using CaltaBex;
using TelroRel;

namespace BIDB
{
    /// <summary>The key database (SecureStore.db): its schema and TPM record are QuaveVan's (003).</summary>
    public class KeyDatabase : QuaveVan
    {
        /// <summary>
        /// global:: refers to the QuaveVan module rather than this base class of the same name. An
        /// error from it becomes this Result's error.
        /// </summary>
        protected override Result<Unit, string> CreateTables()
        {
            var initialized = global::QuaveVan.Database.initializeDatabase(Connection);
            return initialized.IsOk ? Result<Unit, string>.NewResult(Unit.Default) : Result<Unit, string>.NewError(initialized.ErrorValue);
        }

        /// <summary>The TPM recorded here, or null when none is.</summary>
        public Result<SecureStoreTPM, string> ReadTPMInfo()
        {
            var read = global::QuaveVan.KeyStore.readTPMInfo(Connection);
            if (read.IsError)
                return Result<SecureStoreTPM, string>.NewError(read.ErrorValue);
            // A None option arrives as a null ResultValue and is returned as null.
            return Result<SecureStoreTPM, string>.NewResult(read.ResultValue == null ? null : read.ResultValue.Value);
        }

        public Result<Unit, string> WriteTPMInfo(SecureStoreTPM info)
        {
            var written = global::QuaveVan.KeyStore.writeTPMInfo(info, Connection);
            return written.IsOk ? Result<Unit, string>.NewResult(Unit.Default) : Result<Unit, string>.NewError(written.ErrorValue);
        }
    }
}
