/*
 * A failure the native payroll engine reports (a plausibility refusal or a crash), with where and
 * when it happened. The wrapper throws it; the business layer turns its fields into one message.
 */
namespace Torderel.Pws.Lug.Cnet
{
    using System;

    /// <summary>
    /// Ausnahme der nativen Funktionsbibliothek.
    /// </summary>
    [Serializable]
    public class NativeLugException : Exception
    {
        public NativeLugException(string reason, string errorText, string method, string sourceClass, string sourceFile)
            : base(errorText)
        {
            Reason = reason;
            ErrorDate = DateTime.Now;
            ErrorText = errorText;
            Method = method;
            SourceClass = sourceClass;
            SourceFile = sourceFile;
        }

        /// <summary>
        /// Eine Ausnahme, die die Funktionsbibliothek geworfen hat (ihre Ablehnungen kommen als Statuscode).
        /// </summary>
        internal static NativeLugException Of(Exception e)
        {
            return new NativeLugException(e.GetType().Name, e.Message, e.TargetSite?.Name, e.TargetSite?.DeclaringType?.FullName, e.Source);
        }

        public string Reason { get; }

        public DateTime ErrorDate { get; }

        public string ErrorText { get; }

        public string Method { get; }

        public string SourceClass { get; }

        public string SourceFile { get; }
    }
}
