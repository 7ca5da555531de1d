/*
 * Holds one named set of service endpoint addresses as plain strings, in a shape XmlSerializer can
 * use. The public parameterless constructor lets XmlSerializer create instances, Name is read and
 * written as an XML attribute, and every other public property becomes a child element. Nothing
 * here checks the strings, so empty or missing values reach callers unchanged.
 */
using System;
using System.Xml.Serialization;

namespace Elsazo.MatrixMobile.CF.Configuration
{
	public class ProxyConfiguration
	{
		public ProxyConfiguration()
		{
		}

		private String m_Name;
		[XmlAttribute()]
		public String Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		private String m_CommonProxyURL;
		public String CommonProxyURL
		{
			get { return m_CommonProxyURL; }
			set { m_CommonProxyURL = value; }
		}

		private String m_DiagnosticProxyURL;
		public String DiagnosticProxyURL
		{
			get { return m_DiagnosticProxyURL; }
			set { m_DiagnosticProxyURL = value; }
		}

		private String m_AdHocShipmentProxyURL;
		public String AdHocShipmentProxyURL
		{
			get { return m_AdHocShipmentProxyURL; }
			set { m_AdHocShipmentProxyURL = value; }
		}

		private String m_ShipmentTrackingProxyURL;
		public String ShipmentTrackingProxyURL
		{
			get { return m_ShipmentTrackingProxyURL; }
			set { m_ShipmentTrackingProxyURL = value; }
		}
		private String m_AuthenticationProxyURL;
		public String AuthenticationProxyURL
		{
			get { return m_AuthenticationProxyURL; }
			set { m_AuthenticationProxyURL = value; }
		}
	}
}
