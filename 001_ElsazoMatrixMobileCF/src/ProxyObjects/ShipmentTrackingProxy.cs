/*
 * Wraps a generated SOAP client for shipment tracking, turning typed arguments and domain
 * documents into serialized byte arrays and back. Every service method reads the Proxy property,
 * which builds a fresh client from the URL, timeout and optional credentials that the constructors
 * store in readonly fields. Query methods copy their arguments into a params object, serialize it
 * with SerializationUtility, call the matching web method, and deserialize any non-null response
 * bytes into a new domain object. Most of them return null when no bytes come back, while three
 * return an empty object instead. Update methods serialize a document or pass scalars straight
 * through and return nothing. The credentialed constructor also sends one throwaway request to the
 * service URL, and exceptions from web method calls are not caught here.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Web;
using System.Net;
using PELVAVIO.Common.CompactFramework;
using Elsazo.MatrixMobile.CF.DomainObjects;
using Elsazo.MatrixMobile.CF.DomainObjects.Params;

namespace Elsazo.MatrixMobile.CF.ProxyObjects
{
    /// <summary>
    /// Represents a shipment tracking web services proxy.
    /// </summary>
   public class ShipmentTrackingProxy
   {
        /// <summary>
        /// Web services URL.
        /// </summary>
        private readonly string m_webServiceURL;
        /// <summary>
        /// Request timeout.
        /// </summary>
        private readonly int m_timeoutMilliseconds;
        /// <summary>
        /// Web services client authentication credentials.
        /// </summary>
        private readonly ICredentials m_Credentials;

        /// <summary>
        /// Gets a well configured reference to the Web service proxy.
        /// </summary>
        /// <value>Reference to the Web service proxy.</value>
         internal ShipmentTrackingWS.ShipmentTrackingWS Proxy
        {
            // Builds a new generated client on every read rather than caching one. Each service
            // call therefore gets its own instance configured from the three readonly fields, and
            // nothing else is shared between calls.
            get
            {
                ShipmentTrackingWS.ShipmentTrackingWS shipmentTrackingWS = new ShipmentTrackingWS.ShipmentTrackingWS();
                // The URL is taken as given from the constructor. Nothing here checks it, so a
                // null or malformed value only surfaces when the client is used.
                shipmentTrackingWS.Url = m_webServiceURL;
                // The web-services client timeout is in milliseconds. The same value also bounds
                // the warm-up request in the credentialed constructor.
                shipmentTrackingWS.Timeout = m_timeoutMilliseconds;
                // Credentials are assigned only when supplied. With the two-argument constructor,
                // the client's Credentials property keeps its default.
                if (m_Credentials != null)
                {
                    shipmentTrackingWS.Credentials = m_Credentials;
                }
                return shipmentTrackingWS;
            }
        }

        /// <summary>
        /// Initialize the instance of the proxy.
        /// </summary>
        /// <param name="webServiceURL">Web services URL.</param>
        /// <param name="timeoutMilliseconds">Request timeout.</param>
        public ShipmentTrackingProxy(string webServiceURL, int timeoutMilliseconds)
        {
            m_webServiceURL = webServiceURL;
            m_timeoutMilliseconds = timeoutMilliseconds;
            // The explicit null selects the unauthenticated path, because the Proxy getter tests
            // this field. Unlike the other constructor, this one sends no warm-up request.
            m_Credentials = null;
        }

        /// <summary>
        /// Initialize the instance of the proxy with authentication.
        /// </summary>
        /// <param name="webServiceURL">Web services URL.</param>
        /// <param name="timeoutMilliseconds">Request timeout.</param>
        /// <param name="credentials">Web services client authentication credentials.</param>
        public ShipmentTrackingProxy(string webServiceURL, int timeoutMilliseconds, ICredentials credentials)
        {
            m_webServiceURL = webServiceURL;
            m_timeoutMilliseconds = timeoutMilliseconds;
            // The fields must be assigned before the warm-up below. It reads Proxy.Url, which
            // comes from m_webServiceURL, so reordering would hand WebRequest.Create an unset URL.
            m_Credentials = credentials;

            //jump start the WIFI connection so it's ready as soon as the user wants to 
            //call web service
            WebRequest pingSite = WebRequest.Create(Proxy.Url); 
            // WebRequest.Create above and these assignments sit outside the try, so a null or
            // malformed URL throws out of the constructor instead of being swallowed. Once the
            // request is sent, the constructor can block for up to this timeout, for example about
            // 30000 ms if given 30000.
            pingSite.Timeout = m_timeoutMilliseconds; 
			// Declared before the try so that the finally block can close a response obtained on
			// success.
			HttpWebResponse httpResponse  = null; 
            // Same reference that was stored in m_Credentials, so the warm-up authenticates the
            // way later service calls will.
            pingSite.Credentials = credentials;
            try
			{
				// GetResponse sends the request synchronously. An HTTP error status raises a
				// WebException rather than returning, so this line completes only for a successful
				// response.
				httpResponse = (HttpWebResponse)pingSite.GetResponse(); 
				HttpStatusCode status = httpResponse.StatusCode; 
			}
			catch (WebException ex)
			{
				// An error status still carries a response, which is closed to release its connection.
				if (ex.Response != null)
					ex.Response.Close();
			}
			catch (Exception)
			{
				//Just a connection that we don't care about, so we just swallow it
			}
			finally
			{
				pingSite = null; 
				// Closing the successful response releases its underlying connection; the error
				// path does the same through ex.Response in the catch above.
				if (httpResponse != null) 
					httpResponse.Close(); 
			} 

		}

		/// <summary>
		/// The web method takes and returns opaque bytes, so every filter travels inside one
		/// serialized params object. Each optional int filter is paired with an IsNull flag from
		/// the caller, and both are copied verbatim; nothing here derives the flag from the int.
		/// </summary>
		public ShipmentConsolDoc GetArrivedShipmentsToBeConsolidated(int	DEST_ENTITY_ID,DateTime	DATE_1,DateTime	DATE_2, int	BUSINESS_UNIT_ID, int	CUSTOMER_ID,bool CUSTOMER_IDIsNull,int	ULTIMATE_DEST_ID,bool ULTIMATE_DEST_IDIsNull,int	ULTIMATE_DEST_REGION_ID,	bool ULTIMATE_DEST_REGION_IDIsNull
			)
		{
			
			GetArrivedShipmentsToBeConsolidatedParams GetArrivedShipmentsToBeConsolidatedParamsDC=new GetArrivedShipmentsToBeConsolidatedParams();

			GetArrivedShipmentsToBeConsolidatedParamsDC.DEST_ENTITY_ID=DEST_ENTITY_ID;
			
			GetArrivedShipmentsToBeConsolidatedParamsDC.DATE_1=DATE_1;
			
			GetArrivedShipmentsToBeConsolidatedParamsDC.DATE_2=DATE_2;
			
			GetArrivedShipmentsToBeConsolidatedParamsDC.BUSINESS_UNIT_ID=BUSINESS_UNIT_ID;
			
			GetArrivedShipmentsToBeConsolidatedParamsDC.CUSTOMER_ID=CUSTOMER_ID;
			
			GetArrivedShipmentsToBeConsolidatedParamsDC.CUSTOMER_IDIsNull=CUSTOMER_IDIsNull;
			
			GetArrivedShipmentsToBeConsolidatedParamsDC.ULTIMATE_DEST_ID=ULTIMATE_DEST_ID;
			
			GetArrivedShipmentsToBeConsolidatedParamsDC.ULTIMATE_DEST_IDIsNull=ULTIMATE_DEST_IDIsNull;
			
			GetArrivedShipmentsToBeConsolidatedParamsDC.ULTIMATE_DEST_REGION_ID=ULTIMATE_DEST_REGION_ID;
			
			GetArrivedShipmentsToBeConsolidatedParamsDC.ULTIMATE_DEST_REGION_IDIsNull=ULTIMATE_DEST_REGION_IDIsNull;
			
			// Serialization and the remote call happen in one expression. Any exception from
			// either propagates to the caller.
			byte[] returnBytes = Proxy.GetArrivedShipmentsToBeConsolidated(SerializationUtility.Serialize(GetArrivedShipmentsToBeConsolidatedParamsDC));

			// A null response yields a null result rather than an empty document, so callers must
			// null-check.
			if (returnBytes != null)
			{
				ShipmentConsolDoc shipmentConsolDoc = new ShipmentConsolDoc();
				// The freshly constructed instance is what gets returned, so this call is relied
				// on to populate it in place; its return value, if any, is not used.
				SerializationUtility.Deserialize(returnBytes, shipmentConsolDoc);
				return shipmentConsolDoc; 
			}
			
			return null;
		}

		/// <summary>
		/// Uses DATE_TYPE in place of the customer and destination filters of the previous method.
		/// CALC_NON_RECEIVED_SHIPMENTS is not set, so those params fields keep the params class
		/// defaults.
		/// </summary>
		public ShipmentConsolDoc GetShipmentsToBeConsolidated(int	DEST_ENTITY_ID,DateTime	DATE_1,DateTime	DATE_2, int	BUSINESS_UNIT_ID,string	DATE_TYPE,int	ULTIMATE_DEST_REGION_ID,	bool ULTIMATE_DEST_REGION_IDIsNull
			)
		{
			
			GetShipmentsToBeConsolidatedParams GetShipmentsToBeConsolidatedParamsDC=new GetShipmentsToBeConsolidatedParams();

			GetShipmentsToBeConsolidatedParamsDC.DEST_ENTITY_ID=DEST_ENTITY_ID;
			
			GetShipmentsToBeConsolidatedParamsDC.DATE_1=DATE_1;
			
			GetShipmentsToBeConsolidatedParamsDC.DATE_2=DATE_2;
			
			GetShipmentsToBeConsolidatedParamsDC.BUSINESS_UNIT_ID=BUSINESS_UNIT_ID;
			
			GetShipmentsToBeConsolidatedParamsDC.DATE_TYPE=DATE_TYPE;
			
			GetShipmentsToBeConsolidatedParamsDC.ULTIMATE_DEST_REGION_ID=ULTIMATE_DEST_REGION_ID;
			
			GetShipmentsToBeConsolidatedParamsDC.ULTIMATE_DEST_REGION_IDIsNull=ULTIMATE_DEST_REGION_IDIsNull;
			
			byte[] returnBytes = Proxy.GetShipmentsToBeConsolidated(SerializationUtility.Serialize(GetShipmentsToBeConsolidatedParamsDC));

			if (returnBytes != null)
			{
				ShipmentConsolDoc shipmentConsolDoc = new ShipmentConsolDoc();
				SerializationUtility.Deserialize(returnBytes, shipmentConsolDoc);
				return shipmentConsolDoc; 
			}
			
			return null;
		}

		/// <summary>
		/// Reuses the same params type as GetShipmentsToBeConsolidated but also sets the
		/// CALC_NON_RECEIVED_SHIPMENTS pair. It calls a different web method and deserializes into
		/// the lighter ShipmentDocLite.
		/// </summary>
		public ShipmentDocLite GetShipmentsToBeConsolidatedLite(int	DEST_ENTITY_ID,DateTime	DATE_1,DateTime	DATE_2, int	BUSINESS_UNIT_ID,string	DATE_TYPE,int	ULTIMATE_DEST_REGION_ID,	bool ULTIMATE_DEST_REGION_IDIsNull,	bool CALC_NON_RECEIVED_SHIPMENTS,bool CALC_NON_RECEIVED_SHIPMENTSIsNull
			)
		{
			
			GetShipmentsToBeConsolidatedParams GetShipmentsToBeConsolidatedParamsDC=new GetShipmentsToBeConsolidatedParams();

			GetShipmentsToBeConsolidatedParamsDC.DEST_ENTITY_ID=DEST_ENTITY_ID;
			
			GetShipmentsToBeConsolidatedParamsDC.DATE_1=DATE_1;
			
			GetShipmentsToBeConsolidatedParamsDC.DATE_2=DATE_2;
			
			GetShipmentsToBeConsolidatedParamsDC.BUSINESS_UNIT_ID=BUSINESS_UNIT_ID;
			
			GetShipmentsToBeConsolidatedParamsDC.DATE_TYPE=DATE_TYPE;
			
			GetShipmentsToBeConsolidatedParamsDC.ULTIMATE_DEST_REGION_ID=ULTIMATE_DEST_REGION_ID;
			
			GetShipmentsToBeConsolidatedParamsDC.ULTIMATE_DEST_REGION_IDIsNull=ULTIMATE_DEST_REGION_IDIsNull;
			
			GetShipmentsToBeConsolidatedParamsDC.CALC_NON_RECEIVED_SHIPMENTS=CALC_NON_RECEIVED_SHIPMENTS;
			
			GetShipmentsToBeConsolidatedParamsDC.CALC_NON_RECEIVED_SHIPMENTSIsNull=CALC_NON_RECEIVED_SHIPMENTSIsNull;
			
			byte[] returnBytes = Proxy.GetShipmentsToBeConsolidatedLite(SerializationUtility.Serialize(GetShipmentsToBeConsolidatedParamsDC));

			if (returnBytes != null)
			{
				ShipmentDocLite shipmentDocLite = new ShipmentDocLite();
				SerializationUtility.Deserialize(returnBytes, shipmentDocLite);
				return shipmentDocLite; 
			}
			
			return null;
		}

		/// <summary>
		/// Sends the whole consolidation document as serialized bytes and expects no reply. Failure
		/// is visible only as an exception from the call.
		/// </summary>
		public void ConsolidateShipments(ShipmentConsolDoc shipmentConsolDoc
			)
		{
			Proxy.ConsolidateShipments(SerializationUtility.Serialize(shipmentConsolDoc));
		}

		/// <summary>
		/// INCLUDE_RECEIVED_SHIPMENTS is a plain bool with no IsNull companion, so it is always
		/// sent with a definite value.
		/// </summary>
		public ShipmentReceiptDoc GetShipmentsToBeReceivedByBusinessUnit(int	DEST_ENTITY_ID,DateTime	DATE_1,DateTime	DATE_2, int	BUSINESS_UNIT_ID,	bool INCLUDE_RECEIVED_SHIPMENTS
			)
		{
			
			GetShipmentsToBeReceivedByBusinessUnitParams GetShipmentsToBeReceivedByBusinessUnitParamsDC=new GetShipmentsToBeReceivedByBusinessUnitParams();

			GetShipmentsToBeReceivedByBusinessUnitParamsDC.DEST_ENTITY_ID=DEST_ENTITY_ID;
			
			GetShipmentsToBeReceivedByBusinessUnitParamsDC.DATE_1=DATE_1;
			
			GetShipmentsToBeReceivedByBusinessUnitParamsDC.DATE_2=DATE_2;
			
			GetShipmentsToBeReceivedByBusinessUnitParamsDC.BUSINESS_UNIT_ID=BUSINESS_UNIT_ID;
			
			GetShipmentsToBeReceivedByBusinessUnitParamsDC.INCLUDE_RECEIVED_SHIPMENTS=INCLUDE_RECEIVED_SHIPMENTS;
			
			byte[] returnBytes = Proxy.GetShipmentsToBeReceivedByBusinessUnit(SerializationUtility.Serialize(GetShipmentsToBeReceivedByBusinessUnitParamsDC));

			if (returnBytes != null)
			{
				ShipmentReceiptDoc shipmentReceiptDoc = new ShipmentReceiptDoc();
				SerializationUtility.Deserialize(returnBytes, shipmentReceiptDoc);
				return shipmentReceiptDoc; 
			}
			
			return null;
		}

		/// <summary>
		/// The shorter overload of the Lite query. It leaves EXCLUDE_PENDING_UPLOADS, UNIT_LOCATION
		/// and UNIT_LOCATIONIsNull at the params class defaults, while the longer overload sets
		/// them explicitly.
		/// </summary>
		public ShipmentDocLite GetShipmentsToBeReceivedByBusinessUnitLite(int	DEST_ENTITY_ID,DateTime	DATE_1,DateTime	DATE_2, int	BUSINESS_UNIT_ID,bool	INCLUDE_RECEIVED_SHIPMENTS
			)
		{
			
			GetShipmentsToBeReceivedByBusinessUnitParams GetShipmentsToBeReceivedByBusinessUnitParamsDC=new GetShipmentsToBeReceivedByBusinessUnitParams();

			GetShipmentsToBeReceivedByBusinessUnitParamsDC.DEST_ENTITY_ID=DEST_ENTITY_ID;
			
			GetShipmentsToBeReceivedByBusinessUnitParamsDC.DATE_1=DATE_1;
			
			GetShipmentsToBeReceivedByBusinessUnitParamsDC.DATE_2=DATE_2;
			
			GetShipmentsToBeReceivedByBusinessUnitParamsDC.BUSINESS_UNIT_ID=BUSINESS_UNIT_ID;
			
			GetShipmentsToBeReceivedByBusinessUnitParamsDC.INCLUDE_RECEIVED_SHIPMENTS=INCLUDE_RECEIVED_SHIPMENTS;
			
			byte[] returnBytes = Proxy.GetShipmentsToBeReceivedByBusinessUnitLite(SerializationUtility.Serialize(GetShipmentsToBeReceivedByBusinessUnitParamsDC));

			if (returnBytes != null)
			{
				ShipmentDocLite shipmentDocLite = new ShipmentDocLite();
				SerializationUtility.Deserialize(returnBytes, shipmentDocLite);
				return shipmentDocLite; 
			}
			
			return null;
		}
		
		/// <summary>
		/// Calls the same web method as the shorter overload, but adds the pending-upload and
		/// location filters.
		/// </summary>
		public ShipmentDocLite GetShipmentsToBeReceivedByBusinessUnitLite(
			int	DEST_ENTITY_ID,
			DateTime DATE_1,
			DateTime DATE_2,
			int	BUSINESS_UNIT_ID,
			bool INCLUDE_RECEIVED_SHIPMENTS,
			bool EXCLUDE_PENDING_UPLOADS,
			string UNIT_LOCATION
			)
		{
			
			GetShipmentsToBeReceivedByBusinessUnitParams GetShipmentsToBeReceivedByBusinessUnitParamsDC = new GetShipmentsToBeReceivedByBusinessUnitParams();

			GetShipmentsToBeReceivedByBusinessUnitParamsDC.DEST_ENTITY_ID=DEST_ENTITY_ID;
			
			GetShipmentsToBeReceivedByBusinessUnitParamsDC.DATE_1=DATE_1;
			
			GetShipmentsToBeReceivedByBusinessUnitParamsDC.DATE_2=DATE_2;
			
			GetShipmentsToBeReceivedByBusinessUnitParamsDC.BUSINESS_UNIT_ID=BUSINESS_UNIT_ID;
			
			GetShipmentsToBeReceivedByBusinessUnitParamsDC.INCLUDE_RECEIVED_SHIPMENTS=INCLUDE_RECEIVED_SHIPMENTS;

			GetShipmentsToBeReceivedByBusinessUnitParamsDC.EXCLUDE_PENDING_UPLOADS=EXCLUDE_PENDING_UPLOADS;

			GetShipmentsToBeReceivedByBusinessUnitParamsDC.UNIT_LOCATION=UNIT_LOCATION;
			
			// Unlike the caller-supplied IsNull flags elsewhere, this flag is derived here. For
			// example, null or "" sets it to true, while "DOCK1" sets it to false. An empty string
			// is therefore treated as no location, even though the empty string itself is still
			// copied into UNIT_LOCATION above.
			GetShipmentsToBeReceivedByBusinessUnitParamsDC.UNIT_LOCATIONIsNull=String.IsNullOrEmpty(UNIT_LOCATION);
			
			byte[] returnBytes = Proxy.GetShipmentsToBeReceivedByBusinessUnitLite(SerializationUtility.Serialize(GetShipmentsToBeReceivedByBusinessUnitParamsDC));

			if (returnBytes != null)
			{
				ShipmentDocLite shipmentDocLite = new ShipmentDocLite();
				SerializationUtility.Deserialize(returnBytes, shipmentDocLite);
				return shipmentDocLite; 
			}

			return null;
		}

		/// <summary>
		/// Serializes the receipt document and sends it without a reply; errors propagate as
		/// exceptions.
		/// </summary>
		public void ReceiveFullShipments(ShipmentReceiptDoc shipmentReceiptDoc
			)
		{
			Proxy.ReceiveFullShipments(SerializationUtility.Serialize(shipmentReceiptDoc));
		}

		/// <summary>
		/// The business unit and location alias go as separate scalar arguments beside the
		/// serialized document rather than inside it.
		/// </summary>
		public void ReceiveFullShipmentsAsync(int BUSINESS_UNIT_ID, string LOCATION_ALIAS, ShipmentReceiptDoc shipmentReceiptDoc)
		{
			Proxy.ReceiveFullShipmentsAsync(BUSINESS_UNIT_ID, LOCATION_ALIAS, SerializationUtility.Serialize(shipmentReceiptDoc));
		}

		/// <summary>
		/// Scalars are passed directly to the web method with no params object; only the response
		/// is serialized. A null response yields null.
		/// </summary>
		public Trip GetTripById(int	LCID, int	BUSINESS_UNIT_ID,int	TRIP_INSTANCE_ID
			)
		{
			byte[] returnBytes = Proxy.GetTripById(LCID,BUSINESS_UNIT_ID,TRIP_INSTANCE_ID);

			if (returnBytes != null)
			{
				Trip trip = new Trip();
				SerializationUtility.Deserialize(returnBytes, trip);
				return trip; 
			}
			
			return null;
		}

		/// <summary>
		/// Same as GetTripById but forwards POPULATION_LEVEL unchanged.
		/// </summary>
		public Trip GetTripByIdAndPopulationLevel(int	LCID, int	BUSINESS_UNIT_ID,int	TRIP_INSTANCE_ID,int POPULATION_LEVEL
			)
		{
			byte[] returnBytes = Proxy.GetTripByIdAndPopulationLevel(LCID,BUSINESS_UNIT_ID,TRIP_INSTANCE_ID,POPULATION_LEVEL);

			if (returnBytes != null)
			{
				Trip trip = new Trip();
				SerializationUtility.Deserialize(returnBytes, trip);
				return trip; 
			}
			
			return null;
		}

		/// <summary>
		/// Maps to the web method named GetByIdExcludeStops, which differs from this method's name.
		/// The stop array is passed through as given, including null or empty.
		/// </summary>
		public Trip GetTripByIdExcludeStops(int	LCID, int	BUSINESS_UNIT_ID,int	TRIP_INSTANCE_ID,int[] STOP_EXCLUDE_LIST
			)
		{
			byte[] returnBytes = Proxy.GetByIdExcludeStops(LCID,BUSINESS_UNIT_ID,TRIP_INSTANCE_ID,STOP_EXCLUDE_LIST);

			if (returnBytes != null)
			{
				Trip trip = new Trip();
				SerializationUtility.Deserialize(returnBytes, trip);
				return trip; 
			}
			
			return null;
		}

		/// <summary>
		/// The service returns a TripDoc wrapper. Only its TRIPS array is handed back, so any other
		/// fields on the document are dropped.
		/// </summary>
		public Trip[] GetTripsByDate(int	LCID, int	BUSINESS_UNIT_ID,DateTime	ROUTE_START_DATE_1,DateTime	ROUTE_START_DATE_2
			)
		{
			
			GetTripsByDateParams GetTripsByDateParamsDC=new GetTripsByDateParams();

			GetTripsByDateParamsDC.LCID=LCID;
			
			GetTripsByDateParamsDC.BUSINESS_UNIT_ID=BUSINESS_UNIT_ID;
			
			GetTripsByDateParamsDC.ROUTE_START_DATE_1=ROUTE_START_DATE_1;
			
			GetTripsByDateParamsDC.ROUTE_START_DATE_2=ROUTE_START_DATE_2;
			
			byte[] returnBytes = Proxy.GetTripsByDate(SerializationUtility.Serialize(GetTripsByDateParamsDC));

			if (returnBytes != null)
			{
				TripDoc tripsCollection = new TripDoc();
				SerializationUtility.Deserialize(returnBytes, tripsCollection);
				// A non-null response still returns whatever TRIPS holds after deserialization.
				// Callers should not assume a null result means only a missing response.
				return tripsCollection.TRIPS; 
			}
			
			return null;
		}

		/// <summary>
		/// Same wrapper-and-unwrap pattern as GetTripsByDate, with customer and location alias
		/// added to the params object.
		/// </summary>
		public Trip[] GetTripsByDateAndLocation(int	LCID, int	BUSINESS_UNIT_ID,int	CUSTOMER_ID,string	LOCATION_ALIAS,DateTime	ROUTE_START_DATE_1,DateTime	ROUTE_START_DATE_2
			)
		{
			
			GetTripsByDateAndLocationParams GetTripsByDateAndLocationParamsDC=new GetTripsByDateAndLocationParams();

			GetTripsByDateAndLocationParamsDC.LCID=LCID;
			
			GetTripsByDateAndLocationParamsDC.BUSINESS_UNIT_ID=BUSINESS_UNIT_ID;
			
			GetTripsByDateAndLocationParamsDC.CUSTOMER_ID=CUSTOMER_ID;
			
			GetTripsByDateAndLocationParamsDC.LOCATION_ALIAS=LOCATION_ALIAS;
			
			GetTripsByDateAndLocationParamsDC.ROUTE_START_DATE_1=ROUTE_START_DATE_1;
			
			GetTripsByDateAndLocationParamsDC.ROUTE_START_DATE_2=ROUTE_START_DATE_2;
			
			byte[] returnBytes = Proxy.GetTripsByDateAndLocation(SerializationUtility.Serialize(GetTripsByDateAndLocationParamsDC));

			if (returnBytes != null)
			{
				TripDoc tripsCollection = new TripDoc();
				SerializationUtility.Deserialize(returnBytes, tripsCollection);
				return tripsCollection.TRIPS; 
			}
			
			return null;
		}

		/// <summary>
		/// Same pattern, filtering by route number string and the two route start dates.
		/// </summary>
		public Trip[] GetTripsByRouteIDNumberAndDate(int	LCID, int	BUSINESS_UNIT_ID,string	ROUTE_ID_NUMBER,DateTime	ROUTE_START_DATE_1,DateTime	ROUTE_START_DATE_2
			)
		{
			
			GetTripsByRouteIDNumberAndDateParams GetTripsByRouteIDNumberAndDateParamsDC=new GetTripsByRouteIDNumberAndDateParams();

			GetTripsByRouteIDNumberAndDateParamsDC.LCID=LCID;
			
			GetTripsByRouteIDNumberAndDateParamsDC.BUSINESS_UNIT_ID=BUSINESS_UNIT_ID;
			
			GetTripsByRouteIDNumberAndDateParamsDC.ROUTE_ID_NUMBER=ROUTE_ID_NUMBER;
			
			GetTripsByRouteIDNumberAndDateParamsDC.ROUTE_START_DATE_1=ROUTE_START_DATE_1;
			
			GetTripsByRouteIDNumberAndDateParamsDC.ROUTE_START_DATE_2=ROUTE_START_DATE_2;
			
			byte[] returnBytes = Proxy.GetTripsByRouteIDNumberAndDate(SerializationUtility.Serialize(GetTripsByRouteIDNumberAndDateParamsDC));

			if (returnBytes != null)
			{
				TripDoc tripsCollection = new TripDoc();
				SerializationUtility.Deserialize(returnBytes, tripsCollection);
				return tripsCollection.TRIPS; 
			}
			
			return null;
		}

		/// <summary>
		/// Same pattern, filtering by conveyance number string and the two route start dates.
		/// </summary>
		public Trip[] GetTripsByConveyanceIDNumberAndDate(int	LCID, int	BUSINESS_UNIT_ID,string	CONVEYANCE_ID_NUMBER,DateTime	ROUTE_START_DATE_1,DateTime	ROUTE_START_DATE_2
			)
		{
			
			GetTripsByConveyanceIDNumberAndDateParams GetTripsByConveyanceIDNumberAndDateParamsDC=new GetTripsByConveyanceIDNumberAndDateParams();

			GetTripsByConveyanceIDNumberAndDateParamsDC.LCID=LCID;
			
			GetTripsByConveyanceIDNumberAndDateParamsDC.BUSINESS_UNIT_ID=BUSINESS_UNIT_ID;
			
			GetTripsByConveyanceIDNumberAndDateParamsDC.CONVEYANCE_ID_NUMBER=CONVEYANCE_ID_NUMBER;
			
			GetTripsByConveyanceIDNumberAndDateParamsDC.ROUTE_START_DATE_1=ROUTE_START_DATE_1;
			
			GetTripsByConveyanceIDNumberAndDateParamsDC.ROUTE_START_DATE_2=ROUTE_START_DATE_2;
			
			byte[] returnBytes = Proxy.GetTripsByConveyanceIDNumberAndDate(SerializationUtility.Serialize(GetTripsByConveyanceIDNumberAndDateParamsDC));

			if (returnBytes != null)
			{
				TripDoc tripsCollection = new TripDoc();
				SerializationUtility.Deserialize(returnBytes, tripsCollection);
				return tripsCollection.TRIPS; 
			}
			
			return null;
		}

		/// <summary>
		/// Scalars go straight to the web method. The single Trip result is deserialized only when
		/// bytes come back; otherwise null is returned.
		/// </summary>
		public Trip GetTripByIdAndDriverNumber(int	LCID, int	BUSINESS_UNIT_ID,int TRIP_INSTANCE_ID,string	ROUTE_MGR_NUMBER
			)
		{
			byte[] returnBytes = Proxy.GetTripByIdAndDriverNumber(LCID,BUSINESS_UNIT_ID,TRIP_INSTANCE_ID,ROUTE_MGR_NUMBER);

			if (returnBytes != null)
			{
				Trip trip = new Trip();
				SerializationUtility.Deserialize(returnBytes, trip);
				return trip; 
			}
			
			return null;
		}

		/// <summary>
		/// Despite the singular name, this calls GetTripsByDriverNumber and returns the TRIPS array
		/// from a TripDoc.
		/// </summary>
		public Trip[] GetTripByDriverNumber(int LCID, int BUSINESS_UNIT_ID, string ROUTE_MGR_NUMBER)
		{
			byte[] returnBytes = Proxy.GetTripsByDriverNumber(LCID, BUSINESS_UNIT_ID, ROUTE_MGR_NUMBER);

			if (returnBytes != null)
			{
				TripDoc tripsCollection = new TripDoc();
				SerializationUtility.Deserialize(returnBytes, tripsCollection);
				return tripsCollection.TRIPS;
			}

			return null;
		}

		/// <summary>
		/// Same TripDoc pattern as the other date-range queries, keyed by master route number.
		/// </summary>
		public Trip[] GetTripsByMasterRouteIDNumberAndDate(int LCID, int BUSINESS_UNIT_ID, string MASTER_ROUTE_ID_NUMBER, DateTime ROUTE_START_DATE_1, DateTime ROUTE_START_DATE_2)
		{

			GetTripsByMasterRouteIDNumberAndDateParams GetTripsByMasterRouteIDNumberAndDateParamsDC = new GetTripsByMasterRouteIDNumberAndDateParams();

			GetTripsByMasterRouteIDNumberAndDateParamsDC.LCID = LCID;

			GetTripsByMasterRouteIDNumberAndDateParamsDC.BUSINESS_UNIT_ID = BUSINESS_UNIT_ID;

			GetTripsByMasterRouteIDNumberAndDateParamsDC.MASTER_ROUTE_ID_NUMBER = MASTER_ROUTE_ID_NUMBER;

			GetTripsByMasterRouteIDNumberAndDateParamsDC.ROUTE_START_DATE_1 = ROUTE_START_DATE_1;

			GetTripsByMasterRouteIDNumberAndDateParamsDC.ROUTE_START_DATE_2 = ROUTE_START_DATE_2;

			byte[] returnBytes = Proxy.GetTripsByMasterRouteIDNumberAndDate(SerializationUtility.Serialize(GetTripsByMasterRouteIDNumberAndDateParamsDC));

			if (returnBytes != null)
			{
				TripDoc tripsCollection = new TripDoc();
				SerializationUtility.Deserialize(returnBytes, tripsCollection);
				return tripsCollection.TRIPS;
			}

			return null;
		}

		/// <summary>
		/// Serializes the delivery document and sends it with no reply expected.
		/// </summary>
		public void ProcessShipmentDeliveries(ShipmentDeliveryDoc shipmentDeliveryDoc
			)
		{
			Proxy.ProcessShipmentDeliveries(SerializationUtility.Serialize(shipmentDeliveryDoc));
		}

		/// <summary>
		/// Arrive and depart share the StopUpdateDoc shape; only the web method differs.
		/// </summary>
		public void ArriveStop(StopUpdateDoc stopUpdateDoc)
		{
			Proxy.ArriveStop(SerializationUtility.Serialize(stopUpdateDoc));
		}

		/// <summary>
		/// Mirrors ArriveStop, calling the depart web method with the same document type.
		/// </summary>
		public void DepartStop(StopUpdateDoc stopUpdateDoc)
		{
			Proxy.DepartStop(SerializationUtility.Serialize(stopUpdateDoc));
		}

		/// <summary>
		/// The captures array is wrapped in a params object, because the web method takes one
		/// serialized payload rather than an array.
		/// </summary>
		public void UploadShipmentImageCaptures(ShipmentImageCapture[] captures)

			{
			
			UploadShipmentImageCapturesParams UploadShipmentImageCapturesParamsDC=new UploadShipmentImageCapturesParams();

			UploadShipmentImageCapturesParamsDC.ShipmentImageCaptures=captures;
			
			Proxy.UploadShipmentImageCaptures(SerializationUtility.Serialize(UploadShipmentImageCapturesParamsDC));
		}

		/// <summary>
		/// Maps to InsOrUpdShipmentPackageReference and passes the three scalars directly, with no
		/// serialization.
		/// </summary>
		public void InsOrUpdatePackageReference(int	EM_SHIPMENT_PACKAGE_ID,string	REFERENCE_NUMBER,int	REFERENCE_TYPE_ID
			)
		{
			Proxy.InsOrUpdShipmentPackageReference(EM_SHIPMENT_PACKAGE_ID,REFERENCE_NUMBER,REFERENCE_TYPE_ID);
		}

		/// <summary>
		/// The audit variant sends a serialized update context instead of loose scalars.
		/// </summary>
		public void InsOrUpdatePackageReferenceWithAudit(XDockUpdateContext updateCtx
			)
		{
			Proxy.InsOrUpdShipmentPackageReferenceWithAudit(SerializationUtility.Serialize(updateCtx));
		}

		/// <summary>
		/// Batch form of the call, with one reference number and type applied to every id in the
		/// array as passed.
		/// </summary>
		public void InsOrUpdatePackageReferences(int[] EM_SHIPMENT_PACKAGE_IDs, string REFERENCE_NUMBER, int REFERENCE_TYPE_ID)
		{
			Proxy.InsOrUpdShipmentPackageReferences(EM_SHIPMENT_PACKAGE_IDs, REFERENCE_NUMBER, REFERENCE_TYPE_ID);
		}

		/// <summary>
		/// Passes both ids directly to the delete web method.
		/// </summary>
		public void DelPackageReference(int EM_SHIPMENT_PACKAGE_ID,int	REFERENCE_TYPE_ID
			)
		{
			Proxy.DelShipmentPackageReference(EM_SHIPMENT_PACKAGE_ID,REFERENCE_TYPE_ID);
		}

		/// <summary>
		/// Audit variant of delete, taking the serialized update context.
		/// </summary>
		public void DelPackageReferenceWithAudit(XDockUpdateContext updateCtx
			)
		{
			Proxy.DelShipmentPackageReferenceWithAudit(SerializationUtility.Serialize(updateCtx));
		}

		/// <summary>
		/// Batch delete for the same reference type across all ids in the array.
		/// </summary>
		public void DelPackageReferences(int[] EM_SHIPMENT_PACKAGE_IDs, int REFERENCE_TYPE_ID)
		{
			Proxy.DelShipmentPackageReferences(EM_SHIPMENT_PACKAGE_IDs, REFERENCE_TYPE_ID);
		}

        /// <summary>
        /// Gets re-usable shipment detail information for a shipment by shipment id. Use this method when you already
        /// have a reference to the shipment and are not concerned about getting detail for a specific package.
        /// </summary>
        /// <param name="EM_SHIPMENT_ID">The shipment id.</param>
        /// <returns>A shipment detail for the specified shipment.</returns>
		public ShipmentDetailLite GetShipmentDetailLiteByShipmentId(int EM_SHIPMENT_ID)
		{
			// The shipment id is passed as a scalar, and only the response is deserialized.
			byte[] returnBytes = Proxy.GetShipmentDetailLiteByShipmentId(EM_SHIPMENT_ID);

			if (returnBytes != null)
			{
				ShipmentDetailLite lite = new ShipmentDetailLite();
				SerializationUtility.Deserialize(returnBytes, lite);
				return lite;
			}

			// Returns an empty object rather than null when no bytes arrive, so callers cannot
			// tell "not found" from an empty result by a null check.
			return new ShipmentDetailLite();
		}

        /// <summary>
        /// Gets re-usable shipment detail information for a shipment with a particular package by package id. Use this 
        /// method when you are concerned about getting details into the transport specific to a particular package id.
        /// </summary>
        /// <param name="PACKAGE_ID">The package id.</param>
        /// <returns>A shipment detail for the specified package.</returns>
		public ShipmentDetailLite GetShipmentDetailLiteByPackageId(int PACKAGE_ID)
		{
			// Same flow as the shipment-id variant, keyed by package id.
			byte[] returnBytes = Proxy.GetShipmentDetailLiteByPackageId(PACKAGE_ID);

			if (returnBytes != null)
			{
				ShipmentDetailLite lite = new ShipmentDetailLite();
				SerializationUtility.Deserialize(returnBytes, lite);
				return lite;
			}

			// Same empty-object fallback as the shipment-id variant.
			return new ShipmentDetailLite();
		}

		public EAIDocumentDoc GetReceiptUploadQueue(int BUSINESS_UNIT_ID, string LOCATION_ALIAS)
		{
			// Business unit and location alias go as scalars; the queue comes back as serialized
			// bytes.
			byte[] returnBytes = Proxy.GetReceiptUploadQueue(BUSINESS_UNIT_ID, LOCATION_ALIAS);

			if (returnBytes != null)
			{
				EAIDocumentDoc eventDoc = new EAIDocumentDoc();
                SerializationUtility.Deserialize(returnBytes, eventDoc);
				return eventDoc;
			}

			// The empty-document fallback mirrors the two ShipmentDetailLite methods, unlike the
			// null returned by most other queries.
			return new EAIDocumentDoc();
		}

		public MBLShipmentDoc GetDeliveryShipmentsByLabel(int BUSINESS_UNIT_ID, int INTERMEDIATE_ORIGIN_ENTITY_ID, string LABEL, bool IS_MASTER_LABEL, bool INCLUDE_UNASSIGNED, bool INCLUDE_DELIVERED)
		{
			// All six filters are passed as scalars, with no params object, to the label lookup.
			byte[] returnBytes = Proxy.GetDeliveryShipmentsByLabel(BUSINESS_UNIT_ID, INTERMEDIATE_ORIGIN_ENTITY_ID, LABEL, IS_MASTER_LABEL, INCLUDE_UNASSIGNED, INCLUDE_DELIVERED);

			if (returnBytes != null) {
				MBLShipmentDoc results = new MBLShipmentDoc();
				SerializationUtility.Deserialize(returnBytes, results);
				return results;
			}

			// A null response yields null here, unlike the empty-object fallback used by
			// GetReceiptUploadQueue.
			return null;
		}

		public void RemoveShipmentsFromTrip(int BUSINESS_UNIT_ID, int INTERMEDIATE_ORIGIN_ENTITY_ID, int[] EM_SHIPMENT_IDS, int TRIP_INSTANCE_ID, bool UNEND_TRIP, string AUTHOR, string DEVICE_ID)
		{
			// Every argument, including the id array and author and device strings, goes to the
			// web method unchanged.
			Proxy.RemoveShipmentsFromTrip(BUSINESS_UNIT_ID, INTERMEDIATE_ORIGIN_ENTITY_ID, EM_SHIPMENT_IDS, TRIP_INSTANCE_ID, UNEND_TRIP, AUTHOR, DEVICE_ID);
		}

		public void AddShipmentsToTrip(int BUSINESS_UNIT_ID, int INTERMEDIATE_ORIGIN_ENTITY_ID, int[] EM_SHIPMENT_IDS, int TRIP_INSTANCE_ID, bool UNEND_TRIP, string AUTHOR, string DEVICE_ID)
		{
			// Mirror of RemoveShipmentsFromTrip with the same argument list, calling the add web
			// method.
			Proxy.AddShipmentsToTrip(BUSINESS_UNIT_ID, INTERMEDIATE_ORIGIN_ENTITY_ID, EM_SHIPMENT_IDS, TRIP_INSTANCE_ID, UNEND_TRIP, AUTHOR, DEVICE_ID);
		}

		public void InsertLabelAlert(LabelAlertParams labelAlertParams)
		{
			// The params object is serialized first into a local and then sent; the call returns
			// nothing.
			byte[] alertParamPackage = SerializationUtility.Serialize(labelAlertParams);
			Proxy.InsertLabelAlert(alertParamPackage);
		}

		public void ProcessShipmentPickups(ShipmentPickupDoc doc)
		{
			// Serializes the pickup document and sends it with no reply.
			Proxy.ProcessShipmentPickups(SerializationUtility.Serialize(doc));
		}

		public MBLShipmentDoc ResolvePickupShipmentsByLabel(int TRIP_INSTANCE_ID, int STOP_DETAIL_INSTANCE_ID, LabelAlertParams p) {
			// The trip and stop ids travel as scalars, while the label parameters are serialized.
			byte[] returnBytes = Proxy.ResolvePickupShipmentsByLabel(TRIP_INSTANCE_ID, STOP_DETAIL_INSTANCE_ID, SerializationUtility.Serialize(p));

			if (returnBytes != null) {
				MBLShipmentDoc results = new MBLShipmentDoc();
				SerializationUtility.Deserialize(returnBytes, results);
				return results;
			}

			return null;
		}

		/// <summary>
		/// ETA and ETD updates both send a serialized StopUpdateDoc, and only the web method
		/// differs.
		/// </summary>
		public void UpdateETA(StopUpdateDoc stopUpdateDoc)
		{
			Proxy.UpdateETA(SerializationUtility.Serialize(stopUpdateDoc));
		}

		/// <summary>
		/// Mirrors UpdateETA, calling the ETD web method.
		/// </summary>
		public void UpdateETD(StopUpdateDoc stopUpdateDoc)
		{
			Proxy.UpdateETD(SerializationUtility.Serialize(stopUpdateDoc));
		}

        public void ProcessScheduledShipmentPickups(ShipmentPickupDoc doc)
        {
            // Shares the ShipmentPickupDoc type with ProcessShipmentPickups but targets the
            // scheduled-pickup web method.
            Proxy.ProcessScheduledShipmentPickups(SerializationUtility.Serialize(doc));
        }

		public void InsertSurvey(MBLSurveyDoc surveyDoc) 
		{            
			// The survey is serialized before the call, so a serialization failure occurs before
			// anything is sent.
			byte[] surveyPackage = SerializationUtility.Serialize(surveyDoc);
			Proxy.InsertSurvey(surveyPackage);
		}

        public void PickupContainer(MBLAssetPickupDoc assetPickupDoc)
        {
            // Serializes the asset pickup document and sends it with no reply.
            Proxy.PickupContainer(SerializationUtility.Serialize(assetPickupDoc));
        }

        public void ReturnOrders(MBLReturnOrderDoc returnOrderDoc)
        {
            // Maps to the web method named ProcessReturnOrder.
            Proxy.ProcessReturnOrder(SerializationUtility.Serialize(returnOrderDoc));
        }

        public void ReassignFreight(MBLReassignFreightRequest reassignFreightParams)
        {
            // The reassignment request is serialized whole and sent with no reply.
            Proxy.ReassignFreight(SerializationUtility.Serialize(reassignFreightParams));
        }

        public string[] InsertLabelAlertWithReturn(LabelAlertParams labelAlertParams)
        {
            // Unlike the other calls that return serialized data, the result is a string array
            // returned as-is, with no deserialization and no null fallback.
            return Proxy.InsertLabelAlertWithReturn(SerializationUtility.Serialize(labelAlertParams));
        }

        public void ValidateConveyanceTransactionForArrive(StopUpdateDoc stopUpdateDoc)
        {
            // Returns nothing, so the caller learns of any rejection only through an exception
            // from the call.
            Proxy.ValidateConveyanceTransactionForArrive(SerializationUtility.Serialize(stopUpdateDoc));
        }

        public void ValidateConveyanceTransactionForDepart(StopUpdateDoc stopUpdateDoc)
        {
            // Depart-side counterpart of ValidateConveyanceTransactionForArrive.
            Proxy.ValidateConveyanceTransactionForDepart(SerializationUtility.Serialize(stopUpdateDoc));
        }

        public void UpdateTripMeasures(MBLTripMeasureUpdateDoc tripMeasureDoc)
        {
			// Serializes the trip measure document and sends it with no reply.
			Proxy.UpdateTripMeasures(SerializationUtility.Serialize(tripMeasureDoc));
        }

        public void ValidateConveyanceByBUandID(int BUSINESS_UNIT_ID, string CONVEYANCE_ID_NUMBER)
        {
            // Scalars are passed directly. With no return value, only an exception can signal a
            // failed check.
            Proxy.ValidateConveyanceByBUandID(BUSINESS_UNIT_ID, CONVEYANCE_ID_NUMBER);
        }

        public void ValidatePowerUnitByBUandID(int BUSINESS_UNIT_ID, string POWER_UNIT_NUMBER)
        {
            // Same shape as ValidateConveyanceByBUandID, keyed by power unit number.
            Proxy.ValidatePowerUnitByBUandID(BUSINESS_UNIT_ID, POWER_UNIT_NUMBER);
        }

        public void UpdateDriverPoolInfo(DriverPoolUpdateDoc driverPoolDoc)
        {
            // Serializes the driver pool document and sends it with no reply.
            Proxy.UpdateDriverPoolInfo(SerializationUtility.Serialize(driverPoolDoc));
        }

        public MBLShipmentDoc GetShipmentByCriteria(ShipmentSearchCriteria criteria)
        {
            // The search criteria object is serialized whole rather than split into a params
            // object here.
            byte[] returnBytes = Proxy.GetShipmentByCriteria(SerializationUtility.Serialize(criteria));

            if (returnBytes != null)
            {
                MBLShipmentDoc results = new MBLShipmentDoc();
                SerializationUtility.Deserialize(returnBytes, results);
                return results;
            }

            return null;
        }

        public Trip[] GetActiveTripsByProfileID(int LCID, int BUSINESS_UNIT_ID, string DRIVER_USER_ID)
        {
            // Scalars go straight to the web method, and the response is unwrapped from a TripDoc
            // to its TRIPS array.
            byte[] returnBytes = Proxy.GetActiveTripsByProfileID(LCID, BUSINESS_UNIT_ID, DRIVER_USER_ID);

            if (returnBytes != null)
            {
                TripDoc tripsCollection = new TripDoc();
                SerializationUtility.Deserialize(returnBytes, tripsCollection);
                return tripsCollection.TRIPS;
            }

            return null;
        }

        public int CreateDeliveryTrip(CreateTripContext tripContext)
        {
            // The int result is returned directly from the web method, with no deserialization.
            return Proxy.CreateDeliveryTrip(SerializationUtility.Serialize(tripContext));
        }

		public void UploadSCMImageCaptures(MBLSCMFile[] captures)
		{
			// The file array is wrapped in a params object so that it travels as one serialized
			// payload, as in UploadShipmentImageCaptures.
			SCMDocumentUploadParam SCMDocumentUploadParamDC = new SCMDocumentUploadParam();
			SCMDocumentUploadParamDC.MBLSCMFiles = captures;

			Proxy.UploadSCMImageCaptures(SerializationUtility.Serialize(SCMDocumentUploadParamDC));
		}
   }
}
