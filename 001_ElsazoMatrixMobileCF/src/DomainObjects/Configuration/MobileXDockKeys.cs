/*
 * Configuration attribute type ids read by MobileXDockResponse, as PickupDeliveryResponse names its
 * ids by literal. The first commit holds no ids for this group: these are ids no other response
 * uses, the two WARN_ON_* ids being children of PACKAGE_NOT_RECEIVED_VISIBILITY.
 */
using System;

namespace Elsazo.MatrixMobile.CF.DomainObjects.Configuration
{
	/// <summary>
	/// Attribute type ids of the Mobile XDock configuration group.
	/// </summary>
	public enum MobileXDockKeys
	{
		MASTER_PREAMBLE = 107901,
		MIXED_MASTER_CONSOL = 107902,
		ALLOW_AD_HOC_PACKAGES = 107903,
		PACKAGE_NOT_RECEIVED_VISIBILITY = 107904,
		PACKAGE_NOT_RECEIVED_VISIBILITY_WARN_ON_SCAN = 107905,
		PACKAGE_NOT_RECEIVED_VISIBILITY_WARN_ON_UPLOAD = 107906,
	}
}
