// Stands in for the product's native core library (Rust) behind CoreBridge: the local work of the
// requests the app sends, in the core's JSON wire form (serde externally tagged enums, replies in a
// Result envelope). State is kept in the store at the path MigrateDatabase gives. Requests that need
// the product's cloud server get the core's NetworkError; no security key is present.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CoreBridge
{
    internal static class Core
    {
        internal static ResponseCallback StaticLogger;
        static readonly object gate = new object();
        static readonly ConcurrentQueue<string> events = new ConcurrentQueue<string>();
        static string storePath;
        static volatile bool canceled;

        /// <summary>Requests that reach the cloud server, and whether the app lets the core verify the user for them.</summary>
        static readonly string[] cloud = { "HandleUrl", "CredentialBind", "ExportV2", "ExportV3", "ImportV3", "DlEnroll", "DlUnenroll", "DlSetRecoveryKeys",
            "ModernWDLEnroll", "ModernWDLUpdatePIN", "ModernWDLFactoryReset", "SecureFleetInit", "SecureFleetAllCredentials", "SecureFleetDeleteCredential",
            "ContinuousAuth", "CheckRetire", "TestLayeredAuth", "LayeredAuthReplyResponse" };
        static readonly string[] verified = { "HandleUrl", "CredentialBind", "ExportV2", "ExportV3", "ImportV3", "DlEnroll", "DlUnenroll", "DlSetRecoveryKeys",
            "ModernWDLEnroll", "ModernWDLUpdatePIN", "ModernWDLFactoryReset", "TestLayeredAuth" };

        static string Ok(string name, JToken value) => new JObject { ["Ok"] = new JObject { [name] = value } }.ToString(Formatting.None);
        static string Unit => "{\"Ok\":\"Unit\"}";
        static string Flattened(string type, string message) =>
            new JObject { ["Err"] = new JObject { ["FlattenedError"] = new JObject { ["errorType"] = type, ["associatedData"] = message } } }.ToString(Formatting.None);
        static string Now => DateTime.UtcNow.ToString("o");
        /// <summary>Strings stay as written (no date conversion).</summary>
        static JToken Parse(string json) => JToken.ReadFrom(new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None });

        internal static string Dispatch(string request, IKMCCallback cb)
        {
            var json = Parse(request);
            string name = json.Type == JTokenType.String ? (string)json : ((JObject)json).Properties().First().Name;
            var arg = json is JObject o ? o[name] : null;
            if (name != "Cancel") canceled = false;
            Log(cb, "core: " + name);
            if (name == "CrashTest") throw new SEHException("External component has thrown an exception.");
            if (name == "Cancel") { canceled = true; return Unit; }
            if (cloud.Contains(name)) return Cloud(name, cb);
            lock (gate)
            {
                if (name == "MigrateDatabase") return Migrate((string)arg["sqlite_path"]);
                if (storePath == null) return "{\"Err\":{\"Host\":\"the database has not been migrated\"}}";
                var store = (JObject)Parse(File.ReadAllText(storePath));
                string reply = Run(name, arg, store, cb);
                File.WriteAllText(storePath, store.ToString());
                return reply;
            }
        }

        static string Migrate(string path)
        {
            var store = File.Exists(path) ? (JObject)Parse(File.ReadAllText(path)) : new JObject();
            store["app_instance_id"] ??= Guid.NewGuid().ToString();
            foreach (var list in new[] { "profiles", "credentials" }) store[list] ??= new JArray();
            store["pgp_keys"] ??= new JObject();
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllText(path, store.ToString());
            storePath = path;
            return Ok("MigrateDatabase", new JObject { ["app_instance_id"] = store["app_instance_id"] });
        }

        static string Run(string name, JToken arg, JObject store, IKMCCallback cb)
        {
            var profiles = (JArray)store["profiles"];
            var credentials = (JArray)store["credentials"];
            var keys = (JObject)store["pgp_keys"];
            switch (name)
            {
                case "CreateProfile":
                {
                    var profile = NewProfile((string)arg["handle"], (string)arg["name"], (string)arg["image_url"]);
                    profiles.Add(profile);
                    Changed();
                    return Ok("Profile", ProfileOf(profile));
                }
                case "CreateCredentialV2":
                {
                    var credential = (JObject)arg.DeepClone();
                    var profile = NewProfile((string)arg["handle"], (string)arg["name"], (string)arg["image_url"]);
                    credential["id"] = profile["id"];
                    credential["key_handle"] = profile["key_handle"]["Ok"];
                    credential["state"] = "Active";
                    credential["created"] = credential["updated"] = credential["local_created"] = credential["local_updated"] = Now;
                    credential["tenant_id"] = arg["handle"];
                    credential["identity_username"] = arg["upn"];
                    credential["identity_display_name"] = arg["user_display_name"];
                    credential["identity_id"] = "user_id:" + arg["user_id"];
                    credentials.Add(credential);
                    Changed();
                    return Ok("Profile", ProfileOf(profile));
                }
                case "AllCredentialsV2": return Ok("Credentials", profiles);
                case "GetAuthNCredentials": return Ok("AuthNCredentials", credentials);
                case "DeleteProfileV2":
                case "DeleteCredential":
                {
                    var list = name == "DeleteProfileV2" ? profiles : credentials;
                    var found = list.FirstOrDefault(c => (string)c["id"] == (string)arg);
                    if (found == null) return Flattened("CredentialNotFound", $"no credential {arg}");
                    found.Remove();
                    keys.Remove((string)arg);
                    Changed();
                    return Unit;
                }
                case "DeleteAllProfiles":
                {
                    var list = (string)arg == "PIVKey" ? credentials.Where(c => (string)c["credential_type"] == "PIVKey") : profiles.Concat(credentials.Where(c => (string)c["credential_type"] != "PIVKey"));
                    foreach (var c in list.ToList()) { keys.Remove((string)c["id"]); c.Remove(); }
                    Changed();
                    return Unit;
                }
                case "AllPgpKeysV2": return Ok("PgpKeysV2", keys);
                case "CreatePgpKeyV2": return CreatePgpKey(arg, profiles, keys);
                case "DeletePgpKey":
                {
                    var key = keys.Properties().SelectMany(p => p.Value).FirstOrDefault(k => (string)k["handle"] == (string)arg);
                    if (key == null) return Flattened("PgpKeyNotFound", $"no PGP key {arg}");
                    key.Remove();
                    return Unit;
                }
                case "ConfigureGit": return ConfigureGit(arg, keys);
                case "AllEntitlementsV2":
                    if (!profiles.Concat(credentials).Any(c => (string)c["id"] == (string)arg)) return Flattened("CredentialNotFound", $"no credential {arg}");
                    return Cloud(name, cb);
                case "UpdateAllCredentialInfo":
                    // The credentials' info and entitlements come from the server.
                    return profiles.Count + credentials.Count == 0 ? Unit : Cloud(name, cb);
                case "Listen":
                case "ClearContinuousAuth":
                    return Unit;
                default:
                    return "{\"Err\":\"RouteError\"}";
            }
        }

        static JObject NewProfile(string handle, string name, string imageUrl)
        {
            byte[] key = RandomNumberGenerator.GetBytes(32);
            var ok = new Func<string, JObject>(v => new JObject { ["Ok"] = v });
            return new JObject
            {
                ["id"] = Guid.NewGuid().ToString(), ["created"] = ok(Now), ["state"] = "Active", ["handle"] = ok(handle),
                ["key_handle"] = ok(Convert.ToHexString(key, 0, 16).ToLowerInvariant()), ["name"] = name, ["image_url"] = imageUrl,
                ["chain_handles"] = new JArray(), ["enroll_uri"] = "", ["login_uri"] = "", ["desktop_login_url"] = "",
                ["device_gateway_url"] = "", ["migrate_addr"] = "", ["root_fingerprint"] = ok(Convert.ToHexString(SHA256.HashData(key)).ToLowerInvariant()),
                ["ssids"] = new JArray()
            };
        }

        /// <summary>The Profile reply: the stored credential with its fields unwrapped.</summary>
        static JObject ProfileOf(JObject p) => new JObject
        {
            ["id"] = p["id"], ["created"] = p["created"]["Ok"], ["state"] = p["state"], ["handle"] = p["handle"]["Ok"], ["key_handle"] = p["key_handle"]["Ok"],
            ["name"] = p["name"], ["image_url"] = p["image_url"], ["chain"] = new JArray(), ["root_fingerprint"] = p["root_fingerprint"]["Ok"],
            ["login_uri"] = p["login_uri"], ["enroll_uri"] = p["enroll_uri"]
        };

        static string CreatePgpKey(JToken arg, JArray profiles, JObject keys)
        {
            string profileId = (string)arg["profile_id"], userName = (string)arg["user_name"], email = (string)arg["user_email"], comment = (string)arg["user_comment"];
            if (string.IsNullOrWhiteSpace(userName)) return Flattened("CreatePgpKeyMissingUserName", "a PGP key needs a user name");
            if (string.IsNullOrWhiteSpace(email)) return Flattened("CreatePgpKeyMissingEMailAddress", "a PGP key needs an e-mail address");
            if (!profiles.Any(p => (string)p["id"] == profileId)) return Flattened("CredentialNotFound", $"no credential {profileId}");
            using var ecdsa = ECDsa.Create(ECCurve.NamedCurves.nistP256);
            byte[] publicKey = ecdsa.ExportSubjectPublicKeyInfo();
            string fingerprint = Convert.ToHexString(SHA1.HashData(publicKey));
            var created = DateTime.UtcNow;
            int? days = (int?)arg["lifespan_days"];
            var key = new JObject
            {
                ["handle"] = Guid.NewGuid().ToString(), ["managed_key_handle"] = fingerprint[^16..], ["public_key"] = Convert.ToBase64String(publicKey),
                ["user_id"] = string.IsNullOrEmpty(comment) ? $"{userName} <{email}>" : $"{userName} ({comment}) <{email}>",
                ["key_fingerprint"] = fingerprint, ["created"] = created.ToString("o"), ["expiration"] = days is int d ? created.AddDays(d).ToString("o") : ""
            };
            ((JArray)(keys[profileId] ??= new JArray())).Add(key);
            return Unit;
        }

        /// <summary>Sets git up to sign with the key, through the git CLI.</summary>
        static string ConfigureGit(JToken arg, JObject keys)
        {
            string fingerprint = (string)arg["key_fingerprint"];
            var key = keys.Properties().SelectMany(p => p.Value).FirstOrDefault(k => (string)k["key_fingerprint"] == fingerprint);
            if (key == null) return Flattened("PgpKeyNotFound", $"no PGP key {fingerprint}");
            var userId = System.Text.RegularExpressions.Regex.Match((string)key["user_id"], @"^(.*?)(?: \(.*\))? <(.*)>$");
            var settings = new[] { ("user.signingkey", fingerprint), ("gpg.program", (string)arg["gpg_cli_path"]),
                ((bool)arg["always_sign"] ? "commit.gpgsign" : null, "true"), ((bool)arg["set_email"] ? "user.email" : null, userId.Groups[2].Value),
                ((bool)arg["set_name"] ? "user.name" : null, userId.Groups[1].Value) };
            foreach (var (setting, value) in settings.Where(s => s.Item1 != null))
            {
                var git = Process.Start(new ProcessStartInfo("git", new[] { "-C", (string)arg["repo_path"], "config", setting, value }) { RedirectStandardError = true });
                string error = git.StandardError.ReadToEnd();
                git.WaitForExit();
                if (git.ExitCode != 0) return Flattened("GitConfigurationFailed", error.Trim());
            }
            return Unit;
        }

        /// <summary>
        /// The core learns the server from the client environment and verifies the user where the
        /// flow asks for it; the server itself cannot be reached from here.
        /// </summary>
        static string Cloud(string name, IKMCCallback cb)
        {
            var environment = Call(cb, "\"ClientEnvironment\"");
            string server = (string)environment?.SelectToken("$..gdc_url") ?? "the server";
            if (verified.Contains(name) && Call(cb, "{\"VerifyUser\":false}") is JObject verify && verify["Err"] != null)
                return new JObject { ["Err"] = new JObject { ["ServiceError"] = verify["Err"] } }.ToString(Formatting.None);
            if (canceled) return "{\"Err\":{\"Aborted\":\"canceled\"}}";
            return Flattened("NetworkError", $"{name}: {server} could not be reached");
        }

        static void Changed() => events.Enqueue("\"CredentialStateChanged\"");

        static JToken Call(IKMCCallback cb, string request)
        {
            try
            {
                string reply = cb?.Callback(request);
                return string.IsNullOrEmpty(reply) ? null : Parse(reply);
            }
            catch (Exception e)
            {
                StaticLogger?.Invoke($"core: host callback {request} failed: {e.Message}");
                return null;
            }
        }

        static void Log(IKMCCallback cb, string line)
        {
            if (Call(cb, new JObject { ["Log"] = line }.ToString(Formatting.None)) == null) StaticLogger?.Invoke(line);
        }

        /// <summary>Delivers the queued events to the host; a host that fails one gets it reported through onFailure.</summary>
        internal static void SendEvents(ResponseCallback onFailure, IKMCCallback cb)
        {
            while (events.TryDequeue(out var e))
            {
                try { cb.Callback(e); }
                catch (Exception ex) { onFailure?.Invoke($"{e}: {ex.Message}"); }
            }
        }
    }
}
