/*
 * STAND-IN, not the company's configuration service: ConfigurationWS. Business units, their
 * customers and driver disclaimers come from the store. Each configuration document is built for
 * the requested business unit from the store's ConfigurationInstanceProcessingCtx of that document:
 * every attribute keeps only its values of that business unit (for the ad hoc consolidation
 * document, the requested customer's values where it has any), so the library's typed getters read
 * them and fall back to the attribute's default.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Elsazo.CF.Configuration;
using Elsazo.MatrixMobile.CF.DomainObjects;
using Elsazo.MatrixMobile.CF.DomainObjects.Configuration;
using Elsazo.MatrixMobile.CF.DomainObjects.Params;
using PELVAVIO.Common.CompactFramework;

namespace MatrixServices
{
    public class ConfigurationService
    {
        private readonly Store m_Store;

        public ConfigurationService(Store store)
        {
            m_Store = store;
        }

        public byte[] GetPickupDeliveryConfigDataDoc(byte[] data)
        {
            GetPickupDeliveryConfigDataDocParams p = Store.Decode<GetPickupDeliveryConfigDataDocParams>(data);
            StandInServer.Note("BUSINESS_UNIT_ID={0} UserName={1}", p.BUSINESS_UNIT_ID, p.UserName);
            PickupDeliveryConfigDataDoc doc = new PickupDeliveryConfigDataDoc();
            doc.ConfigResponse = new PickupDeliveryResponse(Context("PickupDelivery", p.BUSINESS_UNIT_ID, null));
            XElement user = m_Store.Where("User", "UserName", p.UserName).FirstOrDefault();
            if (user != null)
                doc.ProfileId = (int)user.Attribute("UserId");
            return SerializationUtility.Serialize(doc);
        }

        public byte[] GetCrossdockConfigDataDoc(byte[] data)
        {
            GetCrossdockConfigDataDocParams p = Store.Decode<GetCrossdockConfigDataDocParams>(data);
            StandInServer.Note("BUSINESS_UNIT_ID={0}", p.BUSINESS_UNIT_ID);
            CrossdockConfigDataDoc doc = new CrossdockConfigDataDoc();
            doc.MobileXDockResponse = new MobileXDockResponse(Context("Crossdock", p.BUSINESS_UNIT_ID, null));
            return SerializationUtility.Serialize(doc);
        }

        public byte[] GetAdHocShipmentConsolidationConfigDataDoc(byte[] data)
        {
            GetAdHocShipmentConsolidationConfigDataDocParams p = Store.Decode<GetAdHocShipmentConsolidationConfigDataDocParams>(data);
            int? customer = p.CUSTOMER_IDIsNull ? (int?)null : p.CUSTOMER_ID;
            StandInServer.Note("BUSINESS_UNIT_ID={0} CUSTOMER_ID={1}", p.BUSINESS_UNIT_ID, customer);
            AdHocShipmentConsolidationConfigDataDoc doc = new AdHocShipmentConsolidationConfigDataDoc();
            doc.ConfigResponse = new AdHocShipmentConsolidationResponse(Context("AdHocShipmentConsolidation", p.BUSINESS_UNIT_ID, customer));
            doc.DEFAULT_CUSTOMER_ID = customer ?? (int?)BusinessUnit(p.BUSINESS_UNIT_ID).Attribute("DEFAULT_CUSTOMER_ID") ?? int.MinValue;
            return SerializationUtility.Serialize(doc);
        }

        public byte[] GetAllBusinessUnits()
        {
            GetAllBusinessUnitsResponse response = new GetAllBusinessUnitsResponse();
            response.BusinessUnits = m_Store.Where("BusinessUnit").Select(Store.Read<BusinessUnit>).ToArray();
            return SerializationUtility.Serialize(response);
        }

        public byte[] GetAllCustomersByBusinessUnitId(int businessUnitId)
        {
            GetCustomersByBusinessUnitResponse response = new GetCustomersByBusinessUnitResponse();
            response.CustomerName = Customers(BusinessUnit(businessUnitId));
            return SerializationUtility.Serialize(response);
        }

        /// <summary>
        /// The business unit's disclaimer while the profile has not accepted it; once accepted, a
        /// document without one.
        /// </summary>
        public byte[] GetDriverDisclaimer(byte[] data)
        {
            GetDriverDisclaimerParams p = Store.Decode<GetDriverDisclaimerParams>(data);
            string text = (string)BusinessUnit(p.BUSINESS_UNIT_ID).Attribute("DISCLAIMER_TEXT");
            bool accepted = m_Store.Where("DriverDisclaimer", "BUSINESS_UNIT_ID", p.BUSINESS_UNIT_ID, "PROFILE_ID", p.PROFILE_ID, "ACCEPTED", true).Any();
            StandInServer.Note("BUSINESS_UNIT_ID={0} PROFILE_ID={1} accepted={2}", p.BUSINESS_UNIT_ID, p.PROFILE_ID, accepted);
            MBLGetDriverDisclaimerResponseDoc doc = new MBLGetDriverDisclaimerResponseDoc();
            if (text != null && !accepted)
            {
                doc.GetDriverDisclaimerResponse = new GetDriverDisclaimerResponse();
                doc.GetDriverDisclaimerResponse.DISCLAIMER_TEXT = text;
            }
            return SerializationUtility.Serialize(doc);
        }

        public void UpdateDriverDisclaimerRegistration(byte[] data)
        {
            DriverDisclaimerDoc d = Store.Decode<DriverDisclaimerDoc>(data);
            StandInServer.Note("BUSINESS_UNIT_ID={0} PROFILE_ID={1} USER_ID={2} ACCEPTED={3}", d.BUSINESS_UNIT_ID, d.PROFILE_ID, d.USER_ID, d.ACCEPTED);
            BusinessUnit(d.BUSINESS_UNIT_ID);
            m_Store.Where("DriverDisclaimer", "BUSINESS_UNIT_ID", d.BUSINESS_UNIT_ID, "PROFILE_ID", d.PROFILE_ID).Remove();
            m_Store.Root.Add(Store.Write("DriverDisclaimer", d));
        }

        public static CustomerName[] Customers(XElement businessUnit)
        {
            return businessUnit.Elements("Customers").Elements().Select(Store.Read<CustomerName>).ToArray();
        }

        private XElement BusinessUnit(int id)
        {
            return m_Store.Get("BusinessUnit", "BUSINESS_UNIT_ID", id);
        }

        /// <summary>
        /// The document's processing context for one business unit (and customer).
        /// </summary>
        private ConfigurationInstanceProcessingCtx Context(string document, int businessUnitId, int? customerId)
        {
            BusinessUnit(businessUnitId);
            XElement ctx = new XElement(m_Store.Get("ConfigurationInstanceProcessingCtx", "Document", document));
            foreach (XElement attribute in ctx.Elements("ConfigurationProcessingAttributes").Elements())
            {
                XElement[] values = attribute.Elements("ConfigurationProcessingAttributeValues").Elements()
                    .Where(v => (int)v.Attribute("BUSINESS_UNIT_ID") == businessUnitId).ToArray();
                XElement[] ofCustomer = values.Where(v => customerId != null && (int?)v.Attribute("CUSTOMER_ID") == customerId).ToArray();
                values = ofCustomer.Length > 0 ? ofCustomer : values.Where(v => v.Attribute("CUSTOMER_ID") == null).ToArray();
                foreach (XElement v in values)
                {
                    if (v.Attribute("CONFIGURATION_ATTRIBUTE_TYPE_ID") == null)
                        v.SetAttributeValue("CONFIGURATION_ATTRIBUTE_TYPE_ID", (string)attribute.Attribute("CONFIGURATION_ATTRIBUTE_TYPE_ID"));
                }
                attribute.SetElementValue("ConfigurationProcessingAttributeValues", null);
                attribute.Add(new XElement("ConfigurationProcessingAttributeValues", values));
            }
            return Store.Read<ConfigurationInstanceProcessingCtx>(ctx);
        }
    }
}
