/*
 * Runs every write step of GenericWrite, but an Update request becomes CreateOrUpdate, so records
 * that do not exist yet are created as well.
 */
using System;

using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects
{
    /// <summary>
    /// Writes an instance from PersAgg layer down to STIM with defined values. If the item does not exist it is created.
    /// </summary>
    [CLSCompliant(false)]
    [BusinessSubject("Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWriteAllowCreate")]
    public sealed class GenericWriteAllowCreate : GenericWrite
    {
        /// <inheritdoc />
        protected override bool CreateObjectIfNotExists
        {
            get
            {
                // Returning true is what makes PreExecute upgrade Update to CreateOrUpdate.
                return true;
            }
        }
    }
}
