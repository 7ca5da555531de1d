/*
 * Checks how ProxyConfigurationSectionHandler reads a ProxyConfigurations XML node into
 * ProxyConfiguration objects. Each object is named by its Name attribute and gets the service URLs
 * given as its child elements. ReadConfigurationAndFindByName picks one of them by name. The last
 * test checks that TrustAllCertificatePolicy accepts a certificate only when the problem code is
 * zero.
 */
using System.Xml;
using Elsazo.MatrixMobile.CF.Configuration;
using Elsazo.MatrixMobile.CF.ProxyObjects;
using Xunit;

namespace Elsazo.Tests
{
    public class ProxyConfigurationTests
    {
        /// <summary>
        /// Parses the XML and returns its root element, which is the node the handler reads as the
        /// section.
        /// </summary>
        static XmlNode Section( string xml )
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml( xml );
            return doc.DocumentElement;
        }

        /// <summary>
        /// Two ProxyConfiguration elements, with a comment and an unrelated Other element between
        /// them; the reader skips both, so it returns exactly two entries.
        /// </summary>
        const string Two =
            "<ProxyConfigurations>" +
            "<ProxyConfiguration Name='test'><CommonProxyURL>http://localhost:4190/CommonWS.asmx</CommonProxyURL>" +
            "<ShipmentTrackingProxyURL>http://localhost:4190/ShipmentTrackingWS.asmx</ShipmentTrackingProxyURL></ProxyConfiguration>" +
            "<!-- comment --><Other/>" +
            "<ProxyConfiguration Name='live'><AuthenticationProxyURL>https://live/AuthenticationWS.asmx</AuthenticationProxyURL></ProxyConfiguration>" +
            "</ProxyConfigurations>";

        [Fact]
        public void SectionReadsEachProxyConfigurationAndFindsOneByName()
        {
            // Entries keep document order, and a URL element that is absent leaves its property
            // null.
            ProxyConfiguration[] all = ProxyConfigurationSectionHandler.ReadConfiguration( Section( Two ) );
            Assert.Equal( new[] { "test", "live" }, System.Array.ConvertAll( all, c => c.Name ) );
            Assert.Equal( "http://localhost:4190/CommonWS.asmx", all[0].CommonProxyURL );
            Assert.Null( all[0].AuthenticationProxyURL );

            ProxyConfiguration live = ProxyConfigurationSectionHandler.ReadConfigurationAndFindByName( Section( Two ), "live" );
            Assert.Equal( "https://live/AuthenticationWS.asmx", live.AuthenticationProxyURL );
            // An unknown name gives null, not an exception.
            Assert.Null( ProxyConfigurationSectionHandler.ReadConfigurationAndFindByName( Section( Two ), "none" ) );
        }

        [Fact]
        public void WrongSectionOrBrokenElementGivesNothing()
        {
            // A root element not named ProxyConfigurations, or a null node, gives null.
            Assert.Null( ProxyConfigurationSectionHandler.ReadConfiguration( Section( "<Proxies><ProxyConfiguration Name='a'/></Proxies>" ) ) );
            Assert.Null( ProxyConfigurationSectionHandler.ReadConfiguration( null ) );
            // The second entry has a child element inside CommonProxyURL instead of text. That one
            // error makes the whole read return null, so even the valid entry a cannot be found by
            // name.
            string broken = "<ProxyConfigurations><ProxyConfiguration Name='a'/><ProxyConfiguration Name='b'><CommonProxyURL><x/></CommonProxyURL></ProxyConfiguration></ProxyConfigurations>";
            Assert.Null( ProxyConfigurationSectionHandler.ReadConfiguration( Section( broken ) ) );
            Assert.Null( ProxyConfigurationSectionHandler.ReadConfigurationAndFindByName( Section( broken ), "a" ) );
        }

        [Fact]
        public void CertificatePolicyAcceptsOnlyProblemZero()
        {
            TrustAllCertificatePolicy policy = new TrustAllCertificatePolicy();
            // Only problem code 0 is accepted, whatever the other arguments are; a negative and a
            // positive nonzero code are both refused.
            Assert.True( policy.CheckValidationResult( null, null, null, 0 ) );
            Assert.False( policy.CheckValidationResult( null, null, null, -2146762495 ) );
            Assert.False( policy.CheckValidationResult( null, null, null, 1 ) );
        }
    }
}
