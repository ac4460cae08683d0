/*
 * Content exposes an InstanceId for routing, and a processor with a matching ProcessorId handles
 * the JSON.
 */
using System.Threading.Tasks;

namespace ZendaLix
{
    public interface IMessageContent
    {
        string InstanceId { get; set; }
    }

    public interface IMessageProcessor
    {
        string ProcessorId { get; }
        Task<BIResponse> Process(string messageContent);
    }
}
