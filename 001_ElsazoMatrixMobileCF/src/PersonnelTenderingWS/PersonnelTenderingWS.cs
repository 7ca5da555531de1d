/*
 * Client proxy for a SOAP web service that handles driver work offers. It fetches pending offers,
 * sends a driver's reply, reports and reads driver availability, and loads shipment details for
 * one offer. Each operation comes as a blocking call plus a Begin/End pair, and all go through
 * SoapHttpClientProtocol with arguments packed into an object array. Payloads are byte arrays sent
 * as base64 text and are not interpreted here.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Elsazo.MatrixMobile.CF.PersonnelTenderingWS {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The binding name and namespace, together with each method's SOAP action and namespaces, must
    /// match what the service expects. They set the SOAPAction header and the element namespaces of
    /// every message.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name=@"PersonnelTenderingWSSoap", Namespace=@"http://www.freightco.example/Matrix/Leviathan/PersonnelTendering")]
    public class PersonnelTenderingWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        public PersonnelTenderingWS() {
            // Url can be reassigned after construction, and each call uses the value current at
            // the time it is made.
            this.Url = @"http://localhost:4190/PersonnelTenderingWS.asmx";
        }
        
        /// <summary>
        /// With document/literal wrapped style, the request is one element named after the method
        /// that holds a data element. The base64Binary type sends the bytes as base64 text.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute(@"http://www.freightco.example/Matrix/Leviathan/PersonnelTendering/GetPendingPersonnelTendersForD" +
            @"river", RequestNamespace=@"http://www.freightco.example/Matrix/Leviathan/PersonnelTendering", ResponseNamespace=@"http://www.freightco.example/Matrix/Leviathan/PersonnelTendering", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetPendingPersonnelTendersForDriver([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            // The string passed to Invoke must equal this method's name, because the protocol
            // finds the SOAP attributes by that name. A fault from the service is raised here as
            // an exception.
            object[] results = this.Invoke("GetPendingPersonnelTendersForDriver", new object[] {
                        data});
            // Invoke returns the response parts in order; this operation has only one, the byte
            // array.
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking. The returned IAsyncResult must later be passed
        /// to EndGetPendingPersonnelTendersForDriver.
        /// </summary>
        public System.IAsyncResult BeginGetPendingPersonnelTendersForDriver(byte[] data, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPendingPersonnelTendersForDriver", new object[] {
                        data}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call finishes, and throws here any error that occurred during the call.
        /// </summary>
        public byte[] EndGetPendingPersonnelTendersForDriver(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute(@"http://www.freightco.example/Matrix/Leviathan/PersonnelTendering/UpdatePersonnelTenderRespo" +
            @"nse", RequestNamespace=@"http://www.freightco.example/Matrix/Leviathan/PersonnelTendering", ResponseNamespace=@"http://www.freightco.example/Matrix/Leviathan/PersonnelTendering", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdatePersonnelTenderResponse([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            // This operation returns nothing, so the results array goes unused, but a service
            // fault still throws.
            object[] results = this.Invoke("UpdatePersonnelTenderResponse", new object[] {
                        data});
        }
        
        public System.IAsyncResult BeginUpdatePersonnelTenderResponse(byte[] data, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdatePersonnelTenderResponse", new object[] {
                        data}, callback, asyncState);
        }
        
        public void EndUpdatePersonnelTenderResponse(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Success is shown only by the call returning without an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute(@"http://www.freightco.example/Matrix/Leviathan/PersonnelTendering/UpdateDriverIPandAvailabil" +
            @"ity", RequestNamespace=@"http://www.freightco.example/Matrix/Leviathan/PersonnelTendering", ResponseNamespace=@"http://www.freightco.example/Matrix/Leviathan/PersonnelTendering", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateDriverIPandAvailability([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            object[] results = this.Invoke("UpdateDriverIPandAvailability", new object[] {
                        data});
        }
        
        public System.IAsyncResult BeginUpdateDriverIPandAvailability(byte[] data, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateDriverIPandAvailability", new object[] {
                        data}, callback, asyncState);
        }
        
        public void EndUpdateDriverIPandAvailability(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute(@"http://www.freightco.example/Matrix/Leviathan/PersonnelTendering/GetDriverAvailability" +
            @"", RequestNamespace=@"http://www.freightco.example/Matrix/Leviathan/PersonnelTendering", ResponseNamespace=@"http://www.freightco.example/Matrix/Leviathan/PersonnelTendering", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetDriverAvailability(int personnelId) {
            // The personnel id is sent as a plain integer element rather than as base64 bytes.
            object[] results = this.Invoke("GetDriverAvailability", new object[] {
                        personnelId});
            return ((byte[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetDriverAvailability(int personnelId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDriverAvailability", new object[] {
                        personnelId}, callback, asyncState);
        }
        
        public byte[] EndGetDriverAvailability(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute(@"http://www.freightco.example/Matrix/Leviathan/PersonnelTendering/GetShipmentInfoByTenderId" +
            @"", RequestNamespace=@"http://www.freightco.example/Matrix/Leviathan/PersonnelTendering", ResponseNamespace=@"http://www.freightco.example/Matrix/Leviathan/PersonnelTendering", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetShipmentInfoByTenderId(int LCID, int BUSINESS_UNIT_ID, int PERSONNEL_ID, int PERSONNEL_TENDER_ID) {
            // Invoke matches array items by position to the method parameters. Reordering the
            // parameters or the array without changing the other sends values under the wrong
            // element names.
            object[] results = this.Invoke("GetShipmentInfoByTenderId", new object[] {
                        LCID,
                        BUSINESS_UNIT_ID,
                        PERSONNEL_ID,
                        PERSONNEL_TENDER_ID});
            return ((byte[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetShipmentInfoByTenderId(int LCID, int BUSINESS_UNIT_ID, int PERSONNEL_ID, int PERSONNEL_TENDER_ID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetShipmentInfoByTenderId", new object[] {
                        LCID,
                        BUSINESS_UNIT_ID,
                        PERSONNEL_ID,
                        PERSONNEL_TENDER_ID}, callback, asyncState);
        }
        
        /// <summary>
        /// Throws here any error raised during the asynchronous shipment lookup.
        /// </summary>
        public byte[] EndGetShipmentInfoByTenderId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
    }
}
