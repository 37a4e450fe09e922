/*
 * Attaches field metadata to a contract class or property: separate field ids for read, write and
 * delete requests, a read-only flag and a mandatory-to-create flag. The shorter constructors all
 * chain to the five-argument one and fill any missing id from the read id.
 */
using System;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Attributes
{
    /// <summary>
    /// AllowMultiple = false allows at most one entry per class or property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class, AllowMultiple = false)]
    [CLSCompliant(false)]
    public sealed class LugFieldInfoAttribute : Attribute
    {
        /// <summary>
        /// One id serves all three request kinds, with the entry read-only and not mandatory.
        /// </summary>
        internal LugFieldInfoAttribute(int fieldIdForReadRequest) :
            this(fieldIdForReadRequest, fieldIdForReadRequest, fieldIdForReadRequest, true, false) { }

        internal LugFieldInfoAttribute(int fieldIdForReadRequest, bool readOnly, bool isMandatoryToCreate) :
            this(fieldIdForReadRequest, fieldIdForReadRequest, fieldIdForReadRequest, readOnly, isMandatoryToCreate) { }

        /// <summary>
        /// The delete id falls back to the read id, not the write id: (100, 200, true, false) gives
        /// read 100, write 200, delete 100.
        /// </summary>
        internal LugFieldInfoAttribute(int fieldIdForReadRequest, int fieldIdforWriteRequest, bool readOnly, bool isMandatoryToCreate) :
            this(fieldIdForReadRequest, fieldIdforWriteRequest, fieldIdForReadRequest, readOnly, isMandatoryToCreate) { }

        /// <summary>
        /// Because the constructors are internal, the attribute can only be applied from this
        /// assembly or its friends.
        /// </summary>
        internal LugFieldInfoAttribute(int fieldIdForReadRequest, int fieldIdForWriteRequest, int fieldIdForDeleteRequest, bool readOnly, bool isMandatoryToCreate)
        {
            FieldIdForReadRequest = fieldIdForReadRequest;
            FieldIdForWriteRequest = fieldIdForWriteRequest;
            FieldIdForDeleteRequest = fieldIdForDeleteRequest;
            ReadOnly = readOnly;
            IsMandatoryToCreate = isMandatoryToCreate;
        }

        public int FieldIdForReadRequest { get; private set; }

        public int FieldIdForWriteRequest { get; private set; }

        public int FieldIdForDeleteRequest { get; private set; }

        public bool ReadOnly { get; }

        public bool IsMandatoryToCreate { get; }
    }
}
