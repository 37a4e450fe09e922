/*
 * Opens the master-data change log when constructed and holds the resulting hook until disposal;
 * Dispose releases the hook once and nulls the field, so later calls do nothing.
 */
using System;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.PS;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
    /// <summary>Kapselt den Zugriff auf das Änderungsprotokoll.</summary>
    internal class BaseDataProtocolHandler : IDisposable
    {
        private CDlPsStammdatenProtOBHook baseDataProtHook;

        /// <summary>Öffnet das Änderungsprotokoll.</summary>
        public BaseDataProtocolHandler()
        {
            // The change source is needed only for the factory call and is disposed as soon as the
            // using block ends.
            using (Aenderungsquelle changeSource = Aenderungsquelle.CreateInstance(Aenderungsquelle.EValues.DLLW))
            {
                this.baseDataProtHook = CDlPsStammdatenProtOBHook.CreateInstance(changeSource);
            }
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <inheritdoc/>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && this.baseDataProtHook != null)
            {
                this.baseDataProtHook.Dispose();
                this.baseDataProtHook = null;
            }
        }
    }
}
