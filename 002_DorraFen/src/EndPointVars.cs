namespace DorraFen.EndPointVars
{
	using Newtonsoft.Json;
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Deployment settings, read once from EndPointVars.json beside the program. Keys are the
	/// member names (the Configuation field names where they match); values are strings.
	/// </summary>
	public static class EndPointVars
	{
		/// <summary>
		/// Empty until a load succeeds, so every property reads null before InitJsonConfig.
		/// </summary>
		private static Dictionary<string, string> _values = new Dictionary<string, string>();

		/// <summary>
		/// Loads the deployment JSON; false when it is missing or unreadable, and the settings
		/// stay as they were.
		/// </summary>
		public static bool InitJsonConfig(string path = null)
		{
			try
			{
				// The default path is the program's base directory, not the working directory. Any
				// read or parse error lands in the catch below.
				var values = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path ?? Path.Combine(AppContext.BaseDirectory, "EndPointVars.json")));
				// A file holding only the JSON literal null deserializes to null.
				if (values == null)
				{
					return false;
				}
				// The whole set is replaced, not merged, so a key absent from the new file reads
				// null afterwards.
				_values = values;
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>The raw value of a key, or null when the configuration lacks it.</summary>
		public static string GetValue(string key)
		{
			// Keys match case-sensitively, so JSON keys must use the exact casing of the property
			// names.
			return _values.TryGetValue(key, out string value) ? value : null;
		}

		/// <summary>
		/// CallerMemberName supplies the calling property's name as the key, so renaming a property
		/// changes which JSON key it reads.
		/// </summary>
		private static string Get([CallerMemberName] string key = null) => GetValue(key);

		/// <summary>
		/// An empty string counts as off, the same as a missing key.
		/// </summary>
		public static bool IsSentryEnabled => !string.IsNullOrEmpty(SentryDSN);
		public static bool IsOptimizelyEnabled => !string.IsNullOrEmpty(OptimizelySDKKey);
		public static string Channel => Get();
		public static string ChannelType => Get();
		public static string ChannelDisplayName => Get();
		public static string ChannelColor => Get();
		public static string EnvironmentName => Get();
		public static string ProductVersion => Get();
		public static string FileVersion => Get();
		public static string FullVersion => Get();
		public static string KeyMakerDownloadURL => Get();
		public static string KeyMakerURIScheme => Get();
		public static string KeyMakerAllowedDomains => Get();
		public static string KeyMakerFolder => Get();
		public static string KeyMakerRegistry => Get();
		public static string KeyMakerPolicyRegistry => Get();
		public static string KeyMakerSocketFileName => Get();
		public static string IconURI => Get();
		public static string ImageURI256 => Get();
		public static string ImageURI64 => Get();
		public static string ImageURI48 => Get();
		public static string ImageURI32 => Get();
		public static string ImageURI16 => Get();
		public static string WebViewWindow => Get();
		public static string MutexName => Get();
		public static string SyroFenMutexName => Get();
		public static string EventName => Get();
		public static string WindowName => Get();
		public static string PipeName => Get();
		public static string SyroFenPipeName => Get();
		public static string SentryDSN => Get();
		public static string ServiceSentryDSN => Get();
		public static string OptimizelySDKKey => Get();
		public static string DesktopLoginUrl => Get();
		public static string DesktopLoginAuthBaseUrl => Get();
		public static string AuthBaseUrl => Get();
		public static string GdcURL => Get();
		public static string DeviceGatewayURL => Get();
		public static string UnattestedEventUrl => Get();
		public static string LocalWebServerPorts => Get();
		public static string LocalWebServerAllowedOrigins => Get();
	}
}
