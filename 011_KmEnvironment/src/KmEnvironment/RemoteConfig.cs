using System;
using System.Collections.Generic;

namespace KmEnvironment.RemoteConfig
{
    /// <summary>The features read when the session started; they stay fixed for the session.</summary>
    [Serializable]
    public sealed record RemoteConfigFeaturesSession(Dictionary<string, string> Item)
    {
        /// <summary>
        /// The dictionary is held by reference. Record equality compares it by reference, not by
        /// its contents.
        /// </summary>
        public static RemoteConfigFeaturesSession NewSession(Dictionary<string, string> item) => new(item);
    }

    /// <summary>The features read last.</summary>
    [Serializable]
    public sealed record RemoteConfigFeaturesLatest(Dictionary<string, string> Item)
    {
        public static RemoteConfigFeaturesLatest NewLatest(Dictionary<string, string> item) => new(item);
    }

    /// <summary>How the client got its configuration: DownloadedFile carries whether the download succeeded.</summary>
    [Serializable]
    public abstract record RemoteConfigClientStartType(int Tag)
    {
        /// <summary>
        /// The cases without data are single shared instances. Their types are internal, so outside
        /// code gets them only through these properties.
        /// </summary>
        public static RemoteConfigClientStartType Unknown { get; } = new _Unknown();
        public static RemoteConfigClientStartType NewDownloadedFile(bool item) => new DownloadedFile(item);
        public static RemoteConfigClientStartType ReadFromCachedFile { get; } = new _ReadFromCachedFile();
        public static RemoteConfigClientStartType FailedToDownloadFile { get; } = new _FailedToDownloadFile();
        /// <summary>
        /// These checks rely on Tag, so each case's constructor must pass the matching number:
        /// Unknown 0, DownloadedFile 1, ReadFromCachedFile 2, FailedToDownloadFile 3.
        /// </summary>
        public bool IsUnknown => Tag == 0;
        public bool IsDownloadedFile => Tag == 1;
        public bool IsReadFromCachedFile => Tag == 2;
        public bool IsFailedToDownloadFile => Tag == 3;
        [Serializable] internal sealed record _Unknown() : RemoteConfigClientStartType(0);
        [Serializable] public sealed record DownloadedFile(bool Item) : RemoteConfigClientStartType(1);
        [Serializable] internal sealed record _ReadFromCachedFile() : RemoteConfigClientStartType(2);
        [Serializable] internal sealed record _FailedToDownloadFile() : RemoteConfigClientStartType(3);
    }

    [Serializable]
    public sealed record RemoteConfig(RemoteConfigFeaturesSession sessionFeatures, RemoteConfigFeaturesLatest latestFeatures, bool sessionUpdated, bool latestUpdated, RemoteConfigClientStartType clientStartType);

    /// <summary>A named feature with the session's and the latest feature sets and its default value.</summary>
    [Serializable]
    public sealed class Feature<T>
    {
        /// <summary>
        /// Holds both feature sets and the default. No lookup happens here, and all arguments are
        /// stored as given.
        /// </summary>
        public Feature(string name, RemoteConfigFeaturesSession sessionFeatures, RemoteConfigFeaturesLatest latestFeatures, T @default)
        {
            this.name = name;
            this.sessionFeatures = sessionFeatures;
            this.latestFeatures = latestFeatures;
            this.@default = @default;
        }

        public string name { get; }
        public RemoteConfigFeaturesSession sessionFeatures { get; }
        public RemoteConfigFeaturesLatest latestFeatures { get; }
        public T @default { get; }

    }
}
