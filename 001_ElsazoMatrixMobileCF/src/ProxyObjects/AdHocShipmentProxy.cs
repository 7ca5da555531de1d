/*
 * Wraps an ad hoc shipment web service client with a fixed URL, a timeout in milliseconds and
 * optional credentials. It submits a shipment document after converting it with
 * SerializationUtility.Serialize. A fresh client is built on every Proxy access, so no client
 * state carries over between calls.
 */
using System.Net;
using System.Web.Services.Protocols;

using Elsazo.MatrixMobile.CF.DomainObjects;

using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.ProxyObjects
{
	public class AdHocShipmentProxy
	{
		private readonly string m_webServiceURL;
		private readonly int    m_timeoutMilliseconds;
		private readonly ICredentials m_Credentials;

		/// <summary>
		/// Builds a new client each time it is read, so two reads give two independent instances.
		/// </summary>
		internal AdHocShipmentWS.AdHocShipmentWS Proxy
		{
			get 
			{
				AdHocShipmentWS.AdHocShipmentWS aWS = new AdHocShipmentWS.AdHocShipmentWS();

				aWS.Url     = m_webServiceURL;
				aWS.Timeout = m_timeoutMilliseconds;

				// Credentials are assigned only when supplied; otherwise the client keeps its own
				// default.
				if(m_Credentials != null)
				{
					aWS.Credentials = m_Credentials;
				}
				return aWS;
			}
		}
		
		public AdHocShipmentProxy(string webServiceURL, int timeoutMilliseconds)
		{
			m_webServiceURL      = webServiceURL;
			m_timeoutMilliseconds = timeoutMilliseconds;
			m_Credentials = null;
		}

		public AdHocShipmentProxy(string webServiceURL, int timeoutMilliseconds, ICredentials credentials)
		{
			m_webServiceURL      = webServiceURL;
			m_timeoutMilliseconds = timeoutMilliseconds;
			m_Credentials  = credentials;
		}
			
		/// <summary>
		///		Sends the serialized ad hoc shipment document to the web service for insertion.
		/// </summary>
		/// <param name="shipmentLoadedDoc">Ad hoc shipment information to insert.</param>
		/// <returns>
		///		status returned by the web service
		/// </returns>

		public int InsertShipment(AdHocShipmentLoadedDoc shipmentLoadedDoc)
		{
			// Returns the service's integer status unchanged; exceptions from the call reach the
			// caller.
			return this.Proxy.InsertShipment(SerializationUtility.Serialize(shipmentLoadedDoc));
		}
		
	}
}
