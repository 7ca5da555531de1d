using Elsazo.MatrixMobile.CF.DomainObjects;
using Elsazo.MatrixMobile.CF.Enumerations;
using Common.CF;
using PELVAVIO.Common.Data;

namespace Elsazo.MatrixMobile.CF.Enumerations{
	///<summary>
	/// Valid set of values for the TenderType element in Tender Driver messages
	///</summary>
	public enum PersonnelTenderType{
		TRIP = 100000,
		ORDER = 100001,
	}
}
