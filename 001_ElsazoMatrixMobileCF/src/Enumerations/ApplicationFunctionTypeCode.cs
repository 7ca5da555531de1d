using Elsazo.MatrixMobile.CF.DomainObjects;
using Elsazo.MatrixMobile.CF.Enumerations;

namespace Elsazo.MatrixMobile.CF.Enumerations{
	///<summary>
	/// The KANBAN function in the application
	///</summary>
	public enum ApplicationFunctionTypeCode{
		ShipmentReceipt = 1,
		ShimentConsol = 2,
		ShipmentPickup = 3,
		ShipmentDelivery = 4,
	}
}
