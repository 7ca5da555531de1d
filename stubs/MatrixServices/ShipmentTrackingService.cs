/*
 * STAND-IN, not the company's shipment tracking service: ShipmentTrackingWS. The store's trips
 * (stops with their DELIVERY_SHIPMENTS, PICKUP_SHIPMENTS and PICKUP_SHIPMENTS_SCHED) and the
 * shipments on no trip are read by the request's fields and changed in place. Beside the domain
 * fields, the stand-in keeps:
 *  - on a trip: BUSINESS_UNIT_ID, MASTER_ROUTE_ID_NUMBER, DRIVER_USER_ID; a trip is active until
 *    ACTUAL_END_DATETIME, set when its last stop departs; its measures and surveys;
 *  - on a stop: ETA_DATETIME, ETD_DATETIME, the containers and SCM files taken there;
 *  - on a shipment: DEST_ENTITY_ID (the cross dock it is bound for), RECEIVED_DATETIME,
 *    CONSOLIDATED_DATETIME, PICKED_UP_DATETIME, DELIVERED_DATETIME, its image captures;
 *  - Conveyance and PowerUnit elements (the known ones by business unit), EAIDocument elements
 *    (the receipt upload queue, by business unit and location), label alerts and reference audits.
 * A package reference of type UNIT_LOCATION places the package at the dock. A trip's population
 * level is how deep it is returned: 1 the trip, 2 with its stops, 3 and more with their shipments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Elsazo.MatrixMobile.CF.DomainObjects;
using Elsazo.MatrixMobile.CF.DomainObjects.Params;
using Elsazo.MatrixMobile.CF.Enumerations;
using PELVAVIO.Common.CompactFramework;

namespace MatrixServices
{
    public class ShipmentTrackingService
    {
        private readonly Store m_Store;

        public ShipmentTrackingService(Store store)
        {
            m_Store = store;
        }

        // Trips

        public byte[] GetTripById(int lcid, int businessUnitId, int tripInstanceId)
        {
            return GetTripByIdAndPopulationLevel(lcid, businessUnitId, tripInstanceId, 3);
        }

        public byte[] GetTripByIdAndPopulationLevel(int lcid, int businessUnitId, int tripInstanceId, int populationLevel)
        {
            return OneTrip(businessUnitId, t => (int)t.Attribute("TRIP_INSTANCE_ID") == tripInstanceId, populationLevel, new int[0]);
        }

        public byte[] GetByIdExcludeStops(int lcid, int businessUnitId, int tripInstanceId, int[] stopExcludeList)
        {
            return OneTrip(businessUnitId, t => (int)t.Attribute("TRIP_INSTANCE_ID") == tripInstanceId, 3, stopExcludeList ?? new int[0]);
        }

        public byte[] GetTripByIdAndDriverNumber(int lcid, int businessUnitId, int tripInstanceId, string routeMgrNumber)
        {
            return OneTrip(businessUnitId, t => (int)t.Attribute("TRIP_INSTANCE_ID") == tripInstanceId && IsDriver(t, routeMgrNumber), 3, new int[0]);
        }

        public byte[] GetTripsByDriverNumber(int lcid, int businessUnitId, string routeMgrNumber)
        {
            return Trips(businessUnitId, t => IsDriver(t, routeMgrNumber));
        }

        public byte[] GetActiveTripsByProfileID(int lcid, int businessUnitId, string driverUserId)
        {
            return Trips(businessUnitId, t => (string)t.Attribute("DRIVER_USER_ID") == driverUserId && t.Attribute("ACTUAL_END_DATETIME") == null);
        }

        public byte[] GetTripsByDate(byte[] data)
        {
            GetTripsByDateParams p = Decode<GetTripsByDateParams>(data);
            return Trips(p.BUSINESS_UNIT_ID, t => Dated(t, "ROUTE_START_DATE", p.ROUTE_START_DATE_1, p.ROUTE_START_DATE_2));
        }

        public byte[] GetTripsByDateAndLocation(byte[] data)
        {
            GetTripsByDateAndLocationParams p = Decode<GetTripsByDateAndLocationParams>(data);
            bool customers = m_Store.Where("Location", "CUSTOMER_ID", p.CUSTOMER_ID, "LOCATION_ALIAS", p.LOCATION_ALIAS).Any();
            return Trips(p.BUSINESS_UNIT_ID, t => customers && Dated(t, "ROUTE_START_DATE", p.ROUTE_START_DATE_1, p.ROUTE_START_DATE_2)
                && Store.Match(t.Descendants("Stop"), "LOCATION_ALIAS", p.LOCATION_ALIAS).Any());
        }

        public byte[] GetTripsByRouteIDNumberAndDate(byte[] data)
        {
            GetTripsByRouteIDNumberAndDateParams p = Decode<GetTripsByRouteIDNumberAndDateParams>(data);
            return Trips(p.BUSINESS_UNIT_ID, "ROUTE_ID_NUMBER", p.ROUTE_ID_NUMBER, p.ROUTE_START_DATE_1, p.ROUTE_START_DATE_2);
        }

        public byte[] GetTripsByConveyanceIDNumberAndDate(byte[] data)
        {
            GetTripsByConveyanceIDNumberAndDateParams p = Decode<GetTripsByConveyanceIDNumberAndDateParams>(data);
            return Trips(p.BUSINESS_UNIT_ID, "CONVEYANCE_ID_NUMBER", p.CONVEYANCE_ID_NUMBER, p.ROUTE_START_DATE_1, p.ROUTE_START_DATE_2);
        }

        public byte[] GetTripsByMasterRouteIDNumberAndDate(byte[] data)
        {
            GetTripsByMasterRouteIDNumberAndDateParams p = Decode<GetTripsByMasterRouteIDNumberAndDateParams>(data);
            return Trips(p.BUSINESS_UNIT_ID, "MASTER_ROUTE_ID_NUMBER", p.MASTER_ROUTE_ID_NUMBER, p.ROUTE_START_DATE_1, p.ROUTE_START_DATE_2);
        }

        /// <summary>
        /// Creates a trip from the location (stop 1) to each ship-to location of the shipments,
        /// which are moved onto it as the deliveries of those stops.
        /// </summary>
        public int CreateDeliveryTrip(byte[] createTripContext)
        {
            CreateTripContext c = Decode<CreateTripContext>(createTripContext);
            XElement origin = m_Store.Get("Location", "BUSINESS_UNIT_ID", c.BUSINESS_UNIT_ID, "LOCATION_ALIAS", c.LOCATION_ALIAS);
            if (!c.CONVEYANCE_ID_NUMBERIsNull)
                ValidateConveyanceByBUandID(c.BUSINESS_UNIT_ID, c.CONVEYANCE_ID_NUMBER);
            XElement[] shipments = (c.SHIPMENTS ?? new Shipment[0]).Select(s => Shipment(s.EM_SHIPMENT_ID)).ToArray();
            XElement[] destinations = shipments.Select(s => Location((string)s.Attribute("SHIPTO_ALIAS"))).ToArray();
            if (destinations.Contains(null))
                throw new ArgumentException("a shipment's SHIPTO_ALIAS is no known location");

            int id = m_Store.NextId();
            XElement stops = new XElement("STOPS", NewStop(id, 1, origin));
            shipments.Remove();
            foreach (IGrouping<XElement, XElement> d in shipments.GroupBy(s => Location((string)s.Attribute("SHIPTO_ALIAS"))))
            {
                XElement stop = NewStop(id, stops.Elements().Count() + 1, d.Key);
                stop.Add(new XElement("DELIVERY_SHIPMENTS", d));
                stops.Add(stop);
            }
            m_Store.Root.Add(Set(new XElement("Trip", stops), "TRIP_INSTANCE_ID", id, "BUSINESS_UNIT_ID", c.BUSINESS_UNIT_ID,
                "TRIP_NUMBER", 1, "ROUTE_START_DATE", c.CONSOLIDATION_DATETIME.Date, "SCHED_START_DATETIME", c.CONSOLIDATION_DATETIME,
                "CONVEYANCE_ID_NUMBER", c.CONVEYANCE_ID_NUMBER, "DRIVER_USER_ID", c.DRIVER_USER_ID));
            StandInServer.Note("-> TRIP_INSTANCE_ID={0}", id);
            return id;
        }

        public void AddShipmentsToTrip(int businessUnitId, int intermediateOriginEntityId, int[] emShipmentIds, int tripInstanceId, bool unendTrip, string author, string deviceId)
        {
            XElement trip = m_Store.Get("Trip", "TRIP_INSTANCE_ID", tripInstanceId, "BUSINESS_UNIT_ID", businessUnitId);
            XElement stop = Store.Match(trip.Descendants("Stop"), "ENTITY_ID", intermediateOriginEntityId).FirstOrDefault();
            if (stop == null)
                throw new ArgumentException("trip " + tripInstanceId + " has no stop at entity " + intermediateOriginEntityId);
            XElement[] shipments = (emShipmentIds ?? new int[0]).Select(Shipment).ToArray();
            shipments.Remove();
            List(stop, "PICKUP_SHIPMENTS").Add(shipments);
            if (unendTrip)
                trip.SetAttributeValue("ACTUAL_END_DATETIME", null);
        }

        /// <summary>
        /// The shipments go back to the intermediate origin, on no trip.
        /// </summary>
        public void RemoveShipmentsFromTrip(int businessUnitId, int intermediateOriginEntityId, int[] emShipmentIds, int tripInstanceId, bool unendTrip, string author, string deviceId)
        {
            XElement trip = m_Store.Get("Trip", "TRIP_INSTANCE_ID", tripInstanceId, "BUSINESS_UNIT_ID", businessUnitId);
            XElement[] shipments = (emShipmentIds ?? new int[0]).Select(id => Known(trip.Descendants("Shipment"), "EM_SHIPMENT_ID", id)).ToArray();
            shipments.Remove();
            foreach (XElement s in shipments)
                m_Store.Root.Add(Set(s, "DEST_ENTITY_ID", intermediateOriginEntityId));
            if (unendTrip)
                trip.SetAttributeValue("ACTUAL_END_DATETIME", null);
        }

        /// <summary>
        /// Moves the source stop's shipments with these ship-from and ship-to aliases to the target
        /// trip's stop at the same location.
        /// </summary>
        public void ReassignFreight(byte[] reassignFreightRequest)
        {
            MBLReassignFreightRequest r = Decode<MBLReassignFreightRequest>(reassignFreightRequest);
            XElement source = Stop(r.SOURCE_STOP_DETAIL_INSTANCE_ID);
            XElement target = Known(m_Store.Get("Trip", "TRIP_INSTANCE_ID", r.TARGET_TRIP_INSTANCE_ID, "BUSINESS_UNIT_ID", r.BUSINESS_UNIT_ID).Descendants("Stop"),
                "LOCATION_ALIAS", (string)source.Attribute("LOCATION_ALIAS"));
            foreach (XElement s in source.Elements().Elements("Shipment").Where(s => (r.SHIPFROM_ALIAS == null || (string)s.Attribute("SHIPFROM_ALIAS") == r.SHIPFROM_ALIAS)
                && (r.SHIPTO_ALIAS == null || (string)s.Attribute("SHIPTO_ALIAS") == r.SHIPTO_ALIAS)).ToArray())
            {
                string list = s.Parent.Name.LocalName;
                s.Remove();
                List(target, list).Add(s);
            }
        }

        public void UpdateDriverPoolInfo(byte[] driverPoolUpdateDoc)
        {
            DriverPoolUpdateDoc d = Decode<DriverPoolUpdateDoc>(driverPoolUpdateDoc);
            Set(m_Store.Get("Trip", "TRIP_INSTANCE_ID", d.TRIP_INSTANCE_ID, "BUSINESS_UNIT_ID", d.BUSINESS_UNIT_ID),
                "DRIVER_USER_ID", d.DRIVER_USER_ID, "ROUTE_MGR1_NAME", d.DRIVER_NAME, "DRIVER_PROFILE_ID", d.PROFILE_ID, "DRIVER_EMAIL", d.DRIVER_EMAIL);
        }

        public void UpdateTripMeasures(byte[] tripMeasureUpdateDoc)
        {
            MBLTripMeasureUpdateDoc doc = Decode<MBLTripMeasureUpdateDoc>(tripMeasureUpdateDoc);
            XElement trip = m_Store.Get("Trip", "TRIP_INSTANCE_ID", doc.TRIP_INSTANCE_ID, "BUSINESS_UNIT_ID", doc.BUSINESS_UNIT_ID);
            foreach (MBLMeasure m in doc.MEASURES ?? new MBLMeasure[0])
            {
                Store.Match(trip.Elements("MBLMeasure"), "MEASUREMENT_TYPE_ID", m.MEASUREMENT_TYPE_ID).Remove();
                trip.Add(Store.Write("MBLMeasure", m));
            }
        }

        public void InsertSurvey(byte[] surveyDoc)
        {
            MBLSurveyDoc doc = Decode<MBLSurveyDoc>(surveyDoc);
            XElement trip = m_Store.Get("Trip", "TRIP_INSTANCE_ID", doc.TRIP_INSTANCE_ID, "BUSINESS_UNIT_ID", doc.BUSINESS_UNIT_ID);
            if (doc.SurveyInstance == null)
                throw new ArgumentException("no SurveyInstance in the document");
            doc.SurveyInstance.SCM_SURVEY_INSTANCE_ID = m_Store.NextId();
            foreach (MBLSurveyAnswer a in doc.SurveyInstance.ANSWERS ?? new MBLSurveyAnswer[0])
                a.SCM_SURVEY_INSTANCE_ID = doc.SurveyInstance.SCM_SURVEY_INSTANCE_ID;
            trip.Add(Store.Write("MBLSurveyInstance", doc.SurveyInstance));
        }

        // Stops

        public void ArriveStop(byte[] stopUpdateDoc)
        {
            StopUpdateDoc doc = Decode<StopUpdateDoc>(stopUpdateDoc);
            XElement stop = Stop(doc.STOP_DETAIL_INSTANCE_ID);
            DateTime time = Required(doc.ACTUAL_ARRIVAL_DATETIME, doc.ACTUAL_ARRIVAL_DATETIMEIsNull, "ACTUAL_ARRIVAL_DATETIME");
            Set(stop, "ACTUAL_ARRV_DATETIME", time, "IMC_ARRIVE_REASON_CODE", doc.REASON_CODEIsNull ? null : (object)doc.REASON_CODE, "COMMENTS", doc.COMMENTS);
            XElement trip = stop.Ancestors("Trip").First();
            if (trip.Attribute("ACTUAL_START_DATETIME") == null)
                Set(trip, "ACTUAL_START_DATETIME", time);
        }

        public void DepartStop(byte[] stopUpdateDoc)
        {
            StopUpdateDoc doc = Decode<StopUpdateDoc>(stopUpdateDoc);
            XElement stop = Stop(doc.STOP_DETAIL_INSTANCE_ID);
            DateTime time = Required(doc.ACTUAL_DEPARTURE_DATETIME, doc.ACTUAL_DEPARTURE_DATETIMEIsNull, "ACTUAL_DEPARTURE_DATETIME");
            Set(stop, "ACTUAL_DEPART_DATETIME", time, "IMC_DEPART_REASON_CODE", doc.REASON_CODEIsNull ? null : (object)doc.REASON_CODE);
            XElement trip = stop.Ancestors("Trip").First();
            if (trip.Descendants("Stop").Last() == stop)
                Set(trip, "ACTUAL_END_DATETIME", time);
        }

        public void UpdateETA(byte[] stopUpdateDoc)
        {
            StopUpdateDoc doc = Decode<StopUpdateDoc>(stopUpdateDoc);
            Set(Stop(doc.STOP_DETAIL_INSTANCE_ID), "ETA_DATETIME", Required(doc.ETA_DATETIME, doc.ETA_DATETIMEIsNull, "ETA_DATETIME"));
        }

        public void UpdateETD(byte[] stopUpdateDoc)
        {
            StopUpdateDoc doc = Decode<StopUpdateDoc>(stopUpdateDoc);
            Set(Stop(doc.STOP_DETAIL_INSTANCE_ID), "ETD_DATETIME", Required(doc.ETD_DATETIME, doc.ETD_DATETIMEIsNull, "ETD_DATETIME"));
        }

        /// <summary>
        /// Faults for a stop that has arrived, or an unknown conveyance or power unit.
        /// </summary>
        public void ValidateConveyanceTransactionForArrive(byte[] stopUpdateDoc)
        {
            StopUpdateDoc doc = Decode<StopUpdateDoc>(stopUpdateDoc);
            if (Stop(doc.STOP_DETAIL_INSTANCE_ID).Attribute("ACTUAL_ARRV_DATETIME") != null)
                throw new InvalidOperationException("stop " + doc.STOP_DETAIL_INSTANCE_ID + " has already arrived");
            ValidateEquipment(doc);
        }

        /// <summary>
        /// Faults for a stop that has not arrived or has departed, or an unknown conveyance or power unit.
        /// </summary>
        public void ValidateConveyanceTransactionForDepart(byte[] stopUpdateDoc)
        {
            StopUpdateDoc doc = Decode<StopUpdateDoc>(stopUpdateDoc);
            XElement stop = Stop(doc.STOP_DETAIL_INSTANCE_ID);
            if (stop.Attribute("ACTUAL_ARRV_DATETIME") == null || stop.Attribute("ACTUAL_DEPART_DATETIME") != null)
                throw new InvalidOperationException("stop " + doc.STOP_DETAIL_INSTANCE_ID + " is not arrived or has departed");
            ValidateEquipment(doc);
        }

        private void ValidateEquipment(StopUpdateDoc doc)
        {
            if (!doc.CONVEYANCE_ID_NUMBERIsNull)
                ValidateConveyanceByBUandID(doc.BUSINESS_UNIT_ID, doc.CONVEYANCE_ID_NUMBER);
            if (!doc.POWER_UNIT_NUMBERIsNull)
                ValidatePowerUnitByBUandID(doc.BUSINESS_UNIT_ID, doc.POWER_UNIT_NUMBER);
            foreach (MBLConveyanceTransaction t in doc.ConveyanceTransaction ?? new MBLConveyanceTransaction[0])
                ValidateConveyanceByBUandID(doc.BUSINESS_UNIT_ID, t.ID_NUMBER);
        }

        public void ValidateConveyanceByBUandID(int businessUnitId, string conveyanceIdNumber)
        {
            m_Store.Get("Conveyance", "BUSINESS_UNIT_ID", businessUnitId, "ID_NUMBER", conveyanceIdNumber);
        }

        public void ValidatePowerUnitByBUandID(int businessUnitId, string powerUnitNumber)
        {
            m_Store.Get("PowerUnit", "BUSINESS_UNIT_ID", businessUnitId, "ID_NUMBER", powerUnitNumber);
        }

        public void PickupContainer(byte[] assetPickupDoc)
        {
            MBLAssetPickupDoc doc = Decode<MBLAssetPickupDoc>(assetPickupDoc);
            XElement stop = Stop(doc.STOP_DETAIL_INSTANCE_ID);
            foreach (Container c in doc.Container ?? new Container[0])
            {
                c.STOP_DETAIL_INSTANCE_ID = doc.STOP_DETAIL_INSTANCE_ID;
                List(stop, "Containers").Add(Store.Write("Container", c));
            }
        }

        public void UploadSCMImageCaptures(byte[] data)
        {
            MBLSCMFile[] files = Decode<SCMDocumentUploadParam>(data).MBLSCMFiles ?? new MBLSCMFile[0];
            XElement[] stops = files.Select(f => Stop(f.STOP_DETAIL_INSTANCE_ID)).ToArray();
            for (int i = 0; i < files.Length; i++)
                List(stops[i], "SCMFiles").Add(Store.Write("MBLSCMFile", files[i]));
        }

        // Deliveries and pickups

        public void ProcessShipmentDeliveries(byte[] shipmentDeliveryDoc)
        {
            ShipmentDeliveryDoc doc = Decode<ShipmentDeliveryDoc>(shipmentDeliveryDoc);
            Process(Stop(doc.STOP_DETAIL_INSTANCE_ID), "DELIVERY_SHIPMENTS", doc.SHIPMENTS, "DELIVERED_DATETIME", doc.DELIVERY_DATETIME);
        }

        public void ProcessShipmentPickups(byte[] shipmentPickupDoc)
        {
            ShipmentPickupDoc doc = Decode<ShipmentPickupDoc>(shipmentPickupDoc);
            Process(Stop(doc.ORIGIN_STOP_DETAIL_INSTANCE_ID), "PICKUP_SHIPMENTS", doc.SHIPMENTS, "PICKED_UP_DATETIME", doc.PICKUP_DATETIME);
        }

        /// <summary>
        /// A scheduled pickup, once picked up, is one of the stop's pickup shipments.
        /// </summary>
        public void ProcessScheduledShipmentPickups(byte[] shipmentPickupDoc)
        {
            ShipmentPickupDoc doc = Decode<ShipmentPickupDoc>(shipmentPickupDoc);
            XElement stop = Stop(doc.ORIGIN_STOP_DETAIL_INSTANCE_ID);
            XElement[] picked = Process(stop, "PICKUP_SHIPMENTS_SCHED", doc.SHIPMENTS, "PICKED_UP_DATETIME", doc.PICKUP_DATETIME);
            picked.Remove();
            List(stop, "PICKUP_SHIPMENTS").Add(picked);
        }

        /// <summary>
        /// Each return shipment is a new pickup shipment of the stop, with its packages.
        /// </summary>
        public void ProcessReturnOrder(byte[] returnOrderDoc)
        {
            MBLReturnOrderDoc doc = Decode<MBLReturnOrderDoc>(returnOrderDoc);
            XElement stop = Stop(doc.STOP_DETAIL_INSTANCE_ID);
            foreach (MBLReturnShipment r in doc.MBLReturnShipments ?? new MBLReturnShipment[0])
            {
                int id = m_Store.NextId();
                XElement shipment = Rename(Store.Write("Shipment", r), "RETURN_ORDER_NUMBER", "SHIPMENT_ID_NUMBER", "SHIP_FROM_ALIAS", "SHIPFROM_ALIAS", "SHIP_TO_ALIAS", "SHIPTO_ALIAS");
                Set(shipment, "EM_SHIPMENT_ID", id, "BUSINESS_UNIT_ID", doc.BUSINESS_UNIT_ID,
                    "SHIPFROM_ALIAS", (string)shipment.Attribute("SHIPFROM_ALIAS") ?? doc.SHIP_FROM_ALIAS,
                    "SHIPTO_ALIAS", (string)shipment.Attribute("SHIPTO_ALIAS") ?? doc.SHIP_TO_ALIAS,
                    "CUSTOMER_ID", (string)shipment.Attribute("CUSTOMER_ID") ?? (doc.CUSTOMER_IDIsNull ? null : (object)doc.CUSTOMER_ID));
                foreach (XElement packages in shipment.Elements("MBLReturnPackages"))
                {
                    packages.Name = "Packages";
                    foreach (XElement package in packages.Elements())
                    {
                        package.Name = "ShipmentPackage";
                        Set(Rename(package, "WEIGHT", "PACKAGE_WEIGHT", "PIECES", "PIECES_QUANTITY"), "EM_SHIPMENT_PACKAGE_ID", m_Store.NextId(), "EM_SHIPMENT_ID", id);
                    }
                }
                List(stop, "PICKUP_SHIPMENTS").Add(shipment);
            }
        }

        // Consolidation and receiving at a cross dock

        public byte[] GetShipmentsToBeConsolidated(byte[] data)
        {
            GetShipmentsToBeConsolidatedParams p = Decode<GetShipmentsToBeConsolidatedParams>(data);
            return Consolidations(p.DEST_ENTITY_ID, ToBeConsolidated(p));
        }

        public byte[] GetArrivedShipmentsToBeConsolidated(byte[] data)
        {
            GetArrivedShipmentsToBeConsolidatedParams p = Decode<GetArrivedShipmentsToBeConsolidatedParams>(data);
            return Consolidations(p.DEST_ENTITY_ID, AtDock(p.DEST_ENTITY_ID, p.BUSINESS_UNIT_ID).Where(s => s.Attribute("CONSOLIDATED_DATETIME") == null
                && Dated(s, "RECEIVED_DATETIME", p.DATE_1, p.DATE_2)
                && (p.CUSTOMER_IDIsNull || (int?)s.Attribute("CUSTOMER_ID") == p.CUSTOMER_ID)
                && (p.ULTIMATE_DEST_IDIsNull || (int?)Location((string)s.Attribute("SHIPTO_ALIAS"))?.Attribute("ENTITY_ID") == p.ULTIMATE_DEST_ID)
                && InRegion(s, p.ULTIMATE_DEST_REGION_ID, p.ULTIMATE_DEST_REGION_IDIsNull)));
        }

        /// <summary>
        /// One lite row per package; with CALC_NON_RECEIVED_SHIPMENTS, the ids of those not received.
        /// </summary>
        public byte[] GetShipmentsToBeConsolidatedLite(byte[] data)
        {
            GetShipmentsToBeConsolidatedParams p = Decode<GetShipmentsToBeConsolidatedParams>(data);
            XElement[] shipments = ToBeConsolidated(p).ToArray();
            ShipmentDocLite doc = Lite(p.BUSINESS_UNIT_ID, shipments, null);
            if (!p.CALC_NON_RECEIVED_SHIPMENTSIsNull && p.CALC_NON_RECEIVED_SHIPMENTS)
                doc.NOT_RECEIVED_EMS_IDS = shipments.Where(s => s.Attribute("RECEIVED_DATETIME") == null).Select(s => (int)s.Attribute("EM_SHIPMENT_ID")).ToArray();
            return SerializationUtility.Serialize(doc);
        }

        public void ConsolidateShipments(byte[] shipmentConsolDoc)
        {
            ShipmentConsolDoc doc = Decode<ShipmentConsolDoc>(shipmentConsolDoc);
            ShipmentConsolidation[] items = doc.SHIPMENT_CONSOLIDATIONS ?? new ShipmentConsolidation[0];
            XElement[] shipments = items.Select(c => Shipment(c.EM_SHIPMENT_ID)).ToArray();
            for (int i = 0; i < items.Length; i++)
            {
                Set(shipments[i], "CONSOLIDATED_DATETIME", doc.CONSOLIDATION_DATETIME, "CONVEYANCE_ID_NUMBER", doc.CONVEYANCE_ID_NUMBER, "SEAL_NUMBER", doc.SEAL_NUMBER);
                Apply(items[i].Packages);
            }
        }

        public byte[] GetShipmentsToBeReceivedByBusinessUnit(byte[] data)
        {
            ShipmentReceiptDoc doc = new ShipmentReceiptDoc();
            doc.SHIPMENT_RECEIPTS = ToBeReceived(Decode<GetShipmentsToBeReceivedByBusinessUnitParams>(data)).Select(s => Summary<ShipmentReceipt>(s, null)).ToArray();
            return SerializationUtility.Serialize(doc);
        }

        /// <summary>
        /// One lite row per package; with a UNIT_LOCATION, only the packages there.
        /// </summary>
        public byte[] GetShipmentsToBeReceivedByBusinessUnitLite(byte[] data)
        {
            GetShipmentsToBeReceivedByBusinessUnitParams p = Decode<GetShipmentsToBeReceivedByBusinessUnitParams>(data);
            return SerializationUtility.Serialize(Lite(p.BUSINESS_UNIT_ID, ToBeReceived(p), p.UNIT_LOCATIONIsNull ? null : p.UNIT_LOCATION));
        }

        public void ReceiveFullShipments(byte[] shipmentReceiptDoc)
        {
            ShipmentReceipt[] receipts = Decode<ShipmentReceiptDoc>(shipmentReceiptDoc).SHIPMENT_RECEIPTS ?? new ShipmentReceipt[0];
            XElement[] shipments = receipts.Select(r => Shipment(r.EM_SHIPMENT_ID)).ToArray();
            for (int i = 0; i < receipts.Length; i++)
            {
                Set(shipments[i], "RECEIVED_DATETIME", DateTime.Now);
                Apply(receipts[i].Packages);
            }
        }

        /// <summary>
        /// Queues the receipt for upload; its shipments are pending until the queue is worked,
        /// which the stand-in never does.
        /// </summary>
        public void ReceiveFullShipmentsAsync(int businessUnitId, string locationAlias, byte[] shipmentReceiptDoc)
        {
            ShipmentReceiptDoc doc = Decode<ShipmentReceiptDoc>(shipmentReceiptDoc);
            m_Store.Get("Location", "BUSINESS_UNIT_ID", businessUnitId, "LOCATION_ALIAS", locationAlias);
            int[] ids = (doc.SHIPMENT_RECEIPTS ?? new ShipmentReceipt[0]).Select(r => r.EM_SHIPMENT_ID).ToArray();
            Array.ForEach(ids, s => Shipment(s));
            int id = m_Store.NextId();
            m_Store.Root.Add(Set(new XElement("EAIDocument", ids.Select(s => Set(new XElement("EAIDocumentReference"),
                    "EAI_DOCUMENT_ID", id, "REFERENCE_TYPE_CODE", "EM_SHIPMENT_ID", "REFERENCE_NUMBER", s))),
                "EAI_DOCUMENT_ID", id, "EAI_DOCUMENT_TYPE_ID", (int)ApplicationFunctionTypeCode.ShipmentReceipt, "RETRY_COUNT", 0, "PROCESS_STATE_TYPE_ID", 0,
                "CREATION_AUTHOR", doc.AUTHOR, "BUSINESS_UNIT_ID", businessUnitId, "LOCATION_ALIAS", locationAlias));
            StandInServer.Note("-> EAI_DOCUMENT_ID={0}", id);
        }

        public byte[] GetReceiptUploadQueue(int businessUnitId, string locationAlias)
        {
            XElement[] queued = m_Store.Where("EAIDocument", "BUSINESS_UNIT_ID", businessUnitId, "LOCATION_ALIAS", locationAlias).ToArray();
            EAIDocumentDoc doc = new EAIDocumentDoc();
            doc.EAIDocuments = queued.Select(Store.Read<EAIDocument>).ToArray();
            doc.EAIDocumentReferences = queued.Elements().Select(Store.Read<EAIDocumentReference>).ToArray();
            return SerializationUtility.Serialize(doc);
        }

        // Package references

        public void InsOrUpdShipmentPackageReference(int emShipmentPackageId, string referenceNumber, int referenceTypeId)
        {
            InsOrUpdShipmentPackageReferences(new[] { emShipmentPackageId }, referenceNumber, referenceTypeId);
        }

        public void InsOrUpdShipmentPackageReferences(int[] emShipmentPackageIds, string referenceNumber, int referenceTypeId)
        {
            foreach (XElement package in Packages(emShipmentPackageIds))
            {
                XElement reference = Store.Match(List(package, "References").Elements(), "REFERENCE_TYPE_ID", referenceTypeId).FirstOrDefault();
                if (reference == null)
                    package.Element("References").Add(reference = Set(new XElement("ShipmentPackageReference"), "EM_SHIPMENT_PACKAGE_REFERENCE_ID", m_Store.NextId(),
                        "EM_SHIPMENT_PACKAGE_ID", package.Attribute("EM_SHIPMENT_PACKAGE_ID").Value, "REFERENCE_TYPE_ID", referenceTypeId));
                Set(reference, "REFERENCE_NUMBER", referenceNumber);
            }
        }

        public void InsOrUpdShipmentPackageReferenceWithAudit(byte[] xDockUpdateContext)
        {
            XDockUpdateContext ctx = Decode<XDockUpdateContext>(xDockUpdateContext);
            InsOrUpdShipmentPackageReferences(ctx.EM_SHIPMENT_PACKAGE_IDS, ctx.REFERENCE_NUMBER, ctx.REFERENCE_TYPE_ID);
            m_Store.Root.Add(Store.Write("XDockUpdateContext", ctx));
        }

        public void DelShipmentPackageReference(int emShipmentPackageId, int referenceTypeId)
        {
            DelShipmentPackageReferences(new[] { emShipmentPackageId }, referenceTypeId);
        }

        public void DelShipmentPackageReferences(int[] emShipmentPackageIds, int referenceTypeId)
        {
            foreach (XElement package in Packages(emShipmentPackageIds))
                Store.Match(package.Elements("References").Elements(), "REFERENCE_TYPE_ID", referenceTypeId).Remove();
        }

        public void DelShipmentPackageReferenceWithAudit(byte[] xDockUpdateContext)
        {
            XDockUpdateContext ctx = Decode<XDockUpdateContext>(xDockUpdateContext);
            DelShipmentPackageReferences(ctx.EM_SHIPMENT_PACKAGE_IDS, ctx.REFERENCE_TYPE_ID);
            m_Store.Root.Add(Store.Write("XDockUpdateContext", ctx));
        }

        // Shipment look-ups, label alerts, images

        public byte[] GetShipmentDetailLiteByShipmentId(int emShipmentId)
        {
            XElement s = Store.Match(Shipments(), "EM_SHIPMENT_ID", emShipmentId).FirstOrDefault();
            return s == null ? null : DetailLite(s, null);
        }

        /// <summary>
        /// The shipment's details and references with only this package.
        /// </summary>
        public byte[] GetShipmentDetailLiteByPackageId(int packageId)
        {
            XElement package = Store.Match(Shipments().Elements("Packages").Elements(), "EM_SHIPMENT_PACKAGE_ID", packageId).FirstOrDefault();
            return package == null ? null : DetailLite(package.Ancestors("Shipment").First(), package);
        }

        /// <summary>
        /// The business unit's shipments with the label that leave the intermediate origin: on a
        /// trip that stops there, or (INCLUDE_UNASSIGNED) on no trip and bound for it there;
        /// delivered ones only with INCLUDE_DELIVERED.
        /// </summary>
        public byte[] GetDeliveryShipmentsByLabel(int businessUnitId, int intermediateOriginEntityId, string label, bool isMasterLabel, bool includeUnassigned, bool includeDelivered)
        {
            return ShipmentDoc(businessUnitId, Store.Match(Shipments(), "BUSINESS_UNIT_ID", businessUnitId).Where(s => HasLabel(s, label, isMasterLabel)
                && (includeDelivered || s.Attribute("DELIVERED_DATETIME") == null)
                && (s.Parent == m_Store.Root
                    ? includeUnassigned && (int?)s.Attribute("DEST_ENTITY_ID") == intermediateOriginEntityId
                    : Store.Match(s.Ancestors("Trip").Descendants("Stop"), "ENTITY_ID", intermediateOriginEntityId).Any())));
        }

        /// <summary>
        /// The stop's pickups (scheduled ones too) with the label.
        /// </summary>
        public byte[] ResolvePickupShipmentsByLabel(int tripInstanceId, int stopDetailInstanceId, byte[] data)
        {
            LabelAlertParams p = Decode<LabelAlertParams>(data);
            XElement stop = Known(m_Store.Get("Trip", "TRIP_INSTANCE_ID", tripInstanceId).Descendants("Stop"), "STOP_DETAIL_INSTANCE_ID", stopDetailInstanceId);
            return ShipmentDoc(p.BUSINESS_UNIT_ID, stop.Elements().Where(l => l.Name.LocalName.StartsWith("PICKUP_SHIPMENTS")).Elements()
                .Where(s => HasLabel(s, p.LABEL, p.IS_MASTER_LABEL)));
        }

        /// <summary>
        /// The business unit's shipments with the id, number and reference (of the shipment or a
        /// package) that the criteria set.
        /// </summary>
        public byte[] GetShipmentByCriteria(byte[] shipmentSearchCriteria)
        {
            ShipmentSearchCriteria c = Decode<ShipmentSearchCriteria>(shipmentSearchCriteria);
            return ShipmentDoc(c.BUSINESS_UNIT_ID, Store.Match(Shipments(), "BUSINESS_UNIT_ID", c.BUSINESS_UNIT_ID).Where(s =>
                (c.EM_SHIPMENT_IDIsNull || (int)s.Attribute("EM_SHIPMENT_ID") == c.EM_SHIPMENT_ID)
                && (c.SHIPMENT_ID_NUMBERIsNull || (string)s.Attribute("SHIPMENT_ID_NUMBER") == c.SHIPMENT_ID_NUMBER)
                && (c.REFERENCE_NUMBERIsNull || s.Descendants().Any(r => (string)r.Attribute("REFERENCE_NUMBER") == c.REFERENCE_NUMBER
                    && (c.REFERENCE_TYPE_IDIsNull || (int?)r.Attribute("REFERENCE_TYPE_ID") == c.REFERENCE_TYPE_ID)))));
        }

        public void InsertLabelAlert(byte[] data)
        {
            InsertLabelAlertWithReturn(data);
        }

        /// <summary>
        /// Stores the alert with its messages: the shipments of the business unit with the label
        /// and the trip each is on, or that none has it.
        /// </summary>
        public string[] InsertLabelAlertWithReturn(byte[] data)
        {
            LabelAlertParams p = Decode<LabelAlertParams>(data);
            string[] messages = Store.Match(Shipments(), "BUSINESS_UNIT_ID", p.BUSINESS_UNIT_ID).Where(s => HasLabel(s, p.LABEL, p.IS_MASTER_LABEL))
                .Select(s => p.LABEL + ": shipment " + (string)s.Attribute("SHIPMENT_ID_NUMBER")
                    + (s.Parent == m_Store.Root ? " on no trip" : " on trip " + (string)s.Ancestors("Trip").First().Attribute("TRIP_INSTANCE_ID"))).ToArray();
            if (messages.Length == 0)
                messages = new[] { p.LABEL + ": no shipment has this label" };
            XElement alert = Store.Write("LabelAlert", p);
            alert.Add(messages.Select(m => new XElement("Message", m)));
            m_Store.Root.Add(alert);
            return messages;
        }

        public void UploadShipmentImageCaptures(byte[] data)
        {
            ShipmentImageCapture[] captures = Decode<UploadShipmentImageCapturesParams>(data).ShipmentImageCaptures ?? new ShipmentImageCapture[0];
            XElement[] shipments = captures.Select(c => Shipment(c.EM_SHIPMENT_ID)).ToArray();
            for (int i = 0; i < captures.Length; i++)
            {
                captures[i].EM_SHIPMENT_IMAGE_CAPTURE_ID = m_Store.NextId();
                List(shipments[i], "ImageCaptures").Add(Store.Write("ShipmentImageCapture", captures[i]));
            }
        }

        // Helpers

        /// <summary>
        /// Decodes the document and notes its simple fields.
        /// </summary>
        private static T Decode<T>(byte[] data) where T : IBinarySerializable, new()
        {
            T doc = Store.Decode<T>(data);
            StandInServer.Note("{0}", string.Join(" ", Store.Write("d", doc).Attributes().Select(a => a.Name + "=" + a.Value)));
            return doc;
        }

        private static XElement Set(XElement e, params object[] namesAndValues)
        {
            for (int i = 0; i < namesAndValues.Length; i += 2)
                e.SetAttributeValue((string)namesAndValues[i], Store.Format(namesAndValues[i + 1]));
            return e;
        }

        private static XElement Rename(XElement e, params string[] fromAndTo)
        {
            for (int i = 0; i < fromAndTo.Length; i += 2)
            {
                XAttribute a = e.Attribute(fromAndTo[i]);
                if (a != null)
                {
                    a.Remove();
                    e.SetAttributeValue(fromAndTo[i + 1], a.Value);
                }
            }
            return e;
        }

        /// <summary>
        /// The child list of this name, added when missing.
        /// </summary>
        private static XElement List(XElement parent, string name)
        {
            XElement list = parent.Element(name);
            if (list == null)
                parent.Add(list = new XElement(name));
            return list;
        }

        private static XElement Known(IEnumerable<XElement> elements, string attribute, object value)
        {
            XElement e = Store.Match(elements, attribute, value).FirstOrDefault();
            if (e == null)
                throw new ArgumentException("unknown " + attribute + " " + Store.Format(value));
            return e;
        }

        private static DateTime Required(DateTime value, bool isNull, string name)
        {
            if (isNull)
                throw new ArgumentException("no " + name + " sent");
            return value;
        }

        private static bool Dated(XElement e, string attribute, DateTime from, DateTime to)
        {
            DateTime? d = (DateTime?)e.Attribute(attribute);
            return d >= from && d <= to;
        }

        private static bool IsDriver(XElement trip, string driverNumber)
        {
            return (string)trip.Attribute("ROUTE_MGR1_NUMBER") == driverNumber || (string)trip.Attribute("ROUTE_MGR2_NUMBER") == driverNumber;
        }

        private static bool HasLabel(XElement shipment, string label, bool isMasterLabel)
        {
            return Store.Match(shipment.Elements("Packages").Elements(), isMasterLabel ? "PARENT_PACKAGE_LABEL" : "PACKAGE_LABEL", label).Any();
        }

        /// <summary>
        /// The shipments on the trips and on no trip (not those that other records mention).
        /// </summary>
        private IEnumerable<XElement> Shipments()
        {
            return m_Store.Root.Elements().Where(e => e.Name == "Trip" || e.Name == "Shipment").DescendantsAndSelf("Shipment");
        }

        private XElement Shipment(int id)
        {
            return Known(Shipments(), "EM_SHIPMENT_ID", id);
        }

        private XElement[] Packages(int[] ids)
        {
            return (ids ?? new int[0]).Select(id => Known(Shipments().Elements("Packages").Elements(), "EM_SHIPMENT_PACKAGE_ID", id)).ToArray();
        }

        private XElement Stop(int id)
        {
            return Known(m_Store.Where("Trip").Descendants("Stop"), "STOP_DETAIL_INSTANCE_ID", id);
        }

        private XElement Location(string alias)
        {
            return m_Store.Where("Location", "LOCATION_ALIAS", alias).FirstOrDefault();
        }

        private XElement NewStop(int tripId, int number, XElement location)
        {
            return Set(new XElement("Stop"), "STOP_DETAIL_INSTANCE_ID", m_Store.NextId(), "TRIP_INSTANCE_ID", tripId, "STOP_NUMBER", number, "LOCATION_ALIAS", (string)location.Attribute("LOCATION_ALIAS"),
                "ENTITY_ID", (string)location.Attribute("ENTITY_ID"), "ENTITY_NAME", (string)location.Attribute("NAME"));
        }

        /// <summary>
        /// Writes the set fields of the packages sent back onto the stored ones.
        /// </summary>
        private void Apply(ShipmentPackage[] packages)
        {
            foreach (ShipmentPackage p in packages ?? new ShipmentPackage[0])
            {
                XElement stored = Packages(new[] { p.EM_SHIPMENT_PACKAGE_ID })[0];
                foreach (XAttribute a in Store.Write("p", p).Attributes())
                    stored.SetAttributeValue(a.Name, a.Value);
            }
        }

        /// <summary>
        /// Marks the shipments sent as delivered or picked up from the stop's list, with the actual
        /// fields sent (pieces, weights, scan times) written onto the stored shipment and packages.
        /// </summary>
        private XElement[] Process(XElement stop, string list, Shipment[] sent, string stamp, DateTime time)
        {
            sent = sent ?? new Shipment[0];
            XElement[] stored = sent.Select(s => Known(stop.Elements(list).Elements(), "EM_SHIPMENT_ID", s.EM_SHIPMENT_ID)).ToArray();
            for (int i = 0; i < sent.Length; i++)
            {
                foreach (XAttribute a in Store.Write("s", sent[i]).Attributes())
                    stored[i].SetAttributeValue(a.Name, a.Value);
                Set(stored[i], stamp, time);
                Apply(sent[i].Packages);
            }
            return stored;
        }

        private byte[] OneTrip(int businessUnitId, Func<XElement, bool> match, int populationLevel, int[] excludedStops)
        {
            XElement e = m_Store.Where("Trip", "BUSINESS_UNIT_ID", businessUnitId).FirstOrDefault(match);
            if (e == null)
                return null;
            Trip trip = Store.Read<Trip>(e);
            if (populationLevel < 2 || trip.STOPS == null)
                trip.STOPS = null;
            else
            {
                trip.STOPS = trip.STOPS.Where(s => !excludedStops.Contains(s.STOP_DETAIL_INSTANCE_ID)).ToArray();
                if (populationLevel < 3)
                {
                    foreach (Stop s in trip.STOPS)
                        s.DELIVERY_SHIPMENTS = s.PICKUP_SHIPMENTS = s.PICKUP_SHIPMENTS_SCHED = null;
                }
            }
            return SerializationUtility.Serialize(trip);
        }

        private byte[] Trips(int businessUnitId, Func<XElement, bool> match)
        {
            TripDoc doc = new TripDoc();
            doc.BUSINESS_UNIT_ID = businessUnitId;
            doc.TRIPS = m_Store.Where("Trip", "BUSINESS_UNIT_ID", businessUnitId).Where(match).Select(Store.Read<Trip>).ToArray();
            StandInServer.Note("-> {0} trip(s)", doc.TRIPS.Length);
            return SerializationUtility.Serialize(doc);
        }

        private byte[] Trips(int businessUnitId, string attribute, string value, DateTime from, DateTime to)
        {
            return Trips(businessUnitId, t => (string)t.Attribute(attribute) == value && Dated(t, "ROUTE_START_DATE", from, to));
        }

        private byte[] ShipmentDoc(int businessUnitId, IEnumerable<XElement> shipments)
        {
            XElement[] found = shipments.ToArray();
            MBLShipmentDoc doc = new MBLShipmentDoc();
            doc.BUSINESS_UNIT_ID = businessUnitId;
            doc.SHIPMENTS = found.Select(Store.Read<Shipment>).ToArray();
            doc.SHIPMENT_LEG_ASSNS = found.Where(s => s.Parent != m_Store.Root).Select(s => Store.Read<ShipmentLegAssn>(
                Set(new XElement("a"), "EM_SHIPMENT_ID", (string)s.Attribute("EM_SHIPMENT_ID"), "TRIP_INSTANCE_ID", (string)s.Ancestors("Trip").First().Attribute("TRIP_INSTANCE_ID")))).ToArray();
            StandInServer.Note("-> {0} shipment(s)", found.Length);
            return SerializationUtility.Serialize(doc);
        }

        private byte[] DetailLite(XElement s, XElement package)
        {
            Shipment shipment = Store.Read<Shipment>(s);
            ShipmentDetailLite lite = new ShipmentDetailLite();
            lite.ShipmentDetail = shipment.Details;
            lite.ShipmentReference = shipment.References;
            lite.ShipmentPackage = package == null ? shipment.Packages : new[] { Store.Read<ShipmentPackage>(package) };
            return SerializationUtility.Serialize(lite);
        }

        /// <summary>
        /// The business unit's shipments bound for the cross dock (DEST_ENTITY_ID).
        /// </summary>
        private IEnumerable<XElement> AtDock(int entityId, int businessUnitId)
        {
            return Store.Match(Shipments(), "DEST_ENTITY_ID", entityId, "BUSINESS_UNIT_ID", businessUnitId);
        }

        /// <summary>
        /// Without a region (IsNull), any shipment; else one whose ship-to location lies in it.
        /// </summary>
        private bool InRegion(XElement shipment, int regionId, bool regionIdIsNull)
        {
            return regionIdIsNull || (int?)Location((string)shipment.Attribute("SHIPTO_ALIAS"))?.Attribute("REGION_ID") == regionId;
        }

        /// <summary>
        /// Not consolidated yet, by the pickup date (DATE_TYPE "PICKUP") or else the delivery date,
        /// and, with a region, bound for a location in it.
        /// </summary>
        private IEnumerable<XElement> ToBeConsolidated(GetShipmentsToBeConsolidatedParams p)
        {
            string date = p.DATE_TYPE == "PICKUP" ? "PICKUP_DATETIME" : "DELIVERY_DATETIME";
            return AtDock(p.DEST_ENTITY_ID, p.BUSINESS_UNIT_ID).Where(s => s.Attribute("CONSOLIDATED_DATETIME") == null && Dated(s, date, p.DATE_1, p.DATE_2)
                && InRegion(s, p.ULTIMATE_DEST_REGION_ID, p.ULTIMATE_DEST_REGION_IDIsNull));
        }

        /// <summary>
        /// Due by the delivery date, not received (unless INCLUDE_RECEIVED_SHIPMENTS) and, with
        /// EXCLUDE_PENDING_UPLOADS, not in a queued receipt.
        /// </summary>
        private IEnumerable<XElement> ToBeReceived(GetShipmentsToBeReceivedByBusinessUnitParams p)
        {
            string[] pending = m_Store.Where("EAIDocument", "BUSINESS_UNIT_ID", p.BUSINESS_UNIT_ID).Elements()
                .Select(r => (string)r.Attribute("REFERENCE_NUMBER")).ToArray();
            return AtDock(p.DEST_ENTITY_ID, p.BUSINESS_UNIT_ID).Where(s => Dated(s, "DELIVERY_DATETIME", p.DATE_1, p.DATE_2)
                && (p.INCLUDE_RECEIVED_SHIPMENTS || s.Attribute("RECEIVED_DATETIME") == null)
                && !(p.EXCLUDE_PENDING_UPLOADS && pending.Contains((string)s.Attribute("EM_SHIPMENT_ID"))));
        }

        private byte[] Consolidations(int entityId, IEnumerable<XElement> shipments)
        {
            ShipmentConsolDoc doc = new ShipmentConsolDoc();
            doc.LOCATION_ENTITY_ID = entityId;
            doc.SHIPMENT_CONSOLIDATIONS = shipments.Select(s => Summary<ShipmentConsolidation>(s, null)).ToArray();
            StandInServer.Note("-> {0} shipment(s)", doc.SHIPMENT_CONSOLIDATIONS.Length);
            return SerializationUtility.Serialize(doc);
        }

        private ShipmentDocLite Lite(int businessUnitId, IEnumerable<XElement> shipments, string unitLocation)
        {
            XElement[] found = shipments.ToArray();
            ShipmentDocLite doc = new ShipmentDocLite();
            doc.BUSINESS_UNIT_ID = businessUnitId;
            doc.ShipmentLite = found.SelectMany(s => s.Elements("Packages").Elements()
                .Where(p => unitLocation == null || Store.Match(p.Elements("References").Elements(), "REFERENCE_TYPE_ID", (int)ReferenceNumberQualifierCode.UNIT_LOCATION,
                    "REFERENCE_NUMBER", unitLocation).Any())
                .Select(p => Summary<ShipmentLite>(s, p))).ToArray();
            doc.LocationContext = found.Select(s => Location((string)s.Attribute("SHIPTO_ALIAS"))).Where(l => l != null).Distinct()
                .Select(Store.Read<LocationContext>).ToArray();
            StandInServer.Note("-> {0} package(s)", doc.ShipmentLite.Length);
            return doc;
        }

        /// <summary>
        /// The shipment (and package) under the names of the consolidation, receipt and lite
        /// documents: its ship-from and ship-to locations are the ultimate origin and destination.
        /// </summary>
        private T Summary<T>(XElement s, XElement package)
        {
            XElement from = Location((string)s.Attribute("SHIPFROM_ALIAS")), to = Location((string)s.Attribute("SHIPTO_ALIAS"));
            XElement stop = s.Ancestors("Stop").FirstOrDefault();
            return Store.Read<T>(Set(new XElement(s),
                "ULTIMATE_ORIGIN_ALIAS", (string)s.Attribute("SHIPFROM_ALIAS"), "ULTIMATE_ORIGIN_ID", (string)from?.Attribute("ENTITY_ID"), "ULTIMATE_ORIGIN_NAME", (string)from?.Attribute("NAME"),
                "ULTIMATE_DEST_ALIAS", (string)s.Attribute("SHIPTO_ALIAS"), "ULTIMATE_DEST_ID", (string)to?.Attribute("ENTITY_ID"), "ULTIMATE_DEST_NAME", (string)to?.Attribute("NAME"),
                "SHIPMENT_DATETIME", (string)s.Attribute("DELIVERY_DATETIME"), "SHIPMENT_PIECES", (string)s.Attribute("PIECES"), "SHIPMENT_WEIGHT", (string)s.Attribute("WEIGHT"),
                "SHIPMENT_CUBE", (string)s.Attribute("CUBE"), "ARRIVAL_DATE", (string)s.Attribute("RECEIVED_DATETIME"), "RECEIVED", s.Attribute("RECEIVED_DATETIME") == null ? "N" : "Y",
                "STOP_DETAIL_INSTANCE_ID", (string)stop?.Attribute("STOP_DETAIL_INSTANCE_ID"), "PACKAGE_ID", (string)package?.Attribute("EM_SHIPMENT_PACKAGE_ID"),
                "PACKAGE_LABEL", (string)package?.Attribute("PACKAGE_LABEL"), "MASTER_LABEL", (string)package?.Attribute("PARENT_PACKAGE_LABEL")));
        }
    }
}
