using System.Xml.Schema;

namespace FennoVex.Utilities.XMLUtils
{
    /// <summary>
    /// Result of XML read operation.
    /// </summary>
    public enum ReadResult
    {
        /// <summary>
        /// Success.
        /// </summary>
        Success,
        /// <summary>
        /// Failed.
        /// </summary>
        Failed,
    }
    /// <summary>
    /// Result of XML validation.
    /// </summary>
    public enum ValidationResult
    {
        /// <summary>
        /// Success.
        /// </summary>
        Success,
        /// <summary>
        /// Invalid.
        /// </summary>
        Failed,
    }

}
