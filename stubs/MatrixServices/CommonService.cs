/*
 * STAND-IN, not the company's common service: CommonWS. A position report is kept as the store's
 * Position for its trip (or device and vendor), replacing the one before; the location look-ups
 * find the alias among the store's locations of the customer or business unit.
 */
using System.Linq;
using System.Xml.Linq;
using Elsazo.MatrixMobile.CF.DomainObjects.Params;

namespace MatrixServices
{
    public class CommonService
    {
        private readonly Store m_Store;

        public CommonService(Store store)
        {
            m_Store = store;
        }

        public void ProcessPositionByTripInstanceId(byte[] data)
        {
            ProcessPositionByTripInstanceIdParams p = Store.Decode<ProcessPositionByTripInstanceIdParams>(data);
            m_Store.Get("Trip", "TRIP_INSTANCE_ID", p.TRIP_INSTANCE_ID);
            Keep(Store.Write("Position", p), "TRIP_INSTANCE_ID", p.TRIP_INSTANCE_ID);
            StandInServer.Note("TRIP_INSTANCE_ID={0} LATITUDE={1} LONGITUDE={2}", p.TRIP_INSTANCE_ID, p.LATITUDE, p.LONGITUDE);
        }

        public void ProcessPositionByDeviceCodeAndVendorId(byte[] data)
        {
            ProcessPositionByDeviceCodeAndVendorIdParams p = Store.Decode<ProcessPositionByDeviceCodeAndVendorIdParams>(data);
            Keep(Store.Write("Position", p), "DEVICE_CODE", p.DEVICE_CODE, "VENDOR_ID", p.VENDOR_ID);
            StandInServer.Note("DEVICE_CODE={0} VENDOR_ID={1} LATITUDE={2} LONGITUDE={3}", p.DEVICE_CODE, p.VENDOR_ID, p.LATITUDE, p.LONGITUDE);
        }

        private void Keep(XElement position, params object[] key)
        {
            m_Store.Where("Position", key).Remove();
            m_Store.Root.Add(position);
        }

        public bool IsValidLocationByCustomerId(int customerId, string alias)
        {
            return Location("CUSTOMER_ID", customerId, alias) != null;
        }

        public string GetLocationNameByCustomerId(int customerId, string alias)
        {
            return (string)Location("CUSTOMER_ID", customerId, alias)?.Attribute("NAME");
        }

        public int GetLocationEntityIdByCustomerId(int customerId, string alias)
        {
            return (int)m_Store.Get("Location", "CUSTOMER_ID", customerId, "LOCATION_ALIAS", alias).Attribute("ENTITY_ID");
        }

        public bool IsValidLocationByBusinessUnitId(int businessUnitId, string alias)
        {
            return Location("BUSINESS_UNIT_ID", businessUnitId, alias) != null;
        }

        public string GetLocationNameByBusinessUnitId(int businessUnitId, string alias)
        {
            return (string)Location("BUSINESS_UNIT_ID", businessUnitId, alias)?.Attribute("NAME");
        }

        public int GetLocationEntityIdByBusinessUnitId(int businessUnitId, string alias)
        {
            return (int)m_Store.Get("Location", "BUSINESS_UNIT_ID", businessUnitId, "LOCATION_ALIAS", alias).Attribute("ENTITY_ID");
        }

        private XElement Location(string owner, int id, string alias)
        {
            return m_Store.Where("Location", owner, id, "LOCATION_ALIAS", alias).FirstOrDefault();
        }
    }
}
