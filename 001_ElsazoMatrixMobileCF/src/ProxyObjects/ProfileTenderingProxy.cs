/*
 * Gives the app typed calls to the profile tendering service. Each public method turns its
 * arguments into a byte-array document with SerializationUtility, sends it through a freshly
 * configured SOAP client, and deserializes any reply bytes into a new domain object. The URL,
 * timeout and optional credentials are fixed at construction and copied onto every client that the
 * Proxy property creates. A null reply becomes a null result. Service and network exceptions are
 * not caught, so they pass straight to the caller.
 */
using Elsazo.CF;
using Elsazo.MatrixMobile.CF.ProfileTenderingWS;
using Elsazo.MatrixMobile.CF.DomainObjects;
using System.Net;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.ProxyObjects {
    /// <summary>
    /// Profile Tendering WebService Proxy
    /// </summary>
    public class ProfileTenderingProxy {

        #region Member Variables

        /// <summary>
        /// These fields are set once by a constructor and are read-only afterwards, so every call
        /// uses the same endpoint.
        /// </summary>
        readonly string m_webServiceURL;
        readonly int m_timeoutMilliseconds;
        readonly ICredentials m_Credentials;

        #endregion

        #region Proxy Property

        /// <summary>
        /// A new client is built on every access rather than cached. Two reads return different
        /// objects, and settings changed on one never reach the next call.
        /// </summary>
        internal ProfileTenderingWS.ProfileTenderingWS Proxy {
            get {
                ProfileTenderingWS.ProfileTenderingWS proxy = new ProfileTenderingWS.ProfileTenderingWS();
                proxy.Url = m_webServiceURL;
                // The timeout is in milliseconds and applies to each individual request.
                proxy.Timeout = m_timeoutMilliseconds;
                // When no credentials were given, Credentials is left unset so the client keeps
                // its own default instead of receiving null.
                if (m_Credentials != null) {
                    proxy.Credentials = m_Credentials;
                }
                return proxy;
            }
        }

        public ProfileTenderingProxy(string webServiceURL, int timeoutMilliseconds) {
            m_webServiceURL = webServiceURL;
            m_timeoutMilliseconds = timeoutMilliseconds;
            m_Credentials = null;
        }

        public ProfileTenderingProxy(string webServiceURL, int timeoutMilliseconds, ICredentials credentials) {
            m_webServiceURL = webServiceURL;
            m_timeoutMilliseconds = timeoutMilliseconds;
            m_Credentials = credentials;
        }

        #endregion

        #region GetPendingProfileTendersForDriver

        /// <summary>
        /// TRIP_INSTANCE_IDIsNull travels beside TRIP_INSTANCE_ID because an int cannot itself be
        /// null. The whole set is copied into one parameter object and sent as a single serialized
        /// document, not as separate SOAP arguments.
        /// </summary>
        public MBLProfileTenderListItem[] GetPendingProfileTendersForDriver(int BUSINESS_UNIT_ID, int PROFILE_ID, int PROFILE_TENDER_TYPE_ID, int TRIP_INSTANCE_ID, bool TRIP_INSTANCE_IDIsNull) {


            GetPendingProfileTendersForDriverParams parms = new GetPendingProfileTendersForDriverParams();
            parms.BUSINESS_UNIT_ID = BUSINESS_UNIT_ID;
            parms.PROFILE_ID = PROFILE_ID;
            parms.PROFILE_TENDER_TYPE_ID = PROFILE_TENDER_TYPE_ID;
            parms.TRIP_INSTANCE_ID = TRIP_INSTANCE_ID;
            parms.TRIP_INSTANCE_IDIsNull = TRIP_INSTANCE_IDIsNull;

            byte[] info = Proxy.GetPendingProfileTendersForDriver(SerializationUtility.Serialize(parms));

            if (info != null) {
                ProfileTenderList list = new ProfileTenderList();
                // The new list is handed to Deserialize and only its MBLProfileTenderListItems
                // array is returned; the list wrapper itself is dropped.
                SerializationUtility.Deserialize(info, list);
                return list.MBLProfileTenderListItems;
            } else
                return null;
        }

        #endregion

        #region UpdateDriverProfileIPandAvailability
        public void UpdateDriverProfileIPandAvailability(DriverProfileAvailability driverInfo) {

            Proxy.UpdateDriverProfileIPandAvailability(SerializationUtility.Serialize(driverInfo));
        }

        #endregion 

        #region UpdateProfileTenderResponse
        public void UpdateProfileTenderResponse(ProfileTenderResponse pTendResp) {

            Proxy.UpdateProfileTenderResponse(SerializationUtility.Serialize(pTendResp));
        }

        #endregion 

        #region GetDriverProfileAvailability
        /// <summary>
        /// Unlike the update calls, this sends the profile id as a plain int. Only the reply is a
        /// serialized document.
        /// </summary>
        public DriverProfileAvailability GetDriverProfileAvailability(int PROFILE_ID) {

            byte[] driver = Proxy.GetDriverProfileAvailability(PROFILE_ID);

            if (driver != null) {
                DriverProfileAvailability resultDriver = new DriverProfileAvailability();
                SerializationUtility.Deserialize(driver, resultDriver);
                return resultDriver;
            } else
                return null;
        }

        #endregion

        #region GetShipmentInfoByTenderId()
        /// <summary>
        /// Returns the Shipment information associated with a profile tender id 
        /// </summary>
        public MBLShipmentInfo GetShipmentInfoByTenderId(int LCID, int BUSINESS_UNIT_ID, int PROFILE_ID, int PROFILE_TENDER_ID) {
            // The four ids are passed as separate SOAP arguments in this order. The reply is
            // deserialized only when bytes came back.
            byte[] info = Proxy.GetShipmentInfoByTenderId(LCID, BUSINESS_UNIT_ID, PROFILE_ID, PROFILE_TENDER_ID);
            
            if (info != null) {
                MBLShipmentInfo shipmentInfo = new MBLShipmentInfo();
                SerializationUtility.Deserialize(info, shipmentInfo);
                return shipmentInfo;
            }
            else
                return null;
        }

        #endregion
    }
}
