/*
 * Lock registry for trip stops, as ObjectLocking calls it. A stop (trip instance id, stop detail
 * instance id) locked once stays locked to every Matrix until it is unlocked; the registry is
 * shared by all instances.
 */
using System;
using System.Collections.Generic;

namespace Elsazo.CF.DataAccess {
	public class Matrix {
		// Locked stops, shared by all instances
		private static readonly Dictionary<string, bool> m_LockedStops = new Dictionary<string, bool>();

		public Matrix() {
		}

		/// <summary>
		/// Lock the stop. Returns false, changing nothing, when the stop is already locked.
		/// </summary>
		public bool lockTripStop(int tripInstanceId, int stopDetailInstanceId) {
			lock (m_LockedStops) {
				string key = tripInstanceId + "/" + stopDetailInstanceId;
				if (m_LockedStops.ContainsKey(key)) {
					return false;
				}
				m_LockedStops[key] = true;
				return true;
			}
		}

		/// <summary>
		/// Unlock the stop. Returns false when the stop was not locked.
		/// </summary>
		public bool Unlock(int tripInstanceId, int stopDetailInstanceId) {
			lock (m_LockedStops) {
				return m_LockedStops.Remove(tripInstanceId + "/" + stopDetailInstanceId);
			}
		}
	}
}
