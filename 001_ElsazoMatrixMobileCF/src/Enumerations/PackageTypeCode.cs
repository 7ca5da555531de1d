using Elsazo.MatrixMobile.CF.DomainObjects;
using Elsazo.MatrixMobile.CF.Enumerations;
using Common.CF;
using PELVAVIO.Common.Data;

namespace Elsazo.MatrixMobile.CF.Enumerations{
	///<summary>
	/// Describes the various type of packages that can be received
	///</summary>
	public enum PackageTypeCode{
		Package = 1,
		Asset = 2,
		Master = 3,
	}
}
