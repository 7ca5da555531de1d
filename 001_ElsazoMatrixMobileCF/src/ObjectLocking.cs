/*
 * Locks and unlocks a trip stop for delivery, receipt and asset pickup documents. Each document's
 * TRIP_INSTANCE_ID and STOP_DETAIL_INSTANCE_ID are passed to a new Matrix instance. The public
 * overloads log entry and completion, turn a null document into a logged error, and call the
 * private helpers. The helpers write performance log entries and catch every exception, so no
 * failure reaches the caller. No state is kept between Lock and Unlock; each call creates its own
 * Matrix.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Security.Cryptography;
using Elsazo.MatrixMobile.CF.DomainObjects;
using PELVAVIO.Common.CompactFramework;
using Elsazo.CF.DataAccess;
using Elsazo.CF.BusinessRules;

namespace Elsazo.MatrixMobile.CF {
	public class ObjectLocking {
		/// <summary>
		/// Every member is static, so an instance carries nothing.
		/// </summary>
		public ObjectLocking() {
		}

		#region MBLDELIVERYFULLDOC
		/// <summary>
		/// Returns the private Lock's result, or false for a null document. The lock is keyed only
		/// by the two ids; the document type appears only in the logs.
		/// </summary>
		public static bool Lock(MBLDeliveryFullDoc deliveryFullDoc) {
			string title = "Elsazo.MatrixMobile.CF.ObjectLocking.Lock(MBLDeliveryFullDoc deliveryFullDoc)";
			DebugUtility.LogMessage(title, LOG_LEVEL.INFO);
			// A null document is logged as an error and nothing is locked, so the caller gets
			// false and no exception.
			bool locked = false;
			if (deliveryFullDoc != null) {
				locked = Lock(deliveryFullDoc, deliveryFullDoc.TRIP_INSTANCE_ID, deliveryFullDoc.STOP_DETAIL_INSTANCE_ID);
			} else {
				DebugUtility.LogMessage("Null Parameter MBLDeliveryFullDoc", LOG_LEVEL.ERROR);
			}
			DebugUtility.LogMessage(title + " - Completed", LOG_LEVEL.INFO);
			return locked;
		}

		/// <summary>
		/// A null document is logged as an error and nothing is unlocked. No value is returned, so
		/// success cannot be seen here.
		/// </summary>
		public static void Unlock(MBLDeliveryFullDoc deliveryFullDoc) {
			string title = "Elsazo.MatrixMobile.CF.ObjectLocking.Unlock(MBLDeliveryFullDoc deliveryFullDoc)";
			DebugUtility.LogMessage(title, LOG_LEVEL.INFO);
			if (deliveryFullDoc != null) {
				Unlock(deliveryFullDoc.TRIP_INSTANCE_ID, deliveryFullDoc.STOP_DETAIL_INSTANCE_ID);
			} else {
				DebugUtility.LogMessage("Null Parameter MBLDeliveryFullDoc", LOG_LEVEL.ERROR);
			}
			DebugUtility.LogMessage(title + " - Completed", LOG_LEVEL.INFO);
		}
		#endregion

		#region MBLRECEIPTFULLDOC
		/// <summary>
		/// Same flow as the delivery overload: null gives false and a logged error, otherwise the
		/// two ids decide the lock.
		/// </summary>
		public static bool Lock(MBLReceiptFullDoc receiptFullDoc) {
			string title = "Elsazo.MatrixMobile.CF.ObjectLocking.Lock(MBLReceiptFullDoc receiptFullDoc)";
			DebugUtility.LogMessage(title, LOG_LEVEL.INFO);
			bool locked = false;
			if (receiptFullDoc != null) {
				locked = Lock(receiptFullDoc, receiptFullDoc.TRIP_INSTANCE_ID, receiptFullDoc.STOP_DETAIL_INSTANCE_ID);
			} else {
				DebugUtility.LogMessage("Null Parameter MBLReceiptFullDoc", LOG_LEVEL.ERROR);
			}
			DebugUtility.LogMessage(title + " - Completed", LOG_LEVEL.INFO);
			return locked;
		}

		/// <summary>
		/// A null receipt document only logs an error. Otherwise the stop keyed by its two ids is
		/// unlocked.
		/// </summary>
		public static void Unlock(MBLReceiptFullDoc receiptFullDoc) {
			string title = "Elsazo.MatrixMobile.CF.ObjectLocking.Unlock(MBLReceiptFullDoc receiptFullDoc)";
			DebugUtility.LogMessage(title, LOG_LEVEL.INFO);
			if (receiptFullDoc != null) {
				Unlock(receiptFullDoc.TRIP_INSTANCE_ID, receiptFullDoc.STOP_DETAIL_INSTANCE_ID);
			} else {
				DebugUtility.LogMessage("Null Parameter MBLReceiptFullDoc", LOG_LEVEL.ERROR);
			}
			DebugUtility.LogMessage(title + " - Completed", LOG_LEVEL.INFO);
		}
		#endregion
		
		#region MBLASSETPICKUPDOC
		/// <summary>
		/// Same flow as the other overloads, using the asset pickup document's trip and stop ids.
		/// </summary>
		public static bool Lock(MBLAssetPickupDoc assetPickupDoc) {
			string title = "Elsazo.MatrixMobile.CF.ObjectLocking.Lock(MBLAssetPickupDoc assetPickupDoc)";
			DebugUtility.LogMessage(title, LOG_LEVEL.INFO);
			bool locked = false;
			if (assetPickupDoc != null) {
				locked = Lock(assetPickupDoc, assetPickupDoc.TRIP_INSTANCE_ID, assetPickupDoc.STOP_DETAIL_INSTANCE_ID);
			} else {
				DebugUtility.LogMessage("Null Parameter MBLAssetPickupDoc", LOG_LEVEL.ERROR);
			}
			DebugUtility.LogMessage(title + " - Completed", LOG_LEVEL.INFO);
			return locked;
		}
		
		/// <summary>
		/// A null document only logs an error; otherwise unlocking is delegated by the two ids.
		/// </summary>
		public static void Unlock(MBLAssetPickupDoc assetPickupDoc) {
			string title = "Elsazo.MatrixMobile.CF.ObjectLocking.Unlock(MBLAssetPickupDoc assetPickupDoc)";
			DebugUtility.LogMessage(title, LOG_LEVEL.INFO);
			if (assetPickupDoc != null) {
				Unlock(assetPickupDoc.TRIP_INSTANCE_ID, assetPickupDoc.STOP_DETAIL_INSTANCE_ID);
			} else {
				DebugUtility.LogMessage("Null Parameter MBLAssetPickupDoc", LOG_LEVEL.ERROR);
			}
			DebugUtility.LogMessage(title + " - Completed", LOG_LEVEL.INFO);
		}
		#endregion

		#region private
		/// <summary>
		/// Every exception is caught and logged here and gives false, as a stop already locked does.
		/// </summary>
		private static bool Lock(DomainObject domainObject,int tripInstanceID, int stopDetailInstanceID) {
			// The END performance entry is written in finally, so it follows START whether
			// lockTripStop returns, throws, or the catch returns false. domainObject must be
			// non-null because TypeName is read in both try and finally; the public overloads
			// ensure this.
			string title = "Elsazo.MatrixMobile.CF.ObjectLocking.Lock(DomainObject domainObject,int tripInstanceID, int stopDetailInstanceID)";
			try {
				Common.WritePerfLog(domainObject.TypeName, "Lock", "LOG_TYPE", "START", "");
				DebugUtility.LogMessage(domainObject.TypeName, "Lock", LOG_LEVEL.INFO);
				Matrix m = new Matrix();
				// The bool from lockTripStop is passed back unchanged.
				bool result = m.lockTripStop(tripInstanceID, stopDetailInstanceID);
				return result;
			} catch(Exception e) {
				DebugUtility.LogError(title, e.GetType().ToString(), e.Message, "", "", e.Source, 0);
				DebugUtility.LogMessage(title);
				return false;
			} finally {
				Common.WritePerfLog(domainObject.TypeName, "Lock", "LOG_TYPE", "END", "");
			}
		}

		/// <summary>
		/// Exceptions are logged and dropped, and the bool from Matrix.Unlock is not passed back,
		/// so callers cannot tell whether the stop was unlocked.
		/// </summary>
		private static void Unlock(int tripInstanceID, int stopDetailInstanceID) {
			string title = "Elsazo.MatrixMobile.CF.ObjectLocking.Unlock(int tripInstanceID, int stopDetailInstanceID)";
			try {
				DebugUtility.LogMessage("text", "MBLFullDelivery(Unlock)", LOG_LEVEL.INFO);
				Matrix m = new Matrix();
				bool result = m.Unlock(tripInstanceID, stopDetailInstanceID);
			} catch(Exception e) {
				DebugUtility.LogError(title, e.GetType().ToString(), e.Message, "", "", e.Source, 0);
				DebugUtility.LogMessage(title);
			}
		}
		#endregion
	}
}
