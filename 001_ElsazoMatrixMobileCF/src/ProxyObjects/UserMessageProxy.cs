/*
 * Wraps calls to a remote user-message service: each public method serialises a domain document to
 * bytes and sends it through a freshly configured client, and the read call deserialises the byte
 * reply back into a document.
 */
using PELVAVIO.Common.CompactFramework;

using Elsazo.MatrixMobile.CF.DomainObjects;
using Elsazo.MatrixMobile.CF.UserMessageWS;


namespace Elsazo.MatrixMobile.CF.ProxyObjects
{
	public class UserMessageProxy
	{
		private readonly string m_webServiceURL;
		private readonly int m_timeoutMilliseconds;
	    private readonly System.Net.ICredentials m_Credentials;

		/// <summary>
		/// Builds a new client on every access with the stored address and timeout; credentials are
		/// set only when given, otherwise the client's own default stays.
		/// </summary>
		internal UserMessageWS.UserMessageWS Proxy
		{
			get
			{
				UserMessageWS.UserMessageWS userMessageWS = new UserMessageWS.UserMessageWS();
				userMessageWS.Url = m_webServiceURL;
				userMessageWS.Timeout = m_timeoutMilliseconds;
				if (m_Credentials != null)
				{
					userMessageWS.Credentials = m_Credentials;
				}
				return userMessageWS;
			}
		}

		public UserMessageProxy(string webServiceURL, int timeoutMilliseconds)
		{
			m_webServiceURL = webServiceURL;
			m_timeoutMilliseconds = timeoutMilliseconds;
            m_Credentials = null;
		}

        public UserMessageProxy(string webServiceURL, int timeoutMilliseconds, System.Net.ICredentials credentials)
        {
            m_webServiceURL = webServiceURL;
            m_timeoutMilliseconds = timeoutMilliseconds;
            m_Credentials = credentials;
        }

		public Elsazo.MatrixMobile.CF.DomainObjects.UserMessageRequestDoc GetActiveUserMessages(Elsazo.MatrixMobile.CF.DomainObjects.UserMessageRequestDoc userMessageRequestDoc){
			byte[] binResults = Proxy.GetActiveUserMessages(SerializationUtility.Serialize(userMessageRequestDoc));
			// A null reply returns null rather than an empty document; otherwise the bytes fill a
			// new instance of the same document type that was sent.
			if(binResults != null){
				UserMessageRequestDoc results = new UserMessageRequestDoc();
				SerializationUtility.Deserialize(binResults, results);
				return results;
			}
			else return null;
		}

		public void AcknowledgeUserMessages(Elsazo.MatrixMobile.CF.DomainObjects.UserMessageUpdateDoc userMessageUpdateDoc){
			Proxy.AcknowledgeUserMessages(SerializationUtility.Serialize(userMessageUpdateDoc));
		}
	}
}
