/*
 * Offers typed freight staging operations on top of the FreightStagingWS client. Each method
 * serializes its domain document with SerializationUtility and calls the matching service
 * operation on a client that the Proxy property builds fresh. Query methods then deserialize the
 * returned bytes into a new document object. Connection settings are captured once in a
 * constructor and applied to every client. Null replies map to null results. Exceptions from
 * serialization or from the service are not caught here, so callers see them directly.
 */
using Elsazo.CF;
using Elsazo.MatrixMobile.CF.FreightStagingWS;
using Elsazo.MatrixMobile.CF.DomainObjects;
using System.Net;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.ProxyObjects {
    public class FreightStagingProxy {
        // Member Variables
        readonly string m_webServiceURL;
        /// <summary>
        /// Timeout and credentials are fixed by whichever constructor runs; the two-argument form
        /// leaves the credentials null.
        /// </summary>
        readonly int m_timeoutMilliseconds;
        readonly ICredentials m_Credentials;

        // Proxy Property
        internal Elsazo.MatrixMobile.CF.FreightStagingWS.FreightStagingWS Proxy {
            // Each access creates and configures a new FreightStagingWS, replacing its built-in
            // default URL with the stored one.
            get {
                Elsazo.MatrixMobile.CF.FreightStagingWS.FreightStagingWS proxy = new Elsazo.MatrixMobile.CF.FreightStagingWS.FreightStagingWS();
                proxy.Url = m_webServiceURL;
                proxy.Timeout = m_timeoutMilliseconds;
                // Skipping the assignment when no credentials were given leaves the client's
                // default credentials in place.
                if (m_Credentials != null) {
                    proxy.Credentials = m_Credentials;
                }
                return proxy;
            }
        }

        public FreightStagingProxy(string webServiceURL, int timeoutMilliseconds) {
            m_webServiceURL = webServiceURL;
            m_timeoutMilliseconds = timeoutMilliseconds;
            m_Credentials = null;
        }

        public FreightStagingProxy(string webServiceURL, int timeoutMilliseconds, ICredentials credentials) {
            m_webServiceURL = webServiceURL;
            m_timeoutMilliseconds = timeoutMilliseconds;
            m_Credentials = credentials;
        }

        /// <summary>
        /// The int is returned straight from the service with no null check, because a value-type
        /// reply cannot be null.
        /// </summary>
        public int InitiateFreightStaging(
                    FreightStagingInitiateDoc freightStagingInitiateDoc) {

            return Proxy.InitiateFreightStaging(
                    SerializationUtility.Serialize(freightStagingInitiateDoc));
        }

        /// <summary>
        /// Sends the same request document as InitiateFreightStaging, but the service answers with
        /// a serialized result document instead of an int.
        /// </summary>
        public FreightStagingInitiateResultDoc InitiateFreightStagingWithResult(
                    FreightStagingInitiateDoc freightStagingInitiateDoc) {

            byte[] doc = Proxy.InitiateFreightStagingWithResult(
                    SerializationUtility.Serialize(freightStagingInitiateDoc)
                    );

            // A null byte array means the service returned no document. It is passed on as null
            // rather than deserialized.
            if (doc == null)
                return null;
            else {
                FreightStagingInitiateResultDoc freightStagingInitiateResult = new FreightStagingInitiateResultDoc();
                SerializationUtility.Deserialize(doc, freightStagingInitiateResult);
                return freightStagingInitiateResult;
            }
        }

        /// <summary>
        /// Fire-and-wait: returns only after the service answers, and any fault surfaces as an
        /// exception from the underlying client.
        /// </summary>
        public void InsertFreightStaging(
                    FreightStagingDoc freightStagingDoc) {

            Proxy.InsertFreightStaging(
                    SerializationUtility.Serialize(freightStagingDoc)
                    );
        }

        public FreightStagingDoc GetFreightStaging(
                    int FREIGHT_STAGING_DELIVERY_ID) {

            byte[] doc = Proxy.GetFreightStaging(
                    FREIGHT_STAGING_DELIVERY_ID
                    );

            if (doc == null)
                return null;
            else {
                FreightStagingDoc freightStaging = new FreightStagingDoc();
                SerializationUtility.Deserialize(doc, freightStaging);
                return freightStaging;
            }
        }

        /// <summary>
        /// The reply uses the same FreightStagingDoc shape as GetFreightStaging, so callers read
        /// the packages staged for a stop from that type. PARENT_ONLY is passed through to the
        /// service unchanged.
        /// </summary>
        public FreightStagingDoc GetActiveFreightStagingPackagesForStop(
                    int STOP_DETAIL_INSTANCE_ID,
                    int CUSTOMER_ID,
                    bool PARENT_ONLY) {

            byte[] doc = Proxy.GetActiveFreightStagingPackagesForStop(
                    STOP_DETAIL_INSTANCE_ID,
                    CUSTOMER_ID,
                    PARENT_ONLY
                    );

            if (doc == null)
                return null;
            else {
                FreightStagingDoc freightStaging = new FreightStagingDoc();
                SerializationUtility.Deserialize(doc, freightStaging);
                return freightStaging;
            }
        }

        public void MovePackage(
                    FreightStagingMovePackageDoc freightStagingMovePackageDoc) {

            Proxy.MovePackage(
                    SerializationUtility.Serialize(freightStagingMovePackageDoc)
                    );
        }

        /// <summary>
        /// Sends every package in the multi-package document in one request rather than looping
        /// over MovePackage.
        /// </summary>
        public void MovePackages(
                    FreightStagingMoveMultiPackageDoc freightStagingMoveMultiPackageDoc) {

            Proxy.MovePackages(
                    SerializationUtility.Serialize(freightStagingMoveMultiPackageDoc)
                    );
        }

        public void RemovePackage(
                    FreightStagingRemovePackageDoc freightStagingRemovePackageDoc) {

            Proxy.RemovePackage(
                    SerializationUtility.Serialize(freightStagingRemovePackageDoc)
                    );
        }

        /// <summary>
        /// Removes all packages in the document with a single service call. Per-package removal
        /// goes through RemovePackage and its own document type.
        /// </summary>
        public void RemovePackages(
                    FreightStagingRemoveMultiPackageDoc freightStagingRemoveMultiPackageDoc) {

            Proxy.RemovePackages(
                    SerializationUtility.Serialize(freightStagingRemoveMultiPackageDoc)
                    );
        }

        /// <summary>
        /// ReleaseDelivery and UnreleaseDelivery send the same FreightStagingDoc shape that
        /// InsertFreightStaging sends; only the service operation differs.
        /// </summary>
        public void ReleaseDelivery(
                    FreightStagingDoc freightStagingDoc) {

            Proxy.ReleaseDelivery(
                    SerializationUtility.Serialize(freightStagingDoc)
                    );
        }

        public void UnreleaseDelivery(
                    FreightStagingDoc freightStagingDoc) {

            Proxy.UnreleaseDelivery(
                    SerializationUtility.Serialize(freightStagingDoc)
                    );
        }
    }
}
