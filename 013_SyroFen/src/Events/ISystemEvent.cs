using Newtonsoft.Json;

namespace SyroFen.Events
{
    public interface ISystemEvent
    {
        /// <summary>
        /// JsonIgnore keeps EventType out of the serialized JSON payload.
        /// </summary>
        [JsonIgnore]
        string EventType { get; }
    }
}
