/*
 * Drives ShipmentTrackingProxy through trip lookups, stop events, dock consolidation and receipt,
 * pickups and deliveries, trip changes, package references, shipment lookups, uploads and
 * equipment checks. Results are checked either through further proxy calls or by reading
 * m_StandIn.Store directly. The abstract base class gives each derived class its fixture and the
 * helpers it shares: a proxy factory, a day-in-March builder, id extractors that keep server
 * order, and ShipmentOnTrip, which searches every shipment list of a trip. Failed writes are
 * expected as SoapException, and many tests send a known-bad id last to check that.
 */
using System;
using System.Linq;
using System.Web.Services.Protocols;
using System.Xml.Linq;
using Elsazo.MatrixMobile.CF.DomainObjects;
using Elsazo.MatrixMobile.CF.DomainObjects.Params;
using Elsazo.MatrixMobile.CF.ProxyObjects;
using Xunit;

namespace Elsazo.Tests
{
    // ShipmentTrackingProxy's jobs through the real SOAP client, against the stand-in
    // (stubs/MatrixServices). Each class has its own server and store; a class's write tests use
    // items that its other tests don't assert on.

    public abstract class ShipmentTrackingTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// xUnit creates one fixture per derived class and shares it across that class's tests, so
        /// writes in one test are visible to the class's other tests.
        /// </summary>
        protected readonly StandInFixture m_StandIn;
        protected ShipmentTrackingTests( StandInFixture standIn ) { m_StandIn = standIn; }

        protected ShipmentTrackingProxy Proxy() { return new ShipmentTrackingProxy( m_StandIn.Url( "ShipmentTrackingWS" ), 10000 ); }

        /// <summary>
        /// Builds a time in March of a fixed year with zero seconds. Hour and minute default to
        /// midnight, so March(10) to March(11) covers one whole day.
        /// </summary>
        protected static DateTime March( int day, int hour = 0, int minute = 0 ) { return new DateTime( 2025, 3, day, hour, minute, 0 ); }

        /// <summary>
        /// Keeps the order the server returns, so Assert.Equal on these arrays also checks that
        /// order.
        /// </summary>
        protected static int[] Ids( Trip[] trips ) { return trips.Select( t => t.TRIP_INSTANCE_ID ).ToArray(); }

        /// <summary>
        /// Reads the ids of the SHIPMENTS array in order; a null SHIPMENTS array would throw here.
        /// </summary>
        protected static int[] Ids( MBLShipmentDoc doc ) { return doc.SHIPMENTS.Select( s => s.EM_SHIPMENT_ID ).ToArray(); }

        /// <summary>
        /// When no packages are given, params passes an empty array, not null.
        /// </summary>
        protected static Shipment ShipmentOf( int id, params ShipmentPackage[] packages ) { return new Shipment { EM_SHIPMENT_ID = id, Packages = packages }; }

        /// <summary>
        /// Every stop update is sent for unit 10 by driver1; tests that need another unit overwrite
        /// BUSINESS_UNIT_ID.
        /// </summary>
        protected static StopUpdateDoc StopUpdate( int stop ) { return new StopUpdateDoc { STOP_DETAIL_INSTANCE_ID = stop, BUSINESS_UNIT_ID = 10, AUTHOR = "driver1" }; }

        /// <summary>
        /// Fetches the full trip and searches the delivery, pickup and scheduled pickup lists of
        /// every stop, skipping lists that are null. It returns null when no list holds the
        /// shipment, and SingleOrDefault throws if the shipment is found more than once.
        /// </summary>
        protected Shipment ShipmentOnTrip( int trip, int businessUnit, int shipment )
        {
            return Proxy().GetTripById( 1033, businessUnit, trip ).STOPS.SelectMany( s => new[] { s.DELIVERY_SHIPMENTS, s.PICKUP_SHIPMENTS, s.PICKUP_SHIPMENTS_SCHED } )
                .Where( l => l != null ).SelectMany( l => l ).SingleOrDefault( s => s.EM_SHIPMENT_ID == shipment );
        }
    }

    public class TripLookupTests : ShipmentTrackingTests
    {
        public TripLookupTests( StandInFixture standIn ) : base( standIn ) { }

        [Fact]
        public void TripByIdIsTrimmedByPopulationLevelAndExcludedStops()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // The full trip 7001 in unit 10 has stops 8001 and 8002, and the first stop picks up
            // one shipment with two packages. Asking for the same trip in unit 20 gives null.
            Trip trip = proxy.GetTripById( 1033, 10, 7001 );
            Assert.Equal( "TRL-501", trip.CONVEYANCE_ID_NUMBER );
            Assert.Equal( new[] { 8001, 8002 }, trip.STOPS.Select( s => s.STOP_DETAIL_INSTANCE_ID ) );
            Assert.Equal( new[] { "LPN0000001", "LPN0000002" }, trip.STOPS[0].PICKUP_SHIPMENTS.Single().Packages.Select( p => p.PACKAGE_LABEL ) );
            Assert.Null( proxy.GetTripById( 1033, 20, 7001 ) );

            // Population level 1 returns the trip without stops, and level 2 adds the stops but
            // not their shipment lists. The exclude call drops the listed stop ids: leaving out
            // 8001 keeps only 8002.
            Assert.Null( proxy.GetTripByIdAndPopulationLevel( 1033, 10, 7001, 1 ).STOPS );
            Trip withStops = proxy.GetTripByIdAndPopulationLevel( 1033, 10, 7001, 2 );
            Assert.Equal( 2, withStops.STOPS.Length );
            Assert.Null( withStops.STOPS[0].PICKUP_SHIPMENTS );
            Assert.Equal( new[] { 8002 }, proxy.GetTripByIdExcludeStops( 1033, 10, 7001, new[] { 8001 } ).STOPS.Select( s => s.STOP_DETAIL_INSTANCE_ID ) );
        }

        [Fact]
        public void TripsByDateLocationRouteAndConveyance()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // The March 10 to 11 range gives 7001 and 7003 in unit 10 and only 7002 in unit 20.
            // Trip 7004 lies outside this range, which is why widening it to March 9 below brings
            // 7004 into the conveyance query.
            Assert.Equal( new[] { 7001, 7003 }, Ids( proxy.GetTripsByDate( 1033, 10, March( 10 ), March( 11 ) ) ) );
            Assert.Equal( new[] { 7002 }, Ids( proxy.GetTripsByDate( 1033, 20, March( 10 ), March( 11 ) ) ) );
            // The location lookup needs the customer that owns the alias: customer 100 with
            // BOLT-IRV finds nothing, while customer 101 with BOLT-IRV finds trip 7003.
            Assert.Equal( new[] { 7001, 7003 }, Ids( proxy.GetTripsByDateAndLocation( 1033, 10, 100, "DAL-DOCK", March( 10 ), March( 11 ) ) ) );
            Assert.Equal( new[] { 7003 }, Ids( proxy.GetTripsByDateAndLocation( 1033, 10, 101, "BOLT-IRV", March( 10 ), March( 11 ) ) ) );
            Assert.Empty( proxy.GetTripsByDateAndLocation( 1033, 10, 100, "BOLT-IRV", March( 10 ), March( 11 ) ) );
            Assert.Equal( new[] { 7001, 7003 }, Ids( proxy.GetTripsByRouteIDNumberAndDate( 1033, 10, "R100", March( 10 ), March( 11 ) ) ) );
            // The same route searched in a later range is empty.
            Assert.Empty( proxy.GetTripsByRouteIDNumberAndDate( 1033, 10, "R100", March( 12 ), March( 13 ) ) );
            Assert.Equal( new[] { 7001 }, Ids( proxy.GetTripsByConveyanceIDNumberAndDate( 1033, 10, "TRL-501", March( 10 ), March( 11 ) ) ) );
            Assert.Equal( new[] { 7001, 7004 }, Ids( proxy.GetTripsByConveyanceIDNumberAndDate( 1033, 10, "TRL-501", March( 9 ), March( 11 ) ) ) );
        }

        [Fact]
        public void TripsByDriverMasterRouteAndActiveProfile()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // Driver D501 has trips 7001, 7003 and 7004 in unit 10 with no date filter, and none
            // in unit 20.
            Assert.Equal( new[] { 7001, 7003, 7004 }, Ids( proxy.GetTripByDriverNumber( 1033, 10, "D501" ) ) );
            Assert.Empty( proxy.GetTripByDriverNumber( 1033, 20, "D501" ) );
            // The trip and the driver must match; 7003 with D502 gives null, not a fault.
            Assert.Equal( "Dana Reyes", proxy.GetTripByIdAndDriverNumber( 1033, 10, 7003, "D501" ).ROUTE_MGR1_NAME );
            Assert.Null( proxy.GetTripByIdAndDriverNumber( 1033, 10, 7003, "D502" ) );
            Assert.Equal( new[] { 7001, 7003 }, Ids( proxy.GetTripsByMasterRouteIDNumberAndDate( 1033, 10, "M10", March( 10 ), March( 11 ) ) ) );
            Assert.Empty( proxy.GetTripsByMasterRouteIDNumberAndDate( 1033, 10, "M20", March( 9 ), March( 11 ) ) );
            // The active trips of driver1 are 7001 and 7003, not 7004; driver2 has none in unit
            // 10.
            Assert.Equal( new[] { 7001, 7003 }, Ids( proxy.GetActiveTripsByProfileID( 1033, 10, "driver1" ) ) );
            Assert.Empty( proxy.GetActiveTripsByProfileID( 1033, 10, "driver2" ) );
        }
    }

    public class StopEventTests : ShipmentTrackingTests
    {
        public StopEventTests( StandInFixture standIn ) : base( standIn ) { }

        [Fact]
        public void ArrivalAndDepartureTimesShowInTheTrip()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // minute += 10 advances before each use, so the times come out as arrive 8:10, depart
            // 8:20, arrive 8:30 and depart 8:40.
            int minute = 0;
            foreach (int stop in new[] { 8001, 8002 })
            {
                StopUpdateDoc arrive = StopUpdate( stop );
                arrive.ACTUAL_ARRIVAL_DATETIME = March( 10, 8, minute += 10 );
                proxy.ArriveStop( arrive );
                StopUpdateDoc depart = StopUpdate( stop );
                depart.ACTUAL_DEPARTURE_DATETIME = March( 10, 8, minute += 10 );
                proxy.DepartStop( depart );
            }

            // Each stop shows its own times, and the last departure, 8:40 at stop 8002, becomes
            // the trip's ACTUAL_END_DATETIME.
            Trip trip = proxy.GetTripById( 1033, 10, 7001 );
            Assert.Equal( new[] { March( 10, 8, 10 ), March( 10, 8, 30 ) }, trip.STOPS.Select( s => s.ACTUAL_ARRV_DATETIME ) );
            Assert.Equal( new[] { March( 10, 8, 20 ), March( 10, 8, 40 ) }, trip.STOPS.Select( s => s.ACTUAL_DEPART_DATETIME ) );
            Assert.Equal( March( 10, 8, 40 ), trip.ACTUAL_END_DATETIME );
            // Once both stops are departed, trip 7001 is no longer among driver1's active trips.
            // The unknown stop 8999 is refused.
            Assert.DoesNotContain( 7001, Ids( proxy.GetActiveTripsByProfileID( 1033, 10, "driver1" ) ) );
            Assert.Throws<SoapException>( () => proxy.ArriveStop( StopUpdate( 8999 ) ) );
        }

        [Fact]
        public void EstimatedTimesAreKeptOnTheStop()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // The ETA and ETD go in separate updates on stop 8005, and both end up as attributes
            // of the stored Stop element.
            StopUpdateDoc eta = StopUpdate( 8005 );
            eta.ETA_DATETIME = March( 11, 9, 15 );
            proxy.UpdateETA( eta );
            StopUpdateDoc etd = StopUpdate( 8005 );
            etd.ETD_DATETIME = March( 11, 9, 45 );
            proxy.UpdateETD( etd );

            XElement stop = m_StandIn.Store.WhereAnywhere( "Stop", "STOP_DETAIL_INSTANCE_ID", 8005 ).Single();
            Assert.Equal( March( 11, 9, 15 ), (DateTime)stop.Attribute( "ETA_DATETIME" ) );
            Assert.Equal( March( 11, 9, 45 ), (DateTime)stop.Attribute( "ETD_DATETIME" ) );
            // An ETA update with ETA_DATETIME left unset is refused.
            Assert.Throws<SoapException>( () => proxy.UpdateETA( StopUpdate( 8005 ) ) );
        }

        [Fact]
        public void ConveyanceTransactionsAreValidatedAgainstTheStopAndEquipment()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // For stop 8003 in unit 20, trailer TRL-612 with SCAC FRCO passes the arrive check but
            // fails the depart check.
            StopUpdateDoc notArrived = StopUpdate( 8003 );
            notArrived.BUSINESS_UNIT_ID = 20;
            notArrived.ConveyanceTransaction = new[] { new MBLConveyanceTransaction { ID_NUMBER = "TRL-612", SCAC = "FRCO" } };
            proxy.ValidateConveyanceTransactionForArrive( notArrived );
            Assert.Throws<SoapException>( () => proxy.ValidateConveyanceTransactionForDepart( notArrived ) );

            // Stop 8004 behaves the other way round: only the depart check passes, and only with
            // power unit PU-78; with PU-90 it fails too.
            StopUpdateDoc arrived = StopUpdate( 8004 );
            arrived.CONVEYANCE_ID_NUMBER = "TRL-502";
            arrived.POWER_UNIT_NUMBER = "PU-78";
            proxy.ValidateConveyanceTransactionForDepart( arrived );
            Assert.Throws<SoapException>( () => proxy.ValidateConveyanceTransactionForArrive( arrived ) );
            arrived.POWER_UNIT_NUMBER = "PU-90";
            Assert.Throws<SoapException>( () => proxy.ValidateConveyanceTransactionForDepart( arrived ) );
        }

        [Fact]
        public void TripMeasuresReplaceThoseOfTheirType()
        {
            ShipmentTrackingProxy proxy = Proxy();
            MBLTripMeasureUpdateDoc doc = new MBLTripMeasureUpdateDoc { TRIP_INSTANCE_ID = 7002, BUSINESS_UNIT_ID = 20, AUTHOR = "driver2" };
            // Sending type 1 again replaces the earlier type 1 measure and keeps type 2. The
            // stored order becomes 3 then 130, because the replacement is added after the kept
            // entry.
            doc.MEASURES = new[] { new MBLMeasure { MEASUREMENT_TYPE_ID = 1, UOM_TYPE_ID = 5, VALUE = 120.5m }, new MBLMeasure { MEASUREMENT_TYPE_ID = 2, UOM_TYPE_ID = 6, VALUE = 3 } };
            proxy.UpdateTripMeasures( doc );
            doc.MEASURES = new[] { new MBLMeasure { MEASUREMENT_TYPE_ID = 1, UOM_TYPE_ID = 5, VALUE = 130 } };
            proxy.UpdateTripMeasures( doc );

            XElement trip = m_StandIn.Store.Where( "Trip", "TRIP_INSTANCE_ID", 7002 ).Single();
            Assert.Equal( new[] { "3", "130" }, trip.Elements( "MBLMeasure" ).Select( m => (string)m.Attribute( "VALUE" ) ) );
            // The same document sent for trip 7001 under unit 20 is refused.
            doc.TRIP_INSTANCE_ID = 7001;
            Assert.Throws<SoapException>( () => proxy.UpdateTripMeasures( doc ) );
        }
    }

    public class DockLookupTests : ShipmentTrackingTests
    {
        public DockLookupTests( StandInFixture standIn ) : base( standIn ) { }

        [Fact]
        public void ShipmentsToBeConsolidatedAtTheDock()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // At dock 9001 in unit 10, DELIVERY lists 6003 to 6006 and PICKUP lists nothing. The
            // number and flag after the direction filter the list: 0 with true keeps all four, 31
            // with false drops 6005, and 987654 with false leaves none.
            ShipmentConsolDoc all = proxy.GetShipmentsToBeConsolidated( 9001, March( 10 ), March( 11 ), 10, "DELIVERY", 0, true );
            Assert.Equal( new[] { 6003, 6004, 6005, 6006 }, all.SHIPMENT_CONSOLIDATIONS.Select( c => c.EM_SHIPMENT_ID ) );
            Assert.Equal( "Acme Plano Store", all.SHIPMENT_CONSOLIDATIONS[1].ULTIMATE_DEST_NAME );
            Assert.Empty( proxy.GetShipmentsToBeConsolidated( 9001, March( 10 ), March( 11 ), 10, "PICKUP", 0, true ).SHIPMENT_CONSOLIDATIONS );
            Assert.Equal( new[] { 6003, 6004, 6006 }, proxy.GetShipmentsToBeConsolidated( 9001, March( 10 ), March( 11 ), 10, "DELIVERY", 31, false )
                .SHIPMENT_CONSOLIDATIONS.Select( c => c.EM_SHIPMENT_ID ) );
            Assert.Empty( proxy.GetShipmentsToBeConsolidated( 9001, March( 10 ), March( 11 ), 10, "DELIVERY", 987654, false ).SHIPMENT_CONSOLIDATIONS );

            // Only 6004 and 6005 appear as arrived, 6004 at 9:10. Each of the three value and flag
            // pairs filters once its flag is false: 101 in the first pair keeps 6005, 9002 in the
            // second keeps 6004, 32 in the third keeps 6005, and 987654 leaves nothing.
            ShipmentConsolDoc arrived = proxy.GetArrivedShipmentsToBeConsolidated( 9001, March( 10 ), March( 11 ), 10, 0, true, 0, true, 0, true );
            Assert.Equal( new[] { 6004, 6005 }, arrived.SHIPMENT_CONSOLIDATIONS.Select( c => c.EM_SHIPMENT_ID ) );
            Assert.Equal( March( 10, 9, 10 ), arrived.SHIPMENT_CONSOLIDATIONS[0].ARRIVAL_DATE );
            Assert.Equal( new[] { 6005 }, proxy.GetArrivedShipmentsToBeConsolidated( 9001, March( 10 ), March( 11 ), 10, 101, false, 0, true, 0, true )
                .SHIPMENT_CONSOLIDATIONS.Select( c => c.EM_SHIPMENT_ID ) );
            Assert.Equal( new[] { 6004 }, proxy.GetArrivedShipmentsToBeConsolidated( 9001, March( 10 ), March( 11 ), 10, 0, true, 9002, false, 0, true )
                .SHIPMENT_CONSOLIDATIONS.Select( c => c.EM_SHIPMENT_ID ) );
            Assert.Equal( new[] { 6005 }, proxy.GetArrivedShipmentsToBeConsolidated( 9001, March( 10 ), March( 11 ), 10, 0, true, 0, true, 32, false )
                .SHIPMENT_CONSOLIDATIONS.Select( c => c.EM_SHIPMENT_ID ) );
            Assert.Empty( proxy.GetArrivedShipmentsToBeConsolidated( 9001, March( 10 ), March( 11 ), 10, 0, true, 0, true, 987654, false ).SHIPMENT_CONSOLIDATIONS );

            // The lite form lists one row per package together with its master label.
            // NOT_RECEIVED_EMS_IDS holds 6003 and 6006, and filtering by 32 with false empties
            // that list.
            ShipmentDocLite lite = proxy.GetShipmentsToBeConsolidatedLite( 9001, March( 10 ), March( 11 ), 10, "DELIVERY", 0, true, true, false );
            Assert.Equal( new[] { "LPN0000004", "LPN0000005", "LPN0000006", "LPN0000011", "LPN0000013" }, lite.ShipmentLite.Select( l => l.PACKAGE_LABEL ) );
            Assert.Equal( "MST0000002", lite.ShipmentLite[1].MASTER_LABEL );
            Assert.Equal( new[] { 6003, 6006 }, lite.NOT_RECEIVED_EMS_IDS );
            Assert.Empty( proxy.GetShipmentsToBeConsolidatedLite( 9001, March( 10 ), March( 11 ), 10, "DELIVERY", 32, false, true, false ).NOT_RECEIVED_EMS_IDS );
            // LocationContext gives the dock alias first, followed by the other aliases of the
            // listed shipments.
            Assert.Equal( new[] { "DAL-DOCK", "ACME-PLANO", "BOLT-IRV" }, lite.LocationContext.Select( l => l.LOCATION_ALIAS ) );
        }

        [Fact]
        public void ShipmentsToBeReceivedAtTheDock()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // With false, only shipments still to be received come back: 6003 and 6006, where 6003
            // shows BOLT-IRV as its ultimate origin. With true, four rows come back, two of them
            // marked Y.
            ShipmentReceiptDoc due = proxy.GetShipmentsToBeReceivedByBusinessUnit( 9001, March( 10 ), March( 11 ), 10, false );
            Assert.Equal( new[] { 6003, 6006 }, due.SHIPMENT_RECEIPTS.Select( r => r.EM_SHIPMENT_ID ) );
            Assert.Equal( "BOLT-IRV", due.SHIPMENT_RECEIPTS[0].ULTIMATE_ORIGIN_ALIAS );
            Assert.Equal( new[] { "N", "Y", "Y", "N" }, proxy.GetShipmentsToBeReceivedByBusinessUnit( 9001, March( 10 ), March( 11 ), 10, true )
                .SHIPMENT_RECEIPTS.Select( r => r.RECEIVED ) );
            // Dock 9004 in unit 20 has nothing to receive in this range.
            Assert.Empty( proxy.GetShipmentsToBeReceivedByBusinessUnit( 9004, March( 10 ), March( 11 ), 20, true ).SHIPMENT_RECEIPTS );

            // The lite form returns package ids. The longer overload with false and an empty
            // string gives the same three, a non-empty string keeps only matching packages (DOOR-4
            // gives 6211), and DOOR-9 gives none.
            Assert.Equal( new[] { 6204, 6211, 6213 }, proxy.GetShipmentsToBeReceivedByBusinessUnitLite( 9001, March( 10 ), March( 11 ), 10, false )
                .ShipmentLite.Select( l => l.PACKAGE_ID ) );
            Assert.Equal( new[] { 6204, 6211, 6213 }, proxy.GetShipmentsToBeReceivedByBusinessUnitLite( 9001, March( 10 ), March( 11 ), 10, false, false, "" )
                .ShipmentLite.Select( l => l.PACKAGE_ID ) );
            Assert.Equal( new[] { 6211 }, proxy.GetShipmentsToBeReceivedByBusinessUnitLite( 9001, March( 10 ), March( 11 ), 10, false, false, "DOOR-4" )
                .ShipmentLite.Select( l => l.PACKAGE_ID ) );
            Assert.Empty( proxy.GetShipmentsToBeReceivedByBusinessUnitLite( 9001, March( 10 ), March( 11 ), 10, false, false, "DOOR-9" ).ShipmentLite );
        }
    }

    public class DockWriteTests : ShipmentTrackingTests
    {
        public DockWriteTests( StandInFixture standIn ) : base( standIn ) { }

        [Fact]
        public void ConsolidatedShipmentsAreNoLongerToBeConsolidated()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // Starts from the server's own arrived list so the document holds real consolidation
            // rows. It then fills in the author, time and trailer and keeps only 6004 and 6005.
            ShipmentConsolDoc doc = proxy.GetArrivedShipmentsToBeConsolidated( 9001, March( 10 ), March( 11 ), 10, 0, true, 0, true, 0, true );
            doc.AUTHOR = "dispatch1";
            doc.CONSOLIDATION_DATETIME = March( 10, 12 );
            doc.CONVEYANCE_ID_NUMBER = "TRL-501";
            doc.SHIPMENT_CONSOLIDATIONS = doc.SHIPMENT_CONSOLIDATIONS.Where( c => c.EM_SHIPMENT_ID == 6004 || c.EM_SHIPMENT_ID == 6005 ).ToArray();
            proxy.ConsolidateShipments( doc );

            // Consolidated shipments drop out of the DELIVERY list of the same dock.
            int[] left = proxy.GetShipmentsToBeConsolidated( 9001, March( 10 ), March( 11 ), 10, "DELIVERY", 0, true ).SHIPMENT_CONSOLIDATIONS.Select( c => c.EM_SHIPMENT_ID ).ToArray();
            Assert.DoesNotContain( 6004, left );
            Assert.DoesNotContain( 6005, left );
            // One unknown shipment id in an otherwise valid document makes the whole call fail.
            doc.SHIPMENT_CONSOLIDATIONS[0].EM_SHIPMENT_ID = 6999;
            Assert.Throws<SoapException>( () => proxy.ConsolidateShipments( doc ) );
        }

        [Fact]
        public void ReceivedShipmentsAreNoLongerToBeReceived()
        {
            ShipmentTrackingProxy proxy = Proxy();
            ShipmentReceiptDoc doc = new ShipmentReceiptDoc { AUTHOR = "dispatch1" };
            // Receives 6003, giving a scan time for its package 6204.
            ShipmentPackage scanned = new ShipmentPackage { EM_SHIPMENT_PACKAGE_ID = 6204, PACKAGE_SCANNED_DATETIME = March( 10, 15, 5 ) };
            doc.SHIPMENT_RECEIPTS = new[] { new ShipmentReceipt { EM_SHIPMENT_ID = 6003, Packages = new[] { scanned } } };
            proxy.ReceiveFullShipments( doc );

            // 6003 is no longer listed as due, but when all rows are requested it is listed with
            // RECEIVED Y and keeps the package scan time that was sent.
            Assert.DoesNotContain( 6003, proxy.GetShipmentsToBeReceivedByBusinessUnit( 9001, March( 10 ), March( 11 ), 10, false ).SHIPMENT_RECEIPTS.Select( r => r.EM_SHIPMENT_ID ) );
            ShipmentReceipt received = proxy.GetShipmentsToBeReceivedByBusinessUnit( 9001, March( 10 ), March( 11 ), 10, true ).SHIPMENT_RECEIPTS.Single( r => r.EM_SHIPMENT_ID == 6003 );
            Assert.Equal( "Y", received.RECEIVED );
            Assert.Equal( March( 10, 15, 5 ), received.Packages.Single().PACKAGE_SCANNED_DATETIME );
            doc.SHIPMENT_RECEIPTS[0].EM_SHIPMENT_ID = 6999;
            Assert.Throws<SoapException>( () => proxy.ReceiveFullShipments( doc ) );
        }

        [Fact]
        public void AsyncReceiptsWaitInTheUploadQueue()
        {
            ShipmentTrackingProxy proxy = Proxy();
            ShipmentReceiptDoc doc = new ShipmentReceiptDoc { AUTHOR = "dispatch1" };
            doc.SHIPMENT_RECEIPTS = new[] { new ShipmentReceipt { EM_SHIPMENT_ID = 6006 } };
            // The async receipt is not applied at once but queued per unit and location alias: the
            // DAL-DOCK queue holds one document by dispatch1 referencing 6006, and ACME-PLANO
            // holds none.
            proxy.ReceiveFullShipmentsAsync( 10, "DAL-DOCK", doc );

            EAIDocumentDoc queue = proxy.GetReceiptUploadQueue( 10, "DAL-DOCK" );
            Assert.Equal( "dispatch1", queue.EAIDocuments.Single().CREATION_AUTHOR );
            Assert.Equal( "6006", queue.EAIDocumentReferences.Single().REFERENCE_NUMBER );
            Assert.Empty( proxy.GetReceiptUploadQueue( 10, "ACME-PLANO" ).EAIDocuments );
            // Package 6211 is still due when the second flag is false and is left out when it is
            // true, now that the receipt is queued. Queuing for HOU-DOCK in unit 10 is refused.
            Assert.Contains( 6211, proxy.GetShipmentsToBeReceivedByBusinessUnitLite( 9001, March( 10 ), March( 11 ), 10, false, false, "" ).ShipmentLite.Select( l => l.PACKAGE_ID ) );
            Assert.DoesNotContain( 6211, proxy.GetShipmentsToBeReceivedByBusinessUnitLite( 9001, March( 10 ), March( 11 ), 10, false, true, "" ).ShipmentLite.Select( l => l.PACKAGE_ID ) );
            Assert.Throws<SoapException>( () => proxy.ReceiveFullShipmentsAsync( 10, "HOU-DOCK", doc ) );
        }
    }

    public class FreightMovementTests : ShipmentTrackingTests
    {
        public FreightMovementTests( StandInFixture standIn ) : base( standIn ) { }

        [Fact]
        public void DeliveriesRecordTheActualsAndLeaveTheLabelLookUp()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // Before delivery, master label MST0000001 at dock 9004 in unit 20 finds 6002 and
            // 6007.
            Assert.Equal( new[] { 6002, 6007 }, Ids( proxy.GetDeliveryShipmentsByLabel( 20, 9004, "MST0000001", true, false, false ) ) );
            // Delivers both shipments on trip 7002 stop 8003. Only 6002 carries ACTUAL_PIECES, and
            // ShipmentOnTrip reads that value back from the trip.
            ShipmentDeliveryDoc doc = new ShipmentDeliveryDoc { BUSINESS_UNIT_ID = 20, TRIP_INSTANCE_ID = 7002, STOP_DETAIL_INSTANCE_ID = 8003, DELIVERY_DATETIME = March( 11, 6, 40 ) };
            doc.SHIPMENTS = new[] { ShipmentOf( 6002 ), ShipmentOf( 6007 ) };
            doc.SHIPMENTS[0].ACTUAL_PIECES = 1;
            proxy.ProcessShipmentDeliveries( doc );

            Assert.Equal( 1, ShipmentOnTrip( 7002, 20, 6002 ).ACTUAL_PIECES );
            // Delivered shipments drop out of the label lookup unless its last flag is true.
            Assert.Empty( proxy.GetDeliveryShipmentsByLabel( 20, 9004, "MST0000001", true, false, false ).SHIPMENTS );
            Assert.Equal( new[] { 6002, 6007 }, Ids( proxy.GetDeliveryShipmentsByLabel( 20, 9004, "MST0000001", true, false, true ) ) );
            // Shipment 6001 cannot be delivered at this stop, so the call is refused.
            doc.SHIPMENTS = new[] { ShipmentOf( 6001 ) };
            Assert.Throws<SoapException>( () => proxy.ProcessShipmentDeliveries( doc ) );
        }

        [Fact]
        public void PickupsRecordTheScannedPackages()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // Picks up 6001 at its origin stop 8001, with a scan time for each of its two
            // packages; the times come back in package order.
            ShipmentPickupDoc doc = new ShipmentPickupDoc { BUSINESS_UNIT_ID = 10, TRIP_INSTANCE_ID = 7001, ORIGIN_STOP_DETAIL_INSTANCE_ID = 8001, PICKUP_DATETIME = March( 10, 7, 40 ) };
            doc.SHIPMENTS = new[] { ShipmentOf( 6001, new ShipmentPackage { EM_SHIPMENT_PACKAGE_ID = 6201, PACKAGE_SCANNED_DATETIME = March( 10, 7, 35 ) },
                new ShipmentPackage { EM_SHIPMENT_PACKAGE_ID = 6202, PACKAGE_SCANNED_DATETIME = March( 10, 7, 36 ) } ) };
            proxy.ProcessShipmentPickups( doc );

            Assert.Equal( new[] { March( 10, 7, 35 ), March( 10, 7, 36 ) }, ShipmentOnTrip( 7001, 10, 6001 ).Packages.Select( p => p.PACKAGE_SCANNED_DATETIME ) );
            // The same pickup sent for stop 8002 is refused.
            doc.ORIGIN_STOP_DETAIL_INSTANCE_ID = 8002;
            Assert.Throws<SoapException>( () => proxy.ProcessShipmentPickups( doc ) );
        }

        [Fact]
        public void ScheduledPickupsBecomeTheStopsPickups()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // Picks up 6009 and 6010, which are scheduled at stop 8005 of trip 7003, the trip's
            // second stop.
            ShipmentPickupDoc doc = new ShipmentPickupDoc { BUSINESS_UNIT_ID = 10, TRIP_INSTANCE_ID = 7003, ORIGIN_STOP_DETAIL_INSTANCE_ID = 8005, PICKUP_DATETIME = March( 11, 9, 10 ) };
            doc.SHIPMENTS = new[] { ShipmentOf( 6009 ), ShipmentOf( 6010 ) };
            proxy.ProcessScheduledShipmentPickups( doc );

            // The shipments move into PICKUP_SHIPMENTS, and the scheduled list may come back null
            // or empty, so both are accepted. Sending the same pickup again fails.
            Stop stop = proxy.GetTripById( 1033, 10, 7003 ).STOPS[1];
            Assert.Equal( new[] { 6009, 6010 }, stop.PICKUP_SHIPMENTS.Select( s => s.EM_SHIPMENT_ID ) );
            Assert.True( stop.PICKUP_SHIPMENTS_SCHED == null || stop.PICKUP_SHIPMENTS_SCHED.Length == 0 );
            Assert.Throws<SoapException>( () => proxy.ProcessScheduledShipmentPickups( doc ) );
        }

        [Fact]
        public void ContainersPickedUpAreKeptOnTheStop()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // The containers are stored, in the order sent, under a Containers element of stop
            // 8002.
            MBLAssetPickupDoc doc = new MBLAssetPickupDoc { TRIP_INSTANCE_ID = 7001, STOP_DETAIL_INSTANCE_ID = 8002, LOCATION_ALIAS = "ACME-PLANO", AUTHOR = "driver1" };
            doc.Container = new[] { new Container { CUSTOMER_ID = 100, ID_NUMBER = "RACK-1" }, new Container { CUSTOMER_ID = 100, ID_NUMBER = "RACK-2" } };
            proxy.PickupContainer( doc );

            XElement stop = m_StandIn.Store.WhereAnywhere( "Stop", "STOP_DETAIL_INSTANCE_ID", 8002 ).Single();
            Assert.Equal( new[] { "RACK-1", "RACK-2" }, stop.Element( "Containers" ).Elements().Select( c => (string)c.Attribute( "ID_NUMBER" ) ) );
            doc.STOP_DETAIL_INSTANCE_ID = 8999;
            Assert.Throws<SoapException>( () => proxy.PickupContainer( doc ) );
        }

        [Fact]
        public void ReturnOrdersArePickedUpAsNewShipments()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // Each return shipment becomes a new pickup shipment on stop 8002, the second stop of
            // trip 7001. RETURN_ORDER_NUMBER becomes SHIPMENT_ID_NUMBER, SHIP_TO_ALIAS becomes
            // SHIPTO_ALIAS, and package WEIGHT becomes PACKAGE_WEIGHT.
            MBLReturnOrderDoc doc = new MBLReturnOrderDoc { BUSINESS_UNIT_ID = 10, CUSTOMER_ID = 100, TRIP_INSTANCE_ID = 7001, STOP_DETAIL_INSTANCE_ID = 8002,
                SHIP_FROM_ALIAS = "ACME-PLANO", SHIP_TO_ALIAS = "DAL-DOCK", AUTHOR = "driver1" };
            doc.MBLReturnShipments = new[] {
                new MBLReturnShipment { RETURN_ORDER_NUMBER = "RMA-1", MBLReturnPackages = new[] { new MBLReturnPackage { PACKAGE_LABEL = "RET0000001" } } },
                new MBLReturnShipment { RETURN_ORDER_NUMBER = "RMA-2", MBLReturnPackages = new[] { new MBLReturnPackage { PACKAGE_LABEL = "RET0000002", WEIGHT = 4 } } } };
            proxy.ReturnOrders( doc );

            Shipment[] returns = proxy.GetTripById( 1033, 10, 7001 ).STOPS[1].PICKUP_SHIPMENTS;
            Assert.Equal( new[] { "RMA-1", "RMA-2" }, returns.Select( s => s.SHIPMENT_ID_NUMBER ) );
            Assert.Equal( "DAL-DOCK", returns[1].SHIPTO_ALIAS );
            Assert.Equal( "RET0000002", returns[1].Packages.Single().PACKAGE_LABEL );
            Assert.Equal( 4m, returns[1].Packages.Single().PACKAGE_WEIGHT );
            // An unknown stop makes the whole return order fail.
            doc.STOP_DETAIL_INSTANCE_ID = 8999;
            Assert.Throws<SoapException>( () => proxy.ReturnOrders( doc ) );
        }
    }

    public class TripShipmentTests : ShipmentTrackingTests
    {
        public TripShipmentTests( StandInFixture standIn ) : base( standIn ) { }

        [Fact]
        public void ShipmentsAddedToATripArePickedUpAtTheDock()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // Puts 6003 and 6004 from dock 9001 onto trip 7001; ShipmentOnTrip then finds each of
            // them in one of the trip's stop lists.
            proxy.AddShipmentsToTrip( 10, 9001, new[] { 6003, 6004 }, 7001, false, "dispatch1", "HH-1" );

            Assert.NotNull( ShipmentOnTrip( 7001, 10, 6003 ) );
            Assert.NotNull( ShipmentOnTrip( 7001, 10, 6004 ) );
            // The unknown 6999 is refused, and so is adding 6005 to trip 7004 with the flag set to
            // true.
            Assert.Throws<SoapException>( () => proxy.AddShipmentsToTrip( 10, 9001, new[] { 6999 }, 7001, false, "dispatch1", "HH-1" ) );
            Assert.Throws<SoapException>( () => proxy.AddShipmentsToTrip( 10, 9001, new[] { 6005 }, 7004, true, "dispatch1", "HH-1" ) );
        }

        [Fact]
        public void ShipmentsRemovedFromATripWaitAtTheDock()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // Takes 6008 and 6011 off trip 7003; the label lookup with the second flag true then
            // finds 6008 at the dock with no leg on any trip.
            proxy.RemoveShipmentsFromTrip( 10, 9001, new[] { 6008, 6011 }, 7003, false, "dispatch1", "HH-1" );

            Assert.Null( ShipmentOnTrip( 7003, 10, 6008 ) );
            Assert.Null( ShipmentOnTrip( 7003, 10, 6011 ) );
            MBLShipmentDoc waiting = proxy.GetDeliveryShipmentsByLabel( 10, 9001, "LPN0000008", false, true, false );
            Assert.Equal( new[] { 6008 }, Ids( waiting ) );
            Assert.Empty( waiting.SHIPMENT_LEG_ASSNS );
            // Removing 6008 again fails because it is no longer on the trip.
            Assert.Throws<SoapException>( () => proxy.RemoveShipmentsFromTrip( 10, 9001, new[] { 6008 }, 7003, false, "dispatch1", "HH-1" ) );
        }

        [Fact]
        public void DeliveryTripStopsAtEachShipToLocation()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // A new trip for driver2 with trailer TRL-502 starting at DAL-DOCK. Its stops are the
            // dock followed by the ship-to locations, with 6006 delivered at the ACME-PLANO stop.
            CreateTripContext context = new CreateTripContext { BUSINESS_UNIT_ID = 10, HANDHELD_EQUIPMENT_ID = "HH-1", DRIVER_USER_ID = "driver2",
                CONVEYANCE_ID_NUMBER = "TRL-502", LOCATION_ALIAS = "DAL-DOCK", CONSOLIDATION_DATETIME = March( 12, 6 ) };
            context.SHIPMENTS = new[] { ShipmentOf( 6005 ), ShipmentOf( 6006 ) };
            int id = proxy.CreateDeliveryTrip( context );

            Trip trip = proxy.GetTripById( 1033, 10, id );
            Assert.Equal( new[] { "DAL-DOCK", "BOLT-IRV", "ACME-PLANO" }, trip.STOPS.Select( s => s.LOCATION_ALIAS ) );
            Assert.Equal( 6006, trip.STOPS[2].DELIVERY_SHIPMENTS.Single().EM_SHIPMENT_ID );
            // The new id is driver2's only active trip in unit 10.
            Assert.Equal( new[] { id }, Ids( proxy.GetActiveTripsByProfileID( 1033, 10, "driver2" ) ) );
            // The same context with trailer TRL-612 is refused.
            context.CONVEYANCE_ID_NUMBER = "TRL-612";
            Assert.Throws<SoapException>( () => proxy.CreateDeliveryTrip( context ) );
        }

        [Fact]
        public void ReassignedFreightMovesToTheOtherTripsStop()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // Moves the freight of trip 7001 stop 8001 for the DAL-DOCK to ACME-PLANO lane onto
            // trip 7003. Shipment 6001 then leaves 7001 completely and appears in the first stop
            // of 7003.
            proxy.ReassignFreight( new MBLReassignFreightRequest { BUSINESS_UNIT_ID = 10, SOURCE_TRIP_INSTANCE_ID = 7001, SOURCE_STOP_DETAIL_INSTANCE_ID = 8001,
                TARGET_TRIP_INSTANCE_ID = 7003, SHIPFROM_ALIAS = "DAL-DOCK", SHIPTO_ALIAS = "ACME-PLANO", AUTHOR = "dispatch1", HANDHELD_EQUIPMENT_ID = "HH-1" } );

            Assert.Null( ShipmentOnTrip( 7001, 10, 6001 ) );
            Assert.Contains( 6001, proxy.GetTripById( 1033, 10, 7003 ).STOPS[0].PICKUP_SHIPMENTS.Select( s => s.EM_SHIPMENT_ID ) );
            // A request without a source trip, naming stop 8005 and target trip 7001, is refused.
            Assert.Throws<SoapException>( () => proxy.ReassignFreight( new MBLReassignFreightRequest { BUSINESS_UNIT_ID = 10, SOURCE_STOP_DETAIL_INSTANCE_ID = 8005,
                TARGET_TRIP_INSTANCE_ID = 7001, AUTHOR = "dispatch1", HANDHELD_EQUIPMENT_ID = "HH-1" } ) );
        }
    }

    public class PackageReferenceTests : ShipmentTrackingTests
    {
        public PackageReferenceTests( StandInFixture standIn ) : base( standIn ) { }

        /// <summary>
        /// Reads a package's references through the lite package lookup as type:number strings. A
        /// null reference list becomes an empty array, so Assert.Empty works in both cases.
        /// </summary>
        string[] References( int package )
        {
            return Proxy().GetShipmentDetailLiteByPackageId( package ).ShipmentPackage.Single().References?
                .Select( r => r.REFERENCE_TYPE_ID + ":" + r.REFERENCE_NUMBER ).ToArray() ?? new string[0];
        }

        [Fact]
        public void ReferenceIsInsertedOrUpdatedByType()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // A second reference of a different type on 6201 adds an entry instead of replacing
            // the first.
            proxy.InsOrUpdatePackageReference( 6201, "BIN-9", 100002 );
            proxy.InsOrUpdatePackageReference( 6201, "DOOR-2", 100108 );
            Assert.Equal( new[] { "100002:BIN-9", "100108:DOOR-2" }, References( 6201 ) );
            // An unknown package is refused.
            Assert.Throws<SoapException>( () => proxy.InsOrUpdatePackageReference( 6999, "BIN-9", 100002 ) );
        }

        [Fact]
        public void ReferenceIsDeletedByType()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // Deleting type 100002 from 6202 leaves no references at all on that package.
            proxy.DelPackageReference( 6202, 100002 );
            Assert.Empty( References( 6202 ) );
            Assert.Throws<SoapException>( () => proxy.DelPackageReference( 6999, 100002 ) );
        }

        [Fact]
        public void ReferencesOfSeveralPackagesChangeInOneCall()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // One call sets the same type and number on both packages, and the batch delete
            // removes it from both.
            proxy.InsOrUpdatePackageReferences( new[] { 6203, 6207 }, "HOLD-1", 100113 );
            Assert.Equal( new[] { "100113:HOLD-1" }, References( 6203 ) );
            Assert.Equal( new[] { "100113:HOLD-1" }, References( 6207 ) );
            proxy.DelPackageReferences( new[] { 6203, 6207 }, 100113 );
            Assert.Empty( References( 6203 ).Concat( References( 6207 ) ) );
            // One unknown package fails the whole batch, and 6203 is left without HOLD-2, so no
            // part of the failed call was applied.
            Assert.Throws<SoapException>( () => proxy.InsOrUpdatePackageReferences( new[] { 6203, 6999 }, "HOLD-2", 100113 ) );
            Assert.Empty( References( 6203 ) );
        }

        [Fact]
        public void AuditedReferenceChangesAreRecorded()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // The audit calls apply to every listed package, so both 6205 and 6206 get DOOR-7 and
            // lose it again.
            XDockUpdateContext ctx = new XDockUpdateContext { USER_ID = "dispatch1", EM_SHIPMENT_PACKAGE_IDS = new[] { 6205, 6206 }, REFERENCE_TYPE_ID = 100108,
                REFERENCE_NUMBER = "DOOR-7", AUDIT_ACTION_ID = 1, AUDIT_DESCRIPTION = "moved to door 7" };
            proxy.InsOrUpdatePackageReferenceWithAudit( ctx );
            Assert.Equal( new[] { "100108:DOOR-7" }, References( 6206 ) );
            ctx.AUDIT_DESCRIPTION = "door 7 cleared";
            proxy.DelPackageReferenceWithAudit( ctx );
            Assert.Empty( References( 6205 ) );

            // Each call stores one XDockUpdateContext row carrying its AUDIT_DESCRIPTION, so two
            // calls give two rows in call order even though each covers two packages.
            Assert.Equal( new[] { "moved to door 7", "door 7 cleared" }, m_StandIn.Store.Where( "XDockUpdateContext", "USER_ID", "dispatch1" )
                .Select( a => (string)a.Attribute( "AUDIT_DESCRIPTION" ) ) );
            ctx.EM_SHIPMENT_PACKAGE_IDS = new[] { 6999 };
            Assert.Throws<SoapException>( () => proxy.DelPackageReferenceWithAudit( ctx ) );
        }
    }

    public class ShipmentLookupTests : ShipmentTrackingTests
    {
        public ShipmentLookupTests( StandInFixture standIn ) : base( standIn ) { }

        [Fact]
        public void DetailLiteByShipmentOrPackage()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // By shipment id all of the shipment's packages come back. By package id only that
            // package comes back, but still with the shipment's reference PO-88812.
            ShipmentDetailLite shipment = proxy.GetShipmentDetailLiteByShipmentId( 6001 );
            Assert.Equal( new[] { 6201, 6202 }, shipment.ShipmentPackage.Select( p => p.EM_SHIPMENT_PACKAGE_ID ) );
            Assert.Equal( "PO-88812", shipment.ShipmentReference.Single().REFERENCE_NUMBER );
            ShipmentDetailLite package = proxy.GetShipmentDetailLiteByPackageId( 6202 );
            Assert.Equal( "LPN0000002", package.ShipmentPackage.Single().PACKAGE_LABEL );
            Assert.Equal( "PO-88812", package.ShipmentReference.Single().REFERENCE_NUMBER );

            // An unknown id gives an object whose package list is null, not null itself and not a
            // fault.
            Assert.Null( proxy.GetShipmentDetailLiteByShipmentId( 6999 ).ShipmentPackage );
            Assert.Null( proxy.GetShipmentDetailLiteByPackageId( 6999 ).ShipmentPackage );
        }

        [Fact]
        public void DeliveryShipmentsByLabelLeavingTheDock()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // LPN0000002 at dock 9001 resolves to 6001, with its leg on trip 7001.
            MBLShipmentDoc onTrip = proxy.GetDeliveryShipmentsByLabel( 10, 9001, "LPN0000002", false, false, false );
            Assert.Equal( new[] { 6001 }, Ids( onTrip ) );
            Assert.Equal( 7001, onTrip.SHIPMENT_LEG_ASSNS.Single().TRIP_INSTANCE_ID );
            // Master label MST0000002 with the master flag finds 6004 and 6005 only when the
            // second flag is true; with it false the list is empty. Dock 9003 finds nothing for
            // LPN0000002 whatever the flags are.
            Assert.Equal( new[] { 6004, 6005 }, Ids( proxy.GetDeliveryShipmentsByLabel( 10, 9001, "MST0000002", true, true, false ) ) );
            Assert.Empty( proxy.GetDeliveryShipmentsByLabel( 10, 9001, "MST0000002", true, false, false ).SHIPMENTS );
            Assert.Empty( proxy.GetDeliveryShipmentsByLabel( 10, 9003, "LPN0000002", false, true, true ).SHIPMENTS );
        }

        [Fact]
        public void ShipmentsByCriteria()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // Each criteria object is limited to its unit. A reference number can be searched with
            // or without its type, and the shipment number SH-6006 finds nothing in unit 20.
            Assert.Equal( new[] { 6001 }, Ids( proxy.GetShipmentByCriteria( new ShipmentSearchCriteria { BUSINESS_UNIT_ID = 10, REFERENCE_NUMBER = "PO-88812" } ) ) );
            Assert.Equal( new[] { 6001 }, Ids( proxy.GetShipmentByCriteria( new ShipmentSearchCriteria { BUSINESS_UNIT_ID = 10, REFERENCE_TYPE_ID = 100002, REFERENCE_NUMBER = "BIN-4" } ) ) );
            Assert.Equal( new[] { 6006 }, Ids( proxy.GetShipmentByCriteria( new ShipmentSearchCriteria { BUSINESS_UNIT_ID = 10, SHIPMENT_ID_NUMBER = "SH-6006" } ) ) );
            Assert.Equal( new[] { 6002 }, Ids( proxy.GetShipmentByCriteria( new ShipmentSearchCriteria { BUSINESS_UNIT_ID = 20, EM_SHIPMENT_ID = 6002 } ) ) );
            Assert.Empty( proxy.GetShipmentByCriteria( new ShipmentSearchCriteria { BUSINESS_UNIT_ID = 20, SHIPMENT_ID_NUMBER = "SH-6006" } ).SHIPMENTS );
        }

        [Fact]
        public void PickupShipmentsResolvedByLabelAtTheStop()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // The label must belong to a shipment picked up at that trip and stop. A label from
            // another stop gives an empty list, while a stop that belongs to another trip is
            // refused.
            Assert.Equal( new[] { 6001 }, Ids( proxy.ResolvePickupShipmentsByLabel( 7001, 8001, new LabelAlertParams { BUSINESS_UNIT_ID = 10, LABEL = "LPN0000002" } ) ) );
            Assert.Equal( new[] { 6010 }, Ids( proxy.ResolvePickupShipmentsByLabel( 7003, 8005, new LabelAlertParams { BUSINESS_UNIT_ID = 10, LABEL = "LPN0000010" } ) ) );
            Assert.Empty( proxy.ResolvePickupShipmentsByLabel( 7003, 8005, new LabelAlertParams { BUSINESS_UNIT_ID = 10, LABEL = "LPN0000002" } ).SHIPMENTS );
            Assert.Throws<SoapException>( () => proxy.ResolvePickupShipmentsByLabel( 7001, 8005, new LabelAlertParams { BUSINESS_UNIT_ID = 10, LABEL = "LPN0000010" } ) );
        }

        [Fact]
        public void LabelAlertsAreStoredWithTheirMessages()
        {
            ShipmentTrackingProxy proxy = Proxy();
            LabelAlertParams alert = new LabelAlertParams { BUSINESS_UNIT_ID = 10, ENTITY_ID = 9001, LABEL = "MST0000002", IS_MASTER_LABEL = true, AUTHOR = "dispatch1", LABEL_ALERT_TYPE_ID = 1 };
            // The returning form gives one message per matching shipment: a master label lists
            // each of its shipments, and a package label names its trip.
            Assert.Equal( new[] { "MST0000002: shipment SH-6004 on no trip", "MST0000002: shipment SH-6005 on no trip" }, proxy.InsertLabelAlertWithReturn( alert ) );
            alert.LABEL = "LPN0000001";
            alert.IS_MASTER_LABEL = false;
            Assert.Equal( new[] { "LPN0000001: shipment SH-6001 on trip 7001" }, proxy.InsertLabelAlertWithReturn( alert ) );
            alert.LABEL = "LPN0000404";
            // The plain form returns nothing, but the alert is still stored, even for a label that
            // matches no shipment, together with its message.
            proxy.InsertLabelAlert( alert );

            // All three alerts are stored in call order.
            Assert.Equal( new[] { "MST0000002", "LPN0000001", "LPN0000404" }, m_StandIn.Store.Where( "LabelAlert" ).Select( a => (string)a.Attribute( "LABEL" ) ) );
            Assert.Equal( "LPN0000404: no shipment has this label", (string)m_StandIn.Store.Where( "LabelAlert", "LABEL", "LPN0000404" ).Single().Element( "Message" ) );
        }
    }

    public class CaptureAndEquipmentTests : ShipmentTrackingTests
    {
        public CaptureAndEquipmentTests( StandInFixture standIn ) : base( standIn ) { }

        [Fact]
        public void ImageCapturesAreKeptWithTheirShipment()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // Each capture is stored under its own shipment, 6002 and 6007.
            proxy.UploadShipmentImageCaptures( new[] {
                new ShipmentImageCapture { EM_SHIPMENT_ID = 6002, IMAGE_TYPE_ID = 1, IMAGE_DATA = new byte[] { 1, 2 }, DESCRIPTION = "dented", AUTHOR = "driver2", CAPTURED_DATETIME = March( 11, 6, 35 ) },
                new ShipmentImageCapture { EM_SHIPMENT_ID = 6007, IMAGE_TYPE_ID = 1, IMAGE_DATA = new byte[] { 3 }, DESCRIPTION = "wet", AUTHOR = "driver2", CAPTURED_DATETIME = March( 11, 6, 36 ) } } );

            Assert.Equal( new[] { "dented", "wet" }, m_StandIn.Store.WhereAnywhere( "ShipmentImageCapture" ).Select( c => (string)c.Attribute( "DESCRIPTION" ) ) );
            // Parent.Parent climbs from the capture through its list element to the shipment
            // element that owns it.
            Assert.Equal( "6007", (string)m_StandIn.Store.WhereAnywhere( "ShipmentImageCapture", "DESCRIPTION", "wet" ).Single().Parent.Parent.Attribute( "EM_SHIPMENT_ID" ) );
            // An unknown shipment refuses the upload.
            Assert.Throws<SoapException>( () => proxy.UploadShipmentImageCaptures( new[] { new ShipmentImageCapture { EM_SHIPMENT_ID = 6999, IMAGE_DATA = new byte[0] } } ) );
        }

        [Fact]
        public void ScmFilesAreKeptWithTheirStop()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // Each SCM file is stored under the SCMFiles element of its own stop.
            proxy.UploadSCMImageCaptures( new[] {
                new MBLSCMFile { BUSINESS_UNIT_ID = 10, STOP_DETAIL_INSTANCE_ID = 8001, SCM_FILE_TYPE_ID = 1, AUTHOR = "driver1", DOCUMENT_IMAGE = new byte[] { 9 }, FILENAME = "bol.png" },
                new MBLSCMFile { BUSINESS_UNIT_ID = 10, STOP_DETAIL_INSTANCE_ID = 8002, SCM_FILE_TYPE_ID = 1, AUTHOR = "driver1", DOCUMENT_IMAGE = new byte[] { 8 }, FILENAME = "pod.png" } } );

            Assert.Equal( "pod.png", (string)m_StandIn.Store.WhereAnywhere( "Stop", "STOP_DETAIL_INSTANCE_ID", 8002 ).Single().Element( "SCMFiles" ).Element( "MBLSCMFile" ).Attribute( "FILENAME" ) );
            // The count of 2 shows that each file was stored once.
            Assert.Equal( 2, m_StandIn.Store.WhereAnywhere( "MBLSCMFile" ).Count() );
            Assert.Throws<SoapException>( () => proxy.UploadSCMImageCaptures( new[] { new MBLSCMFile { STOP_DETAIL_INSTANCE_ID = 8999, DOCUMENT_IMAGE = new byte[0] } } ) );
        }

        [Fact]
        public void SurveysAreKeptWithTheirTrip()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // The survey is stored on trip 7003 under MBLSurveyInstance, with its answers in the
            // order sent. The same document sent for unit 20 is refused.
            MBLSurveyDoc doc = new MBLSurveyDoc { BUSINESS_UNIT_ID = 10, TRIP_INSTANCE_ID = 7003, AUTHOR = "driver1" };
            doc.SurveyInstance = new MBLSurveyInstance { SCM_SURVEY_TYPE_ID = 1, TMS_ENTITY_TYPE_ID = 1, TMS_ENTITY_ID = 8004, REVISION_AUTHOR = "driver1" };
            doc.SurveyInstance.ANSWERS = new[] { new MBLSurveyAnswer { SCM_SURVEY_QUESTION_ID = 1, RESULT_VALUE = "yes" }, new MBLSurveyAnswer { SCM_SURVEY_QUESTION_ID = 2, RESULT_VALUE = "no" } };
            proxy.InsertSurvey( doc );

            XElement survey = m_StandIn.Store.Where( "Trip", "TRIP_INSTANCE_ID", 7003 ).Single().Element( "MBLSurveyInstance" );
            Assert.Equal( new[] { "yes", "no" }, survey.Element( "ANSWERS" ).Elements().Select( a => (string)a.Attribute( "RESULT_VALUE" ) ) );
            doc.BUSINESS_UNIT_ID = 20;
            Assert.Throws<SoapException>( () => proxy.InsertSurvey( doc ) );
        }

        [Fact]
        public void DriverPoolUpdateHandsTheTripToTheDriver()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // driver1 starts with no active trip in unit 20.
            Assert.Empty( proxy.GetActiveTripsByProfileID( 1033, 20, "driver1" ) );
            DriverPoolUpdateDoc doc = new DriverPoolUpdateDoc { BUSINESS_UNIT_ID = 20, TRIP_INSTANCE_ID = 7002, PROFILE_ID = 501, DRIVER_USER_ID = "driver1", DRIVER_NAME = "Dana Reyes" };
            // The update makes trip 7002 driver1's active trip and shows DRIVER_NAME as its
            // ROUTE_MGR1_NAME; driver2 has no active trip there afterwards.
            proxy.UpdateDriverPoolInfo( doc );

            Trip trip = proxy.GetActiveTripsByProfileID( 1033, 20, "driver1" ).Single();
            Assert.Equal( "Dana Reyes", trip.ROUTE_MGR1_NAME );
            Assert.Empty( proxy.GetActiveTripsByProfileID( 1033, 20, "driver2" ) );
            // Trip 7001 with this unit 20 update is refused.
            doc.TRIP_INSTANCE_ID = 7001;
            Assert.Throws<SoapException>( () => proxy.UpdateDriverPoolInfo( doc ) );
        }

        [Fact]
        public void ConveyancesAndPowerUnitsAreKnownPerBusinessUnit()
        {
            ShipmentTrackingProxy proxy = Proxy();
            // The validators return nothing when an id is known and raise a SOAP fault otherwise.
            // TRL-502 is accepted in unit 10 and PU-90 in unit 20, and each is refused in the
            // other unit.
            proxy.ValidateConveyanceByBUandID( 10, "TRL-502" );
            proxy.ValidatePowerUnitByBUandID( 20, "PU-90" );
            Assert.Throws<SoapException>( () => proxy.ValidateConveyanceByBUandID( 20, "TRL-502" ) );
            Assert.Throws<SoapException>( () => proxy.ValidatePowerUnitByBUandID( 10, "PU-90" ) );
        }
    }
}
