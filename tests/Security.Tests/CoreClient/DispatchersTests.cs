using System;
using System.IO;
using System.Linq;
using CoreClient;
using DorviVan;
using Microsoft.FSharp.Core;
using Newtonsoft.Json.Linq;
using Xunit;
using static EltaRio.Basic;

namespace Security.Tests.CoreClient
{
    // The core keeps one store (the one last migrated), so these run one at a time.
    [CollectionDefinition("Core", DisableParallelization = true)]
    public class CoreCollection { }

    [Collection("Core")]
    public class DispatchersTests
    {
        /// <summary>
        /// The app version 1.2.3 is what the device info callback test expects back.
        /// </summary>
        static readonly CoreConfig config = new CoreConfig("production", "https://localhost", "", "1.2.3", @"Software\Security.Tests", "", "");
        static readonly Callbacks.OnLogDelegate log = _ => { };

        /// <summary>
        /// Migrates the store at path, with the secure store file in the same folder, and returns
        /// its app instance id. This also makes it the store the core uses.
        /// </summary>
        static string Migrate(string path) =>
            Dispatchers.migrateDatabase(path, new CoreMsg.AuthLibConfiguration(new CoreMsg.AuthLibStoreConfiguration(Path.GetDirectoryName(path), "SecureStore.db")), "http://localhost");

        /// <summary>
        /// A new folder on every call, so each test starts from an empty store.
        /// </summary>
        static string NewStore() => Path.Combine(Path.GetTempPath(), "core-" + Guid.NewGuid().ToString("N"), "Bonds.db");

        static string Localized(string key) => global::KmLocalization.Language.GetLocalizedString(key);

        // As Dispatchers wires a core callback, less handleCallbacks' logging and Sentry span: its flag
        // lives in EltaRio's ApplicationDelegates, which needs the WPF runtime this machine lacks.
        static string Callback(string request, Callbacks.OnVerifyPivPinDelegate verifyPivPin = null)
        {
            var handler = new CallbackHandler(config);
            // Only the PIN delegate and the log are given, so a callback that needs any other
            // delegate finds none.
            var delegates = new Callbacks.ClientDelegates(null, null, null, verifyPivPin == null ? null : FSharpOption<Callbacks.OnVerifyPivPinDelegate>.Some(verifyPivPin), null, null, null, null, log);
            var callbackParams = new global::CoreClient.CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new global::CoreClient.CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.runCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            return global::CoreClient.CoreClient.processHostMsgRequest(request, callbackParams);
        }

        [Fact]
        public void MigrateDatabaseKeepsTheAppInstanceIdOfTheStore()
        {
            string path = NewStore();
            string id = Migrate(path);
            Assert.False(string.IsNullOrEmpty(id));
            // Migrating the same store again keeps its id, while a new store gets a different one.
            Assert.Equal(id, Migrate(path));
            Assert.NotEqual(id, Migrate(NewStore()));
        }

        [Fact]
        public void ACreatedCredentialIsListedUntilDeletedAndAnUnknownOneGivesTheLocalizedCoreError()
        {
            // Each test migrates a fresh store first because the core uses the store migrated
            // last.
            Migrate(NewStore());
            var profile = Dispatchers.createProfile(config, "pr:test", "Work", "https://localhost/image.png", log);
            Assert.Contains(Dispatchers.allCredentialsV0(config, log).ResultValue, c => c.id == profile.id && c.name == "Work");

            Dispatchers.deleteProfile(config, profile.id, log);
            Assert.Empty(Dispatchers.allCredentialsV0(config, log).ResultValue);

            // A second delete finds no credential. The error type carries the core's name, and the
            // message carries the localized text.
            var e = Assert.Throws<Exceptions.FlattenedException>(() => Dispatchers.deleteProfile(config, profile.id, log));
            Assert.Equal("CredentialNotFound", e.ErrorType);
            Assert.Equal(Localized("coreFailureResultCredentialNotFound"), e.Message);
        }

        [Fact]
        public void APgpKeyIsCreatedListedAndDeletedAndOneWithoutANameIsRefused()
        {
            Migrate(NewStore());
            var profile = Dispatchers.createProfile(config, "pr:pgp", "Signing", "", log);
            Dispatchers.createPgpKey(config, profile.id, "Ada", "ada@localhost", "", 30, log);
            var key = Assert.Single(Dispatchers.allPgpKeys(config, log).ResultValue[profile.id]);
            var gpg = global::CoreClient.CoreClient.downConvertPgpKey(key);
            // The down-converted key keeps the name and email, and its fingerprint is 40
            // characters long.
            Assert.Equal(("Ada", "ada@localhost", 40), (gpg.Username, gpg.Email, gpg.Fingerprint.Length));

            Dispatchers.deletePgpKey(config, key.handle, log);
            Assert.Empty(Dispatchers.allPgpKeys(config, log).ResultValue[profile.id]);

            // An empty user name is refused with its own error type and localized message.
            var e = Assert.Throws<Exceptions.FlattenedException>(() => Dispatchers.createPgpKey(config, profile.id, "", "ada@localhost", "", null, log));
            Assert.Equal("CreatePgpKeyMissingUserName", e.ErrorType);
            Assert.Equal(Localized("pgpKeysErrorMissingUserName"), e.Message);
        }

        [Fact]
        public void TheEntitlementsOfACredentialEndInTheNetworkError()
        {
            Migrate(NewStore());
            var profile = Dispatchers.createProfile(config, "pr:entitled", "Work", "", log);
            // No service answers at the configured localhost URL, so a network-backed call returns
            // the localized network error instead of throwing.
            var result = Dispatchers.allEntitlementsV2(config, profile.id, log);
            Assert.True(result.IsError);
            Assert.Equal(Localized("coreFailureResultNetworkError"), result.ErrorValue);
        }

        [Fact]
        public void TheDeviceInfoCallbackIsAnsweredWithTheDeviceInfoMessage()
        {
            // A callback without arguments is a bare JSON string. The reply holds the DeviceInfo
            // protobuf as base64 under Ok.
            var reply = JObject.Parse(Callback("\"GetDeviceInfo\""));
            var info = DeviceInfo.Parser.ParseFrom(Convert.FromBase64String((string)reply["Ok"]["DeviceInfo"]));
            Assert.Equal("1.2.3", info.AppVersion.Value);
            Assert.Equal(Environment.MachineName, info.Hostname.Value);
        }

        [Fact]
        public void TheSecurityKeyPinCallbackIsAnsweredWithTheHostsAnswer()
        {
            // The host delegate's answer is passed back unchanged as the Ok value.
            var reply = JObject.Parse(Callback("{\"VerifyPivPin\":{\"device_id\":\"key-1\",\"tenant_id\":\"tenant-1\"}}",
                (deviceId, tenantId) => global::CaltaBex.Result<string, CoreMsg.VerifyUserError>.NewResult(deviceId + "/" + tenantId)));
            Assert.Equal("key-1/tenant-1", (string)reply["Ok"]["VerifyPivPin"]);
        }

        [Fact]
        public void AnUnknownCallbackIsAnsweredNotImplemented()
        {
            // An unknown callback comes back as Err text naming it, not as an exception.
            Assert.Equal("Not Implemented Frobnicate", (string)JObject.Parse(Callback("{\"Frobnicate\":1}"))["Err"]);
        }

        [Fact]
        public void ACloudOnlyCallEndsInTheNetworkError()
        {
            Migrate(NewStore());
            var result = Dispatchers.secureFleetInit(config, log);
            Assert.True(result.IsError);
            Assert.Equal(Localized("coreFailureResultNetworkError"), result.ErrorValue);
        }
    }
}
