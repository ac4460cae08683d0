/*
 * Sends a single JSON request over the service's named pipe and waits for the matching reply.
 * SendRequest connects, writes a Type/Context/Message object, and then waits on a
 * TaskCompletionSource. The nested RequestPipe completes it from its read callback when a
 * length-prefixed result frame arrives, or when the pipe disconnects. One time budget covers
 * connecting, writing and waiting.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading.Tasks;
using BIPipes;
using CaltaBex;
using DorraFen.EndPointVars;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace VelraNix
{
	public class NetPipeRequests
	{
			public NetPipeRequests() {}

		/// <summary>
		/// Sends one request to the service pipe and waits for its Result: the Success payload when
		/// the service answers with responseType, else the service's or the pipe's error.
		/// </summary>
		public static Result<string, string> SendRequest(string type, string message, string responseType, uint timeoutMs = 10000)
		{
			Stopwatch sw = Stopwatch.StartNew();
			RequestPipe pipe = new RequestPipe(responseType);
			string error = pipe.Connect(EndPointVars.SyroFenPipeName, timeoutMs);
			if (error != null)
			{
				return Result<string, string>.NewError("Unable to connect to the service: " + error);
			}
			try
			{
				Dictionary<string, string> request = new Dictionary<string, string>();
				request.Add("Type", type);
				request.Add("Context", RequestContext);
				request.Add("Message", message);
				PipeResult written = pipe.WritePacket(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(request)));
				if (written.Failed)
				{
					return Result<string, string>.NewError("Unable to send " + type + ": " + written.Error);
				}
				// The budget is shared: with timeoutMs 10000 and 3000 ms spent connecting and
				// writing, the reply wait gets 7000 ms. Once the budget is used up the wait time
				// is zero, so only a reply that has already arrived is returned.
				long remaining = Math.Max(0, timeoutMs - sw.ElapsedMilliseconds);
				if (!pipe.Reply.Task.Wait(TimeSpan.FromMilliseconds(remaining)))
				{
					return Result<string, string>.NewError("Timed out waiting for " + responseType);
				}
				return pipe.Reply.Task.Result;
			}
			finally
			{
				// After a successful connect, the pipe is closed on every path, including timeouts
				// and send failures.
				pipe.Close();
			}
		}

		/// <summary>
		/// Every request uses this context, and OnInput ignores results that carry any other.
		/// </summary>
		private const string RequestContext = "1";

		/// <summary>
		/// Reassembles the service's frames (8-byte size, then UTF-8 JSON) and completes Reply with
		/// the Result for this request; other messages the service pushes are skipped.
		/// </summary>
		private class RequestPipe : PipeConnection
		{
			public readonly TaskCompletionSource<Result<string, string>> Reply = new TaskCompletionSource<Result<string, string>>();
			private readonly string _ResponseType;
			/// <summary>
			/// Holds received bytes that do not yet form a whole frame.
			/// </summary>
			private byte[] _Buffer = new byte[0];

			public RequestPipe(string responseType)
			{
				_ResponseType = responseType;
			}

			public override void OnRead(byte[] buffer)
			{
				byte[] all = new byte[_Buffer.Length + buffer.Length];
				_Buffer.CopyTo(all, 0);
				buffer.CopyTo(all, _Buffer.Length);
				_Buffer = all;
				// Example: after a 13-byte read whose size header is 5, one 5-byte JSON frame is
				// decoded and the buffer empties. With a header of 20, the bytes stay buffered
				// until 15 more arrive. The size is read in the machine's byte order.
				while (_Buffer.Length >= sizeof(ulong))
				{
					ulong size = BitConverter.ToUInt64(_Buffer, 0);
					if ((ulong)_Buffer.Length - sizeof(ulong) < size)
					{
						return;
					}
					string json = Encoding.UTF8.GetString(_Buffer, sizeof(ulong), (int)size);
					_Buffer = _Buffer[(sizeof(ulong) + (int)size)..];
					OnInput(json);
				}
			}

			/// <summary>
			/// TrySetResult keeps a reply that was already delivered, so a disconnect after the
			/// answer changes nothing.
			/// </summary>
			public override void OnDisconnected()
			{
				Reply.TrySetResult(Result<string, string>.NewError("Service pipe disconnected"));
			}

			private void OnInput(string json)
			{
				try
				{
					JObject obj = JObject.Parse(json);
					if ((string)obj["Type"] != "Result" || (string)obj["Context"] != RequestContext)
					{
						return;
					}
					// Message is itself a JSON string, so it is parsed a second time to reach
					// Result, Error, Type and Success.
					JObject result = JObject.Parse((string)obj["Message"]);
					string kind = (string)result["Result"];
					// The first qualifying frame completes Reply, and TrySetResult ignores any
					// later ones.
					if (kind == "Error")
					{
						Reply.TrySetResult(Result<string, string>.NewError((string)result["Error"]));
					}
					else if (kind != "Success")
					{
						Reply.TrySetResult(Result<string, string>.NewError("Invalid result type: " + kind));
					}
					else if ((string)result["Type"] != _ResponseType)
					{
						Reply.TrySetResult(Result<string, string>.NewError("Unexpected type '" + (string)result["Type"] + "' while parsing '" + _ResponseType + "'"));
					}
					else
					{
						Reply.TrySetResult(Result<string, string>.NewResult((string)result["Success"]));
					}
				}
				catch (Exception e)
				{
					Reply.TrySetResult(Result<string, string>.NewError("Failed to parse service reply: " + e.Message));
				}
			}
		}
	}
}
