/*
 * A SOAP client proxy for one remote operation, TestDatabaseConnectivity, which takes no arguments
 * and returns a boolean. The operation can be called synchronously or as a Begin/End pair, where
 * the IAsyncResult returned by BeginTestDatabaseConnectivity must be passed to
 * EndTestDatabaseConnectivity to get the result.
 */
namespace Elsazo.MatrixMobile.CF.DiagnosticWS {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DiagnosticWSSoap", Namespace="http://www.shipco.example/Matrix/Leviathan/Diagnostic")]
    public class DiagnosticWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
    				
    				/// <remarks/>
    				public DiagnosticWS() {
    					// This is the default endpoint; assign Url after construction to call a
    					// different server.
    					this.Url = "http://localhost:4190/DiagnosticWS.asmx";
    				}
    				
    				/// <remarks/>
    				[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.shipco.example/Matrix/Leviathan/Diagnostic/TestDatabaseConnectivity" +
		            "", RequestNamespace="http://www.shipco.example/Matrix/Leviathan/Diagnostic", ResponseNamespace="http://www.shipco.example/Matrix/Leviathan/Diagnostic", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    				public bool TestDatabaseConnectivity() {
    					object[] results = this.Invoke("TestDatabaseConnectivity", new object[0]);
    					// The response's single value arrives as the first element of the results
    					// array and is unboxed to bool.
    					return ((bool)(results[0]));
    				}
    				
    				/// <remarks/>
    				public System.IAsyncResult BeginTestDatabaseConnectivity(System.AsyncCallback callback, object asyncState) {
    					return this.BeginInvoke("TestDatabaseConnectivity", new object[0], callback, asyncState);
    				}
    				
    				/// <remarks/>
    				public bool EndTestDatabaseConnectivity(System.IAsyncResult asyncResult) {
    					// Blocks until the call started by the matching Begin call completes, then
    					// unboxes its result the same way as the synchronous method.
    					object[] results = this.EndInvoke(asyncResult);
    					return ((bool)(results[0]));
    				}
    			}
}
