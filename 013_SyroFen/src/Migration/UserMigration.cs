using BIDB;
using CaltaBex;
using DorraFen.EndPointVars;
using TelroRel;
using System;
using System.Collections.Generic;
using System.IO;
using WTSFunctions = VelraNix.WTSFunctions;

namespace SyroFen.Migration
{
    /// <summary>
    /// Moves a user from the legacy table into the current user table. The profile salt and
    /// credential ID come from databases in the user's application-data folder.
    /// </summary>
    public class UserMigration
    {
        /// <summary>
        /// Runs as the session's user, so ApplicationData resolves to that user's profile. Returns
        /// (salt, credential ID). The outer Result reports RunAs failing and the inner one the
        /// lookups; both are flattened into a single error string.
        /// </summary>
        private static Result<Tuple<byte[], string>, string> GetUserInformation(uint wts, string handle)
        {
            Result<Result<Tuple<byte[], string>, string>, string> result =
                WTSFunctions.RunAs(wts, () => {
                    var clientDB = new ClientDatabase();
                    var authenticatorDB = new AuthenticatorDatabase();

                    try {
                        string appPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                        BILogging.Log.Write("Using application data path '" + appPath + "' for migration.");
                        string authenticatorFile = Path.Combine(appPath, EndPointVars.KeyMakerFolder + @"\Authenticator.db");
                        string clientFile = Path.Combine(appPath, EndPointVars.KeyMakerFolder + @"\BeyondIdentity.db");

                        var authResult = clientDB.Open(authenticatorFile);
                        if(authResult.IsError) {
                            return Result<Tuple<byte[], string>, string>.NewError("Failed to open '" + authenticatorFile + "': " + authResult.Error);
                        }

                        var saltResult = clientDB.ReadProfileSalt(handle);
                        if(saltResult.IsError) {
                            return Result<Tuple<byte[], string>, string>.NewError("Failed to read salt: " + saltResult.Error);
                        }

                        // A null salt or credential ID counts as failure, never as an empty value.
                        byte[] salt = saltResult.Success;
                        if(salt == null) {
                            return Result<Tuple<byte[], string>, string>.NewError("Salt not set to value");
                        }

                        var clientResult = authenticatorDB.Open(clientFile);
                        if(clientResult.IsError) {
                            return Result<Tuple<byte[], string>, string>.NewError("Failed to open '" + clientFile + "': " + clientResult.Error);
                        }

                        var cidResult = authenticatorDB.QueryProfileID(handle);
                        if(cidResult.IsError) {
                            return Result<Tuple<byte[], string>, string>.NewError("Failed to read credential id: " + cidResult.Error);
                        }

                        string credentialID = cidResult.Success;
                        if(credentialID == null) {
                            return Result<Tuple<byte[], string>, string>.NewError("Could not find credential id in database");
                        }

                        return Result<Tuple<byte[], string>, string>.NewResult(new Tuple<byte[], string>(salt, credentialID));
                    }
                    finally {
                        // Both databases are closed whichever step returned, including steps
                        // before either was opened.
                        clientDB.Close();
                        authenticatorDB.Close();
                    }
                });

            if(result.IsError) {
                return Result<Tuple<byte[], string>, string>.NewError("Failed to execute as user: " + result.Error + ".");
            }

            var innerResult = result.Success;
            if(innerResult.IsError) {
                return Result<Tuple<byte[], string>, string>.NewError("Failed to gather user information: " + innerResult.Error + ".");
            }

            return Result<Tuple<byte[], string>, string>.NewResult(innerResult.Success);
        }

        public static Result<Unit, string> MigrateLegacyUser(uint wts, string sid)
        {
            Result<LegacyUserEntry, string> found = Service.ReadLegacyUserEntryBySID(sid);
            if(found.IsError)
            {
                return Result<Unit, string>.NewError(found.Error);
            }

            // A SID with no legacy entry is a successful no-op, so this can run for every user.
            LegacyUserEntry? legacyEntry = found.Success;
            if (legacyEntry == null) {
                BILogging.Log.Write("User '" + sid + "' does not exist in legacy table. Nothing to do.");
                return Result<Unit, string>.NewResult(Unit.Default);
            }

            BILogging.Log.Write("Legacy database entry exists for user '"+ sid + "'. Performing migration.");

            Result<SIDEntry, string> sidFound = Service.ReadSIDEntryBySID(sid);
            if (sidFound.IsError)
            {
                return Result<Unit, string>.NewError(sidFound.Error);
            }

            SIDEntry? sidEntry = sidFound.Success;
            // Login, domain, UPN and SID for the new entry exist only in the SID table. Without
            // that entry the user cannot be migrated.
            if (sidEntry == null)
            {
                return Result<Unit, string>.NewError("Cannot migrate user '" + sid + "'. No SID info in SID table. The user was enrolled with a version of drarafen too old to migrate.");
            }

            Result<Tuple<byte[], string>, string> result = GetUserInformation(wts, legacyEntry.ProfileHandle);
            if(result.IsError)
            {
                return Result<Unit, string>.NewError(result.Error);
            }

            byte[] salt = result.Success.Item1;
            var credential = result.Success.Item2;

            // The legacy admin key is decrypted with the profile salt read from the user's own
            // database.
            Result<byte[], string> decryptResult = legacyEntry.DecryptedAdminKey(salt);
            if (decryptResult.IsError)
            {
                return Result<Unit, string>.NewError("Failed to decrypt admin key for user '" + sid + "': " + decryptResult.Error);
            }

            byte[] adminKey = decryptResult.Success;

            var recoveryKeys = new List<string>();
            // Ten fresh recovery keys are issued. A single generation failure aborts the migration
            // before anything is written.
            while (recoveryKeys.Count < 10)
            {
                var keyResult = ServiceStore.GenerateRecoveryKey();
                if(keyResult.IsError) {
                    BILogging.Log.Write("failed to generate recovery key for '" + sid + "': " + keyResult.Error);
                    return Result<Unit, string>.NewError("Failed to generate recovery key for user '" + sid + "': " + keyResult.Error);
                }

                recoveryKeys.Add(keyResult.Success);
            }

            // Generate new entry
            UserEntry user = new UserEntry(
                login: sidEntry.User,
                domain: sidEntry.Domain,
                upn: sidEntry.UPN,
                sid: sidEntry.SID,
                reader: legacyEntry.Reader,
                PIN: legacyEntry.PIN,
                containerName: legacyEntry.ContainerName,
                instanceID: legacyEntry.InstanceID,
                profileHandle: legacyEntry.ProfileHandle,
                credentialID: credential,
                adminKey: adminKey,
                publicKey: legacyEntry.PublicKey,
                created: legacyEntry.Created,
                recoveryKeys: recoveryKeys.ToArray(),
                recoveryAttempts: 0u
            );

            // insert new table entry
            Result<Unit, string> result2 = Service.WriteUserEntry(user);
            // The new entry is written before the legacy one is deleted. A failed write leaves the
            // legacy entry in place for another attempt. A failed delete leaves both entries.
            if (result2.IsError) {
                return Result<Unit, string>.NewError("Failed to write user '" + sid + "': " + result2.Error);
            }

            // remove legacy info
            Result<Unit, string> result22 = Service.DeleteLegacyUserEntry(legacyEntry.Id);
            if (result22.IsError) {
                return Result<Unit, string>.NewError("Failed to delete legacy info for user '" + sid + "': " + result22.Error);
            }

            BILogging.Log.Write("Migration for user '" + sid + "' completed successfully.");

            return Result<Unit, string>.NewResult(Unit.Default);
        }
    }
}
