namespace Elsazo.MatrixMobile.CF.Enumerations
{
    /// <summary>
    /// This enumeration stores all the different codes of various signatures that need to be collected while delivering
    /// </summary>
    public enum SignatureTypeCode
    {
        /// <summary>
        /// The driver's signature collected after a failure
        /// </summary>
        DRIVER = 100000,
        /// <summary>
        /// The supplier's signature
        /// </summary>
        SUPPLIER = 100001,
        /// <summary>
        /// The consumer signature collected after a failure
        /// </summary>
        CONSUMER = 100002,
    }
}
