/*
 * Gives callers typed methods for a common web service. Each call builds a new generated CommonWS
 * client from the URL, timeout and optional credentials fixed at construction. The two position
 * methods pack their arguments into a params domain object and send the output of
 * SerializationUtility.Serialize. The location methods pass a customer or business-unit id and an
 * alias straight through and return the service's answer. No field changes after construction, and
 * no client is kept between calls.
 */
using System.Net;
using PELVAVIO.Common.CompactFramework;
using Elsazo.MatrixMobile.CF.CommonWS;
using Elsazo.MatrixMobile.CF.DomainObjects.Params;

namespace Elsazo.MatrixMobile.CF.ProxyObjects
{
    public class CommonProxy
    {
        /// <summary>
        /// These values are fixed at construction, and every client made by Proxy copies them, so a
        /// different endpoint or timeout needs a new CommonProxy.
        /// </summary>
        private readonly string m_webServiceURL;
        private readonly int m_timeoutMilliseconds;
        private readonly ICredentials m_Credentials;

        /// <summary>
        /// Each read builds a new client, so separate calls share no client state. Credentials are
        /// only assigned when one was supplied; otherwise the client keeps its default.
        /// </summary>
        internal CommonWS.CommonWS Proxy
        {
            get
            {
                CommonWS.CommonWS proxy = new CommonWS.CommonWS();
                proxy.Url = m_webServiceURL;
                proxy.Timeout = m_timeoutMilliseconds;
                if (null != (object)m_Credentials)
                {
                    proxy.Credentials = m_Credentials;
                }
                return proxy;
            }
        }

        /// <summary>
        /// Creates a proxy whose clients are given no explicit credentials.
        /// </summary>
        public CommonProxy(string webServiceURL, int timeoutMilliseconds)
        {
            m_webServiceURL = webServiceURL;
            m_timeoutMilliseconds = timeoutMilliseconds;
            m_Credentials = null;
        }

        public CommonProxy(string webServiceURL, int timeoutMilliseconds, ICredentials credentials)
        {
            m_webServiceURL = webServiceURL;
            m_timeoutMilliseconds = timeoutMilliseconds;
            m_Credentials = credentials;
        }

        /// <summary>
        /// Each double is sent together with its IsNull flag, because a double cannot itself be
        /// null.
        /// </summary>
        public void ProcessPositionByTripInstanceId(decimal LATITUDE, decimal LONGITUDE, System.DateTime LOCALIZED_DATETIME, double ALTITUDE, bool ALTITUDEIsNull, double DIRECTION, bool DIRECTIONIsNull, double SPEED, bool SPEEDIsNull, string AUTHOR, int TRIP_INSTANCE_ID)
        {
            ProcessPositionByTripInstanceIdParams paramsValue = new ProcessPositionByTripInstanceIdParams();
            paramsValue.LATITUDE = LATITUDE;
            paramsValue.LONGITUDE = LONGITUDE;
            paramsValue.LOCALIZED_DATETIME = LOCALIZED_DATETIME;
            paramsValue.ALTITUDE = ALTITUDE;
            paramsValue.ALTITUDEIsNull = ALTITUDEIsNull;
            paramsValue.DIRECTION = DIRECTION;
            paramsValue.DIRECTIONIsNull = DIRECTIONIsNull;
            paramsValue.SPEED = SPEED;
            paramsValue.SPEEDIsNull = SPEEDIsNull;
            paramsValue.AUTHOR = AUTHOR;
            paramsValue.TRIP_INSTANCE_ID = TRIP_INSTANCE_ID;

            // Proxy builds a fresh client for this single request, and the service receives the
            // serialized params object, not the separate arguments.
            Proxy.ProcessPositionByTripInstanceId(SerializationUtility.Serialize(paramsValue));
        }

        /// <summary>
        /// Works like the trip-instance variant, except that the device is named by DEVICE_CODE
        /// together with VENDOR_ID instead of a trip instance id.
        /// </summary>
        public void ProcessPositionByDeviceCodeAndVendorId(decimal LATITUDE, decimal LONGITUDE, System.DateTime LOCALIZED_DATETIME, double ALTITUDE, bool ALTITUDEIsNull, double DIRECTION, bool DIRECTIONIsNull, double SPEED, bool SPEEDIsNull, string AUTHOR, string DEVICE_CODE, int VENDOR_ID)
        {
            ProcessPositionByDeviceCodeAndVendorIdParams paramsValue = new ProcessPositionByDeviceCodeAndVendorIdParams();
            paramsValue.LATITUDE = LATITUDE;
            paramsValue.LONGITUDE = LONGITUDE;
            paramsValue.LOCALIZED_DATETIME = LOCALIZED_DATETIME;
            paramsValue.ALTITUDE = ALTITUDE;
            paramsValue.ALTITUDEIsNull = ALTITUDEIsNull;
            paramsValue.DIRECTION = DIRECTION;
            paramsValue.DIRECTIONIsNull = DIRECTIONIsNull;
            paramsValue.SPEED = SPEED;
            paramsValue.SPEEDIsNull = SPEEDIsNull;
            paramsValue.AUTHOR = AUTHOR;
            paramsValue.DEVICE_CODE = DEVICE_CODE;
            paramsValue.VENDOR_ID = VENDOR_ID;

            Proxy.ProcessPositionByDeviceCodeAndVendorId(SerializationUtility.Serialize(paramsValue));
        }

        /// <summary>
        /// This method and the location methods after it forward the id and alias unchanged and
        /// return the service's result as is, each through its own new client.
        /// </summary>
        public bool IsValidLocationByCustomerId(int CUSTOMER_ID, string LOCATION_ALIAS)
        {
            return Proxy.IsValidLocationByCustomerId(CUSTOMER_ID, LOCATION_ALIAS);
        }

        public string GetLocationNameByCustomerId(int CUSTOMER_ID, string LOCATION_ALIAS)
        {
            return Proxy.GetLocationNameByCustomerId(CUSTOMER_ID, LOCATION_ALIAS);
        }

        public int GetLocationEntityIdByCustomerId(int CUSTOMER_ID, string LOCATION_ALIAS)
        {
            return Proxy.GetLocationEntityIdByCustomerId(CUSTOMER_ID, LOCATION_ALIAS);
        }

        public bool IsValidLocationByBusinessUnitId(int BUSINESS_UNIT_ID, string LOCATION_ALIAS)
        {
            return Proxy.IsValidLocationByBusinessUnitId(BUSINESS_UNIT_ID, LOCATION_ALIAS);
        }

        public string GetLocationNameByBusinessUnitId(int BUSINESS_UNIT_ID, string LOCATION_ALIAS)
        {
            return Proxy.GetLocationNameByBusinessUnitId(BUSINESS_UNIT_ID, LOCATION_ALIAS);
        }

        public int GetLocationEntityIdByBusinessUnitId(int BUSINESS_UNIT_ID, string LOCATION_ALIAS)
        {
            return Proxy.GetLocationEntityIdByBusinessUnitId(BUSINESS_UNIT_ID, LOCATION_ALIAS);
        }
    } // end class CommonProxy
}
