/*
 * Bit flags for request modes; each value is a power of two, so modes combine.
 */
using System;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
    /// <summary>
    /// Bit masked flags describing the general mode of the request in combination with the application specific 
    /// mode from the tool's message.
    /// </summary>
    [Flags]
    public enum RequestModes
    {
        None = 0,
        Read = 1,
        Create = 2,
        Update = 4,
        /// <summary>
        /// Value 6; masking a mode with it is non-zero for Create or Update.
        /// </summary>
        CreateOrUpdate = Create | Update,
        Delete = 8
    }
}
