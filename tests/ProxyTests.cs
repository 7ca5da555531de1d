/*
 * Exercises the authentication, common, configuration, diagnostic, ad hoc shipment and user
 * message proxies over SOAP against a StandInFixture server. Each test builds a proxy from
 * StandInFixture.Url. It then checks either the objects the calls return or what they left in
 * m_StandIn.Store, read as XML elements through Where and WhereAnywhere. Errors raised by the
 * server come back as SoapException. An endpoint from StandInFixture.DeadUrl gives WebException or
 * a false Ping instead.
 */
using System;
using System.Linq;
using System.Net;
using System.Web.Services.Protocols;
using System.Xml.Linq;
using Elsazo.MatrixMobile.CF.DomainObjects;
using Elsazo.MatrixMobile.CF.DomainObjects.Configuration;
using Elsazo.MatrixMobile.CF.ProxyObjects;
using Xunit;

namespace Elsazo.Tests
{
    // The proxies' jobs through the real SOAP clients, against the stand-in (stubs/MatrixServices);
    // each class has its own server and store.

    public class AuthenticationProxyTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// xUnit creates one fixture per test class and gives it to every test in that class, so
        /// tests in the same class see each other's writes.
        /// </summary>
        readonly StandInFixture m_StandIn;
        public AuthenticationProxyTests( StandInFixture standIn ) { m_StandIn = standIn; }

        /// <summary>
        /// Each call builds a fresh proxy on this class's AuthenticationWS endpoint.
        /// </summary>
        AuthenticationProxy Proxy() { return new AuthenticationProxy( m_StandIn.Url( "AuthenticationWS" ), 10000 ); }

        [Fact]
        public void SignsInTheUserWithItsBusinessUnits()
        {
            AuthenticationProxy proxy = Proxy();
            Assert.True( proxy.IsValidUser( "driver1", "pass1" ) );
            // AuthenticateUser returns the full user: its roles, and one SecurityContext entry for
            // each business unit, each with that unit's customers.
            MatrixMobileUser user = proxy.AuthenticateUser( "driver1", "pass1" );
            Assert.Equal( "Dana", user.FirstName );
            Assert.Equal( 501, user.UserId );
            Assert.False( user.UserIdIsNull );
            Assert.Equal( new[] { "Driver" }, user.Roles );
            Assert.Equal( new[] { 10, 20 }, user.SecurityContext.Select( c => c.BUSINESS_UNIT_ID ) );
            Assert.Equal( new[] { "Acme Parts", "Bolt Supply" }, user.SecurityContext[0].Customers.Select( c => c.NAME ) );
            // GetBusinessUnitsForUser joins the same unit ids, 10 and 20, into one comma-separated
            // string.
            Assert.Equal( "10,20", proxy.GetBusinessUnitsForUser( "driver1", "pass1" ) );
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            AuthenticationProxy proxy = Proxy();
            Assert.False( proxy.IsValidUser( "driver1", "pass2" ) );
            // A wrong password gives false from IsValidUser and null, not an exception, from
            // AuthenticateUser.
            Assert.Null( proxy.AuthenticateUser( "driver1", "pass2" ) );
        }

        [Fact]
        public void CredentialsConstructorContactsTheService()
        {
            // This constructor calls the service while it is being built, so a dead URL throws
            // WebException from the constructor itself. The credentials passed here do not limit
            // which user IsValidUser checks later: driver2 is still validated.
            AuthenticationProxy proxy = new AuthenticationProxy( m_StandIn.Url( "AuthenticationWS" ), 10000, new NetworkCredential( "driver1", "pass1" ) );
            Assert.True( proxy.IsValidUser( "driver2", "pass2" ) );
            Assert.Throws<WebException>( () => new AuthenticationProxy( StandInFixture.DeadUrl( "AuthenticationWS" ), 10000, new NetworkCredential( "driver1", "pass1" ) ) );
        }
    }

    public class CommonProxyTests : IClassFixture<StandInFixture>
    {
        readonly StandInFixture m_StandIn;
        public CommonProxyTests( StandInFixture standIn ) { m_StandIn = standIn; }

        CommonProxy Proxy() { return new CommonProxy( m_StandIn.Url( "CommonWS" ), 10000 ); }

        [Fact]
        public void PositionReportsAreKeptPerTripAndDevice()
        {
            CommonProxy proxy = Proxy();
            // Each number is followed by a flag. A true flag leaves that value unstored, as the
            // missing DIRECTION after the second report shows, while 12 with false is stored as
            // ALTITUDE.
            proxy.ProcessPositionByTripInstanceId( 32.7767m, -96.797m, new DateTime( 2025, 3, 10, 8, 0, 0 ), 0, true, 90.5, false, 55, false, "driver1", 7001 );
            proxy.ProcessPositionByTripInstanceId( 32.9m, -96.7m, new DateTime( 2025, 3, 10, 8, 5, 0 ), 0, true, 0, true, 0, true, "driver1", 7001 );
            proxy.ProcessPositionByDeviceCodeAndVendorId( 29.76m, -95.37m, new DateTime( 2025, 3, 11, 6, 0, 0 ), 12, false, 0, true, 0, true, "driver2", "HH-17", 3 );

            // Single shows that the second report for trip 7001 replaced the first instead of
            // adding a row. LATITUDE is compared as its stored text, 32.9.
            XElement trip = m_StandIn.Store.Where( "Position", "TRIP_INSTANCE_ID", 7001 ).Single();
            Assert.Equal( "32.9", (string)trip.Attribute( "LATITUDE" ) );
            Assert.Equal( new DateTime( 2025, 3, 10, 8, 5, 0 ), (DateTime)trip.Attribute( "LOCALIZED_DATETIME" ) );
            Assert.Null( trip.Attribute( "DIRECTION" ) );
            // Reports sent by device are kept under DEVICE_CODE and VENDOR_ID instead of a trip
            // id.
            XElement device = m_StandIn.Store.Where( "Position", "DEVICE_CODE", "HH-17", "VENDOR_ID", 3 ).Single();
            Assert.Equal( "12", (string)device.Attribute( "ALTITUDE" ) );
            // Trip 9999 is unknown to the server, which answers with a SOAP fault.
            Assert.Throws<SoapException>( () => proxy.ProcessPositionByTripInstanceId( 1, 1, DateTime.Now, 0, true, 0, true, 0, true, "x", 9999 ) );
        }

        [Fact]
        public void LocationsAreLookedUpUnderTheirCustomerOrBusinessUnit()
        {
            CommonProxy proxy = Proxy();
            // ACME-PLANO is a location of customer 100, and HOU-DOCK belongs to business unit 20.
            // The validity, name and entity id lookups all use the same pair.
            Assert.True( proxy.IsValidLocationByCustomerId( 100, "ACME-PLANO" ) );
            Assert.Equal( "Acme Plano Store", proxy.GetLocationNameByCustomerId( 100, "ACME-PLANO" ) );
            Assert.Equal( 9002, proxy.GetLocationEntityIdByCustomerId( 100, "ACME-PLANO" ) );
            Assert.True( proxy.IsValidLocationByBusinessUnitId( 20, "HOU-DOCK" ) );
            Assert.Equal( "Houston Cross Dock", proxy.GetLocationNameByBusinessUnitId( 20, "HOU-DOCK" ) );
            Assert.Equal( 9004, proxy.GetLocationEntityIdByBusinessUnitId( 20, "HOU-DOCK" ) );

            // Another customer's or business unit's location is not found.
            Assert.False( proxy.IsValidLocationByCustomerId( 101, "ACME-PLANO" ) );
            // For a pair that does not match, the name lookup returns null, but the entity id
            // lookup returns an int and fails with a SOAP fault instead.
            Assert.Null( proxy.GetLocationNameByCustomerId( 101, "ACME-PLANO" ) );
            Assert.Throws<SoapException>( () => proxy.GetLocationEntityIdByCustomerId( 101, "ACME-PLANO" ) );
            Assert.False( proxy.IsValidLocationByBusinessUnitId( 10, "HOU-DOCK" ) );
            Assert.Null( proxy.GetLocationNameByBusinessUnitId( 10, "HOU-DOCK" ) );
            Assert.Throws<SoapException>( () => proxy.GetLocationEntityIdByBusinessUnitId( 10, "HOU-DOCK" ) );
        }
    }

    public class ConfigurationProxyTests : IClassFixture<StandInFixture>
    {
        readonly StandInFixture m_StandIn;
        public ConfigurationProxyTests( StandInFixture standIn ) { m_StandIn = standIn; }

        ConfigurationProxy Proxy() { return new ConfigurationProxy( m_StandIn.Url( "ConfigurationWS" ), 10000 ); }

        [Fact]
        public void PickupDeliverySettingsAreTheBusinessUnitsOrTheDefaults()
        {
            // Business unit 10 has settings of its own. ProfileId 501 is the same id that
            // AuthenticateUser reports for driver1.
            PickupDeliveryConfigDataDoc dallas = Proxy().GetPickupDeliveryConfigDataDoc( 1033, 10, "driver1" );
            Assert.Equal( 501, dallas.ProfileId );
            PickupDeliveryResponse config = dallas.ConfigResponse;
            Assert.Equal( "DLPN", config.LPN_PREAMBLE );
            Assert.Equal( 10, config.LPN_MIN_LENGTH );
            Assert.Equal( 20, config.LPN_MAX_LENGTH );
            Assert.True( config.PACKAGE_ADDITION );
            Assert.Equal( 60, config.GPS_INTERVAL );
            Assert.Equal( new[] { 100001, 100002 }, config.DELIVERY_LOCATION_TYPES );

            // Unit 20 returns the default values (LPN preamble, no package addition, interval 120,
            // no location types) even with a null user. The unknown unit 99 gives a fault.
            PickupDeliveryResponse houston = Proxy().GetPickupDeliveryConfigDataDoc( 1033, 20, null ).ConfigResponse;
            Assert.Equal( "LPN", houston.LPN_PREAMBLE );
            Assert.False( houston.PACKAGE_ADDITION );
            Assert.Equal( 120, houston.GPS_INTERVAL );
            Assert.Empty( houston.DELIVERY_LOCATION_TYPES );
            Assert.Throws<SoapException>( () => Proxy().GetPickupDeliveryConfigDataDoc( 1033, 99, null ) );
        }

        [Fact]
        public void CrossdockAndAdHocConsolidationSettings()
        {
            MobileXDockResponse xdock = Proxy().GetCrossdockConfigDataDoc( 1033, 10 ).MobileXDockResponse;
            Assert.Equal( "DMST", xdock.MASTER_PREAMBLE );
            Assert.True( xdock.ALLOW_AD_HOC_PACKAGES );
            Assert.True( xdock.PACKAGE_NOT_RECEIVED_VISIBILITY );
            // The warn-on-scan and warn-on-upload checks are methods that take the value list from
            // the same response. For unit 10 that list enables the scan warning only.
            Assert.True( xdock.PACKAGE_NOT_RECEIVED_VISIBILITY_WARN_ON_SCAN( xdock.PACKAGE_NOT_RECEIVED_VISIBILITY_VALUE_LIST ) );
            Assert.False( xdock.PACKAGE_NOT_RECEIVED_VISIBILITY_WARN_ON_UPLOAD( xdock.PACKAGE_NOT_RECEIVED_VISIBILITY_VALUE_LIST ) );

            // Customer 100 with false returns that customer's settings and reports 100 as
            // DEFAULT_CUSTOMER_ID.
            AdHocShipmentConsolidationConfigDataDoc acme = Proxy().GetAdHocShipmentConsolidationConfigDataDoc( 1033, 10, 100, false );
            Assert.Equal( 100, acme.DEFAULT_CUSTOMER_ID );
            Assert.Equal( "ACME", acme.ConfigResponse.CONTAINER_PREAMBLE );
            Assert.True( acme.ConfigResponse.ALLOW_PACKING );
            Assert.Equal( new[] { "MASTER", "PACKAGE" }, acme.ConfigResponse.SCAN_HIERARCHY );

            // Customer 0 with true returns other settings (preamble DCNT, packing off, preamble
            // length 12), while DEFAULT_CUSTOMER_ID is still 100.
            AdHocShipmentConsolidationConfigDataDoc anyCustomer = Proxy().GetAdHocShipmentConsolidationConfigDataDoc( 1033, 10, 0, true );
            Assert.Equal( 100, anyCustomer.DEFAULT_CUSTOMER_ID );
            Assert.Equal( "DCNT", anyCustomer.ConfigResponse.CONTAINER_PREAMBLE );
            Assert.False( anyCustomer.ConfigResponse.ALLOW_PACKING );
            Assert.Equal( 12, anyCustomer.ConfigResponse.CONTAINER_PREAMBLE_LENGTH );
        }

        [Fact]
        public void BusinessUnitsAndTheirCustomers()
        {
            BusinessUnit[] units = Proxy().GetAllBusinessUnits();
            Assert.Equal( new[] { 10, 20 }, units.Select( u => u.BUSINESS_UNIT_ID ) );
            Assert.Equal( "Houston Terminal", units[1].DESCRIPTION );
            // Unit 10 has customers 100 and 101 in that order; unit 20 has exactly one, Gulf Auto.
            Assert.Equal( new[] { 100, 101 }, Proxy().GetAllCustomersByBusinessUnitId( 10 ).Select( c => c.CUSTOMER_ID ) );
            Assert.Equal( "Gulf Auto", Proxy().GetAllCustomersByBusinessUnitId( 20 ).Single().NAME );
        }

        [Fact]
        public void DriverDisclaimerIsShownUntilAccepted()
        {
            ConfigurationProxy proxy = Proxy();
            // Before acceptance, profile 501 in unit 10 gets the disclaimer text.
            MBLGetDriverDisclaimerResponseDoc before = proxy.GetDriverDisclaimer( 1033, 10, 501 );
            Assert.Equal( "I will not use this device while driving.", before.GetDriverDisclaimerResponse.DISCLAIMER_TEXT );

            proxy.UpdateDriverDisclaimerRegistration( 10, 501, "driver1", true );

            // After acceptance in unit 10, the response part is null there but still present in
            // unit 20, so acceptance is kept per business unit.
            Assert.Null( proxy.GetDriverDisclaimer( 1033, 10, 501 ).GetDriverDisclaimerResponse );
            Assert.NotNull( proxy.GetDriverDisclaimer( 1033, 20, 501 ).GetDriverDisclaimerResponse );
        }
    }

    public class DiagnosticProxyTests : IClassFixture<StandInFixture>
    {
        readonly StandInFixture m_StandIn;
        public DiagnosticProxyTests( StandInFixture standIn ) { m_StandIn = standIn; }

        [Fact]
        public void PingIsTrueOnlyWhileTheServiceAnswers()
        {
            // Ping turns a failed call into false instead of throwing.
            Assert.True( new DiagnosticProxy( m_StandIn.Url( "DiagnosticWS" ), 10000 ).Ping() );
            Assert.False( new DiagnosticProxy( StandInFixture.DeadUrl( "DiagnosticWS" ), 10000 ).Ping() );
        }
    }

    public class AdHocShipmentProxyTests : IClassFixture<StandInFixture>
    {
        readonly StandInFixture m_StandIn;
        public AdHocShipmentProxyTests( StandInFixture standIn ) { m_StandIn = standIn; }

        [Fact]
        public void InsertedShipmentGetsTheIdItIsStoredUnder()
        {
            // A minimal ad hoc shipment for trip 7001 stop 8001 with one package; its shipment id
            // is left unset for the server to assign.
            AdHocShipmentLoadedDoc doc = new AdHocShipmentLoadedDoc();
            doc.BUSINESS_UNIT_ID = 10;
            doc.TRIP_INSTANCE_ID = 7001;
            doc.STOP_DETAIL_INSTANCE_ID = 8001;
            doc.LOADED_DATETIME = new DateTime( 2025, 3, 10, 7, 45, 0 );
            doc.SHIPMENT = new AdHocShipment();
            doc.SHIPMENT.SHIPMENT_ID_NUMBER = "ADHOC-1";
            doc.SHIPMENT.CUSTOMER_ID = 100;
            AdHocPackage package = new AdHocPackage();
            package.PACKAGE_LABEL = "LPN0000099";
            doc.SHIPMENT.PACKAGES = new[] { package };

            // InsertShipment returns the id under which the new shipment is stored.
            int id = new AdHocShipmentProxy( m_StandIn.Url( "AdHocShipmentWS" ), 10000 ).InsertShipment( doc );

            // The shipment is stored under its stop's PICKUP_SHIPMENTS with the returned id as
            // EM_SHIPMENT_ID. Store.Read turns the element back into a Shipment so the package
            // label can be checked.
            XElement stop = m_StandIn.Store.WhereAnywhere( "Stop", "STOP_DETAIL_INSTANCE_ID", 8001 ).Single();
            XElement stored = stop.Element( "PICKUP_SHIPMENTS" ).Elements().Single( s => (int)s.Attribute( "EM_SHIPMENT_ID" ) == id );
            Assert.Equal( "ADHOC-1", (string)stored.Attribute( "SHIPMENT_ID_NUMBER" ) );
            Assert.Equal( "LPN0000099", MatrixServices.Store.Read<Shipment>( stored ).Packages.Single().PACKAGE_LABEL );
            // Sending the same document again creates a second shipment with a new id instead of
            // updating the first one.
            Assert.NotEqual( id, new AdHocShipmentProxy( m_StandIn.Url( "AdHocShipmentWS" ), 10000 ).InsertShipment( doc ) );
        }
    }

    public class UserMessageProxyTests : IClassFixture<StandInFixture>
    {
        readonly StandInFixture m_StandIn;
        public UserMessageProxyTests( StandInFixture standIn ) { m_StandIn = standIn; }

        [Fact]
        public void AcknowledgedMessagesAreNoLongerActive()
        {
            UserMessageProxy proxy = new UserMessageProxy( m_StandIn.Url( "UserMessageWS" ), 10000 );
            UserMessageRequestDoc request = new UserMessageRequestDoc();
            request.LCID = 1033;
            request.PROFILE_ID = 501;
            // Profile 501 has messages 4001 and 4002 active, in that order, and the second one is
            // tied to trip 7001.
            UserMessageRequestDoc active = proxy.GetActiveUserMessages( request );
            Assert.Equal( new[] { 4001, 4002 }, active.UserMessages.Select( m => m.USER_MESSAGE_ID ) );
            Assert.Equal( 7001, active.UserMessages[1].TMSEntityAssns.Single().TMS_ENTITY_ID );

            UserMessageUpdateDoc update = new UserMessageUpdateDoc();
            update.PROFILE_ID = 501;
            update.USER_MESSAGE_ID_ARRAY = new[] { 4001 };
            // Acknowledging 4001 removes it from later active lists and leaves 4002.
            proxy.AcknowledgeUserMessages( update );

            Assert.Equal( new[] { 4002 }, proxy.GetActiveUserMessages( request ).UserMessages.Select( m => m.USER_MESSAGE_ID ) );
            // Acknowledging id 4004 is refused with a SOAP fault.
            update.USER_MESSAGE_ID_ARRAY = new[] { 4004 };
            Assert.Throws<SoapException>( () => proxy.AcknowledgeUserMessages( update ) );
        }
    }
}
