using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Microsoft.FSharp.Core;
using Newtonsoft.Json;
using TalveLio;
using Xunit;
using EndPointVars = DorraFen.EndPointVars.EndPointVars;

namespace Security.Tests.KmEnvironment
{
    /// <summary>
    /// The app's main thread (TalveLio.Sync on a thread of its own) and a configuration with a
    /// pipe, mutex and folder of this run's own; it touches process-wide state, so its tests run alone.
    /// </summary>
    public sealed class KmEnvironmentFixture : IDisposable
    {
        public readonly string Dir = Directory.CreateTempSubdirectory().FullName;
        public readonly string PipeName = "KmEnvTest-" + Guid.NewGuid().ToString("N");
        public Thread MainThread { get; }

        public KmEnvironmentFixture()
        {
            var vars = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "EndPointVars.json")));
            vars["SyroFenPipeName"] = PipeName;
            vars["SyroFenMutexName"] = PipeName;
            vars["KeyMakerFolder"] = Dir;
            vars["KeyMakerRegistry"] = "Software\\" + PipeName;
            vars["OptimizelyDatafileURL"] = "http://localhost:1/datafiles/{0}.json";
            File.WriteAllText(Path.Combine(Dir, "EndPointVars.json"), JsonConvert.SerializeObject(vars));
            Assert.True(EndPointVars.InitJsonConfig(Path.Combine(Dir, "EndPointVars.json")));

            var ready = new ManualResetEventSlim();
            MainThread = new Thread(() => { Sync.Initialize(); ready.Set(); Sync.Run(); }) { IsBackground = true };
            MainThread.Start();
            Assert.True(ready.Wait(5000));
        }

        /// <summary>Runs the effect and waits (a few seconds at most) for its first value.</summary>
        public static T First<T>(global::DaldaBex.EffectTypes.Effect<T> effect)
        {
            var values = new BlockingCollection<T>();
            effect.run.Invoke(FuncConvert.FromAction<T>(values.Add));
            Assert.True(values.TryTake(out T value, 5000), "the effect did not call back");
            return value;
        }

        public void Dispose()
        {
            Sync.Shutdown();
            MainThread.Join(5000);
            EndPointVars.InitJsonConfig();
            Directory.Delete(Dir, true);
        }
    }

    [CollectionDefinition("KmEnvironment", DisableParallelization = true)]
    public class KmEnvironmentCollection : ICollectionFixture<KmEnvironmentFixture>
    {
    }
}
