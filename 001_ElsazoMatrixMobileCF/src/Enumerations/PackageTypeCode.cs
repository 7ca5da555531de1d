using Elsazo.MatrixMobile.CF.DomainObjects;
using Elsazo.MatrixMobile.CF.Enumerations;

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
