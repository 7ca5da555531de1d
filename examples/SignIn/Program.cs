/*
 * Example: signs in through AuthenticationProxy, prints the user and business units, reads the
 * pickup/delivery configuration of the first business unit through ConfigurationProxy and lists
 * the user's active messages.
 *   mono SignIn.exe [URL [USER PASSWORD]]    (URL defaults to http://localhost:4190/)
 */
using System;
using Elsazo.MatrixMobile.CF.DomainObjects;
using Elsazo.MatrixMobile.CF.DomainObjects.Configuration;
using Elsazo.MatrixMobile.CF.ProxyObjects;

namespace SignIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Each service file name is appended straight onto this URL, so the URL needs its
            // trailing slash, as the default has.
            string url = args.Length > 0 ? args[0] : "http://localhost:4190/";
            // The user name and password are taken only when three arguments are given; with two,
            // the second argument is ignored and both defaults apply.
            string userName = args.Length > 2 ? args[1] : "driver1";
            string password = args.Length > 2 ? args[2] : "pass1";
            const int timeout = 10000;

            AuthenticationProxy authentication = new AuthenticationProxy(url + "AuthenticationWS.asmx", timeout);
            MatrixMobileUser user = authentication.AuthenticateUser(userName, password);
            // A null user is the failed sign-in case, which ends the program with 1; a full run
            // returns 0.
            if (user == null)
            {
                Console.WriteLine("{0}: wrong user name or password", userName);
                return 1;
            }
            Console.WriteLine("Signed in: {0} {1} ({2}), user id {3}, locale {4}, roles {5}",
                user.FirstName, user.LastName, user.UserName, user.UserId, user.Locale, string.Join(", ", user.Roles));
            // This makes a second call with the same credentials and prints its result as a
            // string, while the list below comes from the signed-in user's SecurityContext.
            Console.WriteLine("Business units: {0}", authentication.GetBusinessUnitsForUser(userName, password));
            foreach (MatrixMobileSecurityContextListItem unit in user.SecurityContext)
                Console.WriteLine("  {0} {1} - {2}, {3} customer(s)", unit.BUSINESS_UNIT_ID, unit.BUSINESS_UNIT_NAME, unit.BUSINESS_UNIT_DESCRIPTION, unit.Customers.Length);

            // The first SecurityContext entry picks the business unit, so at least one entry is
            // required here.
            int businessUnit = user.SecurityContext[0].BUSINESS_UNIT_ID;
            ConfigurationProxy configuration = new ConfigurationProxy(url + "ConfigurationWS.asmx", timeout);
            // The configuration is requested with the user's locale, the chosen unit and the user
            // name, and only the ConfigResponse part of the returned document is used.
            PickupDeliveryResponse settings = configuration.GetPickupDeliveryConfigDataDoc(user.Locale, businessUnit, userName).ConfigResponse;
            Console.WriteLine("Pickup/delivery settings of business unit {0}:", businessUnit);
            Console.WriteLine("  LPN_PREAMBLE      {0}", settings.LPN_PREAMBLE);
            Console.WriteLine("  LPN length        {0}..{1}", settings.LPN_MIN_LENGTH, settings.LPN_MAX_LENGTH);
            Console.WriteLine("  PACKAGE_ADDITION  {0}", settings.PACKAGE_ADDITION);
            Console.WriteLine("  SIGNATURE_CAPTURE {0}", settings.SIGNATURE_CAPTURE);
            Console.WriteLine("  GPS_INTERVAL      {0}", settings.GPS_INTERVAL);

            UserMessageRequestDoc request = new UserMessageRequestDoc();
            request.LCID = user.Locale;
            // The user id is sent as PROFILE_ID.
            request.PROFILE_ID = user.UserId;
            // Each proxy gets its own service path under the same base URL and the same timeout
            // value.
            MBLUserMessage[] messages = new UserMessageProxy(url + "UserMessageWS.asmx", timeout).GetActiveUserMessages(request).UserMessages;
            Console.WriteLine("Active messages: {0}", messages.Length);
            foreach (MBLUserMessage message in messages)
                Console.WriteLine("  #{0} from {1}, {2:g}: {3}", message.USER_MESSAGE_ID, message.SENDER_USER_ID, message.CREATION_DATETIME, message.MESSAGE_TEXT);
            return 0;
        }
    }
}
