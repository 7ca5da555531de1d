/*
 * A SOAP client for an authentication service with three operations, each taking a username and
 * password. One returns a Boolean validity check, one returns a byte array decoded from base64,
 * and one returns business units as a string. Each operation has a blocking call plus a Begin/End
 * pair for asynchronous use. All of them pass the arguments in declared order to the base class's
 * Invoke or BeginInvoke and take the single return value from the first slot of the result array.
 */
namespace Elsazo.MatrixMobile.CF.AuthenticationWS {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AuthenticationWSSoap", Namespace="http://www.freightco.example/Matrix/Leviathan/Authentication")]
    public class AuthenticationWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        public AuthenticationWS() : base() {
            // The endpoint defaults to a local port; set Url after construction to reach any other
            // host.
            this.Url = "http://localhost:4190/AuthenticationWS.asmx";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/Authentication/IsValidUser", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/Authentication", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/Authentication", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsValidUser(string username, string password) {
            // Arguments go in the same order as the method's parameters, because the base class
            // maps them onto the wrapped request element by position. A SOAP fault from the
            // service surfaces as a SoapException.
            object[] results = this.Invoke("IsValidUser", new object[] {
                        username,
                        password});
            // With a literal, wrapped response, the return value is the only entry in results, so
            // a missing or non-Boolean value makes this cast throw.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginIsValidUser(string username, string password, System.AsyncCallback callback, object asyncState) {
            // The IAsyncResult returned here must be passed to EndIsValidUser to get the result or
            // any exception raised during the call.
            return this.BeginInvoke("IsValidUser", new object[] {
                        username,
                        password}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndIsValidUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/Authentication/AuthenticateUser", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/Authentication", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/Authentication", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] AuthenticateUser(string username, string password) {
            // The return attribute marks the response element as base64Binary, which the
            // serializer decodes into this byte array. This client does not interpret the bytes.
            object[] results = this.Invoke("AuthenticateUser", new object[] {
                        username,
                        password});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAuthenticateUser(string username, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AuthenticateUser", new object[] {
                        username,
                        password}, callback, asyncState);
        }
        
        /// <remarks/>
        public byte[] EndAuthenticateUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.freightco.example/Matrix/Leviathan/Authentication/GetBusinessUnitsForUse" +
            "r", RequestNamespace="http://www.freightco.example/Matrix/Leviathan/Authentication", ResponseNamespace="http://www.freightco.example/Matrix/Leviathan/Authentication", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetBusinessUnitsForUser(string username, string password) {
            // The response comes back as a plain string, and any structure inside it is left for
            // the caller to parse.
            object[] results = this.Invoke("GetBusinessUnitsForUser", new object[] {
                        username,
                        password});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetBusinessUnitsForUser(string username, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetBusinessUnitsForUser", new object[] {
                        username,
                        password}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetBusinessUnitsForUser(System.IAsyncResult asyncResult) {
            // Needs the IAsyncResult from BeginGetBusinessUnitsForUser; EndInvoke rethrows any
            // failure from the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
}
