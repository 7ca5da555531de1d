using Elsazo.MatrixMobile.CF.DomainObjects;
using Elsazo.MatrixMobile.CF.Enumerations;

namespace Elsazo.MatrixMobile.CF.Enumerations{
	///<summary>
	/// Describes the methods that can be followed to consolidate freight. There are various procedures/methods available to perform a consolidation.
	///</summary>
	public enum ConslidationProcedureTypeCode{
		DEFAULT = 100000,
		PRE_ALLOCATED_MTI = 100001,
		PRE_SCHEDULED_MTI = 100002,
		SINGLE_TRIP_CONSOLIDATION = 100003,
		DYNAMIC_CONSOLIDATION = 100004,
		SINGLE_MIRRORED_TRIP = 100005,
		LOAD_CREATION_BY_TRIP_ID = 100006,
		LOAD_CREATION_WITH_TRIP_MIRRORING = 100007,
	}
}
