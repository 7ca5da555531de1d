/*
 * Client proxy for the SOAP web service that takes vehicle position reports and looks up
 * locations by alias under a customer or a business unit. Position reports travel as byte arrays
 * sent as base64 text; the look-ups send and return plain values. Blocking calls only.
 */
namespace Elsazo.MatrixMobile.CF.CommonWS {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Every public method below stands for one remote operation. The base SoapHttpClientProtocol
    /// turns the arguments into a SOAP request, posts it over HTTP, waits for the reply and parses
    /// it. This attribute fixes the binding name and the XML namespace that all requests use.
    /// DebuggerStepThrough makes the debugger step over these methods instead of into them.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CommonWSSoap", Namespace="http://www.freightco.example/Matrix/Leviathan/Common")]
    public class CommonWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Only a built-in default endpoint is set here. Each call posts to whatever Url holds at
        /// that moment, so a caller that needs another server assigns Url on the instance before
        /// its first call.
        /// </summary>
        public CommonWS() {
            this.Url = "http://localhost:4190/CommonWS.asmx";
        }
        
        /// <summary>
        /// The first attribute argument is sent as the SOAPAction header. Wrapped style writes the
        /// arguments as child elements of one element named after the operation, so the parameter
        /// name data is part of what the service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/Common/ProcessPositionByTripInstanceId", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/Common", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/Common", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ProcessPositionByTripInstanceId([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            // Invoke finds this method's metadata by the name passed in, so the string has to stay
            // equal to the C# method name. The call blocks until the reply arrives or Timeout
            // elapses. A SOAP fault or transport failure is thrown as an exception, and for a void
            // method that is the only outcome a caller can see.
            this.Invoke("ProcessPositionByTripInstanceId", new object[] {
                        data});
        }
        
        /// <summary>
        /// This has the same shape as ProcessPositionByTripInstanceId, and only the SOAPAction and
        /// the wrapper element name differ. Which operation receives the byte array therefore
        /// depends only on which of the two methods is called.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/Common/ProcessPositionByDeviceCodeAndVendorId", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/Common", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/Common", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ProcessPositionByDeviceCodeAndVendorId([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            this.Invoke("ProcessPositionByDeviceCodeAndVendorId", new object[] {
                        data});
        }
        
        /// <summary>
        /// In wrapped literal style CUSTOMER_ID and LOCATION_ALIAS become the child element names,
        /// in that order. Renaming or reordering these parameters changes the request that the
        /// service sees.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/Common/IsValidLocationByCustomerId", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/Common", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/Common", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsValidLocationByCustomerId(int CUSTOMER_ID, string LOCATION_ALIAS) {
            // Invoke matches this object array to the method's parameters by position, so it must
            // list them in signature order.
            object[] results = this.Invoke("IsValidLocationByCustomerId", new object[] {
                        CUSTOMER_ID,
                        LOCATION_ALIAS});
            // Invoke returns the parsed reply as an object array with the return value at index 0.
            // The serializer builds that value to match this method's bool return type, so the
            // cast only unboxes it.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// This takes the same customer id and alias pair as IsValidLocationByCustomerId. Only the
        /// operation name and the string return differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/Common/GetLocationNameByCustomerId", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/Common", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/Common", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetLocationNameByCustomerId(int CUSTOMER_ID, string LOCATION_ALIAS) {
            object[] results = this.Invoke("GetLocationNameByCustomerId", new object[] {
                        CUSTOMER_ID,
                        LOCATION_ALIAS});
            // The name text is passed back exactly as parsed from the reply, with no trimming or
            // check here.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// This is the third operation keyed by customer. A caller that needs both validity and the
        /// entity id makes two separate blocking round trips, because no operation here returns
        /// both.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/Common/GetLocationEntityIdByCustomerId", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/Common", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/Common", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetLocationEntityIdByCustomerId(int CUSTOMER_ID, string LOCATION_ALIAS) {
            object[] results = this.Invoke("GetLocationEntityIdByCustomerId", new object[] {
                        CUSTOMER_ID,
                        LOCATION_ALIAS});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// This mirrors the customer-keyed operations, with BUSINESS_UNIT_ID as the first child
        /// element in place of CUSTOMER_ID. The alias element keeps the same name in both sets.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/Common/IsValidLocationByBusinessUnitId", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/Common", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/Common", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsValidLocationByBusinessUnitId(int BUSINESS_UNIT_ID, string LOCATION_ALIAS) {
            object[] results = this.Invoke("IsValidLocationByBusinessUnitId", new object[] {
                        BUSINESS_UNIT_ID,
                        LOCATION_ALIAS});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/Common/GetLocationNameByBusinessUnitId", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/Common", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/Common", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetLocationNameByBusinessUnitId(int BUSINESS_UNIT_ID, string LOCATION_ALIAS) {
            object[] results = this.Invoke("GetLocationNameByBusinessUnitId", new object[] {
                        BUSINESS_UNIT_ID,
                        LOCATION_ALIAS});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// It takes the same arguments as the two business-unit operations above. Only the
        /// SOAPAction, the wrapper element name and the int unboxed from index 0 differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/Common/GetLocationEntityIdByBusinessUnitId", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/Common", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/Common", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetLocationEntityIdByBusinessUnitId(int BUSINESS_UNIT_ID, string LOCATION_ALIAS) {
            object[] results = this.Invoke("GetLocationEntityIdByBusinessUnitId", new object[] {
                        BUSINESS_UNIT_ID,
                        LOCATION_ALIAS});
            return ((int)(results[0]));
        }
    }
}
