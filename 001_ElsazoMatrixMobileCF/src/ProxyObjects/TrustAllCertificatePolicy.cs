using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace Elsazo.MatrixMobile.CF.ProxyObjects
{
    /// <summary>
    /// Policy that accepts only server certificates without validation problems.
    /// </summary>
    public class TrustAllCertificatePolicy : ICertificatePolicy
    {
        /// <summary>
        /// Creates an instance of this policy object.
        /// </summary>
        public TrustAllCertificatePolicy()
        {
        }

        /// <summary>
        /// Check for every ssl server.
        /// </summary>
        public bool CheckValidationResult(ServicePoint sp, X509Certificate cert, WebRequest req, int problem)
        {
            // Accept only certificates that passed validation.
            return problem == 0;
        }
    }
}
