/*
 * Stand-in for the connect contracts' process messages, which steps and business subjects add to
 * the operation result and the reply carries.
 */
using System;

namespace Torderel.Connect.Contracts.Message
{
    public class ProcessMessage
    {
        public string Id { get; set; }

        public string Description { get; set; }

        public Reason Reason { get; set; }

        public Severity Severity { get; set; }

        public string InternalInformation { get; set; }

        public Uri HelpLink { get; set; }
    }

    /// <summary>Warning comes first: a message whose severity is not set is a warning.</summary>
    public enum Severity
    {
        Warning,
        Info,
        Success,
        Error
    }

    public enum Reason
    {
        ProcessingRequest,
        BadRequest,
        NotFound,
        InternalServerError
    }
}
