/*
 * Second concrete LugException, built the same way as ConceptualException: every constructor
 * forces the ProcessMessage Severity to Info. The plain text goes to the base for
 * Exception.Message, and ProcessMessage is always assigned afterwards, so GetObjectData never
 * finds it null.
 */
using System;
using System.Runtime.Serialization;
using Torderel.Connect.Contracts.Message;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Exceptions
{
    /// <summary>
    /// Diese Exception ist nach aussen sichtbar.
    /// </summary>
    [Serializable]
    [System.CLSCompliant(false)]
    public class TechnicalException : LugException
    {
        /// <summary>
        /// Initialisiert ein <see cref="TechnicalException" /> mit leeren Werten.
        /// </summary>
        public TechnicalException()
        {
            // Without a text, the ProcessMessage carries only Severity Info, and Id and
            // Description stay unset.
            ProcessMessage = new ProcessMessage {Severity = Severity.Info};
        }

        /// <summary>
        /// Initialisiert ein <see cref="TechnicalException" /> mit der angegebenen Fehlermeldung.
        /// </summary>
        /// <param name="message">Fehlermeldung</param>
        public TechnicalException(string message)
            : base(message)
        {
            // The string is used twice: as Exception.Message through the base, and as the
            // Description of a new ProcessMessage without an Id.
            ProcessMessage = new ProcessMessage {Description = message, Severity = Severity.Info};
        }

        /// <summary>
        /// Initialisiert ein <see cref="TechnicalException" /> mit der angegebenen Fehlermeldung und einem Verweis auf die innere Exception.
        /// </summary>
        /// <param name="message">Fehlermeldung.</param>
        /// <param name="innerException">Innere Exception.</param>
        public TechnicalException(string message, Exception innerException)
            : base(message, innerException)
        {
            // The inner exception is kept by the base only. The ProcessMessage is built as in the
            // string constructor.
            ProcessMessage = new ProcessMessage {Description = message, Severity = Severity.Info};
        }

        /// <summary>
        /// Initialisiert ein <see cref="TechnicalException" /> mit Serialisierungsinformationen und einem Streaming-Kontext.
        /// </summary>
        /// <param name="info">Serialisierungsinformationen.</param>
        /// <param name="context">Streaming-Kontext.</param>
        protected TechnicalException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // After deserialization, only the base Exception fields come back. ProcessMessage is a
            // new object with Severity Info, and the string written by GetObjectData is not
            // parsed.
            ProcessMessage = new ProcessMessage {Severity = Severity.Info};
        }

        /// <summary>
        /// Initialisiert ein <see cref="TechnicalException" /> mit einer übergebenen Prozessmeldung.
        /// </summary>
        /// <param name="message">Prozessmeldung, die verwendet wird, um das Konzept des auftretenden Fehlers zu erklären.</param>
        public TechnicalException(ProcessMessage message)
            : base(message.Description)
        {
            // The base call already read message.Description, so a null message fails there with
            // NullReferenceException. The instance is stored by reference, not copied.
            ProcessMessage = message;
            // This mutates the caller's object, so any Severity the message had before is replaced
            // with Info.
            ProcessMessage.Severity = Severity.Info;
        }

        /// <summary>
        /// Initialisiert ein <see cref="TechnicalException" /> mit einer übergebenen Prozessmeldung und einem Verweis auf die innere Exception.
        /// </summary>
        /// <param name="message">Prozessmeldung, die verwendet wird, um das Konzept des auftretenden Fehlers zu erklären.</param>
        /// <param name="innerException">Innere Exception.</param>
        public TechnicalException(ProcessMessage message, Exception innerException)
            : base(message.Description, innerException)
        {
            // As in the previous constructor, with the inner exception passed to the base.
            ProcessMessage = message;
            ProcessMessage.Severity = Severity.Info;
        }
    }
}
