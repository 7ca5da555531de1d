using Elsazo.MatrixMobile.CF.DomainObjects;
using Elsazo.MatrixMobile.CF.Enumerations;

namespace Elsazo.MatrixMobile.CF.Enumerations{
	///<summary>
	/// Valid set of values for the
	/// TenderType element in Tender Driver messages
	///</summary>
	public enum ProfileTenderType{
		TRIP = 100000,
		ORDER = 100001,
	}
}
