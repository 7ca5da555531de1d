/*
 * STAND-IN, not the company's personnel tendering service: PersonnelTenderingWS. Tenders are the
 * store's PersonnelTender elements of the driver's PERSONNEL_ID, availabilities its
 * DriverAvailability elements; see Tenders.cs for what the operations do to them.
 */
using System.Xml.Linq;
using Elsazo.MatrixMobile.CF.DomainObjects;
using Elsazo.MatrixMobile.CF.DomainObjects.Params;
using Elsazo.MatrixMobile.CF.Enumerations;
using PELVAVIO.Common.CompactFramework;

namespace MatrixServices
{
    public class PersonnelTenderingService
    {
        private readonly Tenders m_Tenders;

        public PersonnelTenderingService(Store store)
        {
            m_Tenders = new Tenders(store, "PersonnelTender", "PERSONNEL", PersonnelTenderStatus.SUBMITTED);
        }

        public byte[] GetPendingPersonnelTendersForDriver(byte[] data)
        {
            GetPendingPersonnelTendersForDriverParams p = Store.Decode<GetPendingPersonnelTendersForDriverParams>(data);
            PersonnelTenderList list = new PersonnelTenderList();
            list.MBLPersonnelTenderListItems = m_Tenders.Pending<MBLPersonnelTenderListItem>(p.BUSINESS_UNIT_ID, p.PERSONNEL_ID,
                p.PERSONNEL_TENDER_TYPE_ID, p.TRIP_INSTANCE_ID, p.TRIP_INSTANCE_IDIsNull);
            return SerializationUtility.Serialize(list);
        }

        public void UpdatePersonnelTenderResponse(byte[] data)
        {
            PersonnelTenderResponse r = Store.Decode<PersonnelTenderResponse>(data);
            m_Tenders.Respond(r.BUSINESS_UNIT_ID, r.PERSONNEL_TENDER_ID, r.ACCEPT ? PersonnelTenderStatus.ACCEPTED : PersonnelTenderStatus.REJECTED, r);
        }

        public void UpdateDriverIPandAvailability(byte[] data)
        {
            DriverAvailability a = Store.Decode<DriverAvailability>(data);
            StandInServer.Note("PERSONNEL_ID={0} AVAILABLE_FOR_DISPATCH={1} DEVICE_IP_ADDRESS={2}", a.PERSONNEL_ID, a.AVAILABLE_FOR_DISPATCH, a.DEVICE_IP_ADDRESS);
            m_Tenders.KeepAvailability("DriverAvailability", a, a.PERSONNEL_ID, a.PERSONNEL_IDIsNull);
        }

        /// <summary>
        /// The last availability sent for the driver; none is a null reply.
        /// </summary>
        public byte[] GetDriverAvailability(int personnelId)
        {
            XElement a = m_Tenders.Availability("DriverAvailability", personnelId);
            return a == null ? null : SerializationUtility.Serialize(Store.Read<DriverAvailability>(a));
        }

        public byte[] GetShipmentInfoByTenderId(int LCID, int BUSINESS_UNIT_ID, int PERSONNEL_ID, int PERSONNEL_TENDER_ID)
        {
            return SerializationUtility.Serialize(m_Tenders.ShipmentInfo(BUSINESS_UNIT_ID, PERSONNEL_ID, PERSONNEL_TENDER_ID));
        }
    }
}
