/*
 * STAND-IN, not the company's sign-in service: AuthenticationWS answered from the store's users.
 * A user is valid only for a matching name and password; the signed-in user's security context
 * lists the business units named in its BusinessUnits attribute, with their customers.
 */
using System.Linq;
using System.Xml.Linq;
using Elsazo.MatrixMobile.CF.DomainObjects;
using PELVAVIO.Common.CompactFramework;

namespace MatrixServices
{
    public class AuthenticationService
    {
        private readonly Store m_Store;

        public AuthenticationService(Store store)
        {
            m_Store = store;
        }

        public bool IsValidUser(string username, string password)
        {
            return User(username, password) != null;
        }

        public byte[] AuthenticateUser(string username, string password)
        {
            XElement u = User(username, password);
            if (u == null)
                return null;
            MatrixMobileUser user = Store.Read<MatrixMobileUser>(u);
            user.SecurityContext = BusinessUnitIds(u).Select(id =>
            {
                XElement bu = m_Store.Get("BusinessUnit", "BUSINESS_UNIT_ID", id);
                MatrixMobileSecurityContextListItem item = new MatrixMobileSecurityContextListItem();
                item.BUSINESS_UNIT_ID = id;
                item.BUSINESS_UNIT_NAME = (string)bu.Attribute("NAME");
                item.BUSINESS_UNIT_DESCRIPTION = (string)bu.Attribute("DESCRIPTION");
                item.LANE_SET_ID = (int?)bu.Attribute("LANE_SET_ID") ?? int.MinValue;
                item.Customers = ConfigurationService.Customers(bu);
                return item;
            }).ToArray();
            return SerializationUtility.Serialize(user);
        }

        /// <summary>
        /// The user's business unit ids, comma-separated; null for a wrong name or password.
        /// </summary>
        public string GetBusinessUnitsForUser(string username, string password)
        {
            XElement u = User(username, password);
            return u == null ? null : string.Join(",", BusinessUnitIds(u));
        }

        private XElement User(string username, string password)
        {
            return m_Store.Where("User", "UserName", username, "Password", password).FirstOrDefault();
        }

        private static int[] BusinessUnitIds(XElement user)
        {
            return (int[])Store.Parse(typeof(int[]), (string)user.Attribute("BusinessUnits") ?? "");
        }
    }
}
