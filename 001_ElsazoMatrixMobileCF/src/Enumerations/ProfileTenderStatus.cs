using Elsazo.MatrixMobile.CF.DomainObjects;
using Elsazo.MatrixMobile.CF.Enumerations;

namespace Elsazo.MatrixMobile.CF.Enumerations{
	///<summary>
	/// Valid set of values for the  Status element in Tender
	/// Driver messages
	///</summary>
	public enum ProfileTenderStatus{
		SUBMITTED = 100000,
		ACCEPTED = 100001,
		REJECTED = 100002,
		CANCELLED = 100003,
	}
}
