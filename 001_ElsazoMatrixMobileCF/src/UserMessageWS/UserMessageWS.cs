/*
 * Client proxy for a SOAP service with two operations. One sends an opaque byte array and returns
 * the active user messages as bytes, and the other sends a message-update document to acknowledge
 * messages. Both arrays travel base64-encoded, and each call has a blocking form and a Begin/End
 * asynchronous pair.
 */
namespace Elsazo.MatrixMobile.CF.UserMessageWS
{
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[WebServiceBindingAttribute(Name="UserMessageWSSoap", Namespace="http://www.cevalogistics.com/Matrix/Leviathan/UserMessage")]
public class UserMessageWS : SoapHttpClientProtocol
{
    /// <summary>
    /// The default Url points at a local endpoint, so callers set Url before use when the service
    /// runs elsewhere.
    /// </summary>
    public UserMessageWS()
    {

	this.Url = "http://localhost:4190/UserMessageWS.asmx";
    }

    [SoapDocumentMethodAttribute("http://www.cevalogistics.com/Matrix/Leviathan/UserMessage/GetActiveUserMessages", RequestNamespace="http://www.cevalogistics.com/Matrix/Leviathan/UserMessage", ResponseNamespace="http://www.cevalogistics.com/Matrix/Leviathan/UserMessage", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    [return: XmlElementAttribute(DataType="base64Binary")]
    public byte[] GetActiveUserMessages([XmlElementAttribute(DataType="base64Binary")] byte[] data)
    {
        object[] results = this.Invoke("GetActiveUserMessages", new object[] {
                    data});
        return ((byte[])(results[0]));
    }

    /// <summary>
    /// Must be followed by EndGetActiveUserMessages with the returned IAsyncResult to get the bytes
    /// or any error.
    /// </summary>
    public System.IAsyncResult BeginGetActiveUserMessages(byte[] data, System.AsyncCallback callback, object asyncState)
    {
        return this.BeginInvoke("GetActiveUserMessages", new object[] {
                    data}, callback, asyncState);
    }

    public byte[] EndGetActiveUserMessages(System.IAsyncResult asyncResult)
    {
        object[] results = this.EndInvoke(asyncResult);
        return ((byte[])(results[0]));
    }
    
    [SoapDocumentMethodAttribute("http://www.cevalogistics.com/Matrix/Leviathan/UserMessage/AcknowledgeUserMessages", RequestNamespace="http://www.cevalogistics.com/Matrix/Leviathan/UserMessage", ResponseNamespace="http://www.cevalogistics.com/Matrix/Leviathan/UserMessage", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public void AcknowledgeUserMessages([XmlElementAttribute(DataType="base64Binary")] byte[] userMessageUpdateDoc)
    {
        this.Invoke("AcknowledgeUserMessages", new object[] {
                    userMessageUpdateDoc});
    }

    public System.IAsyncResult BeginAcknowledgeUserMessages(byte[] userMessageUpdateDoc, System.AsyncCallback callback, object asyncState)
    {
        return this.BeginInvoke("AcknowledgeUserMessages", new object[] {
                    userMessageUpdateDoc}, callback, asyncState);
    }

    /// <summary>
    /// Completes the call started by BeginAcknowledgeUserMessages and rethrows any failure from it.
    /// </summary>
    public void EndAcknowledgeUserMessages(System.IAsyncResult asyncResult)
    {
        this.EndInvoke(asyncResult);
    }
}
}
