/*
 * Client proxy for the SOAP web service that tracks trips, stops, shipments and packages: trip
 * queries, stop arrivals and departures, shipment consolidation, receipt, delivery and pickup,
 * package references, label alerts, image and survey uploads. Documents travel as byte arrays
 * sent as base64 text and are not interpreted here. Blocking calls only.
 */
namespace Elsazo.MatrixMobile.CF.ShipmentTrackingWS {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Every public method stands for one remote operation in this binding's namespace. The base
    /// SoapHttpClientProtocol serializes the arguments, posts them, blocks until the reply arrives
    /// or Timeout elapses, and parses the reply. A byte[] argument or result travels as base64 text
    /// and is never opened by the proxy, so its layout is agreed only between caller and service.
    /// DebuggerStepThrough makes the debugger step over these methods.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ShipmentTrackingWSSoap", Namespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking")]
    public class ShipmentTrackingWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Only a built-in default endpoint is set. Each Invoke posts to the Url current at call
        /// time, so a caller targets a different server by setting Url on the instance before
        /// calling.
        /// </summary>
        public ShipmentTrackingWS() {
            this.Url = "http://localhost:4190/ShipmentTrackingWS.asmx";
        }
        
        /// <summary>
        /// This attribute supplies both the SOAPAction header and the wrapper element name, and the
        /// same namespace is used for request and response. All three must match what the service
        /// publishes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/GetArrivedShipmentsToBeConsolidated", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetArrivedShipmentsToBeConsolidated([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            // Invoke finds this method's metadata by the name string, so the string must equal the
            // C# method name. The single data argument becomes the only child of the wrapper
            // element.
            object[] results = this.Invoke("GetArrivedShipmentsToBeConsolidated", new object[] {
                        data});
            // Index 0 holds the return value, which the serializer has already decoded from base64
            // into bytes.
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// The request and reply have the same shape as GetArrivedShipmentsToBeConsolidated. Which
        /// shipments come back depends only on the operation name sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/GetShipmentsToBeConsolidated", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetShipmentsToBeConsolidated([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            object[] results = this.Invoke("GetShipmentsToBeConsolidated", new object[] {
                        data});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// The signature is identical to GetShipmentsToBeConsolidated. The proxy never chooses
        /// between the full and Lite operations, so the method the caller picks decides which one
        /// the service runs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/GetShipmentsToBeConsolidatedLite", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetShipmentsToBeConsolidatedLite([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            object[] results = this.Invoke("GetShipmentsToBeConsolidatedLite", new object[] {
                        data});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// This method is void: the consolidation document is sent and nothing comes back. The only
        /// feedback is whether Invoke returns or throws.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/ConsolidateShipments", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ConsolidateShipments([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] shipmentConsolDoc) {
            // The element carrying the document is named shipmentConsolDoc, taken from the
            // parameter name, so renaming the parameter changes the request.
            this.Invoke("ConsolidateShipments", new object[] {
                        shipmentConsolDoc});
        }
        
        /// <summary>
        /// The query and the result are both opaque byte arrays. The Lite operation below has
        /// exactly the same signature.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/GetShipmentsToBeReceivedByBusinessUnit", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetShipmentsToBeReceivedByBusinessUnit([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            object[] results = this.Invoke("GetShipmentsToBeReceivedByBusinessUnit", new object[] {
                        data});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// Only the operation name separates this method from
        /// GetShipmentsToBeReceivedByBusinessUnit. Both take and return the same byte arrays.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/GetShipmentsToBeReceivedByBusinessUnitLite", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetShipmentsToBeReceivedByBusinessUnitLite([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            object[] results = this.Invoke("GetShipmentsToBeReceivedByBusinessUnitLite", new object[] {
                        data});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// It sends the receipt document under the element name shipmentReceiptDoc and returns
        /// nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/ReceiveFullShipments", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReceiveFullShipments([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] shipmentReceiptDoc) {
            this.Invoke("ReceiveFullShipments", new object[] {
                        shipmentReceiptDoc});
        }
        
        /// <summary>
        /// This blocks like every other method here, because Async is part of the remote operation
        /// name, not a different calling pattern in this proxy. It sends BUSINESS_UNIT_ID and
        /// LOCATION_ALIAS ahead of the same receipt document that ReceiveFullShipments takes alone.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/ReceiveFullShipmentsAsync", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReceiveFullShipmentsAsync(int BUSINESS_UNIT_ID, string LOCATION_ALIAS, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] shipmentReceiptDoc) {
            // The array order must follow the signature: business unit first, then alias, then the
            // document.
            this.Invoke("ReceiveFullShipmentsAsync", new object[] {
                        BUSINESS_UNIT_ID,
                        LOCATION_ALIAS,
                        shipmentReceiptDoc});
        }
        
        /// <summary>
        /// This is the first call in the class that takes plain ints rather than a document. LCID,
        /// BUSINESS_UNIT_ID and TRIP_INSTANCE_ID become three child elements in that order, while
        /// the reply is still a base64 byte array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/GetTripById", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetTripById(int LCID, int BUSINESS_UNIT_ID, int TRIP_INSTANCE_ID) {
            // Invoke pairs values with parameters by position, so this array has to list them in
            // signature order. Swapping two ints would send the wrong value under each element
            // name without any error.
            object[] results = this.Invoke("GetTripById", new object[] {
                        LCID,
                        BUSINESS_UNIT_ID,
                        TRIP_INSTANCE_ID});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// This extends GetTripById with a fourth int, POPULATION_LEVEL, appended last. No value
        /// for it is defined or checked anywhere in this proxy.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/GetTripByIdAndPopulationLevel", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetTripByIdAndPopulationLevel(int LCID, int BUSINESS_UNIT_ID, int TRIP_INSTANCE_ID, int POPULATION_LEVEL) {
            // The fourth position in the array carries POPULATION_LEVEL and must stay last to
            // match the signature.
            object[] results = this.Invoke("GetTripByIdAndPopulationLevel", new object[] {
                        LCID,
                        BUSINESS_UNIT_ID,
                        TRIP_INSTANCE_ID,
                        POPULATION_LEVEL});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// STOP_EXCLUDE_LIST is an int array. The serializer writes it as one child element that
        /// holds one element per entry, so each excluded stop id travels separately inside the
        /// request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/GetByIdExcludeStops", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetByIdExcludeStops(int LCID, int BUSINESS_UNIT_ID, int TRIP_INSTANCE_ID, int[] STOP_EXCLUDE_LIST) {
            // The array itself takes a single position in the object array, as the fourth
            // argument, not one position per excluded stop.
            object[] results = this.Invoke("GetByIdExcludeStops", new object[] {
                        LCID,
                        BUSINESS_UNIT_ID,
                        TRIP_INSTANCE_ID,
                        STOP_EXCLUDE_LIST});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// The date criteria travel inside the byte array rather than as typed parameters, so this
        /// proxy cannot check them. The same holds for each GetTripsBy operation below that takes
        /// data.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/GetTripsByDate", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetTripsByDate([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            object[] results = this.Invoke("GetTripsByDate", new object[] {
                        data});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// It uses the same single-document request as GetTripsByDate. Any location filter must be
        /// packed into the bytes by the caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/GetTripsByDateAndLocation", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetTripsByDateAndLocation([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            object[] results = this.Invoke("GetTripsByDateAndLocation", new object[] {
                        data});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// This is another byte-array query, and only the operation name tells the service to
        /// search by route id number and date.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/GetTripsByRouteIDNumberAndDate", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetTripsByRouteIDNumberAndDate([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            object[] results = this.Invoke("GetTripsByRouteIDNumberAndDate", new object[] {
                        data});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// It follows the same pattern as the route variant, with the operation name selecting the
        /// conveyance search.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/GetTripsByConveyanceIDNumberAndDate", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetTripsByConveyanceIDNumberAndDate([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            object[] results = this.Invoke("GetTripsByConveyanceIDNumberAndDate", new object[] {
                        data});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// It mixes three ints with one string, ROUTE_MGR_NUMBER, which is sent as text in the
        /// fourth element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/GetTripByIdAndDriverNumber", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetTripByIdAndDriverNumber(int LCID, int BUSINESS_UNIT_ID, int TRIP_INSTANCE_ID, string ROUTE_MGR_NUMBER) {
            // The string is passed through unchanged. Any padding or case in the caller's value
            // reaches the service as it stands.
            object[] results = this.Invoke("GetTripByIdAndDriverNumber", new object[] {
                        LCID,
                        BUSINESS_UNIT_ID,
                        TRIP_INSTANCE_ID,
                        ROUTE_MGR_NUMBER});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// This drops TRIP_INSTANCE_ID from the previous operation's list and keeps LCID,
        /// BUSINESS_UNIT_ID and ROUTE_MGR_NUMBER in that order. It can return several trips, all
        /// packed into one byte array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/GetTripsByDriverNumber", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetTripsByDriverNumber(int LCID, int BUSINESS_UNIT_ID, string ROUTE_MGR_NUMBER) {
            object[] results = this.Invoke("GetTripsByDriverNumber", new object[] {
                        LCID,
                        BUSINESS_UNIT_ID,
                        ROUTE_MGR_NUMBER});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// This is a byte-array query like the other GetTripsBy...AndDate calls, with the operation
        /// name selecting the master route search.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/GetTripsByMasterRouteIDNumberAndDate", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetTripsByMasterRouteIDNumberAndDate([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            object[] results = this.Invoke("GetTripsByMasterRouteIDNumberAndDate", new object[] {
                        data});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// The third argument is a string named DRIVER_USER_ID, so the caller's identifier must be
        /// passed as text under that element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/GetActiveTripsByProfileID", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetActiveTripsByProfileID(int LCID, int BUSINESS_UNIT_ID, string DRIVER_USER_ID) {
            object[] results = this.Invoke("GetActiveTripsByProfileID", new object[] {
                        LCID,
                        BUSINESS_UNIT_ID,
                        DRIVER_USER_ID});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// It sends a trip creation document and gets back a plain int rather than a byte array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/CreateDeliveryTrip", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreateDeliveryTrip([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] createTripContext) {
            object[] results = this.Invoke("CreateDeliveryTrip", new object[] {
                        createTripContext});
            // Index 0 is unboxed to int. The serializer builds the value according to this
            // method's int return type.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// This method is void: the delivery document goes out, and only an exception reports that
        /// the call failed.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/ProcessShipmentDeliveries", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ProcessShipmentDeliveries([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] shipmentDeliveryDoc) {
            this.Invoke("ProcessShipmentDeliveries", new object[] {
                        shipmentDeliveryDoc});
        }
        
        /// <summary>
        /// It has the same single-document, no-return shape as ProcessShipmentDeliveries, with the
        /// element named shipmentPickupDoc.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/ProcessShipmentPickups", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ProcessShipmentPickups([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] shipmentPickupDoc) {
            this.Invoke("ProcessShipmentPickups", new object[] {
                        shipmentPickupDoc});
        }
        
        /// <summary>
        /// It takes the same shipmentPickupDoc element as ProcessShipmentPickups. The two are told
        /// apart on the wire only by SOAPAction and wrapper element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/ProcessScheduledShipmentPickups", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ProcessScheduledShipmentPickups([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] shipmentPickupDoc) {
            this.Invoke("ProcessScheduledShipmentPickups", new object[] {
                        shipmentPickupDoc});
        }
        
        /// <summary>
        /// ArriveStop, DepartStop, UpdateETA, UpdateETD and both ValidateConveyanceTransaction
        /// operations each send one base64 element named stopUpdateDoc. A document built for one
        /// can be passed to any of them without a proxy error, so the operation name alone decides
        /// what the service does with it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/ArriveStop", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ArriveStop([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] stopUpdateDoc) {
            this.Invoke("ArriveStop", new object[] {
                        stopUpdateDoc});
        }
        
        /// <summary>
        /// This is the departure counterpart of ArriveStop, with the same stopUpdateDoc argument
        /// and no result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/DepartStop", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DepartStop([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] stopUpdateDoc) {
            this.Invoke("DepartStop", new object[] {
                        stopUpdateDoc});
        }
        
        /// <summary>
        /// It returns nothing, so the caller gets no updated stop data back from this call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/UpdateETA", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateETA([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] stopUpdateDoc) {
            this.Invoke("UpdateETA", new object[] {
                        stopUpdateDoc});
        }
        
        /// <summary>
        /// It has the same argument and void result as UpdateETA, and only the operation name
        /// differs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/UpdateETD", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateETD([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] stopUpdateDoc) {
            this.Invoke("UpdateETD", new object[] {
                        stopUpdateDoc});
        }
        
        /// <summary>
        /// This validation call returns nothing. Any outcome the service reports can reach the
        /// caller only as an exception thrown by Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/ValidateConveyanceTransactionForArrive", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ValidateConveyanceTransactionForArrive([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] stopUpdateDoc) {
            this.Invoke("ValidateConveyanceTransactionForArrive", new object[] {
                        stopUpdateDoc});
        }
        
        /// <summary>
        /// This is the departure counterpart of the arrive check and uses the same stopUpdateDoc
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/ValidateConveyanceTransactionForDepart", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ValidateConveyanceTransactionForDepart([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] stopUpdateDoc) {
            this.Invoke("ValidateConveyanceTransactionForDepart", new object[] {
                        stopUpdateDoc});
        }
        
        /// <summary>
        /// It validates by two plain values rather than a document: BUSINESS_UNIT_ID as an int and
        /// CONVEYANCE_ID_NUMBER as text. Like the other validations, it returns nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/ValidateConveyanceByBUandID", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ValidateConveyanceByBUandID(int BUSINESS_UNIT_ID, string CONVEYANCE_ID_NUMBER) {
            this.Invoke("ValidateConveyanceByBUandID", new object[] {
                        BUSINESS_UNIT_ID,
                        CONVEYANCE_ID_NUMBER});
        }
        
        /// <summary>
        /// It has the same shape as ValidateConveyanceByBUandID, with POWER_UNIT_NUMBER as the text
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/ValidatePowerUnitByBUandID", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ValidatePowerUnitByBUandID(int BUSINESS_UNIT_ID, string POWER_UNIT_NUMBER) {
            this.Invoke("ValidatePowerUnitByBUandID", new object[] {
                        BUSINESS_UNIT_ID,
                        POWER_UNIT_NUMBER});
        }
        
        /// <summary>
        /// It sends one document under the element tripMeasureUpdateDoc and returns no result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/UpdateTripMeasures", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateTripMeasures([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] tripMeasureUpdateDoc) {
            this.Invoke("UpdateTripMeasures", new object[] {
                        tripMeasureUpdateDoc});
        }
        
        /// <summary>
        /// It sends one document under the element driverPoolUpdateDoc and returns no result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/UpdateDriverPoolInfo", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateDriverPoolInfo([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] driverPoolUpdateDoc) {
            this.Invoke("UpdateDriverPoolInfo", new object[] {
                        driverPoolUpdateDoc});
        }
        
        /// <summary>
        /// The image data goes out as one base64 element named data. Base64 writes every 3 bytes as
        /// 4 characters, so the request grows by about a third: 300,000 bytes become 400,000
        /// characters.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/UploadShipmentImageCaptures", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UploadShipmentImageCaptures([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            this.Invoke("UploadShipmentImageCaptures", new object[] {
                        data});
        }
        
        /// <summary>
        /// It has the same upload shape and the same base64 growth as UploadShipmentImageCaptures.
        /// Only the operation name differs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/UploadSCMImageCaptures", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UploadSCMImageCaptures([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            this.Invoke("UploadSCMImageCaptures", new object[] {
                        data});
        }
        
        /// <summary>
        /// This is the scalar form: one package id, the reference text and its type id, sent as
        /// three child elements in that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/InsOrUpdShipmentPackageReference", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsOrUpdShipmentPackageReference(int EM_SHIPMENT_PACKAGE_ID, string REFERENCE_NUMBER, int REFERENCE_TYPE_ID) {
            this.Invoke("InsOrUpdShipmentPackageReference", new object[] {
                        EM_SHIPMENT_PACKAGE_ID,
                        REFERENCE_NUMBER,
                        REFERENCE_TYPE_ID});
        }
        
        /// <summary>
        /// The audited form takes a single document named xDockUpdateContext instead of the three
        /// scalars, so every detail travels inside the bytes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/InsOrUpdShipmentPackageReferenceWithAudit", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsOrUpdShipmentPackageReferenceWithAudit([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] xDockUpdateContext) {
            this.Invoke("InsOrUpdShipmentPackageReferenceWithAudit", new object[] {
                        xDockUpdateContext});
        }
        
        /// <summary>
        /// It sends one reference number and type together with a list of package ids. The
        /// parameter name EM_SHIPMENT_PACKAGE_IDs, including its trailing lowercase s, is the
        /// element name on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/InsOrUpdShipmentPackageReferences", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsOrUpdShipmentPackageReferences(int[] EM_SHIPMENT_PACKAGE_IDs, string REFERENCE_NUMBER, int REFERENCE_TYPE_ID) {
            this.Invoke("InsOrUpdShipmentPackageReferences", new object[] {
                        EM_SHIPMENT_PACKAGE_IDs,
                        REFERENCE_NUMBER,
                        REFERENCE_TYPE_ID});
        }
        
        /// <summary>
        /// This delete counterpart sends the package id and reference type only, with no reference
        /// number.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/DelShipmentPackageReference", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DelShipmentPackageReference(int EM_SHIPMENT_PACKAGE_ID, int REFERENCE_TYPE_ID) {
            this.Invoke("DelShipmentPackageReference", new object[] {
                        EM_SHIPMENT_PACKAGE_ID,
                        REFERENCE_TYPE_ID});
        }
        
        /// <summary>
        /// This is the audited delete, again carrying everything inside xDockUpdateContext.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/DelShipmentPackageReferenceWithAudit", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DelShipmentPackageReferenceWithAudit([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] xDockUpdateContext) {
            this.Invoke("DelShipmentPackageReferenceWithAudit", new object[] {
                        xDockUpdateContext});
        }
        
        /// <summary>
        /// This is the array form of the delete. The ids are written one element per entry inside
        /// EM_SHIPMENT_PACKAGE_IDs, followed by the single type id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/DelShipmentPackageReferences", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DelShipmentPackageReferences(int[] EM_SHIPMENT_PACKAGE_IDs, int REFERENCE_TYPE_ID) {
            this.Invoke("DelShipmentPackageReferences", new object[] {
                        EM_SHIPMENT_PACKAGE_IDs,
                        REFERENCE_TYPE_ID});
        }
        
        /// <summary>
        /// It is looked up by one int, EM_SHIPMENT_ID, and the reply comes back as base64 bytes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/GetShipmentDetailLiteByShipmentId", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetShipmentDetailLiteByShipmentId(int EM_SHIPMENT_ID) {
            object[] results = this.Invoke("GetShipmentDetailLiteByShipmentId", new object[] {
                        EM_SHIPMENT_ID});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// The reply has the same shape as the shipment-id lookup, but it is keyed by PACKAGE_ID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/GetShipmentDetailLiteByPackageId", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetShipmentDetailLiteByPackageId(int PACKAGE_ID) {
            object[] results = this.Invoke("GetShipmentDetailLiteByPackageId", new object[] {
                        PACKAGE_ID});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// It is keyed by business unit and location alias, the same pair that
        /// ReceiveFullShipmentsAsync sends ahead of its document.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/GetReceiptUploadQueue", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetReceiptUploadQueue(int BUSINESS_UNIT_ID, string LOCATION_ALIAS) {
            object[] results = this.Invoke("GetReceiptUploadQueue", new object[] {
                        BUSINESS_UNIT_ID,
                        LOCATION_ALIAS});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// It takes six arguments in a fixed order: two ints, the label text, then three bools
        /// written as XML boolean text.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/GetDeliveryShipmentsByLabel", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetDeliveryShipmentsByLabel(int BUSINESS_UNIT_ID, int INTERMEDIATE_ORIGIN_ENTITY_ID, string LABEL, bool IS_MASTER_LABEL, bool INCLUDE_UNASSIGNED, bool INCLUDE_DELIVERED) {
            // Because the array is matched by position, swapping IS_MASTER_LABEL,
            // INCLUDE_UNASSIGNED or INCLUDE_DELIVERED here would send each flag under another name
            // without any error.
            object[] results = this.Invoke("GetDeliveryShipmentsByLabel", new object[] {
                        BUSINESS_UNIT_ID,
                        INTERMEDIATE_ORIGIN_ENTITY_ID,
                        LABEL,
                        IS_MASTER_LABEL,
                        INCLUDE_UNASSIGNED,
                        INCLUDE_DELIVERED});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// Two ints identify the trip instance and stop detail instance, and the third argument is
        /// a base64 document. The reply is also bytes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/ResolvePickupShipmentsByLabel", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ResolvePickupShipmentsByLabel(int TRIP_INSTANCE_ID, int STOP_DETAIL_INSTANCE_ID, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            object[] results = this.Invoke("ResolvePickupShipmentsByLabel", new object[] {
                        TRIP_INSTANCE_ID,
                        STOP_DETAIL_INSTANCE_ID,
                        data});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// One criteria document goes in and one byte-array result comes out. No criterion is
        /// visible to the proxy.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/GetShipmentByCriteria", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetShipmentByCriteria([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] shipmentSearchCriteria) {
            object[] results = this.Invoke("GetShipmentByCriteria", new object[] {
                        shipmentSearchCriteria});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// It takes seven parameters in this order: business unit, intermediate origin entity,
        /// shipment id array, trip instance, the UNEND_TRIP flag, then AUTHOR and DEVICE_ID as
        /// text. It returns nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/RemoveShipmentsFromTrip", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveShipmentsFromTrip(int BUSINESS_UNIT_ID, int INTERMEDIATE_ORIGIN_ENTITY_ID, int[] EM_SHIPMENT_IDS, int TRIP_INSTANCE_ID, bool UNEND_TRIP, string AUTHOR, string DEVICE_ID) {
            this.Invoke("RemoveShipmentsFromTrip", new object[] {
                        BUSINESS_UNIT_ID,
                        INTERMEDIATE_ORIGIN_ENTITY_ID,
                        EM_SHIPMENT_IDS,
                        TRIP_INSTANCE_ID,
                        UNEND_TRIP,
                        AUTHOR,
                        DEVICE_ID});
        }
        
        /// <summary>
        /// Its parameter list is identical to RemoveShipmentsFromTrip, so a caller can pass the
        /// same values to either. The method called is the only thing that decides between add and
        /// remove.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/AddShipmentsToTrip", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddShipmentsToTrip(int BUSINESS_UNIT_ID, int INTERMEDIATE_ORIGIN_ENTITY_ID, int[] EM_SHIPMENT_IDS, int TRIP_INSTANCE_ID, bool UNEND_TRIP, string AUTHOR, string DEVICE_ID) {
            // The array order mirrors RemoveShipmentsFromTrip exactly.
            this.Invoke("AddShipmentsToTrip", new object[] {
                        BUSINESS_UNIT_ID,
                        INTERMEDIATE_ORIGIN_ENTITY_ID,
                        EM_SHIPMENT_IDS,
                        TRIP_INSTANCE_ID,
                        UNEND_TRIP,
                        AUTHOR,
                        DEVICE_ID});
        }
        
        /// <summary>
        /// This is the void variant: the alert document is sent and no result comes back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/InsertLabelAlert", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertLabelAlert([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            this.Invoke("InsertLabelAlert", new object[] {
                        data});
        }
        
        /// <summary>
        /// It sends the same request as InsertLabelAlert but returns a string array. Unlike byte[]
        /// results, the array is not marked base64, so the reply carries each string as its own
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/InsertLabelAlertWithReturn", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] InsertLabelAlertWithReturn([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            object[] results = this.Invoke("InsertLabelAlertWithReturn", new object[] {
                        data});
            // Index 0 is cast to string[] as deserialized, with no length check here.
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// It sends a single survey document under the element surveyDoc and returns no result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/InsertSurvey", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertSurvey([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] surveyDoc) {
            this.Invoke("InsertSurvey", new object[] {
                        surveyDoc});
        }
        
        /// <summary>
        /// It sends a single document under assetPickupDoc and returns no result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/PickupContainer", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PickupContainer([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] assetPickupDoc) {
            this.Invoke("PickupContainer", new object[] {
                        assetPickupDoc});
        }
        
        /// <summary>
        /// It sends a single document under returnOrderDoc and returns no result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/ProcessReturnOrder", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ProcessReturnOrder([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] returnOrderDoc) {
            this.Invoke("ProcessReturnOrder", new object[] {
                        returnOrderDoc});
        }
        
        /// <summary>
        /// It sends a single document under reassignFreightRequest. As with every void operation
        /// here, a failure reaches the caller only as an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ShipmentTracking/ReassignFreight", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ShipmentTracking", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReassignFreight([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] reassignFreightRequest) {
            this.Invoke("ReassignFreight", new object[] {
                        reassignFreightRequest});
        }
    }
}
