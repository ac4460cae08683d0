using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.ServiceProcess;
using Serilog;
using BIPipes;
using CaltaBex;
using Microsoft.Win32;
using Microsoft.Extensions.Configuration;
using System.Text.Json;
using ZendaLix;
using System.Runtime.CompilerServices;
using SyroFenLogic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZendaLix.ServiceMessages;

namespace SyroFen
{
    /// <summary>
    /// The named pipe server. Each connection gets its own ServicePipeClient, and they all share
    /// one static table that maps a message type to its handler.
    /// </summary>
    public class ServicePipe : PipeServer
    {
        // External types
        public delegate void ServiceMessageDelegate(ServicePipeClient client, string type, System.Int64 context, string message);

        // Constructor
        public ServicePipe(string name) : base(name, true)
        {
        }

        // Message handling functions.  These are external to facilitate communication with
        // all clients, including those in other classes.  This resolves and forward reference issue
        // that required high level initialization of the classes.
        public static void RegisterHandler(string type, ServiceMessageDelegate callback)
        {
            MessageHandlers.Add(type, callback);
        }

        /// <summary>
        /// An unknown type, or a null type, returns null or throws. The caller treats null as an
        /// unknown message.
        /// </summary>
        public static ServiceMessageDelegate LookupDelegate(string type)
        {
            if (MessageHandlers.ContainsKey(type))
            {
                return MessageHandlers[type];
            }

            return null;
        }

        public override PipeClient OnNewClient(System.UInt64 handle)
        {
            return new ServicePipeClient(this, handle);
        }

        // We always use the UTF8 byte encoding with our protocol.  ANSI and Unicode both contain incompatible null empbeddings, both low and high.

        // * We have no control or ability to set the encoding used by .Net strings, so we have to convert.
        // * UTF8 character will not create an incorrect null.

        static private Dictionary<string, ServiceMessageDelegate> MessageHandlers = new Dictionary<string, ServiceMessageDelegate>();
    }
}
