/*
 * Client proxy for the SOAP web service that handles work offers to driver profiles. It fetches
 * pending offers, sends a driver's reply, reports and reads profile availability, and loads
 * shipment details for one offer. Payloads are byte arrays sent as base64 text and are not
 * interpreted here. Blocking calls only.
 */
namespace Elsazo.MatrixMobile.CF.ProfileTenderingWS {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Each public method stands for one remote operation in this binding's namespace. The base
    /// class does the SOAP serialization, the blocking HTTP post and the parsing of the reply.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ProfileTenderingWSSoap", Namespace="http://www.freightco.example/Matrix/Leviathan/ProfileTendering")]
    public class ProfileTenderingWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Only a default endpoint is set. Assign Url on the instance before calling to reach
        /// another server.
        /// </summary>
        public ProfileTenderingWS() {
            this.Url = "http://localhost:4190/ProfileTenderingWS.asmx";
        }
        
        /// <summary>
        /// The return attribute makes the reply's byte array travel as base64 text. The serializer
        /// decodes it before it reaches index 0 of the results.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ProfileTendering/GetPendingProfileTendersForDriver", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ProfileTendering", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ProfileTendering", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetPendingProfileTendersForDriver([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            // The request and the reply are both opaque byte arrays, and this proxy neither builds
            // nor reads them. The driver and any filter must be packed into data by the caller.
            object[] results = this.Invoke("GetPendingProfileTendersForDriver", new object[] {
                        data});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// This method is void, so the driver's reply is only sent. A failure reaches the caller
        /// only as an exception thrown by Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ProfileTendering/UpdateProfileTenderResponse", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ProfileTendering", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ProfileTendering", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateProfileTenderResponse([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            this.Invoke("UpdateProfileTenderResponse", new object[] {
                        data});
        }
        
        /// <summary>
        /// It has the same single base64 argument and no return value as
        /// UpdateProfileTenderResponse. The two differ only in SOAPAction and wrapper element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ProfileTendering/UpdateDriverProfileIPandAvailability", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ProfileTendering", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ProfileTendering", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateDriverProfileIPandAvailability([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            this.Invoke("UpdateDriverProfileIPandAvailability", new object[] {
                        data});
        }
        
        /// <summary>
        /// Unlike the other calls in this proxy, the request is one plain int sent as the profileId
        /// element. The reply is still a base64 byte array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ProfileTendering/GetDriverProfileAvailability", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ProfileTendering", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ProfileTendering", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetDriverProfileAvailability(int profileId) {
            object[] results = this.Invoke("GetDriverProfileAvailability", new object[] {
                        profileId});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// Wrapped style sends LCID, BUSINESS_UNIT_ID, PROFILE_ID and PROFILE_TENDER_ID as four
        /// child elements in that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/ProfileTendering/GetShipmentInfoByTenderId", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/ProfileTendering", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/ProfileTendering", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetShipmentInfoByTenderId(int LCID, int BUSINESS_UNIT_ID, int PROFILE_ID, int PROFILE_TENDER_ID) {
            // Invoke matches values to parameters by position. Swapping two of these ints would
            // send each value under the wrong element name, and no error would be raised here.
            object[] results = this.Invoke("GetShipmentInfoByTenderId", new object[] {
                        LCID,
                        BUSINESS_UNIT_ID,
                        PROFILE_ID,
                        PROFILE_TENDER_ID});
            // Index 0 holds the decoded shipment bytes, which are returned without being read
            // here.
            return ((byte[])(results[0]));
        }
    }
}
