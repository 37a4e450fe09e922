/*
 * The host stand-in's reply to one request: the result objects, the process messages, and whether
 * (and why) the request was stopped.
 */
using System.Collections.Generic;
using System.Text.Json;
using Torderel.Connect.Contracts.Extensions;
using Torderel.Connect.Contracts.Message;

namespace Torderel.Framework.ServiceBus.Hosting
{
    public sealed class Reply
    {
        internal Reply(ServiceRequest request)
        {
            Stopped = request.IsStopped;
            StopReason = request.StopReason;
            ProcessMessages = request.GetTorderelConnectOperationResult().ProcessMessages;
        }

        public bool Stopped { get; }

        public string StopReason { get; }

        public List<BusinessObject> Objects { get; } = new List<BusinessObject>();

        public List<ProcessMessage> ProcessMessages { get; }

        public string ToJson() => JsonSerializer.Serialize(new { Stopped, StopReason, Objects, ProcessMessages }, ResourceJson.Options);
    }
}
