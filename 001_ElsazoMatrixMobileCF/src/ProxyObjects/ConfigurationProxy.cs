/*
 * Calls remote configuration operations and turns their byte-array results into domain objects.
 * Each call reads Proxy, which builds a new client set to the stored URL, timeout and any
 * credentials. Request values are packed into a params object, serialized with
 * SerializationUtility and sent, and the returned bytes are deserialized into a fresh result
 * object. A null reply becomes a null return for most calls, but GetDriverDisclaimer returns an
 * empty document instead, and the update calls return nothing.
 */
using System.Net;
using System.Web.Services;
using C = Elsazo.MatrixMobile.CF.ConfigurationWS;
using PELVAVIO.Common.CompactFramework;
using Elsazo.MatrixMobile.CF.DomainObjects;
using Elsazo.MatrixMobile.CF.DomainObjects.Params;

namespace Elsazo.MatrixMobile.CF.ProxyObjects
{
	public class ConfigurationProxy 
	{
		/// <summary>
		/// The three settings are fixed at construction and applied to every client Proxy creates.
		/// </summary>
		private readonly string m_webServiceURL;
		private readonly int m_timeoutMilliseconds;
		private readonly ICredentials m_Credentials;

		/// <summary>
		/// Creates a separate client on every access; Credentials is assigned only when not null,
		/// so otherwise the client keeps its own default.
		/// </summary>
		internal C.ConfigurationWS Proxy
		{
			get
			{
        C.ConfigurationWS ws = new C.ConfigurationWS();
        ws.Url = m_webServiceURL;
        ws.Timeout = m_timeoutMilliseconds;
        if (m_Credentials != null)
          ws.Credentials = m_Credentials;
        return ws;
			}
		}

		/// <summary>
		/// Overloaded ctor which takes in web service url and timeout in milli secs
		/// </summary>
		/// <param name="webServiceURL"></param>
		/// <param name="timeoutMilliseconds"></param>
		public ConfigurationProxy(string webServiceURL, int timeoutMilliseconds)
		{
			// Without credentials, Proxy never sets the client's Credentials property.
			m_webServiceURL = webServiceURL;
			m_timeoutMilliseconds = timeoutMilliseconds;
      m_Credentials = null;
		}

    public ConfigurationProxy(string webServiceURL, int timeoutMilliseconds, ICredentials credentials)
    {
      m_webServiceURL = webServiceURL;
      m_timeoutMilliseconds = timeoutMilliseconds;
      m_Credentials = credentials;
    }

		/// <summary>
		/// Get the PickupDelivery configuration data doc for the specified Driver's Business Unit.
		/// This contains a list of valid Pickup/Delivery transaction types.
		/// </summary>
		/// <param name="LCID"></param>
		/// <param name="BUSINESS_UNIT_ID"></param>
		/// <param name="UserName"></param>
		/// <returns></returns>
		public PickupDeliveryConfigDataDoc GetPickupDeliveryConfigDataDoc(int LCID, int BUSINESS_UNIT_ID, string UserName)
		{
      GetPickupDeliveryConfigDataDocParams request = new GetPickupDeliveryConfigDataDocParams();
      request.LCID = LCID;
      request.BUSINESS_UNIT_ID = BUSINESS_UNIT_ID;
      // UserName is copied only when given, so a null leaves the params object's own default in
      // place.
      if (UserName != null)
        request.UserName = UserName;

		  // The params are serialized into bytes for the call; a null reply yields a null return
		  // rather than an empty document.
		  byte[] rawResults = Proxy.GetPickupDeliveryConfigDataDoc(SerializationUtility.Serialize(request));
			if (rawResults != null)
			{
				PickupDeliveryConfigDataDoc pd = new PickupDeliveryConfigDataDoc();
				SerializationUtility.Deserialize(rawResults, pd);
				return pd;
			}

			return null;
		}

		/// <summary>
		/// Gets the crossdock configuration data doc.
		/// </summary>
		/// <param name="LCID"></param>
		/// <param name="BUSINESS_UNIT_ID"></param>
		/// <returns></returns>
		public CrossdockConfigDataDoc GetCrossdockConfigDataDoc(int LCID, int BUSINESS_UNIT_ID)
		{
			GetCrossdockConfigDataDocParams request = new GetCrossdockConfigDataDocParams();
			request.LCID = LCID;
			request.BUSINESS_UNIT_ID = BUSINESS_UNIT_ID;

			byte[] results = Proxy.GetCrossdockConfigDataDoc(SerializationUtility.Serialize(request));

			if (results != null)
			{
				CrossdockConfigDataDoc paramDoc = new CrossdockConfigDataDoc();
				SerializationUtility.Deserialize(results, paramDoc);
				return paramDoc;
			}

			return null;
		}

    /// <summary>
    /// Gets the Ad Hoc shipment consolidation configuration data doc.
    /// </summary>
    /// <param name="LCID"></param>
    /// <param name="BUSINESS_UNIT_ID"></param>
    /// <param name="CUSTOMER_ID"></param>
    /// <param name="CustomerIdIsNull"></param>
    /// <returns></returns>
    public AdHocShipmentConsolidationConfigDataDoc GetAdHocShipmentConsolidationConfigDataDoc(int LCID, int BUSINESS_UNIT_ID, int CUSTOMER_ID, bool CustomerIdIsNull)
    {
      GetAdHocShipmentConsolidationConfigDataDocParams request =
        new GetAdHocShipmentConsolidationConfigDataDocParams();
      request.LCID = LCID;
      request.BUSINESS_UNIT_ID = BUSINESS_UNIT_ID;
      request.CUSTOMER_ID = CUSTOMER_ID;
      // The flag is sent as its own value next to CUSTOMER_ID rather than being derived from the
      // number, so the caller sets both.
      request.CUSTOMER_IDIsNull = CustomerIdIsNull;

      byte[] results = Proxy.GetAdHocShipmentConsolidationConfigDataDoc(SerializationUtility.Serialize(request));

      if (results != null)
      {
        AdHocShipmentConsolidationConfigDataDoc paramDoc = new AdHocShipmentConsolidationConfigDataDoc();
        SerializationUtility.Deserialize(results, paramDoc);
        return paramDoc;
      }

      return null;
    }
    
    /// <summary>
    /// Gets the List of all the BusinessUnits.
    /// </summary>
    /// <returns></returns>
    public BusinessUnit[] GetAllBusinessUnits()
    {
      // Sends no params object; the reply is a response wrapper, and only its BusinessUnits array
      // is returned.
      byte[] results = Proxy.GetAllBusinessUnits();

      if (results != null)
      {
        GetAllBusinessUnitsResponse response = new GetAllBusinessUnitsResponse();
        SerializationUtility.Deserialize(results, response);
        return response.BusinessUnits;
      }

      return null;
    }

    /// <summary>
    /// Gets the List of all the Customers by the respective BusinessUnitId.
    /// </summary>
    /// <param name="BUSINESS_UNIT_ID"></param>
    /// <returns></returns>
    public CustomerName[] GetAllCustomersByBusinessUnitId(int BUSINESS_UNIT_ID)
    {
      // The id is passed as a plain int rather than in a serialized params object, and the
      // CustomerName array is taken from the response wrapper.
      byte[] results = Proxy.GetAllCustomersByBusinessUnitId(BUSINESS_UNIT_ID);
      if (results != null)
      {
        GetCustomersByBusinessUnitResponse response = new GetCustomersByBusinessUnitResponse();
        SerializationUtility.Deserialize(results, response);
        return response.CustomerName;
      }

      return null;
    }


    public MBLGetDriverDisclaimerResponseDoc GetDriverDisclaimer(int LCID, int BUSINESS_UNIT_ID, int PROFILE_ID)
    {
      GetDriverDisclaimerParams request = new GetDriverDisclaimerParams();
      request.BUSINESS_UNIT_ID = BUSINESS_UNIT_ID;
      request.LCID = LCID;
      request.PROFILE_ID = PROFILE_ID;      
      byte[] results = Proxy.GetDriverDisclaimer(SerializationUtility.Serialize(request));
      // The result document is created before the reply is checked, so a null reply returns this
      // empty document rather than null.
      MBLGetDriverDisclaimerResponseDoc driverDisclaimerResults = new MBLGetDriverDisclaimerResponseDoc();
      if (results != null)
      {
        SerializationUtility.Deserialize(results, driverDisclaimerResults);        
      }
      return driverDisclaimerResults;     
    }


    /// <summary>
    /// Update driver disclaimer
    /// </summary>
    /// <param name="request"></param>
    public void UpdateDriverDisclaimerRegistration(DriverDisclaimerDoc request)
    {
      // Sends the document as given; the call returns nothing for this method to read.
      Proxy.UpdateDriverDisclaimerRegistration(SerializationUtility.Serialize(request));      
    }

    /// <summary>
    /// Builds the DriverDisclaimerDoc from the four values and sends it the same way as the
    /// overload above.
    /// </summary>
    public void UpdateDriverDisclaimerRegistration(int BUSINESS_UNIT_ID, int PROFILE_ID, string USER_ID, bool ACCEPTED)
    {
      DriverDisclaimerDoc request = new DriverDisclaimerDoc();
      request.BUSINESS_UNIT_ID = BUSINESS_UNIT_ID;
      request.PROFILE_ID = PROFILE_ID;
      request.USER_ID = USER_ID;
      request.ACCEPTED = ACCEPTED;      
      Proxy.UpdateDriverDisclaimerRegistration(SerializationUtility.Serialize(request));      
    }
	}
}
