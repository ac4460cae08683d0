using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using Microsoft.FSharp.Core;
using OptimizelySDK;
using OptimizelySDK.Entity;

namespace KmEnvironment
{
  /// <summary>The bodies the client and the file and download closures are missing.</summary>
  public static partial class RemoteConfigEnvironment
  {
    public partial class RemoteConfigClient
    {
      public RemoteConfigClient(string sdkKey, double downloadInterval)
      {
        this.sdkKey = sdkKey;
        // The same key is kept in both fields.
        this._sdkKey = sdkKey;
        this.downloadInterval = downloadInterval;
      }

      /// <summary>Starts the SDK on the given datafile (null: none yet) and keeps its notification center.</summary>
      public void startWithDataFile(string dataFile)
      {
        var client = new Optimizely(dataFile);
        this.rawClientValue = FSharpOption<Optimizely>.Some(client);
        // The notification center comes from this instance. A later start replaces both it and the
        // client.
        this._rawNotificationCenter = client.NotificationCenter;
      }
    }

    internal sealed partial class LoadDataFileFunction
    {
      public override Unit Invoke(FSharpFunc<FSharpResult<string, Exception>, Unit> cb)
      {
        FSharpResult<string, Exception> result;
        // Any exception, including a missing file, comes back as Error instead of escaping.
        try { result = FSharpResult<string, Exception>.NewOk(File.ReadAllText(filePath)); }
        catch (Exception e) { result = FSharpResult<string, Exception>.NewError(e); }
        return cb.Invoke(result);
      }
    }

    internal sealed partial class SaveDataFileFunction
    {
      public override Unit Invoke(FSharpFunc<FSharpResult<Unit, Exception>, Unit> cb)
      {
        FSharpResult<Unit, Exception> result;
        try
        {
          File.WriteAllText(filePath, json);
          result = FSharpResult<Unit, Exception>.NewOk(null);
        }
        catch (Exception e) { result = FSharpResult<Unit, Exception>.NewError(e); }
        return cb.Invoke(result);
      }
    }

    internal sealed partial class EnabledFeaturesFunction
    {
      /// <summary>Each enabled feature with the text of its variables; none without an SDK instance.</summary>
      public override Unit Invoke(FSharpFunc<Dictionary<string, string>, Unit> cb)
      {
        var all = new Dictionary<string, string>();
        // Without an SDK instance the callback still runs, with an empty dictionary.
        if (client.rawClientValue != null)
        {
          var rawClient = client.rawClientValue.Value;
          var localAttributes = new UserAttributes(attributes.ToDictionary());
          var collector = new FeatureVariableCollector(attributes, rawClient, localAttributes);
          // Aggregate threads the one dictionary through the collector for each enabled feature.
          all = rawClient.GetEnabledFeatures(attributes.appInstanceIdValue, localAttributes).Aggregate(all, collector.Invoke);
        }
        return cb.Invoke(all);
      }
    }

    internal sealed partial class DownloadConfigFunction
    {
      internal DownloadConfigFunction(RemoteConfigClient @this) => this.@this = @this;

      /// <summary>
      /// Fetches the client's datafile from the configured OptimizelyDatafileURL (a format with
      /// {0} for the SDK key).
      /// </summary>
      public override FSharpResult<string, Exception> Invoke(Unit _)
      {
        try
        {
          // A missing setting throws inside the try, so the caller gets Error.
          var url = DorraFen.EndPointVars.EndPointVars.GetValue("OptimizelyDatafileURL")
            ?? throw new InvalidOperationException("No OptimizelyDatafileURL is configured.");
          // A request that takes longer than 30 seconds throws, and the catch turns that into
          // Error.
          using var http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
          // For example, a format ending in "/{0}.json" with key "abc" becomes ".../abc.json".
          // GetResult blocks and rethrows the original exception, not an AggregateException.
          return FSharpResult<string, Exception>.NewOk(http.GetStringAsync(string.Format(url, @this.sdkKey)).GetAwaiter().GetResult());
        }
        catch (Exception e)
        {
          return FSharpResult<string, Exception>.NewError(e);
        }
      }
    }
  }
}
