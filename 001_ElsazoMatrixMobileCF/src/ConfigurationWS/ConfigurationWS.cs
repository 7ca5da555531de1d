/*
 * Calls a remote SOAP configuration service over HTTP, with one client method per operation. Each
 * operation has a blocking form that calls Invoke and casts the first result to byte[], and a
 * Begin/End pair that starts the call with BeginInvoke and later collects the result through the
 * IAsyncResult. Request and reply payloads are opaque byte arrays sent as base64 text inside
 * document/literal, wrapped XML, so callers pack and unpack them themselves; the only typed
 * argument is the business unit id. Url, Timeout and Credentials come from the
 * SoapHttpClientProtocol base and apply to every call made on the instance.
 */
namespace Elsazo.MatrixMobile.CF.ConfigurationWS {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ConfigurationWSSoap", Namespace="http://www.belvotix.com/Matrix/Leviathan/Configuration")]
    public class ConfigurationWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public ConfigurationWS() {
            // Every call goes to this default endpoint on the local machine unless Url is assigned
            // first.
            this.Url = "http://localhost:4190/ConfigurationWS.asmx";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.belvotix.com/Matrix/Leviathan/Configuration/GetPickupDeliveryCo" +
            "nfigDataDoc", RequestNamespace="http://www.belvotix.com/Matrix/Leviathan/Configuration", ResponseNamespace="http://www.belvotix.com/Matrix/Leviathan/Configuration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetPickupDeliveryConfigDataDoc([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            // The name passed to Invoke must match this method's name, because the base class
            // looks up the SOAP attributes on the method of that name; a fault reported by the
            // service is thrown as a SoapException.
            object[] results = this.Invoke("GetPickupDeliveryConfigDataDoc", new object[] {
                        data});
            // The reply has one element, the base64 return value already decoded to bytes.
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetPickupDeliveryConfigDataDoc(byte[] data, System.AsyncCallback callback, object asyncState) {
            // Returns at once; the callback, if given, runs when the reply arrives, and asyncState
            // is carried in the returned IAsyncResult.
            return this.BeginInvoke("GetPickupDeliveryConfigDataDoc", new object[] {
                        data}, callback, asyncState);
        }
        
        /// <remarks/>
        public byte[] EndGetPickupDeliveryConfigDataDoc(System.IAsyncResult asyncResult) {
            // Must be given the IAsyncResult from the matching Begin call; it blocks until the
            // reply arrives and rethrows any failure of the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.belvotix.com/Matrix/Leviathan/Configuration/GetCrossdockConfigDa" +
            "taDoc", RequestNamespace="http://www.belvotix.com/Matrix/Leviathan/Configuration", ResponseNamespace="http://www.belvotix.com/Matrix/Leviathan/Configuration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetCrossdockConfigDataDoc([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            // Same request and reply shape as the pickup call, differing only in the operation
            // name and action.
            object[] results = this.Invoke("GetCrossdockConfigDataDoc", new object[] {
                        data});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetCrossdockConfigDataDoc(byte[] data, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCrossdockConfigDataDoc", new object[] {
                        data}, callback, asyncState);
        }
        
        /// <remarks/>
        public byte[] EndGetCrossdockConfigDataDoc(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.belvotix.com/Matrix/Leviathan/Configuration/GetAdHocShipmentCons" +
            "olidationConfigDataDoc", RequestNamespace="http://www.belvotix.com/Matrix/Leviathan/Configuration", ResponseNamespace="http://www.belvotix.com/Matrix/Leviathan/Configuration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetAdHocShipmentConsolidationConfigDataDoc([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            // The consolidation request uses the same opaque byte-array request and reply as the
            // other configuration operations.
            object[] results = this.Invoke("GetAdHocShipmentConsolidationConfigDataDoc", new object[] {
                        data});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAdHocShipmentConsolidationConfigDataDoc(byte[] data, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAdHocShipmentConsolidationConfigDataDoc", new object[] {
                        data}, callback, asyncState);
        }
        
        /// <remarks/>
        public byte[] EndGetAdHocShipmentConsolidationConfigDataDoc(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.belvotix.com/Matrix/Leviathan/Configuration/GetAllBusinessUnits" +
            "", RequestNamespace="http://www.belvotix.com/Matrix/Leviathan/Configuration", ResponseNamespace="http://www.belvotix.com/Matrix/Leviathan/Configuration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetAllBusinessUnits() {
            // No parameters, so the argument array is empty and the request body is just the
            // wrapper element.
            object[] results = this.Invoke("GetAllBusinessUnits", new object[0]);
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAllBusinessUnits(System.AsyncCallback callback, object asyncState) {
            // The empty argument array must match the parameterless signature of
            // GetAllBusinessUnits, which Invoke looks up by name.
            return this.BeginInvoke("GetAllBusinessUnits", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public byte[] EndGetAllBusinessUnits(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.belvotix.com/Matrix/Leviathan/Configuration/GetAllCustomersByBus" +
            "inessUnitId", RequestNamespace="http://www.belvotix.com/Matrix/Leviathan/Configuration", ResponseNamespace="http://www.belvotix.com/Matrix/Leviathan/Configuration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetAllCustomersByBusinessUnitId(int BUSINESS_UNIT_ID) {
            // The int is sent as an XML element named after the parameter, BUSINESS_UNIT_ID, so
            // renaming the parameter changes the request the service receives.
            object[] results = this.Invoke("GetAllCustomersByBusinessUnitId", new object[] {
                        BUSINESS_UNIT_ID});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAllCustomersByBusinessUnitId(int BUSINESS_UNIT_ID, System.AsyncCallback callback, object asyncState) {
            // Arguments are passed in declaration order, which is how the base class maps them
            // onto the request elements.
            return this.BeginInvoke("GetAllCustomersByBusinessUnitId", new object[] {
                        BUSINESS_UNIT_ID}, callback, asyncState);
        }
        
        /// <remarks/>
        public byte[] EndGetAllCustomersByBusinessUnitId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
         /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.belvotix.com/Matrix/Leviathan/Configuration/GetDriverDisclaimer", RequestNamespace="http://www.belvotix.com/Matrix/Leviathan/Configuration", ResponseNamespace="http://www.belvotix.com/Matrix/Leviathan/Configuration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetDriverDisclaimer([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] getDriverDisclaimerParams) {
            // The parameters arrive already packed into bytes by the caller, and the service sees
            // only their base64 form.
            object[] results = this.Invoke("GetDriverDisclaimer", new object[] {
                        getDriverDisclaimerParams});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDriverDisclaimer(byte[] getDriverDisclaimerParams, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDriverDisclaimer", new object[] {
                        getDriverDisclaimerParams}, callback, asyncState);
        }
        
        /// <remarks/>
        public byte[] EndGetDriverDisclaimer(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.belvotix.com/Matrix/Leviathan/Configuration/UpdateDriverDisclaime" +
            "rRegistration", RequestNamespace="http://www.belvotix.com/Matrix/Leviathan/Configuration", ResponseNamespace="http://www.belvotix.com/Matrix/Leviathan/Configuration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateDriverDisclaimerRegistration([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] driverDisclaimerDoc) {
            // Returns nothing, but Invoke still waits for the reply and throws if the service
            // reports a fault.
            this.Invoke("UpdateDriverDisclaimerRegistration", new object[] {
                        driverDisclaimerDoc});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateDriverDisclaimerRegistration(byte[] driverDisclaimerDoc, System.AsyncCallback callback, object asyncState) {
            // Starts the same call without blocking, and the reply is awaited only when the End
            // method is called.
            return this.BeginInvoke("UpdateDriverDisclaimerRegistration", new object[] {
                        driverDisclaimerDoc}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndUpdateDriverDisclaimerRegistration(System.IAsyncResult asyncResult) {
            // Needs calling even though no result comes back, since that is where the call
            // completes and any error surfaces.
            this.EndInvoke(asyncResult);
        }
    }
}
