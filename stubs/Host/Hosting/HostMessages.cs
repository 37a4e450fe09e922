/*
 * The process messages the host stand-in itself reports.
 */
using System;
using Torderel.Connect.Contracts.Message;

namespace Torderel.Framework.ServiceBus.Hosting
{
    public static class HostMessages
    {
        public static ProcessMessage NoOperation(string method, string path) => Create("SB00001", Reason.NotFound, "No operation serves {0} {1}.", method, path);

        public static ProcessMessage UnknownStep(string name) => Create("SB00002", Reason.InternalServerError, "No process step is named {0}.", name);

        public static ProcessMessage NoRemoteService(string key) => Create("SB00003", Reason.InternalServerError, "No remote service is registered under the key {0}.", key);

        public static ProcessMessage MissingInput(Type input, Type step) => Create("SB00004", Reason.BadRequest, "The step {1} needs an object of type {0}, which the request does not hold.", input.Name, step.Name);

        public static ProcessMessage UnknownBusinessSubject(string name) => Create("SB00005", Reason.InternalServerError, "No business subject is named {0}.", name);

        public static ProcessMessage StepFailed(string name, Exception exception) => Create("SB00006", Reason.InternalServerError, "The process step {0} failed: {1}", name, exception.Message);

        public static ProcessMessage InvalidBody(string error) => Create("SB00007", Reason.BadRequest, "The request body cannot be read: {0}", error);

        private static ProcessMessage Create(string id, Reason reason, string format, params object[] args)
            => new ProcessMessage { Id = id, Reason = reason, Severity = Severity.Error, Description = string.Format(format, args) };
    }
}
