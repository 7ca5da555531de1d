/*
 * Wraps calls to the authentication web service. Each call builds a client from the stored URL,
 * timeout and optional credentials, then forwards a user name and password. AuthenticateUser also
 * turns the returned bytes into a MatrixMobileUser. The constructor with credentials sends a
 * request to the service URL before it returns.
 */
using System;
using System.Net;
using Elsazo.MatrixMobile.CF.AuthenticationWS; 
using Elsazo.MatrixMobile.CF.DomainObjects;
using PELVAVIO.Common.CompactFramework;


namespace Elsazo.MatrixMobile.CF.ProxyObjects
{
    public class AuthenticationProxy
    {
        private readonly string m_webServiceURL;
        private readonly int m_timeoutMilliseconds;
        private readonly ICredentials m_Credentials;

        /// <summary>
        /// A new client is built on every access, so each call picks up the stored URL, timeout and
        /// credentials with no client shared between calls.
        /// </summary>
        internal AuthenticationWS.AuthenticationWS Proxy
        {
            get
            {
                var proxy = new AuthenticationWS.AuthenticationWS();
                proxy.Url = m_webServiceURL;
                proxy.Timeout = m_timeoutMilliseconds;
                // Credentials are assigned only when supplied; otherwise the client keeps its
                // default.
                if (m_Credentials != null)
                {
                    proxy.Credentials = m_Credentials;
                }
                return proxy;
            }
        }
        

        public AuthenticationProxy(string webServiceURL, int timeoutMilliseconds)
        {
            m_webServiceURL = webServiceURL;
            m_timeoutMilliseconds = timeoutMilliseconds;
            m_Credentials = null;
        }

        public AuthenticationProxy(string webServiceURL, int timeoutMilliseconds, ICredentials credentials)
        {
            m_webServiceURL = webServiceURL;
            m_timeoutMilliseconds = timeoutMilliseconds;
            m_Credentials = credentials;

            // The request goes to the configured service URL with the same timeout and the
            // supplied credentials.
            var request = WebRequest.Create(Proxy.Url);
            request.Timeout = m_timeoutMilliseconds;

            HttpWebResponse response = null;
            request.Credentials = credentials;
            // This call is outside the try block, so an exception it throws leaves the
            // constructor.
            response = (HttpWebResponse)request.GetResponse();
            try
            {
                response = (HttpWebResponse)request.GetResponse();
                HttpStatusCode hsc = response.StatusCode;
            }
            catch (Exception)
            {

            }
            finally
            {
                request = null;
                if (response != null)
                    response.Close();
            }

        }

        public bool IsValidUser(string username, string password)
        {
            return Proxy.IsValidUser(username, password);
        }

        public MatrixMobileUser AuthenticateUser(string username, string password)
        {
            byte[] userByteArray = Proxy.AuthenticateUser(username, password);

            // A null result from the service gives null here; otherwise the bytes are deserialized
            // into a new MatrixMobileUser.
            if (userByteArray != null)
            {
                var userDO = new MatrixMobileUser();
                SerializationUtility.Deserialize(userByteArray, userDO);

                return userDO;
            }

            return null;
        }

        public string GetBusinessUnitsForUser(string username, string password)
        {
            return Proxy.GetBusinessUnitsForUser(username, password);
        }
    }
}
