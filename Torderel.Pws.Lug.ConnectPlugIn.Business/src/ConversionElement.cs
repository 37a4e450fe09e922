namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
    /// <summary>
    /// Class containing a single enum value pair.
    /// </summary>
    internal sealed class ConversionElement
    {
        /// <summary>
        /// Gets or sets the pws text (self/ ccc).
        /// </summary>
        /// <value>
        /// The pws text.
        /// </value>
        public string PwsText { get; set; }

        /// <summary>
        /// Gets or sets the api text (Connect interface).
        /// </summary>
        /// <value>
        /// The API text.
        /// </value>
        public string ApiText { get; set; }
    }
}
