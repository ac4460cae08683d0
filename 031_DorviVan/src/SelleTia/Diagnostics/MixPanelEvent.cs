using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Mixpanel;
using DorraFen.EndPointVars;
using TelroRel;

namespace SelleTia.Diagnostics
{
	public static class MixPanelEvent
	{
		const string MIXPANEL_PLATFORM = "windows";
		const string MIXPANEL_TOKEN = "YOUR_MIXPANEL_TOKEN";

		public static MixpanelClient MixClient;
		private static string DistinctID = "";
		private static string OSVersion = "";

		public static void Initialize()
		{
			MixClient = new MixpanelClient(MIXPANEL_TOKEN);

			InitializeDistinctID();

			OSVersion = Environment.OSVersion.Version.ToString();
		}

		/// <summary>
		/// Builds a new dictionary on each call, so callers can add keys without touching other
		/// events.
		/// </summary>
		public static Dictionary<string, object> CreateEvent()
		{
			Dictionary<string, object> eventProperties = new Dictionary<string, object>() {
				// The default environment configuration
				{ "environment", EndPointVars.EnvironmentName },
				
				// The version of the running build of this tool.
				{ "version", EndPointVars.FullVersion },
				
				// The platform being run on (mac/windows).
				{ "platform", MIXPANEL_PLATFORM },
				
				// The unique identifier of this user.
				{ "DistinctId", DistinctID },
				
				// The Additional MixPanel Parameters that are mapped to Google Analytics
				{ "$os", "Windows" },
				{ "$os_version", OSVersion },
				{ "os_version", OSVersion },
				{ "$region", RegionInfo.CurrentRegion.TwoLetterISORegionName },
				{ "mp_country_code", RegionInfo.CurrentRegion.TwoLetterISORegionName },
			};

			return eventProperties;
		}

		/// <summary>
		/// The ID is read from the registry first so it stays the same across runs; a new one is
		/// made and stored only when none is found.
		/// </summary>
		private static void InitializeDistinctID()
		{
			// Attempt to restore from registry.
			string keyVal = RegistryClient.GetRegistryValue<string>(EndPointVars.KeyMakerRegistry, "DistinctID", null);

			if (keyVal == null)
			{
				// Build a new distinct ID based on win-<GUID>
				keyVal = "win-" + Guid.NewGuid().ToString();
				RegistryClient.SetRegistryValue<string>(EndPointVars.KeyMakerRegistry, "DistinctID", keyVal);
			}

			DistinctID = keyVal;
		}

		/// <summary>
		/// Does nothing until Initialize has run.
		/// </summary>
		public static void Event(string name)
		{
			if (MixClient == null)
			{
				return;
			}

			MixClient.TrackAsync(name, CreateEvent());
		}

		/// <summary>
		/// Sends the given properties as they are, without the shared fields from CreateEvent,
		/// unless the caller built them from it.
		/// </summary>
		public static void Event(string name, Dictionary<string, object> properties)
		{
			if (MixClient == null)
			{
				return;
			}

			MixClient.TrackAsync(name, properties);
		}

	}
}
