namespace DorraFen
{
	using System;

	/// <summary>
	/// The record comparisons past branch and build, field by field in constructor order, as the
	/// F# compiler generates them for Configuation.
	/// </summary>
	internal static class ConfiguationHelpers
	{
		/// <summary>
		/// This order is the comparison order and the reverse of the hash order. Every field after
		/// branch and build must appear here, in constructor order, or it drops out of equality,
		/// comparison and hashing.
		/// </summary>
		private static string[] Remaining(Configuation c) => new[] { c.channel, c.dockerImageTag, c.environmentName, c.keyMakerAppID, c.keyMakerURL, c.keyMakerDownloadURL, c.keyMakerURIScheme, c.serviceURL, c.productVersion, c.fileVersion, c.fullVersion, c.keyMakerAllowedDomains, c.keyMakerFolder, c.keyMakerRegistry, c.importAddress, c.exportAddress, c.retireAddress, c.updateURL, c.iconName, c.iconURI, c.imageURI256, c.imageURI64, c.imageURI48, c.imageURI32, c.imageURI16, c.webViewWindow, c.mutexName, c.syroFenMutexName, c.eventName, c.windowName, c.notifyIcon, c.optimizelySDKKey, c.desktopLoginUrl, c.localWebServerPorts, c.keyMakerOrigin, c.deviceGatewayURL };

		internal static int CompareRemaining(Configuation a, Configuation b, int buildResult, object unused)
		{
			if (buildResult > 0)
			{
				return buildResult;
			}
			string[] x = Remaining(a), y = Remaining(b);
			for (int i = 0; i < x.Length; i++)
			{
				// The comparison is ordinal, and a null field sorts before any string.
				int num = string.CompareOrdinal(x[i], y[i]);
				if (num != 0)
				{
					return num;
				}
			}
			return 0;
		}

		internal static int CompareRemainingStructural(Configuation a, Configuation b, int buildResult, object unused) => CompareRemaining(a, b, buildResult, unused);

		internal static bool EqualsRemaining(Configuation a, Configuation b, object unused) => string.Equals(a.build, b.build) && EqualsRemainingStructural(a, b, unused);

		internal static bool EqualsRemainingStructural(Configuation a, Configuation b, object unused)
		{
			string[] x = Remaining(a), y = Remaining(b);
			for (int i = 0; i < x.Length; i++)
			{
				if (!string.Equals(x[i], y[i]))
				{
					return false;
				}
			}
			return true;
		}

		internal static int ComputeHashCode(Configuation c, object unused)
		{
			int num = 0;
			string[] fields = Remaining(c);
			// Walks the fields last to first, then build (-1), then branch (-2), so branch is
			// mixed in last. Each step is num = constant + hash + (num << 6) + (num >> 2),
			// wrapping on overflow; a null field adds 0.
			for (int i = fields.Length - 1; i >= -2; i--)
			{
				string s = i >= 0 ? fields[i] : (i == -1 ? c.build : c.branch);
				num = -1640531527 + ((s?.GetHashCode() ?? 0) + ((num << 6) + (num >> 2)));
			}
			return num;
		}
	}
}
