/*
 * Abstract base for the plug-in's exceptions. It forwards the standard Exception constructors
 * unchanged and adds a ProcessMessage property that only derived classes can set. Derived classes
 * must set that property, because GetObjectData reads it whenever the exception is serialized.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Torderel.Connect.Contracts.Message;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Exceptions
{
    /// <summary>
    /// Legt die gemeinsame Basis der TORDEREL Leuchtturm-Exceptions fest.
    /// </summary>
    [Serializable]
    [System.CLSCompliant(false)]
    public abstract class LugException : Exception
    {
        /// <summary>
        /// Initialisiert ein <see cref="LugException" /> mit leeren Werten.
        /// </summary>
        protected LugException()
        {
        }

        /// <summary>
        /// Initialisiert ein <see cref="LugException" /> mit der angegebenen Fehlermeldung.
        /// </summary>
        /// <param name="message">Fehlermeldung.</param>
        protected LugException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initialisiert ein <see cref="LugException" /> mit der angegebenen Fehlermeldung und einem Verweis auf die innere Exception.
        /// </summary>
        /// <param name="message">Fehlermeldung.</param>
        /// <param name="innerException">Innere Exception.</param>
        protected LugException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initialisiert ein <see cref="LugException" /> mit Serialisierungsinformationen und einem Streaming-Kontext.
        /// </summary>
        /// <param name="info">Serialisierungsinformationen.</param>
        /// <param name="context">Streaming-Kontext.</param>
        protected LugException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Ruft die Exception-Daten als serialisierte Objektdaten der Exception ab.
        /// </summary>
        /// <param name="info">Serialisierungsinformationen, die die serialisierten Objektdaten von exception enthalten.</param>
        /// <param name="context">Streaming-Kontext.</param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The check comes first so that a null info yields ArgumentNullException rather than a
            // NullReferenceException from AddValue.
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }

            // ProcessMessage is stored as one invariant-culture string of the form "Severity Id:
            // Description", for example "Info LN22503: The save process was not successful.". The
            // property must not be null here, or reading Severity throws NullReferenceException. A
            // null Id or Description just leaves its slot empty.
            info.AddValue("ProcessMessage", string.Format(CultureInfo.InvariantCulture, "{0} {1}: {2}", ProcessMessage.Severity, ProcessMessage.Id, ProcessMessage.Description));
            // The base call adds the standard Exception fields after the extra "ProcessMessage"
            // entry.
            base.GetObjectData(info, context);
        }

        /// <summary>
        /// Prozessmeldung, die beschreibt
        /// </summary>
        public ProcessMessage ProcessMessage { get; protected set; }
    }
}
