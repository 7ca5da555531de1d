using System;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects{
	/// <summary>
	/// Full delivery document, as far as ObjectLocking reads it: the trip instance and stop detail
	/// instance whose stop it locks.
	/// </summary>
	public class MBLDeliveryFullDoc : DomainObject{
		private int m_TRIP_INSTANCE_ID;
		private int m_STOP_DETAIL_INSTANCE_ID;

		public MBLDeliveryFullDoc() {
			m_TRIP_INSTANCE_ID = int.MinValue;
			m_STOP_DETAIL_INSTANCE_ID = int.MinValue;
		}

		public int TRIP_INSTANCE_ID{
			get{ 
				return this.m_TRIP_INSTANCE_ID;
			}		
			set{ 
				this.m_TRIP_INSTANCE_ID = value;
			}
		}
		
		public int STOP_DETAIL_INSTANCE_ID{
			get{ 
				return this.m_STOP_DETAIL_INSTANCE_ID;
			}		
			set{ 
				this.m_STOP_DETAIL_INSTANCE_ID = value;
			}
		}

		public override string TypeName 
		{
			get { return "MBLDeliveryFullDoc"; }
		}

		public override string Version 
		{
			get { return "1.0.0.0"; }
		}
	}
}
