// Stand-in for mixpanel-csharp's MixpanelClient (analytics sender, not served by NuGet).
// It keeps the token and every tracked event in memory and sends nothing.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Mixpanel;

public class MixpanelClient
{
    public string Token { get; }
    public List<(string Name, object Properties)> Tracked { get; } = new();

    public MixpanelClient(string token) => Token = token;

    public Task<bool> TrackAsync(string @event, object properties)
    {
        lock (Tracked) Tracked.Add((@event, properties));
        return Task.FromResult(true);
    }
}
