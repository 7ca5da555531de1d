using Elsazo.MatrixMobile.CF.DomainObjects;
using Elsazo.MatrixMobile.CF.Enumerations;

namespace Elsazo.MatrixMobile.CF.Enumerations{
	///<summary>
	/// 
	///				Describes the various file formats supported by the mobile solution.
	///			
	///</summary>
	public enum ImageTypeCode{
		JPEG = 100000,
		BMP = 100001,
		JPG = 100002,
		GIF = 100003,
		PNG = 100004,
	}
}
