/*
 * A SOAP client proxy that sends a byte array to a remote InsertShipment operation and returns the
 * integer it answers with. Callers use either one blocking call or a Begin/End pair, and both go
 * through the inherited Invoke machinery to the Url set in the constructor.
 */
#pragma warning disable 1591

namespace Elsazo.MatrixMobile.CF.AdHocShipmentWS {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AdHocShipmentWSSoap", Namespace="http://www.shipper.example/Matrix/Leviathan/AdHocShipment")]
    public class AdHocShipmentWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        public AdHocShipmentWS() {
            // The default endpoint is a local address, so callers must assign Url before calling
            // to reach another host.
            this.Url = "http://localhost:4190/AdHocShipmentWS.asmx";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.shipper.example/Matrix/Leviathan/AdHocShipment/InsertShipment", RequestNamespace="http://www.shipper.example/Matrix/Leviathan/AdHocShipment", ResponseNamespace="http://www.shipper.example/Matrix/Leviathan/AdHocShipment", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertShipment([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] shipmentLoadedDoc) {
            object[] results = this.Invoke("InsertShipment", new object[] {
                        shipmentLoadedDoc});
            // The wrapped literal response holds a single return element, so results[0] is the
            // integer result.
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertShipment(byte[] shipmentLoadedDoc, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertShipment", new object[] {
                        shipmentLoadedDoc}, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the IAsyncResult returned by BeginInsertShipment, waits for the reply and returns
        /// the same integer as the synchronous form.
        /// </summary>
        public int EndInsertShipment(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
    }
}

#pragma warning restore 1591
