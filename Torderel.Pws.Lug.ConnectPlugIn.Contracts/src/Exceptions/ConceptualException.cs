/*
 * Exception whose ProcessMessage always has Severity Info, whichever constructor is used. Each
 * constructor first passes the plain text to LugException for Exception.Message and then sets
 * ProcessMessage. This is needed because the base leaves that property unset, and its
 * GetObjectData reads it during serialization.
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
    public class ConceptualException : LugException
    {
        /// <summary>
        /// Initialisiert ein  <see cref="ConceptualException" /> mit leeren Werten.
        /// </summary>
        public ConceptualException()
        {
            // No text is given, so the ProcessMessage has no Id or Description. It still exists,
            // so GetObjectData has an object to read.
            ProcessMessage = new ProcessMessage {Severity = Severity.Info};
        }

        /// <summary>
        /// Initialisiert ein <see cref="ConceptualException" /> mit der angegebenen Fehlermeldung.
        /// </summary>
        /// <param name="message">Fehlermeldung</param>
        public ConceptualException(string message)
            : base(message)
        {
            // The same string becomes both Exception.Message and the ProcessMessage Description.
            // Id stays unset.
            ProcessMessage = new ProcessMessage {Description = message, Severity = Severity.Info};
        }

        /// <summary>
        /// Initialisiert ein <see cref="ConceptualException" /> mit der angegebenen Fehlermeldung und einem Verweis auf die innere Exception.
        /// </summary>
        /// <param name="message">Fehlermeldung.</param>
        /// <param name="innerException">Innere Exception.</param>
        public ConceptualException(string message, Exception innerException)
            : base(message, innerException)
        {
            // innerException only goes to the base. ProcessMessage is built exactly as in the
            // string constructor.
            ProcessMessage = new ProcessMessage {Description = message, Severity = Severity.Info};
        }

        /// <summary>
        /// Initialisiert ein <see cref="ConceptualException" /> mit Serialisierungsinformationen und einem Streaming-Kontext.
        /// </summary>
        /// <param name="info">Serialisierungsinformationen.</param>
        /// <param name="context">Streaming-Kontext.</param>
        protected ConceptualException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The base restores the serialized Exception fields, but ProcessMessage is rebuilt
            // with only Severity set. The text that GetObjectData stored under "ProcessMessage" is
            // not read back here.
            ProcessMessage = new ProcessMessage {Severity = Severity.Info};
        }

        /// <summary>
        /// Initialisiert ein <see cref="ConceptualException" /> mit einer übergebenen Prozessmeldung.
        /// </summary>
        /// <param name="message">Prozessmeldung, die verwendet wird, um das Konzept des auftretenden Fehlers zu erklären.</param>
        public ConceptualException(ProcessMessage message)
            : base(message.Description)
        {
            // message.Description is read in the base call before this body runs, so a null
            // message throws NullReferenceException there. The given object is kept as is, not
            // copied.
            ProcessMessage = message;
            // This overwrites Severity on the caller's own object. Messages returns a new instance
            // per call, so other messages are not affected.
            ProcessMessage.Severity = Severity.Info;
        }

        /// <summary>
        /// Initialisiert ein <see cref="ConceptualException" /> mit einer übergebenen Prozessmeldung und einem Verweis auf die innere Exception.
        /// </summary>
        /// <param name="message">Prozessmeldung, die verwendet wird, um das Konzept des auftretenden Fehlers zu erklären.</param>
        /// <param name="innerException">Innere Exception.</param>
        public ConceptualException(ProcessMessage message, Exception innerException)
            : base(message.Description, innerException)
        {
            // Same as the ProcessMessage constructor above, with innerException also passed to the
            // base.
            ProcessMessage = message;
            ProcessMessage.Severity = Severity.Info;
        }
    }
}
