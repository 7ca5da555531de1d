/*
 * STAND-IN, not the company's back end: what the two tendering services (PersonnelTenderingWS,
 * ProfileTenderingWS) do alike. A tender is the store's PersonnelTender or ProfileTender, owned by
 * the PERSONNEL_ID or PROFILE_ID it names; it is pending while its status is SUBMITTED and it has
 * not expired. A response sets its status (ACCEPTED or REJECTED) and keeps the response's fields.
 * A driver's availability is kept as the last one sent for the owner id.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Elsazo.MatrixMobile.CF.DomainObjects;

namespace MatrixServices
{
    internal class Tenders
    {
        private readonly Store m_Store;
        private readonly string m_Tender;
        private readonly string m_Prefix;
        private readonly int m_Submitted;

        /// <summary>
        /// tender: PersonnelTender or ProfileTender; prefix: PERSONNEL or PROFILE, which starts its
        /// attributes' names.
        /// </summary>
        public Tenders(Store store, string tender, string prefix, Enum submitted)
        {
            m_Store = store;
            m_Tender = tender;
            m_Prefix = prefix;
            m_Submitted = Convert.ToInt32(submitted);
        }

        public T[] Pending<T>(int businessUnitId, int ownerId, int typeId, int tripId, bool tripIdIsNull)
        {
            T[] pending = m_Store.Where(m_Tender, "BUSINESS_UNIT_ID", businessUnitId, m_Prefix + "_ID", ownerId,
                    m_Prefix + "_TENDER_TYPE_ID", typeId, m_Prefix + "_TENDER_STATUS_TYPE_ID", m_Submitted)
                .Where(t => (tripIdIsNull || (int?)t.Attribute("TRIP_INSTANCE_ID") == tripId)
                    && ((DateTime?)t.Attribute("EXPIRATION_DATETIME") ?? DateTime.MaxValue) > DateTime.Now)
                .Select(Store.Read<T>).ToArray();
            StandInServer.Note("-> {0} tender(s)", pending.Length);
            return pending;
        }

        /// <summary>
        /// Only a pending tender of the business unit takes a response.
        /// </summary>
        public void Respond(int businessUnitId, int tenderId, Enum status, object response)
        {
            XElement tender = m_Store.Get(m_Tender, m_Prefix + "_TENDER_ID", tenderId, "BUSINESS_UNIT_ID", businessUnitId);
            if ((int)tender.Attribute(m_Prefix + "_TENDER_STATUS_TYPE_ID") != m_Submitted)
                throw new InvalidOperationException(m_Tender + " " + tenderId + " is not pending");
            foreach (XAttribute a in Store.Write(m_Tender, response).Attributes())
                tender.SetAttributeValue(a.Name, a.Value);
            tender.SetAttributeValue(m_Prefix + "_TENDER_STATUS_TYPE_ID", Convert.ToInt32(status));
            tender.SetAttributeValue(m_Prefix + "_TENDER_STATUS_TYPE_CODE", status.ToString());
            StandInServer.Note("{0}_TENDER_ID={1} -> {2}", m_Prefix, tenderId, status);
        }

        /// <summary>
        /// The pickup and delivery shipments on the trip of the owner's tender, with their extra
        /// fields (ShipmentEx) from the same elements.
        /// </summary>
        public MBLShipmentInfo ShipmentInfo(int businessUnitId, int ownerId, int tenderId)
        {
            XElement tender = m_Store.Get(m_Tender, m_Prefix + "_TENDER_ID", tenderId, m_Prefix + "_ID", ownerId, "BUSINESS_UNIT_ID", businessUnitId);
            XElement[] trips = m_Store.Where("Trip", "TRIP_INSTANCE_ID", (int?)tender.Attribute("TRIP_INSTANCE_ID")).ToArray();
            MBLShipmentInfo info = new MBLShipmentInfo();
            info.PICKUP_SHIPMENTS = trips.Descendants("PICKUP_SHIPMENTS").Elements("Shipment").Select(Store.Read<Shipment>).ToArray();
            info.DELIVERY_SHIPMENTS = trips.Descendants("DELIVERY_SHIPMENTS").Elements("Shipment").Select(Store.Read<Shipment>).ToArray();
            info.SHIPMENT_EX = trips.Descendants("Shipment").Select(Store.Read<ShipmentEx>).ToArray();
            StandInServer.Note("-> {0} pickup(s), {1} deliverie(s)", info.PICKUP_SHIPMENTS.Length, info.DELIVERY_SHIPMENTS.Length);
            return info;
        }

        public void KeepAvailability(string name, object availability, int ownerId, bool ownerIdIsNull)
        {
            if (ownerIdIsNull)
                throw new ArgumentException("no " + m_Prefix + "_ID in the " + name);
            m_Store.Where(name, m_Prefix + "_ID", ownerId).Remove();
            m_Store.Root.Add(Store.Write(name, availability));
        }

        public XElement Availability(string name, int ownerId)
        {
            return m_Store.Where(name, m_Prefix + "_ID", ownerId).FirstOrDefault();
        }
    }
}
