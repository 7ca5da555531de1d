/*
 * STAND-IN, not the company's profile tendering service: ProfileTenderingWS. Tenders are the
 * store's ProfileTender elements of the driver's PROFILE_ID, availabilities its
 * DriverProfileAvailability elements; see Tenders.cs for what the operations do to them.
 */
using System.Xml.Linq;
using Elsazo.MatrixMobile.CF.DomainObjects;
using Elsazo.MatrixMobile.CF.Enumerations;
using PELVAVIO.Common.CompactFramework;

namespace MatrixServices
{
    public class ProfileTenderingService
    {
        private readonly Tenders m_Tenders;

        public ProfileTenderingService(Store store)
        {
            m_Tenders = new Tenders(store, "ProfileTender", "PROFILE", ProfileTenderStatus.SUBMITTED);
        }

        public byte[] GetPendingProfileTendersForDriver(byte[] data)
        {
            GetPendingProfileTendersForDriverParams p = Store.Decode<GetPendingProfileTendersForDriverParams>(data);
            ProfileTenderList list = new ProfileTenderList();
            list.MBLProfileTenderListItems = m_Tenders.Pending<MBLProfileTenderListItem>(p.BUSINESS_UNIT_ID, p.PROFILE_ID,
                p.PROFILE_TENDER_TYPE_ID, p.TRIP_INSTANCE_ID, p.TRIP_INSTANCE_IDIsNull);
            return SerializationUtility.Serialize(list);
        }

        public void UpdateProfileTenderResponse(byte[] data)
        {
            ProfileTenderResponse r = Store.Decode<ProfileTenderResponse>(data);
            m_Tenders.Respond(r.BUSINESS_UNIT_ID, r.PROFILE_TENDER_ID, r.ACCEPT ? ProfileTenderStatus.ACCEPTED : ProfileTenderStatus.REJECTED, r);
        }

        public void UpdateDriverProfileIPandAvailability(byte[] data)
        {
            DriverProfileAvailability a = Store.Decode<DriverProfileAvailability>(data);
            StandInServer.Note("PROFILE_ID={0} AVAILABLE_FOR_DISPATCH={1} DEVICE_IP_ADDRESS={2}", a.PROFILE_ID, a.AVAILABLE_FOR_DISPATCH, a.DEVICE_IP_ADDRESS);
            m_Tenders.KeepAvailability("DriverProfileAvailability", a, a.PROFILE_ID, a.PROFILE_IDIsNull);
        }

        /// <summary>
        /// The last availability sent for the driver; none is a null reply.
        /// </summary>
        public byte[] GetDriverProfileAvailability(int profileId)
        {
            XElement a = m_Tenders.Availability("DriverProfileAvailability", profileId);
            return a == null ? null : SerializationUtility.Serialize(Store.Read<DriverProfileAvailability>(a));
        }

        public byte[] GetShipmentInfoByTenderId(int LCID, int BUSINESS_UNIT_ID, int PROFILE_ID, int PROFILE_TENDER_ID)
        {
            return SerializationUtility.Serialize(m_Tenders.ShipmentInfo(BUSINESS_UNIT_ID, PROFILE_ID, PROFILE_TENDER_ID));
        }
    }
}
