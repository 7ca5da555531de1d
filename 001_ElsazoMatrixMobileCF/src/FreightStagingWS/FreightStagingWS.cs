/*
 * Wraps the freight staging SOAP service in a typed client. Each operation has a blocking method
 * and a Begin/End pair, and each hands its operation name and an object array of arguments to the
 * base protocol class, which builds a document-literal, wrapped SOAP request. Byte-array arguments
 * and results travel as base64 text, so serialized documents built elsewhere pass through
 * unchanged. Blocking calls read the reply from the first slot of the returned array. A Begin call
 * must be matched by its End call on the returned IAsyncResult to obtain that value or any fault.
 */
namespace Elsazo.MatrixMobile.CF.FreightStagingWS {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The binding name and namespace must match the service description, or the server will not
    /// recognise the requests. The debugger attribute makes the debugger step over these members.
    /// The designer category stops the designer from treating the class as a visual component.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FreightStagingWSSoap", Namespace="http://www.belvotix.com/Matrix/Leviathan/FreightStaging")]
    public class FreightStagingWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Only the default endpoint is set here. The proxy wrappers in this program assign Url and
        /// Timeout on every new instance, so this value applies only when the class is used
        /// directly.
        /// </summary>
        public FreightStagingWS() {
            this.Url = "http://localhost:4190/FreightStagingWS.asmx";
        }
        
        /// <summary>
        /// The first argument is the SOAPAction header sent with the call. The request and response
        /// namespaces, literal use and wrapped style must all agree with the server, or the reply
        /// will not deserialize. DataType base64Binary on the parameter sends the byte array as
        /// base64 text.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.belvotix.com/Matrix/Leviathan/FreightStaging/InitiateFreightStagi" +
            "ng", RequestNamespace="http://www.belvotix.com/Matrix/Leviathan/FreightStaging", ResponseNamespace="http://www.belvotix.com/Matrix/Leviathan/FreightStaging", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InitiateFreightStaging([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] freightStagingInitiateDoc) {
            // The string passed to Invoke must equal this method's own name, because the base
            // class finds the attribute metadata by that name. Renaming the method without
            // changing the string breaks the call.
            object[] results = this.Invoke("InitiateFreightStaging", new object[] {
                        freightStagingInitiateDoc});
            // Slot 0 of the reply array holds the return value, and the cast unboxes it to int.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Starts the same call without blocking. The callback and asyncState come back through the
        /// IAsyncResult. No result exists until EndInitiateFreightStaging is called with that
        /// object.
        /// </summary>
        public System.IAsyncResult BeginInitiateFreightStaging(byte[] freightStagingInitiateDoc, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InitiateFreightStaging", new object[] {
                        freightStagingInitiateDoc}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the request started by the matching Begin call finishes. A SOAP fault or
        /// transport error raised during the call surfaces here as an exception.
        /// </summary>
        public int EndInitiateFreightStaging(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The return attribute mirrors the parameter attribute, so the reply document is also
        /// decoded from base64 into a byte array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.belvotix.com/Matrix/Leviathan/FreightStaging/InitiateFreightStagi" +
            "ngWithResult", RequestNamespace="http://www.belvotix.com/Matrix/Leviathan/FreightStaging", ResponseNamespace="http://www.belvotix.com/Matrix/Leviathan/FreightStaging", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] InitiateFreightStagingWithResult([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] freightStagingInitiateDoc) {
            object[] results = this.Invoke("InitiateFreightStagingWithResult", new object[] {
                        freightStagingInitiateDoc});
            // If the reply carries no document, the cast yields null. FreightStagingProxy checks
            // for that before deserializing.
            return ((byte[])(results[0]));
        }
        
        public System.IAsyncResult BeginInitiateFreightStagingWithResult(byte[] freightStagingInitiateDoc, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InitiateFreightStagingWithResult", new object[] {
                        freightStagingInitiateDoc}, callback, asyncState);
        }
        
        /// <summary>
        /// Takes only an IAsyncResult produced by BeginInitiateFreightStagingWithResult. Passing
        /// one from a different Begin method does not give this operation's reply.
        /// </summary>
        public byte[] EndInitiateFreightStagingWithResult(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.belvotix.com/Matrix/Leviathan/FreightStaging/InsertFreightStagin" +
            "g", RequestNamespace="http://www.belvotix.com/Matrix/Leviathan/FreightStaging", ResponseNamespace="http://www.belvotix.com/Matrix/Leviathan/FreightStaging", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertFreightStaging([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] freightStagingDoc) {
            // A void operation still waits for the SOAP response. A server-side fault is therefore
            // thrown from Invoke even though no value comes back.
            this.Invoke("InsertFreightStaging", new object[] {
                        freightStagingDoc});
        }
        
        public System.IAsyncResult BeginInsertFreightStaging(byte[] freightStagingDoc, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertFreightStaging", new object[] {
                        freightStagingDoc}, callback, asyncState);
        }
        
        public void EndInsertFreightStaging(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The wrapped style uses parameter names as XML element names. FREIGHT_STAGING_DELIVERY_ID
        /// must keep exactly this spelling to match what the server expects.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.belvotix.com/Matrix/Leviathan/FreightStaging/GetFreightStaging", RequestNamespace="http://www.belvotix.com/Matrix/Leviathan/FreightStaging", ResponseNamespace="http://www.belvotix.com/Matrix/Leviathan/FreightStaging", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetFreightStaging(int FREIGHT_STAGING_DELIVERY_ID) {
            object[] results = this.Invoke("GetFreightStaging", new object[] {
                        FREIGHT_STAGING_DELIVERY_ID});
            return ((byte[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetFreightStaging(int FREIGHT_STAGING_DELIVERY_ID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFreightStaging", new object[] {
                        FREIGHT_STAGING_DELIVERY_ID}, callback, asyncState);
        }
        
        public byte[] EndGetFreightStaging(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.belvotix.com/Matrix/Leviathan/FreightStaging/GetActiveFreightS" +
            "tagingPackagesForStop", RequestNamespace="http://www.belvotix.com/Matrix/Leviathan/FreightStaging", ResponseNamespace="http://www.belvotix.com/Matrix/Leviathan/FreightStaging", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetActiveFreightStagingPackagesForStop(int STOP_DETAIL_INSTANCE_ID, int CUSTOMER_ID, bool PARENT_ONLY) {
            // Arguments go into the array in declared parameter order, and the base class pairs
            // each one with the parameter in that position. Swapping STOP_DETAIL_INSTANCE_ID and
            // CUSTOMER_ID would silently send each value under the other's element.
            object[] results = this.Invoke("GetActiveFreightStagingPackagesForStop", new object[] {
                        STOP_DETAIL_INSTANCE_ID,
                        CUSTOMER_ID,
                        PARENT_ONLY});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// The asynchronous form takes the same three arguments in the same order, followed by the
        /// callback and state.
        /// </summary>
        public System.IAsyncResult BeginGetActiveFreightStagingPackagesForStop(int STOP_DETAIL_INSTANCE_ID, int CUSTOMER_ID, bool PARENT_ONLY, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetActiveFreightStagingPackagesForStop", new object[] {
                        STOP_DETAIL_INSTANCE_ID,
                        CUSTOMER_ID,
                        PARENT_ONLY}, callback, asyncState);
        }
        
        public byte[] EndGetActiveFreightStagingPackagesForStop(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.belvotix.com/Matrix/Leviathan/FreightStaging/MovePackage", RequestNamespace="http://www.belvotix.com/Matrix/Leviathan/FreightStaging", ResponseNamespace="http://www.belvotix.com/Matrix/Leviathan/FreightStaging", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MovePackage([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] freightStagingMovePackageDoc) {
            this.Invoke("MovePackage", new object[] {
                        freightStagingMovePackageDoc});
        }
        
        public System.IAsyncResult BeginMovePackage(byte[] freightStagingMovePackageDoc, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MovePackage", new object[] {
                        freightStagingMovePackageDoc}, callback, asyncState);
        }
        
        public void EndMovePackage(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// This is a separate operation from MovePackage, with its own SOAPAction. The whole
        /// multi-package document goes out as one request rather than one call per package.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.belvotix.com/Matrix/Leviathan/FreightStaging/MovePackages", RequestNamespace="http://www.belvotix.com/Matrix/Leviathan/FreightStaging", ResponseNamespace="http://www.belvotix.com/Matrix/Leviathan/FreightStaging", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MovePackages([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] freightStagingMoveMultiPackageDoc) {
            this.Invoke("MovePackages", new object[] {
                        freightStagingMoveMultiPackageDoc});
        }
        
        public System.IAsyncResult BeginMovePackages(byte[] freightStagingMoveMultiPackageDoc, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MovePackages", new object[] {
                        freightStagingMoveMultiPackageDoc}, callback, asyncState);
        }
        
        public void EndMovePackages(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.belvotix.com/Matrix/Leviathan/FreightStaging/RemovePackage", RequestNamespace="http://www.belvotix.com/Matrix/Leviathan/FreightStaging", ResponseNamespace="http://www.belvotix.com/Matrix/Leviathan/FreightStaging", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemovePackage([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] freightStagingRemovePackageDoc) {
            this.Invoke("RemovePackage", new object[] {
                        freightStagingRemovePackageDoc});
        }
        
        public System.IAsyncResult BeginRemovePackage(byte[] freightStagingRemovePackageDoc, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemovePackage", new object[] {
                        freightStagingRemovePackageDoc}, callback, asyncState);
        }
        
        public void EndRemovePackage(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Like MovePackages, this removes several packages in a single request. The single-package
        /// RemovePackage uses a different document shape.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.belvotix.com/Matrix/Leviathan/FreightStaging/RemovePackages", RequestNamespace="http://www.belvotix.com/Matrix/Leviathan/FreightStaging", ResponseNamespace="http://www.belvotix.com/Matrix/Leviathan/FreightStaging", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemovePackages([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] freightStagingRemoveMultiPackageDoc) {
            this.Invoke("RemovePackages", new object[] {
                        freightStagingRemoveMultiPackageDoc});
        }
        
        public System.IAsyncResult BeginRemovePackages(byte[] freightStagingRemoveMultiPackageDoc, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemovePackages", new object[] {
                        freightStagingRemoveMultiPackageDoc}, callback, asyncState);
        }
        
        public void EndRemovePackages(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// ReleaseDelivery and UnreleaseDelivery take the same freightStagingDoc argument shape as
        /// InsertFreightStaging. Only the SOAPAction and the operation name differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.belvotix.com/Matrix/Leviathan/FreightStaging/ReleaseDelivery", RequestNamespace="http://www.belvotix.com/Matrix/Leviathan/FreightStaging", ResponseNamespace="http://www.belvotix.com/Matrix/Leviathan/FreightStaging", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReleaseDelivery([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] freightStagingDoc) {
            this.Invoke("ReleaseDelivery", new object[] {
                        freightStagingDoc});
        }
        
        public System.IAsyncResult BeginReleaseDelivery(byte[] freightStagingDoc, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReleaseDelivery", new object[] {
                        freightStagingDoc}, callback, asyncState);
        }
        
        public void EndReleaseDelivery(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.belvotix.com/Matrix/Leviathan/FreightStaging/UnreleaseDelivery" +
            "", RequestNamespace="http://www.belvotix.com/Matrix/Leviathan/FreightStaging", ResponseNamespace="http://www.belvotix.com/Matrix/Leviathan/FreightStaging", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UnreleaseDelivery([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] freightStagingDoc) {
            this.Invoke("UnreleaseDelivery", new object[] {
                        freightStagingDoc});
        }
        
        public System.IAsyncResult BeginUnreleaseDelivery(byte[] freightStagingDoc, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UnreleaseDelivery", new object[] {
                        freightStagingDoc}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from BeginUnreleaseDelivery. It returns nothing but
        /// rethrows any fault raised by the call.
        /// </summary>
        public void EndUnreleaseDelivery(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
    }
}
