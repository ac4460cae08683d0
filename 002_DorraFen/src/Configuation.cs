/*
 * Holds one immutable set of 38 string settings, such as branch and build identifiers, service and
 * update URLs, icon and image URIs, and mutex, event and window names, and gives it value
 * semantics. The constructor fills every field once, and read-only properties expose the fields in
 * a fixed record order. Ordering, equality and hashing compare contents rather than references.
 * The leading fields are checked here with ordinal string rules, and the rest is passed to
 * ConfiguationHelpers. ToString renders all fields through F# structured formatting.
 */
namespace DorraFen
{
	using Microsoft.FSharp.Core;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics;

	/// <summary>
	/// The CompilationMapping RecordType mark lets F# code treat this class as a record, and
	/// Serializable allows runtime serialization of its fields. The comparison and equality
	/// interfaces let instances serve as sorted or hashed keys.
	/// </summary>
	[CompilationMapping(SourceConstructFlags.RecordType), Serializable]
	public sealed class Configuation : IEquatable<Configuation>, IStructuralEquatable, IComparable<Configuation>, IComparable, IStructuralComparable
	{
		/// <summary>
		/// Each backing field is internal and hidden from debugger views, so debuggers show the
		/// public properties instead. Within this class all 38 fields are assigned only in the
		/// constructor, and none is checked for null.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string branch;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string build;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string channel;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string dockerImageTag;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string environmentName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string keyMakerAppID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string keyMakerURL;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string keyMakerDownloadURL;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string keyMakerURIScheme;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string serviceURL;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string productVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string fileVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string fullVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string keyMakerAllowedDomains;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string keyMakerFolder;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string keyMakerRegistry;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string importAddress;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string exportAddress;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string retireAddress;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string updateURL;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string iconName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string iconURI;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string imageURI256;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string imageURI64;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string imageURI48;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string imageURI32;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string imageURI16;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string webViewWindow;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string mutexName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string syroFenMutexName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string eventName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string windowName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string notifyIcon;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string optimizelySDKKey;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string desktopLoginUrl;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string localWebServerPorts;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string keyMakerOrigin;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal string deviceGatewayURL;

		/// <summary>
		/// The index in each CompilationMapping Field attribute, 0 through 37, is the property's
		/// position in record order and matches the constructor's parameter order. Changing one
		/// without the other would misalign F# views of the record.
		/// </summary>
		[CompilationMapping(SourceConstructFlags.Field, 0)]
		public string Branch
		{
			get { return branch; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 1)]
		public string Build
		{
			get { return build; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 2)]
		public string Channel
		{
			get { return channel; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 3)]
		public string DockerImageTag
		{
			get { return dockerImageTag; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 4)]
		public string EnvironmentName
		{
			get { return environmentName; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 5)]
		public string KeyMakerAppID
		{
			get { return keyMakerAppID; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 6)]
		public string KeyMakerURL
		{
			get { return keyMakerURL; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 7)]
		public string KeyMakerDownloadURL
		{
			get { return keyMakerDownloadURL; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 8)]
		public string KeyMakerURIScheme
		{
			get { return keyMakerURIScheme; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 9)]
		public string ServiceURL
		{
			get { return serviceURL; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 10)]
		public string ProductVersion
		{
			get { return productVersion; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 11)]
		public string FileVersion
		{
			get { return fileVersion; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 12)]
		public string FullVersion
		{
			get { return fullVersion; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 13)]
		public string KeyMakerAllowedDomains
		{
			get { return keyMakerAllowedDomains; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 14)]
		public string KeyMakerFolder
		{
			get { return keyMakerFolder; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 15)]
		public string KeyMakerRegistry
		{
			get { return keyMakerRegistry; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 16)]
		public string ImportAddress
		{
			get { return importAddress; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 17)]
		public string ExportAddress
		{
			get { return exportAddress; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 18)]
		public string RetireAddress
		{
			get { return retireAddress; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 19)]
		public string UpdateURL
		{
			get { return updateURL; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 20)]
		public string IconName
		{
			get { return iconName; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 21)]
		public string IconURI
		{
			get { return iconURI; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 22)]
		public string ImageURI256
		{
			get { return imageURI256; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 23)]
		public string ImageURI64
		{
			get { return imageURI64; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 24)]
		public string ImageURI48
		{
			get { return imageURI48; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 25)]
		public string ImageURI32
		{
			get { return imageURI32; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 26)]
		public string ImageURI16
		{
			get { return imageURI16; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 27)]
		public string WebViewWindow
		{
			get { return webViewWindow; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 28)]
		public string MutexName
		{
			get { return mutexName; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 29)]
		public string SyroFenMutexName
		{
			get { return syroFenMutexName; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 30)]
		public string EventName
		{
			get { return eventName; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 31)]
		public string WindowName
		{
			get { return windowName; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 32)]
		public string NotifyIcon
		{
			get { return notifyIcon; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 33)]
		public string OptimizelySDKKey
		{
			get { return optimizelySDKKey; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 34)]
		public string DesktopLoginUrl
		{
			get { return desktopLoginUrl; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 35)]
		public string LocalWebServerPorts
		{
			get { return localWebServerPorts; }
		}

		[CompilationMapping(SourceConstructFlags.Field, 36)]
		public string KeyMakerOrigin
		{
			get { return keyMakerOrigin; }
		}

		/// <summary>
		/// This is the last record field, at index 37. Adding a field needs the next index here and
		/// a constructor parameter in the same position so the two orders stay aligned.
		/// </summary>
		[CompilationMapping(SourceConstructFlags.Field, 37)]
		public string DeviceGatewayURL
		{
			get { return deviceGatewayURL; }
		}

		/// <summary>
		/// Takes all 38 values by position, in the same order as the Field indices, and stores them
		/// as given, including nulls. Because every parameter is a string, swapping two arguments
		/// still compiles and silently assigns the wrong settings.
		/// </summary>
		public Configuation(string branch, string build, string channel, string dockerImageTag, string environmentName, string keyMakerAppID, string keyMakerURL, string keyMakerDownloadURL, string keyMakerURIScheme, string serviceURL, string productVersion, string fileVersion, string fullVersion, string keyMakerAllowedDomains, string keyMakerFolder, string keyMakerRegistry, string importAddress, string exportAddress, string retireAddress, string updateURL, string iconName, string iconURI, string imageURI256, string imageURI64, string imageURI48, string imageURI32, string imageURI16, string webViewWindow, string mutexName, string syroFenMutexName, string eventName, string windowName, string notifyIcon, string optimizelySDKKey, string desktopLoginUrl, string localWebServerPorts, string keyMakerOrigin, string deviceGatewayURL)
		{
			this.branch = branch;
			this.build = build;
			this.channel = channel;
			this.dockerImageTag = dockerImageTag;
			this.environmentName = environmentName;
			this.keyMakerAppID = keyMakerAppID;
			this.keyMakerURL = keyMakerURL;
			this.keyMakerDownloadURL = keyMakerDownloadURL;
			this.keyMakerURIScheme = keyMakerURIScheme;
			this.serviceURL = serviceURL;
			this.productVersion = productVersion;
			this.fileVersion = fileVersion;
			this.fullVersion = fullVersion;
			this.keyMakerAllowedDomains = keyMakerAllowedDomains;
			this.keyMakerFolder = keyMakerFolder;
			this.keyMakerRegistry = keyMakerRegistry;
			this.importAddress = importAddress;
			this.exportAddress = exportAddress;
			this.retireAddress = retireAddress;
			this.updateURL = updateURL;
			this.iconName = iconName;
			this.iconURI = iconURI;
			this.imageURI256 = imageURI256;
			this.imageURI64 = imageURI64;
			this.imageURI48 = imageURI48;
			this.imageURI32 = imageURI32;
			this.imageURI16 = imageURI16;
			this.webViewWindow = webViewWindow;
			this.mutexName = mutexName;
			this.syroFenMutexName = syroFenMutexName;
			this.eventName = eventName;
			this.windowName = windowName;
			this.notifyIcon = notifyIcon;
			this.optimizelySDKKey = optimizelySDKKey;
			this.desktopLoginUrl = desktopLoginUrl;
			this.localWebServerPorts = localWebServerPorts;
			this.keyMakerOrigin = keyMakerOrigin;
			this.deviceGatewayURL = deviceGatewayURL;
		}

		public override string ToString()
		{
			// Builds an F# format function for "%+A" and applies it to this instance, producing
			// structured text that lists the record's fields.
			return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Configuation, string>>(new PrintfFormat<FSharpFunc<Configuation, string>, Unit, string, string, Configuation>("%+A")).Invoke(this);
		}

		/// <summary>
		/// Orders first by branch and then by build, both with string.CompareOrdinal, so comparison
		/// is by character code and case-sensitive. Any later tie-breaking comes from
		/// ConfiguationHelpers.CompareRemaining.
		/// </summary>
		public int CompareTo(Configuation obj)
		{
			if (this == null)
			{
				// Null sorts before any instance, and two nulls compare as equal; the same
				// convention applies to the argument below.
				return ((obj == null) ? 0 : (-1));
			}
			if (obj == null)
			{
				return 1;
			}
			IComparer genericComparer = LanguagePrimitives.GenericComparer;
			// Example: branch "main" against "release" gives a negative value because 'm' precedes
			// 'r', and that value is returned without looking at build.
			int num = string.CompareOrdinal(branch, obj.branch);
			if (num >= 0)
			{
				// Only zero reaches this point, meaning the branches are equal, which is the only
				// case that goes on to compare build.
				if (num <= 0)
				{
					genericComparer = LanguagePrimitives.GenericComparer;
					int num2 = string.CompareOrdinal(build, obj.build);
					// Builds compare as text, not as numbers: "100" against "99" is negative
					// because '1' precedes '9'. A negative result is returned directly, and zero
					// or positive is passed as num2 to the helper, whose value becomes the result.
					return (num2 < 0) ? num2 : ConfiguationHelpers.CompareRemaining(this, obj, num2, null);
				}
				return num;
			}
			return num;
		}

		public int CompareTo(object obj)
		{
			// A null argument casts to null and yields 1, while an object of any other type makes
			// the cast throw InvalidCastException.
			return CompareTo((Configuation)obj);
		}

		/// <summary>
		/// This is the structural form of the same branch-then-build ordering. The comp argument is
		/// not used, and the helper receives null in its place.
		/// </summary>
		public int CompareTo(object obj, IComparer comp)
		{
			Configuation configuation = (Configuation)obj;
			if (this == null)
			{
				return ((obj == null) ? 0 : (-1));
			}
			if ((Configuation)obj == null)
			{
				return 1;
			}
			int num = string.CompareOrdinal(branch, configuation.branch);
			if (num >= 0)
			{
				if (num <= 0)
				{
					int num2 = string.CompareOrdinal(build, configuation.build);
					// The same rule as the typed overload applies: a negative build comparison is
					// returned, and anything else goes to CompareRemainingStructural.
					return (num2 < 0) ? num2 : ConfiguationHelpers.CompareRemainingStructural(this, configuation, num2, null);
				}
				return num;
			}
			return num;
		}

		public int GetHashCode(IEqualityComparer comp)
		{
			// The supplied comparer is not forwarded, because ComputeHashCode always receives
			// null. The hash therefore depends only on what that helper reads from this instance.
			return (this == null) ? 0 : ConfiguationHelpers.ComputeHashCode(this, null);
		}

		public sealed override int GetHashCode()
		{
			// The ordinary hash is routed through the structural overload so both paths produce
			// the same number.
			return ((IStructuralEquatable)this).GetHashCode(LanguagePrimitives.GenericEqualityComparer);
		}

		public bool Equals(object obj, IEqualityComparer comp)
		{
			if (this != null)
			{
				// Using as means that null or an object of another type gives false rather than
				// throwing, unlike the CompareTo overloads.
				Configuation configuation = obj as Configuation;
				if (configuation != null)
				{
					// Branch and build must both match ordinally before
					// ConfiguationHelpers.EqualsRemainingStructural is consulted, so a difference
					// in either field ends the check early.
					if (string.Equals(branch, configuation.branch) && string.Equals(build, configuation.build))
					{
						return ConfiguationHelpers.EqualsRemainingStructural(this, configuation, null);
					}
					return false;
				}
				return false;
			}
			return obj == null;
		}

		public bool Equals(Configuation obj)
		{
			if (this != null)
			{
				if (obj != null)
				{
					// This typed overload checks only branch directly and leaves the rest to
					// ConfiguationHelpers.EqualsRemaining. string.Equals is ordinal and treats two
					// null strings as equal.
					if (string.Equals(branch, obj.branch))
					{
						return ConfiguationHelpers.EqualsRemaining(this, obj, null);
					}
					return false;
				}
				return false;
			}
			return obj == null;
		}

		public sealed override bool Equals(object obj)
		{
			// Null and non-Configuation objects give false; otherwise the typed Equals decides, so
			// the two overloads agree for every Configuation argument.
			Configuation configuation = obj as Configuation;
			if (configuation != null)
			{
				return Equals(configuation);
			}
			return false;
		}
	}
}
