/*
 * STAND-IN, not the company's user message service: UserMessageWS. The store's UserMessage
 * elements carry the PROFILE_ID they are sent to; a message is active until it expires or is
 * acknowledged, which sets its PROCESSED_DATETIME.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Elsazo.MatrixMobile.CF.DomainObjects;
using PELVAVIO.Common.CompactFramework;

namespace MatrixServices
{
    public class UserMessageService
    {
        private readonly Store m_Store;

        public UserMessageService(Store store)
        {
            m_Store = store;
        }

        /// <summary>
        /// The request document comes back with the profile's active messages, less the excluded
        /// ids.
        /// </summary>
        public byte[] GetActiveUserMessages(byte[] data)
        {
            UserMessageRequestDoc request = Store.Decode<UserMessageRequestDoc>(data);
            int[] excluded = request.EXCLUDE_USER_MESSAGE_ID_ARRAY ?? new int[0];
            request.UserMessages = m_Store.Where("UserMessage", "PROFILE_ID", request.PROFILE_ID)
                .Where(m => m.Attribute("PROCESSED_DATETIME") == null
                    && !excluded.Contains((int)m.Attribute("USER_MESSAGE_ID"))
                    && ((DateTime?)m.Attribute("EXPIRATION_DATETIME") ?? DateTime.MaxValue) > DateTime.Now)
                .Select(Store.Read<MBLUserMessage>).ToArray();
            StandInServer.Note("PROFILE_ID={0} -> {1} message(s)", request.PROFILE_ID, request.UserMessages.Length);
            return SerializationUtility.Serialize(request);
        }

        public void AcknowledgeUserMessages(byte[] data)
        {
            UserMessageUpdateDoc update = Store.Decode<UserMessageUpdateDoc>(data);
            int[] ids = update.USER_MESSAGE_ID_ARRAY ?? new int[0];
            StandInServer.Note("PROFILE_ID={0} USER_MESSAGE_ID_ARRAY={1}", update.PROFILE_ID, Store.Format(ids));
            XElement[] messages = ids.Select(id => m_Store.Get("UserMessage", "USER_MESSAGE_ID", id, "PROFILE_ID", update.PROFILE_ID)).ToArray();
            foreach (XElement m in messages)
                m.SetAttributeValue("PROCESSED_DATETIME", Store.Format(DateTime.Now));
        }
    }
}
