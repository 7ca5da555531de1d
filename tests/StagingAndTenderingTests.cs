/*
 * Drives the freight-staging, personnel-tendering and profile-tendering web services through their
 * client proxies and checks each answer against the records the store starts with. xUnit gives all
 * tests of a class one StandInFixture instance, and its Url turns a service name into the address
 * each proxy is built on. Writes made by one test therefore stay visible to the others in its
 * class, whatever order xUnit runs them in. For that reason tests touch ids or labels no other
 * test reads, or put a record back as they found it. Rejected requests reach the tests as
 * SoapException.
 */
using System;
using System.Linq;
using System.Web.Services.Protocols;
using Elsazo.MatrixMobile.CF.DomainObjects;
using Elsazo.MatrixMobile.CF.ProxyObjects;
using Xunit;

namespace Elsazo.Tests
{
    // Freight staging and the two tendering services through their proxies, against the stand-in
    // (stubs/MatrixServices); each class has its own server and store, and each test its own
    // deliveries or tenders of the data file.

    public class FreightStagingProxyTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// Held only so Proxy can ask it for the service address; the fixture's lifetime is managed
        /// by xUnit, not by this class.
        /// </summary>
        readonly StandInFixture m_StandIn;
        public FreightStagingProxyTests( StandInFixture standIn ) { m_StandIn = standIn; }

        /// <summary>
        /// Builds a new proxy on every call, so no proxy state carries from one request to the
        /// next, even within one test.
        /// </summary>
        FreightStagingProxy Proxy() { return new FreightStagingProxy( m_StandIn.Url( "FreightStagingWS" ), 10000 ); }

        /// <summary>
        /// With tripId 0 the trip and stop fields are left unset, so the delivery is tied to the
        /// business unit, customer and ship-from alias only. InsertedPackagesAreStagedInTheDelivery
        /// relies on this to get a delivery of its own.
        /// </summary>
        static FreightStagingInitiateDoc Initiate( int businessUnitId, int customerId, int tripId, int stopId )
        {
            FreightStagingInitiateDoc doc = new FreightStagingInitiateDoc();
            doc.BUSINESS_UNIT_ID = businessUnitId;
            doc.CUSTOMER_ID = customerId;
            doc.SHIPFROM_ALIAS = "DAL-DOCK";
            if( tripId != 0 ) { doc.TRIP_INSTANCE_ID = tripId; doc.STOP_DETAIL_INSTANCE_ID = stopId; }
            return doc;
        }

        static FreightStagingDoc Delivery( int id, params string[] labels )
        {
            FreightStagingDoc doc = new FreightStagingDoc();
            doc.FREIGHT_STAGING_DELIVERY_ID = id;
            // Each label becomes a bare AdHocPackage with only its label set. With no labels the
            // array is empty, which is all Release and Unrelease need since they look at the id
            // alone.
            doc.Packages = labels.Select( l => { AdHocPackage p = new AdHocPackage(); p.PACKAGE_LABEL = l; return p; } ).ToArray();
            return doc;
        }

        /// <summary>
        /// Reads the delivery back and keeps its labels in the order the service returns them. The
        /// tests compare against exact sequences, so that order matters.
        /// </summary>
        string[] Labels( int id ) { return Proxy().GetFreightStaging( id ).Packages.Select( p => p.PACKAGE_LABEL ).ToArray(); }

        [Fact]
        public void InitiatingOpensTheStopsDeliveryOrANewOne()
        {
            // Stop 8002 of unit 10, customer 100 already has delivery 5001, so that id comes back.
            // Stop 8003 of unit 20, customer 200 has 5003, which is reported as released.
            Assert.Equal( 5001, Proxy().InitiateFreightStaging( Initiate( 10, 100, 7001, 8002 ) ) );
            FreightStagingInitiateResultDoc released = Proxy().InitiateFreightStagingWithResult( Initiate( 20, 200, 7002, 8003 ) );
            Assert.Equal( 5003, released.FREIGHT_STAGING_DELIVERY_ID );
            Assert.True( released.RELEASED );

            // Stop 8001 has no delivery yet, so a new id outside the known 5001 to 5003 is opened
            // and reported as not released. A second initiate for the same stop must return that
            // same id rather than open another. Stop 8999 is unknown and is refused.
            FreightStagingInitiateResultDoc opened = Proxy().InitiateFreightStagingWithResult( Initiate( 10, 100, 7001, 8001 ) );
            Assert.False( opened.RELEASED );
            Assert.DoesNotContain( opened.FREIGHT_STAGING_DELIVERY_ID, new[] { 5001, 5002, 5003 } );
            Assert.Equal( opened.FREIGHT_STAGING_DELIVERY_ID, Proxy().InitiateFreightStaging( Initiate( 10, 100, 7001, 8001 ) ) );
            Assert.Throws<SoapException>( () => Proxy().InitiateFreightStaging( Initiate( 10, 100, 7001, 8999 ) ) );
        }

        [Fact]
        public void InsertedPackagesAreStagedInTheDelivery()
        {
            // Customer 101 without a trip gets a delivery that no other test uses.
            int id = Proxy().InitiateFreightStaging( Initiate( 10, 101, 0, 0 ) );
            Proxy().InsertFreightStaging( Delivery( id, "LPN0000041", "LPN0000042" ) );
            // LPN0000042 is sent twice but must appear once, in first-inserted order. The two
            // inserts therefore merge into three labels, not four.
            Proxy().InsertFreightStaging( Delivery( id, "LPN0000042", "LPN0000043" ) );
            Assert.Equal( new[] { "LPN0000041", "LPN0000042", "LPN0000043" }, Labels( id ) );
            // Inserting into a delivery that does not exist is a fault, unlike GetFreightStaging,
            // which returns null for an unknown id.
            Assert.Throws<SoapException>( () => Proxy().InsertFreightStaging( Delivery( 9999, "LPN0000044" ) ) );
        }

        [Fact]
        public void GetReturnsTheDeliveryWithItsPackages()
        {
            FreightStagingDoc doc = Proxy().GetFreightStaging( 5001 );
            Assert.Equal( "HH-12", doc.HANDHELD_EQUIPMENT_ID );
            Assert.False( doc.RELEASED );
            // The first and fourth packages of 5001 have no parent, while the middle two sit under
            // MST0000010. The top-level filter in the next test depends on this layout.
            Assert.Equal( new[] { null, "MST0000010", "MST0000010", null }, doc.Packages.Select( p => p.PARENT_PACKAGE_LABEL ) );
            Assert.Equal( "Wipers", doc.Packages[1].PACKAGE_DESCRIPTION );
            Assert.Null( Proxy().GetFreightStaging( 9999 ) );
        }

        [Fact]
        public void ActivePackagesForAStopAreThoseOfItsUnreleasedDeliveries()
        {
            // Stop 8002 with customer 100 resolves to unreleased delivery 5001. Passing false
            // returns all four of its packages. Passing true returns only MST0000010 and
            // LPN0000013, the two whose parent label is null above.
            Assert.Equal( new[] { "MST0000010", "LPN0000011", "LPN0000012", "LPN0000013" },
                Proxy().GetActiveFreightStagingPackagesForStop( 8002, 100, false ).Packages.Select( p => p.PACKAGE_LABEL ) );
            Assert.Equal( new[] { "MST0000010", "LPN0000013" },
                Proxy().GetActiveFreightStagingPackagesForStop( 8002, 100, true ).Packages.Select( p => p.PACKAGE_LABEL ) );
            // The only delivery for stop 8003 and customer 200 is 5003, which is released, so
            // there are no active packages and the result is null rather than an empty list.
            Assert.Null( Proxy().GetActiveFreightStagingPackagesForStop( 8003, 200, false ) );
        }

        [Fact]
        public void MovedPackagesGoUnderTheirParent()
        {
            FreightStagingMovePackageDoc one = new FreightStagingMovePackageDoc();
            one.FREIGHT_STAGING_DELIVERY_ID = 5002;
            one.PARENT_PACKAGE_LABEL = "MST0000020";
            one.CHILD_PACKAGE_LABEL = "LPN0000021";
            // A single move and a multi move both re-parent children within delivery 5002. The
            // check below covers both paths at once.
            Proxy().MovePackage( one );
            FreightStagingMoveMultiPackageDoc several = new FreightStagingMoveMultiPackageDoc();
            several.FREIGHT_STAGING_DELIVERY_ID = 5002;
            several.PARENT_PACKAGE_LABEL = "MST0000020";
            several.CHILD_PACKAGE_LABELS = new[] { "LPN0000022", "LPN0000023" };
            Proxy().MovePackages( several );

            AdHocPackage[] packages = Proxy().GetFreightStaging( 5002 ).Packages;
            Assert.Equal( new[] { "MST0000020", "MST0000020", "MST0000020" },
                packages.Where( p => new[] { "LPN0000021", "LPN0000022", "LPN0000023" }.Contains( p.PACKAGE_LABEL ) ).Select( p => p.PARENT_PACKAGE_LABEL ) );
            // The same document is reused with a child label that 5002 does not hold, and the move
            // is refused.
            one.CHILD_PACKAGE_LABEL = "LPN0000099";
            Assert.Throws<SoapException>( () => Proxy().MovePackage( one ) );
        }

        [Fact]
        public void RemovedPackagesLeaveTheDelivery()
        {
            FreightStagingRemovePackageDoc one = new FreightStagingRemovePackageDoc();
            one.FREIGHT_STAGING_DELIVERY_ID = 5002;
            one.PACKAGE_LABEL = "LPN0000024";
            // Removes labels from 5002 that MovedPackagesGoUnderTheirParent does not read, so the
            // two tests can share the delivery in any order.
            Proxy().RemovePackage( one );
            FreightStagingRemoveMultiPackageDoc several = new FreightStagingRemoveMultiPackageDoc();
            several.FREIGHT_STAGING_DELIVERY_ID = 5002;
            several.PACKAGE_LABELS = new[] { "LPN0000025", "LPN0000026" };
            Proxy().RemovePackages( several );

            Assert.Empty( Labels( 5002 ).Intersect( new[] { "LPN0000024", "LPN0000025", "LPN0000026" } ) );
            // The parent MST0000020 must survive the removals, since the moved-packages test still
            // needs it.
            Assert.Contains( "MST0000020", Labels( 5002 ) );
            // Removing LPN0000024 a second time faults because it is already gone.
            Assert.Throws<SoapException>( () => Proxy().RemovePackage( one ) );
        }

        [Fact]
        public void ReleaseAndUnreleaseSwitchTheDelivery()
        {
            // 5003 starts released, so unreleasing works once and a second unrelease faults. The
            // test ends by releasing again, which keeps the RELEASED check in
            // InitiatingOpensTheStopsDeliveryOrANewOne true in either run order.
            Proxy().UnreleaseDelivery( Delivery( 5003 ) );
            Assert.False( Proxy().GetFreightStaging( 5003 ).RELEASED );
            Assert.Throws<SoapException>( () => Proxy().UnreleaseDelivery( Delivery( 5003 ) ) );
            Proxy().ReleaseDelivery( Delivery( 5003 ) );
            Assert.True( Proxy().GetFreightStaging( 5003 ).RELEASED );
            Assert.Throws<SoapException>( () => Proxy().ReleaseDelivery( Delivery( 9999 ) ) );
        }
    }

    public class PersonnelTenderingProxyTests : IClassFixture<StandInFixture>
    {
        readonly StandInFixture m_StandIn;
        public PersonnelTenderingProxyTests( StandInFixture standIn ) { m_StandIn = standIn; }

#pragma warning disable 618 // the proxy is marked obsolete ("Profile Upgrade") but still called
        PersonnelTenderingProxy Proxy() { return new PersonnelTenderingProxy( m_StandIn.Url( "PersonnelTenderingWS" ), 10000 ); }

        /// <summary>
        /// A zero trip sets the last argument, and the tests use that form to get every pending
        /// tender of the driver rather than those of one trip. Only the tender ids are kept, in
        /// service order.
        /// </summary>
        int[] Pending( int businessUnitId, int personnelId, int tripId )
        {
            return Proxy().GetPendingPersonnelTendersForDriver( businessUnitId, personnelId, 100000, tripId, tripId == 0 ).Select( t => t.PERSONNEL_TENDER_ID ).ToArray();
        }

        [Fact]
        public void PendingTendersOfTheDriverAndTrip()
        {
            Assert.Equal( new[] { 3001, 3002 }, Pending( 10, 501, 0 ) );
            // Narrowed to trip 7002 with the flag off, exactly one of driver 501's two tenders
            // remains. Single also fails the test if there are more.
            MBLPersonnelTenderListItem tender = Proxy().GetPendingPersonnelTendersForDriver( 10, 501, 100000, 7002, false ).Single();
            Assert.Equal( "R200", tender.ROUTE_ID_NUMBER );
            Assert.Equal( 7002, tender.TRIP_INSTANCE_ID );
            Assert.Empty( Pending( 10, 502, 0 ) );
        }

        [Fact]
        public void AnsweredTenderIsNoLongerPending()
        {
            // Tender 3003 of unit 20, driver 502 is used by no other test here, so answering it
            // does not disturb the pending lists checked elsewhere.
            Assert.Equal( new[] { 3003 }, Pending( 20, 502, 0 ) );
            PersonnelTenderResponse response = new PersonnelTenderResponse();
            response.BUSINESS_UNIT_ID = 20;
            response.PERSONNEL_TENDER_ID = 3003;
            response.RESPONSE_AUTHOR = "driver2";
            response.ACCEPT = true;
            Proxy().UpdatePersonnelTenderResponse( response );
            Assert.Empty( Pending( 20, 502, 0 ) );
            // Resending the answer to a tender that is no longer pending is refused.
            Assert.Throws<SoapException>( () => Proxy().UpdatePersonnelTenderResponse( response ) );
        }

        [Fact]
        public void DriverAvailabilityIsTheLastOneSent()
        {
            DriverAvailability sent = new DriverAvailability();
            sent.PERSONNEL_ID = 501;
            sent.DRIVER_ID = "D501";
            sent.AVAILABLE_FOR_DISPATCH = true;
            sent.DEVICE_IP_ADDRESS = "10.0.0.7";
            sent.DEVICE_LATITUDE = 32.7767m;
            Proxy().UpdateDriverIPandAvailability( sent );
            // The same object is sent again with only the availability changed. The read-back must
            // show the later value while keeping the earlier IP address and latitude.
            sent.AVAILABLE_FOR_DISPATCH = false;
            Proxy().UpdateDriverIPandAvailability( sent );

            DriverAvailability got = Proxy().GetDriverAvailability( 501 );
            Assert.False( got.AVAILABLE_FOR_DISPATCH );
            Assert.False( got.AVAILABLE_FOR_DISPATCHIsNull );
            Assert.Equal( "10.0.0.7", got.DEVICE_IP_ADDRESS );
            Assert.Equal( 32.7767m, got.DEVICE_LATITUDE );
            // Longitude was never set, so it comes back flagged null through its IsNull companion
            // rather than as a value.
            Assert.True( got.DEVICE_LONGITUDEIsNull );
            // Driver 502 never sent availability here, so the lookup yields null instead of a
            // fault.
            Assert.Null( Proxy().GetDriverAvailability( 502 ) );
        }

        [Fact]
        public void ShipmentInfoIsThatOfTheTendersTrip()
        {
            // Tender 3001 belongs to unit 10, driver 501, and its trip carries SH-6001 as a pickup
            // with two packages. The same shipment also appears in SHIPMENT_EX under id 6001.
            MBLShipmentInfo pickups = Proxy().GetShipmentInfoByTenderId( 1033, 10, 501, 3001 );
            Assert.Contains( "SH-6001", pickups.PICKUP_SHIPMENTS.Select( s => s.SHIPMENT_ID_NUMBER ) );
            Assert.Equal( new[] { "LPN0000001", "LPN0000002" }, pickups.PICKUP_SHIPMENTS.First( s => s.SHIPMENT_ID_NUMBER == "SH-6001" ).Packages.Select( p => p.PACKAGE_LABEL ) );
            Assert.Contains( 6001, pickups.SHIPMENT_EX.Select( s => s.EM_SHIPMENT_ID ) );
            Assert.Contains( "SH-6002", Proxy().GetShipmentInfoByTenderId( 1033, 10, 501, 3002 ).DELIVERY_SHIPMENTS.Select( s => s.SHIPMENT_ID_NUMBER ) );
            // Asking for tender 3001 as driver 502 faults, because the tender is not that
            // driver's.
            Assert.Throws<SoapException>( () => Proxy().GetShipmentInfoByTenderId( 1033, 10, 502, 3001 ) );
        }
#pragma warning restore 618
    }

    public class ProfileTenderingProxyTests : IClassFixture<StandInFixture>
    {
        readonly StandInFixture m_StandIn;
        public ProfileTenderingProxyTests( StandInFixture standIn ) { m_StandIn = standIn; }

        ProfileTenderingProxy Proxy() { return new ProfileTenderingProxy( m_StandIn.Url( "ProfileTenderingWS" ), 10000 ); }

        int[] Pending( int businessUnitId, int profileId, int tripId )
        {
            // Same shape as the personnel helper, but keyed by profile id and returning profile
            // tender ids.
            return Proxy().GetPendingProfileTendersForDriver( businessUnitId, profileId, 100000, tripId, tripId == 0 ).Select( t => t.PROFILE_TENDER_ID ).ToArray();
        }

        [Fact]
        public void PendingTendersOfTheProfileAndTrip()
        {
            Assert.Equal( new[] { 3102, 3103 }, Pending( 10, 501, 0 ) );
            MBLProfileTenderListItem tender = Proxy().GetPendingProfileTendersForDriver( 10, 501, 100000, 7001, false ).Single();
            Assert.Equal( 3102, tender.PROFILE_TENDER_ID );
            Assert.Equal( "ACME-PLANO", tender.DEST_ALIAS );
            // Profile 501 has no pending tender on trip 7003, so the filtered list is empty.
            Assert.Empty( Pending( 10, 501, 7003 ) );
        }

        [Fact]
        public void AnsweredTenderIsNoLongerPending()
        {
            Assert.Equal( new[] { 3101 }, Pending( 20, 502, 0 ) );
            ProfileTenderResponse response = new ProfileTenderResponse();
            response.BUSINESS_UNIT_ID = 20;
            response.PROFILE_TENDER_ID = 3101;
            response.RESPONSE_AUTHOR = "driver2";
            // A refusal also ends the tender. Declining is enough to drop it from the pending
            // list, just as accepting does in the personnel tests.
            response.ACCEPT = false;
            Proxy().UpdateProfileTenderResponse( response );
            Assert.Empty( Pending( 20, 502, 0 ) );
            Assert.Throws<SoapException>( () => Proxy().UpdateProfileTenderResponse( response ) );
        }

        [Fact]
        public void DriverAvailabilityIsTheLastOneSent()
        {
            DriverProfileAvailability sent = new DriverProfileAvailability();
            sent.PROFILE_ID = 502;
            sent.DEVICE_ID = "HH-17";
            sent.AVAILABLE_FOR_DISPATCH = true;
            Proxy().UpdateDriverProfileIPandAvailability( sent );
            sent.DEVICE_IP_ADDRESS = "10.0.0.9";
            // The second update adds the IP address. Because the whole object is resent, the
            // device id and availability from the first update are still present.
            Proxy().UpdateDriverProfileIPandAvailability( sent );

            DriverProfileAvailability got = Proxy().GetDriverProfileAvailability( 502 );
            Assert.True( got.AVAILABLE_FOR_DISPATCH );
            Assert.Equal( "HH-17", got.DEVICE_ID );
            Assert.Equal( "10.0.0.9", got.DEVICE_IP_ADDRESS );
            // Profile 501 never sent availability, so the lookup yields null.
            Assert.Null( Proxy().GetDriverProfileAvailability( 501 ) );
        }

        [Fact]
        public void ShipmentInfoIsThatOfTheTendersTrip()
        {
            MBLShipmentInfo deliveries = Proxy().GetShipmentInfoByTenderId( 1033, 20, 502, 3101 );
            Assert.Contains( "SH-6002", deliveries.DELIVERY_SHIPMENTS.Select( s => s.SHIPMENT_ID_NUMBER ) );
            Assert.Contains( 6002, deliveries.SHIPMENT_EX.Select( s => s.EM_SHIPMENT_ID ) );
            Assert.Contains( "SH-6001", Proxy().GetShipmentInfoByTenderId( 1033, 10, 501, 3102 ).PICKUP_SHIPMENTS.Select( s => s.SHIPMENT_ID_NUMBER ) );
            // Tender 3101 belongs to unit 20, profile 502, so asking for it under unit 10, profile
            // 501 faults.
            Assert.Throws<SoapException>( () => Proxy().GetShipmentInfoByTenderId( 1033, 10, 501, 3101 ) );
        }
    }
}
