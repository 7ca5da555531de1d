/*
 * STAND-IN, not the company's freight staging service: FreightStagingWS. A staging delivery is the
 * store's FreightStagingDelivery: its FreightStagingDoc fields, the business unit, trip, stop,
 * customer and ship-from alias it was initiated for, and its staged AdHocPackages. Initiating
 * opens the delivery of the same business unit, trip, stop, customer and ship-from alias, or a new
 * one; inserting stages packages into it (a label staged again is replaced); a move sets the
 * children's PARENT_PACKAGE_LABEL; a remove takes packages out; release and unrelease set RELEASED.
 * The packages active for a stop are those of its unreleased deliveries.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Elsazo.MatrixMobile.CF.DomainObjects;
using PELVAVIO.Common.CompactFramework;

namespace MatrixServices
{
    public class FreightStagingService
    {
        private readonly Store m_Store;

        public FreightStagingService(Store store)
        {
            m_Store = store;
        }

        public int InitiateFreightStaging(byte[] data)
        {
            return (int)Initiate(Store.Decode<FreightStagingInitiateDoc>(data)).Attribute("FREIGHT_STAGING_DELIVERY_ID");
        }

        public byte[] InitiateFreightStagingWithResult(byte[] data)
        {
            XElement delivery = Initiate(Store.Decode<FreightStagingInitiateDoc>(data));
            return SerializationUtility.Serialize(Store.Read<FreightStagingInitiateResultDoc>(delivery));
        }

        private XElement Initiate(FreightStagingInitiateDoc doc)
        {
            object[] key = {
                "BUSINESS_UNIT_ID", doc.BUSINESS_UNIT_ID,
                "TRIP_INSTANCE_ID", doc.TRIP_INSTANCE_IDIsNull ? null : (object)doc.TRIP_INSTANCE_ID,
                "STOP_DETAIL_INSTANCE_ID", doc.STOP_DETAIL_INSTANCE_IDIsNull ? null : (object)doc.STOP_DETAIL_INSTANCE_ID,
                "CUSTOMER_ID", doc.CUSTOMER_IDIsNull ? null : (object)doc.CUSTOMER_ID,
                "SHIPFROM_ALIAS", doc.SHIPFROM_ALIAS };
            XElement delivery = m_Store.Where("FreightStagingDelivery", key).FirstOrDefault();
            if (delivery == null)
            {
                m_Store.Get("BusinessUnit", "BUSINESS_UNIT_ID", doc.BUSINESS_UNIT_ID);
                if (!doc.TRIP_INSTANCE_IDIsNull)
                    m_Store.Get("Trip", "TRIP_INSTANCE_ID", doc.TRIP_INSTANCE_ID);
                if (!doc.STOP_DETAIL_INSTANCE_IDIsNull && !m_Store.WhereAnywhere("Stop", "STOP_DETAIL_INSTANCE_ID", doc.STOP_DETAIL_INSTANCE_ID).Any())
                    throw new ArgumentException("unknown Stop STOP_DETAIL_INSTANCE_ID " + doc.STOP_DETAIL_INSTANCE_ID);
                delivery = new XElement("FreightStagingDelivery", new XAttribute("FREIGHT_STAGING_DELIVERY_ID", m_Store.NextId()),
                    new XAttribute("RELEASED", "false"), new XElement("Packages"));
                for (int i = 0; i < key.Length; i += 2)
                    delivery.SetAttributeValue((string)key[i], Store.Format(key[i + 1]));
                delivery.SetAttributeValue("HANDHELD_EQUIPMENT_ID", doc.HANDHELD_EQUIPMENT_ID);
                delivery.SetAttributeValue("AUTHOR", doc.AUTHOR);
                m_Store.Root.Add(delivery);
            }
            StandInServer.Note("STOP_DETAIL_INSTANCE_ID={0} CUSTOMER_ID={1} -> FREIGHT_STAGING_DELIVERY_ID={2}",
                key[5], key[7], delivery.Attribute("FREIGHT_STAGING_DELIVERY_ID").Value);
            return delivery;
        }

        public void InsertFreightStaging(byte[] data)
        {
            FreightStagingDoc doc = Store.Decode<FreightStagingDoc>(data);
            XElement packages = Delivery(doc.FREIGHT_STAGING_DELIVERY_ID).Element("Packages");
            foreach (AdHocPackage package in doc.Packages ?? new AdHocPackage[0])
            {
                Store.Match(packages.Elements(), "PACKAGE_LABEL", package.PACKAGE_LABEL).Remove();
                packages.Add(Store.Write("AdHocPackage", package));
            }
            StandInServer.Note("FREIGHT_STAGING_DELIVERY_ID={0} PACKAGE_LABEL={1}", doc.FREIGHT_STAGING_DELIVERY_ID,
                Store.Format((doc.Packages ?? new AdHocPackage[0]).Select(p => p.PACKAGE_LABEL).ToArray()));
        }

        public byte[] GetFreightStaging(int FREIGHT_STAGING_DELIVERY_ID)
        {
            XElement delivery = m_Store.Where("FreightStagingDelivery", "FREIGHT_STAGING_DELIVERY_ID", FREIGHT_STAGING_DELIVERY_ID).FirstOrDefault();
            return delivery == null ? null : SerializationUtility.Serialize(Store.Read<FreightStagingDoc>(delivery));
        }

        /// <summary>
        /// The first unreleased delivery for the stop and customer, with the packages of all of
        /// them (PARENT_ONLY: those in no parent); none is a null reply.
        /// </summary>
        public byte[] GetActiveFreightStagingPackagesForStop(int STOP_DETAIL_INSTANCE_ID, int CUSTOMER_ID, bool PARENT_ONLY)
        {
            XElement[] deliveries = m_Store.Where("FreightStagingDelivery", "STOP_DETAIL_INSTANCE_ID", STOP_DETAIL_INSTANCE_ID,
                "CUSTOMER_ID", CUSTOMER_ID, "RELEASED", false).ToArray();
            if (deliveries.Length == 0)
                return null;
            FreightStagingDoc doc = Store.Read<FreightStagingDoc>(deliveries[0]);
            doc.Packages = deliveries.SelectMany(d => d.Element("Packages").Elements())
                .Where(p => !PARENT_ONLY || p.Attribute("PARENT_PACKAGE_LABEL") == null)
                .Select(Store.Read<AdHocPackage>).ToArray();
            StandInServer.Note("-> {0} package(s)", doc.Packages.Length);
            return SerializationUtility.Serialize(doc);
        }

        public void MovePackage(byte[] data)
        {
            FreightStagingMovePackageDoc doc = Store.Decode<FreightStagingMovePackageDoc>(data);
            Move(doc.FREIGHT_STAGING_DELIVERY_ID, doc.PARENT_PACKAGE_LABEL, doc.CHILD_PACKAGE_LABEL);
        }

        public void MovePackages(byte[] data)
        {
            FreightStagingMoveMultiPackageDoc doc = Store.Decode<FreightStagingMoveMultiPackageDoc>(data);
            Move(doc.FREIGHT_STAGING_DELIVERY_ID, doc.PARENT_PACKAGE_LABEL, doc.CHILD_PACKAGE_LABELS ?? new string[0]);
        }

        /// <summary>
        /// Puts the children under the parent, which must be staged in the same delivery (an empty
        /// one takes them out of their parent).
        /// </summary>
        private void Move(int deliveryId, string parent, params string[] children)
        {
            StandInServer.Note("FREIGHT_STAGING_DELIVERY_ID={0} PARENT_PACKAGE_LABEL={1} CHILD_PACKAGE_LABEL={2}", deliveryId, parent, Store.Format(children));
            XElement delivery = Delivery(deliveryId);
            if (!string.IsNullOrEmpty(parent))
                Packages(delivery, parent);
            foreach (XElement child in Packages(delivery, children))
                child.SetAttributeValue("PARENT_PACKAGE_LABEL", string.IsNullOrEmpty(parent) ? null : parent);
        }

        public void RemovePackage(byte[] data)
        {
            FreightStagingRemovePackageDoc doc = Store.Decode<FreightStagingRemovePackageDoc>(data);
            Remove(doc.FREIGHT_STAGING_DELIVERY_ID, doc.PACKAGE_LABEL);
        }

        public void RemovePackages(byte[] data)
        {
            FreightStagingRemoveMultiPackageDoc doc = Store.Decode<FreightStagingRemoveMultiPackageDoc>(data);
            Remove(doc.FREIGHT_STAGING_DELIVERY_ID, doc.PACKAGE_LABELS ?? new string[0]);
        }

        private void Remove(int deliveryId, params string[] labels)
        {
            StandInServer.Note("FREIGHT_STAGING_DELIVERY_ID={0} PACKAGE_LABEL={1}", deliveryId, Store.Format(labels));
            foreach (XElement package in Packages(Delivery(deliveryId), labels))
                package.Remove();
        }

        public void ReleaseDelivery(byte[] data)
        {
            Release(Store.Decode<FreightStagingDoc>(data).FREIGHT_STAGING_DELIVERY_ID, true);
        }

        public void UnreleaseDelivery(byte[] data)
        {
            Release(Store.Decode<FreightStagingDoc>(data).FREIGHT_STAGING_DELIVERY_ID, false);
        }

        private void Release(int deliveryId, bool released)
        {
            StandInServer.Note("FREIGHT_STAGING_DELIVERY_ID={0}", deliveryId);
            XElement delivery = Delivery(deliveryId);
            if ((bool)delivery.Attribute("RELEASED") == released)
                throw new InvalidOperationException("delivery " + deliveryId + (released ? " is already released" : " is not released"));
            delivery.SetAttributeValue("RELEASED", Store.Format(released));
        }

        private XElement Delivery(int deliveryId)
        {
            return m_Store.Get("FreightStagingDelivery", "FREIGHT_STAGING_DELIVERY_ID", deliveryId);
        }

        /// <summary>
        /// The delivery's packages of these labels, all found before any is changed; one not staged
        /// there is a refusal.
        /// </summary>
        private static XElement[] Packages(XElement delivery, params string[] labels)
        {
            return labels.Select(label => Store.Match(delivery.Element("Packages").Elements(), "PACKAGE_LABEL", label).FirstOrDefault()
                ?? throw new ArgumentException("package " + label + " is not staged in delivery " + delivery.Attribute("FREIGHT_STAGING_DELIVERY_ID").Value)).ToArray();
        }
    }
}
