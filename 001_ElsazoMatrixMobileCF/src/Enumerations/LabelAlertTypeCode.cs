/*
 * Lists the label alert kinds as consecutive codes 0 through 6; PackageNotFound is 0, the default
 * value of an unset field of this type.
 */
using Elsazo.MatrixMobile.CF.DomainObjects;
using Elsazo.MatrixMobile.CF.Enumerations;

namespace Elsazo.MatrixMobile.CF.Enumerations{
	///<summary>
	/// Enumeration of all label alerts
	///</summary>
	public enum LabelAlertTypeCode{
		PackageNotFound = 0,
		DuplicatePackageFound = 1,
		PackageFoundButPickedUpOrDelivered = 2,
		PackageFoundButWrongLocation = 3,
		ManuallyTracked = 4,
		CommunicationError = 5,
		TripAlreadyAssigned = 6,
	}
}
