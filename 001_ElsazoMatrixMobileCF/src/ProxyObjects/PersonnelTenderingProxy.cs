using System;
using System.Net;

using PELVAVIO.Common.CompactFramework;
using Elsazo.MatrixMobile.CF.PersonnelTenderingWS;

namespace Elsazo.MatrixMobile.CF.ProxyObjects
{
	/// <summary>
	/// Web service proxy for PersonnelTendering web service.
	/// </summary>
	[Obsolete("Profile Upgrade")]
	public class PersonnelTenderingProxy
	{
		/// <summary>
		///  The URL of the web service to invoke methods on.
		/// </summary>
		private readonly string m_webServiceURL;
		/// <summary>
		/// The amount of time to wait on the web service call.
		/// </summary>
		private readonly int m_timeoutMilliseconds;
		/// <summary>
		/// The credentials to use when invoking a web service.
		/// </summary>
		private readonly ICredentials m_Credentials;

		/// <summary>
		/// Clients are required to pass in a web service URL and connection timeout
		/// to use this object.
		/// </summary>
		/// <param name="webServiceURL">The URL of the Web Service</param>
		/// <param name="timeoutMilliseconds">The amount of time to wait (in milliseconds) for a Web Service call to return.</param>
		public PersonnelTenderingProxy(string webServiceURL, int timeoutMilliseconds)
		{
			m_webServiceURL = webServiceURL;
			m_timeoutMilliseconds = timeoutMilliseconds;
			m_Credentials = null;
		}

		/// <summary>
		/// Clients are required to pass in a web service URL, connection timeout
		/// and a valid credential to use this object.
		/// </summary>
		/// <param name="webServiceURL">The URL of the Web Service</param>
		/// <param name="timeoutMilliseconds">The amount of time to wait (in milliseconds) for a Web Service call to return.</param>
		/// <param name="credentials">A valid ICredentials object that can be used to invoke the web service.</param>
		public PersonnelTenderingProxy(string webServiceURL, int timeoutMilliseconds, ICredentials credentials)
		{
			m_webServiceURL = webServiceURL;
			m_timeoutMilliseconds = timeoutMilliseconds;
			m_Credentials = credentials;
		}


		/// <summary>
		///   This property gets and returns a strongly typed web service proxy
		///   instance with initialized Url and Timeout values, and the credentials
		///   if any were given.
		/// </summary>
		internal PersonnelTenderingWS.PersonnelTenderingWS Proxy
		{
			get 
			{ 
				PersonnelTenderingWS.PersonnelTenderingWS theProxy = new PersonnelTenderingWS.PersonnelTenderingWS();
				theProxy.Url = m_webServiceURL;
				theProxy.Timeout = m_timeoutMilliseconds;
				if (m_Credentials != null)
					theProxy.Credentials = m_Credentials;
				return theProxy;
			}
		}

		/// <summary>
		/// Get the list of incoming tenders for the requested driver.
		/// </summary>
		/// <param name="BUSINESS_UNIT_ID">The business_unit_id.</param>
		/// <param name="PERSONNEL_ID">The personnel_id of the driver.</param>
		/// <param name="PERSONNEL_TENDER_TYPE_ID">The personnel_tender_type_id.</param>
		/// <param name="TRIP_INSTANCE_ID">The trip_instance_id of the last tender request.</param>
		/// <param name="TRIP_INSTANCE_IDIsNull">Boolean indicating if the TRIP_INSTANCE_ID is null.</param>
		/// <returns>MBLPersonnelTenderListItem[] value method return value.</returns>
		public Elsazo.MatrixMobile.CF.DomainObjects.MBLPersonnelTenderListItem[] GetPendingPersonnelTendersForDriver(int BUSINESS_UNIT_ID, int PERSONNEL_ID, int PERSONNEL_TENDER_TYPE_ID, int TRIP_INSTANCE_ID, bool TRIP_INSTANCE_IDIsNull)
		{
			// convert args to container
			Elsazo.MatrixMobile.CF.DomainObjects.Params.GetPendingPersonnelTendersForDriverParams parms = new Elsazo.MatrixMobile.CF.DomainObjects.Params.GetPendingPersonnelTendersForDriverParams();
			parms.BUSINESS_UNIT_ID = BUSINESS_UNIT_ID; 
			parms.PERSONNEL_ID = PERSONNEL_ID; 
			parms.PERSONNEL_TENDER_TYPE_ID = PERSONNEL_TENDER_TYPE_ID; 
			parms.TRIP_INSTANCE_ID = TRIP_INSTANCE_ID; 
			parms.TRIP_INSTANCE_IDIsNull = TRIP_INSTANCE_IDIsNull; 

			// invoke the web service.
			byte[] returnData = this.Proxy.GetPendingPersonnelTendersForDriver(SerializationUtility.Serialize(parms)); 

			// deserialize the data.
			if (returnData != null)
			{
				Elsazo.MatrixMobile.CF.DomainObjects.PersonnelTenderList tenderList = new Elsazo.MatrixMobile.CF.DomainObjects.PersonnelTenderList();
				SerializationUtility.Deserialize(returnData, tenderList);
				return tenderList.MBLPersonnelTenderListItems;
			}
			return null;

		}


		/// <summary>
		/// Send the driver availability and driver app IP address.
		/// </summary>
		/// <param name="driverInfo">An object containing the driver availability fields.</param>
		public void UpdateDriverIPandAvailability(Elsazo.MatrixMobile.CF.DomainObjects.DriverAvailability driverInfo)
		{
			// invoke the web service.
			this.Proxy.UpdateDriverIPandAvailability(SerializationUtility.Serialize(driverInfo)); 
		}

		/// <summary>
		/// Send the driver accept/deny response for a tender.
		/// </summary>
		/// <param name="pTendResp">An object containing the accept/deny switch and personnel_tender_id.</param>
		public void UpdatePersonnelTenderResponse(Elsazo.MatrixMobile.CF.DomainObjects.PersonnelTenderResponse pTendResp)
		{
			// invoke the web service.
			this.Proxy.UpdatePersonnelTenderResponse(SerializationUtility.Serialize(pTendResp)); 
		}

		/// <summary>
		/// Return the driver availability for the given driver.
		/// </summary>
		/// <param name="PERSONNEL_ID">The personnel_id for the driver.</param>
		/// <returns>DriverAvailability value method return value.</returns>
		public Elsazo.MatrixMobile.CF.DomainObjects.DriverAvailability GetDriverAvailability(int PERSONNEL_ID)
		{

			// invoke the web service.
			byte[] returnData = this.Proxy.GetDriverAvailability(PERSONNEL_ID); 

			// deserialize the data.
			if (returnData != null)
			{
				Elsazo.MatrixMobile.CF.DomainObjects.DriverAvailability availability = new Elsazo.MatrixMobile.CF.DomainObjects.DriverAvailability();
				SerializationUtility.Deserialize(returnData, availability);
				return availability;
			}
			return null;

		}


		/// <summary>
		/// Given a PERSONNEL_TENDER_ID, return the shipment info for the tender.
		/// </summary>
		/// <param name="LCID">The LCID (address to use) for the backloaded stops.</param>
		/// <param name="BUSINESS_UNIT_ID">The BUSINESS_UNIT_ID associated with the tender.</param>
		/// <param name="PERSONNEL_ID">The PERSONNEL_ID associated with the tender.</param>
		/// <param name="PERSONNEL_TENDER_ID">The PERSONNEL_TENDER_ID to search for.</param>
		/// <returns>MBLShipmentInfo value method return value.</returns>
		public Elsazo.MatrixMobile.CF.DomainObjects.MBLShipmentInfo GetShipmentInfoByTenderId(int LCID, int BUSINESS_UNIT_ID, int PERSONNEL_ID, int PERSONNEL_TENDER_ID)
		{

			// invoke the web service.
			byte[] returnData = this.Proxy.GetShipmentInfoByTenderId(LCID, BUSINESS_UNIT_ID, PERSONNEL_ID, PERSONNEL_TENDER_ID); 

			// deserialize the data.
			if (returnData != null)
			{
				Elsazo.MatrixMobile.CF.DomainObjects.MBLShipmentInfo shipmentInfo = new Elsazo.MatrixMobile.CF.DomainObjects.MBLShipmentInfo();
				SerializationUtility.Deserialize(returnData, shipmentInfo);
				return shipmentInfo;
			}
			return null;

		}

	}
}
