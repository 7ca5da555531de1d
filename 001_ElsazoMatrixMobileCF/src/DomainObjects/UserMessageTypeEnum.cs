using PELVAVIO.Common.CompactFramework;
namespace Elsazo.MatrixMobile.CF.DomainObjects{
	///<summary>
	/// 
	///			The MessageType can indicate if a message is a canned one or plain text.
	///			
	///</summary>
	public enum UserMessageTypeEnum{
		TEXT = 100000,
		TENDER_SUBMITTED = 100001,
		TENDER_ACCEPTED = 100002,
		TENDER_CANCELLED = 100003,
		VAS_ADDED = 100004,
		VAS_CANCELLED = 100005,
		TENDER_REJECTED = 100006,
		SI_UPDATED = 100007,
		ADDR_UPDATED = 100008,
		SHIPMENT_UPDATED = 100009,
	}
}
