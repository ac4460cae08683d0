/*
 * Sends one BIMessage over a local named pipe and returns the server's BIResponse. SendMessage
 * connects, writes the message, waits for the server to drain it, then reads the reply on a pool
 * thread. Failures before the read come back as an Error response rather than an exception.
 */
using System;
using System.IO.Pipes;
using System.Threading.Tasks;
using ZendaLix;

namespace ZendaLix
{
    public class Client : IDisposable
    {
        private static int connectionTimeOut = 5000;
        private NamedPipeClientStream pipeClient;
        public Client(string serverName)
        {
            pipeClient = new NamedPipeClientStream(".", serverName, PipeDirection.InOut, PipeOptions.None);
        }

        public Task<BIResponse> SendMessage(BIMessage message, bool immediate = false)
        {
            BIResponse retValue;
            try
            {
                // Immediate callers wait 1 second to connect instead of 5.
                int timeOut = immediate ? 1000 : connectionTimeOut;
                pipeClient.Connect(timeOut);
                if(!pipeClient.IsConnected)
                {
                    throw new Exception("Could not connect to server pipe");
                }
                pipeClient.Serialize<BIMessage>(message);
                pipeClient.Flush();
                pipeClient.WaitForPipeDrain();
                // Deserialize errors are not caught here and fault the returned task instead.
                return Task.Run(() =>
                {
                    retValue = pipeClient.Deserialize<BIResponse>();
                    return Task.FromResult(retValue);
                });
            }
            catch (Exception ex)
            {
                retValue = new BIResponse() { ResponseType = BIResponseType.Error, ResponseData = ex.Message };
            }
            return Task.FromResult(retValue);

        }

        public void Dispose()
        {
            pipeClient?.Dispose();
        }
    }
}
