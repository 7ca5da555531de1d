/*
 * STAND-IN, not the company's ad hoc shipment service: AdHocShipmentWS. An inserted ad hoc shipment
 * gets new shipment and package ids and is stored as a Shipment (with Packages and References) on
 * the pickup side of its stop, or at the top of the store when the document names no trip, so that
 * later look-ups find it.
 */
using System.Linq;
using System.Xml.Linq;
using Elsazo.MatrixMobile.CF.DomainObjects;

namespace MatrixServices
{
    public class AdHocShipmentService
    {
        private readonly Store m_Store;

        public AdHocShipmentService(Store store)
        {
            m_Store = store;
        }

        public int InsertShipment(byte[] data)
        {
            AdHocShipmentLoadedDoc doc = Store.Decode<AdHocShipmentLoadedDoc>(data);
            if (doc.SHIPMENT == null)
                throw new System.ArgumentException("no SHIPMENT in the document");
            XElement home = m_Store.Root;
            if (!doc.BUSINESS_UNIT_IDIsNull)
                m_Store.Get("BusinessUnit", "BUSINESS_UNIT_ID", doc.BUSINESS_UNIT_ID);
            if (!doc.TRIP_INSTANCE_IDIsNull)
            {
                home = m_Store.Get("Trip", "TRIP_INSTANCE_ID", doc.TRIP_INSTANCE_ID);
                if (!doc.STOP_DETAIL_INSTANCE_IDIsNull)
                {
                    XElement stop = Store.Match(home.Descendants("Stop"), "STOP_DETAIL_INSTANCE_ID", doc.STOP_DETAIL_INSTANCE_ID).FirstOrDefault();
                    if (stop == null)
                        throw new System.ArgumentException("unknown Stop STOP_DETAIL_INSTANCE_ID " + doc.STOP_DETAIL_INSTANCE_ID);
                    home = stop.Element("PICKUP_SHIPMENTS");
                    if (home == null)
                        stop.Add(home = new XElement("PICKUP_SHIPMENTS"));
                }
            }

            int id = m_Store.NextId();
            XElement shipment = Store.Write("Shipment", doc.SHIPMENT);
            shipment.SetAttributeValue("EM_SHIPMENT_ID", id);
            if (shipment.Attribute("BUSINESS_UNIT_ID") == null && !doc.BUSINESS_UNIT_IDIsNull)
                shipment.SetAttributeValue("BUSINESS_UNIT_ID", doc.BUSINESS_UNIT_ID);
            Rename(shipment, "SHIP_DATETIME", "PICKUP_DATETIME");
            XElement packages = shipment.Element("PACKAGES");
            if (packages != null)
            {
                packages.Name = "Packages";
                foreach (XElement package in packages.Elements())
                {
                    package.Name = "ShipmentPackage";
                    package.SetAttributeValue("EM_SHIPMENT_PACKAGE_ID", m_Store.NextId());
                    package.SetAttributeValue("EM_SHIPMENT_ID", id);
                    Rename(package, "PACKAGE_DESCRIPTION", "PACKAGE_DESC");
                }
            }
            foreach (XElement reference in shipment.Elements("References").Elements())
            {
                reference.Name = "ShipmentReference";
                reference.SetAttributeValue("EM_SHIPMENT_ID", id);
            }
            home.Add(shipment);
            StandInServer.Note("SHIPMENT_ID_NUMBER={0} TRIP_INSTANCE_ID={1} STOP_DETAIL_INSTANCE_ID={2} -> EM_SHIPMENT_ID={3}",
                doc.SHIPMENT.SHIPMENT_ID_NUMBER, doc.TRIP_INSTANCE_IDIsNull ? null : (object)doc.TRIP_INSTANCE_ID,
                doc.STOP_DETAIL_INSTANCE_IDIsNull ? null : (object)doc.STOP_DETAIL_INSTANCE_ID, id);
            return id;
        }

        private static void Rename(XElement e, string from, string to)
        {
            XAttribute a = e.Attribute(from);
            if (a != null)
            {
                a.Remove();
                e.SetAttributeValue(to, a.Value);
            }
        }
    }
}
