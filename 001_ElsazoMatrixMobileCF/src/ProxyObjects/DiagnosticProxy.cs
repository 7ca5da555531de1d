/*
 * Checks whether the backend database is reachable through a diagnostic web service and turns
 * every failure into false. The constructors store the URL, timeout and optional credentials. Each
 * use of Proxy builds a new service client from them, so no client is shared between calls.
 */
namespace Elsazo.MatrixMobile.CF.ProxyObjects
{
	using Elsazo.MatrixMobile.CF;
	using Elsazo.MatrixMobile.CF.DomainObjects;
	
	using System.Net;
	
	
	/// <summary>
	/// This class should be used instead of accessing the web service directly.
	/// </summary>
	public class DiagnosticProxy
	{
		//----------------------------------------------------------------------
		#region Private Attributes
		
		private readonly string m_webServiceURL;
		/// <summary>
		/// Timeout in milliseconds, applied to every client that the Proxy property creates.
		/// </summary>
		private readonly int m_timeoutMilliseconds;
		private readonly ICredentials m_Credentials;

		#endregion
		//----------------------------------------------------------------------
		#region Constructors
		
		public DiagnosticProxy(string webServiceURL, int timeoutMilliseconds)
		{
            m_webServiceURL = webServiceURL;
            m_timeoutMilliseconds = timeoutMilliseconds;
			m_Credentials = null;
		}

		public DiagnosticProxy(string webServiceURL, int timeoutMilliseconds, ICredentials credentials)
		{
            m_webServiceURL = webServiceURL;
            m_timeoutMilliseconds = timeoutMilliseconds;
			m_Credentials = credentials;
		}
		#endregion		
		//----------------------------------------------------------------------

		#region Proxy class properties

		internal Elsazo.MatrixMobile.CF.DiagnosticWS.DiagnosticWS Proxy
		{
			get 
			{
				Elsazo.MatrixMobile.CF.DiagnosticWS.DiagnosticWS webService = new Elsazo.MatrixMobile.CF.DiagnosticWS.DiagnosticWS();
				webService.Url = m_webServiceURL;
				webService.Timeout = m_timeoutMilliseconds;

				// Credentials are set only when supplied; otherwise the client keeps its default.
				if (m_Credentials != null)
				{
					webService.Credentials = m_Credentials;
				}
				
				return webService;
			}
		}
		
		#endregion
		
		//----------------------------------------------------------------------
		#region Public Methods

		public bool Ping()
		{
			try
			{
				return this.Proxy.TestDatabaseConnectivity();
			}
			catch
			{
				// Any exception, such as a timeout or a bad URL, becomes false, so a false result
				// does not say why the check failed.
				return false;
			}
		}

		#endregion
		//----------------------------------------------------------------------
	}
   	
}
