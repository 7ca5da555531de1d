using System;
using System.IO;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	/// <summary>
	/// Non-PocketForce specific domain object that contains basic shipment info that can be used when new 
	/// shipments are created on matrix mobile.
	/// </summary>
	public class ShipmentDocLite: DomainObject, IBinarySerializable
	{
		int m_BUSINESS_UNIT_ID;
		int m_CUSTOMER_ID;
		string m_COST_CENTER;
		int[] m_NOT_RECEIVED_EMS_IDS;
		ShipmentLite[] m_ShipmentLite;
		LocationContext[] m_LocationContext;
		NextIntEntity[] m_NextIntEntity;

		/// <summary>
		/// Ids start at int.MinValue as the unset marker and every reference starts at null;
		/// Serialize keeps both states, writing the ids unchanged and each null array as a count of
		/// int.MinValue.
		/// </summary>
		public ShipmentDocLite ()
		{
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_CUSTOMER_ID = int.MinValue;
			m_COST_CENTER = null;
			m_NOT_RECEIVED_EMS_IDS = null;
			m_ShipmentLite = null;
			m_LocationContext = null;
			m_NextIntEntity = null;
		}

		#region data member accessors

		/// <summary>
		/// The business unit id to which this shipment belongs.
		/// </summary>
		public int BUSINESS_UNIT_ID
		{
			get { return m_BUSINESS_UNIT_ID; }
			set { m_BUSINESS_UNIT_ID = value; }
		}

		/// <summary>
		/// The customer id for the customer that booked this shipment.
		/// </summary>
		public int CUSTOMER_ID
		{
			get { return m_CUSTOMER_ID; }
			set { m_CUSTOMER_ID = value; }
		}

		/// <summary>
		/// The cost center that will be charged for this shipment.
		/// </summary>
		public string COST_CENTER
		{
			get { return m_COST_CENTER; }
			set { m_COST_CENTER = value; }
		}

		/// <summary>
		/// A list of all of the last two digits of EMS numbers that have not been received by this courier.
		/// </summary>
		public int[] NOT_RECEIVED_EMS_IDS
		{
			get { return m_NOT_RECEIVED_EMS_IDS; }
			set { m_NOT_RECEIVED_EMS_IDS = value; }
		}
		
		/// <summary>
		/// List of shipment service types available for shipments created on matrix mobile.
		/// </summary>
		public ShipmentLite[] ShipmentLite
		{
			get { return m_ShipmentLite; }
			set { m_ShipmentLite = value; }
		}

		/// <summary>
		/// List of all countries with shipping locations that can handle shipments created on 
		/// matrix mobile.
		/// </summary>
		public LocationContext[] LocationContext
		{
			get { return m_LocationContext; }
			set { m_LocationContext = value; }
		}

		/// <summary>
		/// The next int entity id that needs to be incremented before the next shipment is created
		/// on matrix mobile in order to avoid hitting any primary key/constraint errors in the db.
		/// </summary>
		public NextIntEntity[] NextIntEntity
		{
			get { return m_NextIntEntity; }
			set { m_NextIntEntity = value; }
		}
		
		#endregion

		#region overridden TypeName and Version

		/// <summary>
		/// Returns the name of this type.
		/// </summary>
		public override string TypeName 
		{ 
			get	{ return "ShipmentDocLite"; } 
		}

		/// <summary>
		/// Returns current version of this type.
		/// </summary>
		public override string Version 
		{ 
			get	{ return "1.0.2.0"; } 
		}

		#endregion

		#region serialization/deserialization
		
		public virtual void Deserialize(BinaryReader info)
		{
			// Every field is cleared first, so a field that the stored version does not contain,
			// such as the EMS ids in the two older layouts, comes back null rather than keeping a
			// previous value.
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_CUSTOMER_ID = int.MinValue;
			m_COST_CENTER = null;
			m_NOT_RECEIVED_EMS_IDS = null;
			m_ShipmentLite = null;
			m_LocationContext = null;
			m_NextIntEntity = null;

			// This is the length prefix written by Serialize; reading exactly that many bytes into
			// a separate stream keeps the outer reader aligned even when a version branch reads
			// less than was written.
			int serializedDataSize = info.ReadInt32();
			MemoryStream m = new MemoryStream(info.ReadBytes(serializedDataSize));
			info = new BinaryReader(m);
			string sVersion = info.ReadString();
			if(sVersion == "1.0.0.0")
			{
				m_BUSINESS_UNIT_ID = info.ReadInt32();
				m_CUSTOMER_ID = info.ReadInt32();
				m_COST_CENTER = info.ReadString();
				m_ShipmentLite = null;
				m_LocationContext = null;
				m_NextIntEntity = null;
				int serializedCount = info.ReadInt32();
				// The count leads to one of three outcomes: a positive count deserializes that
				// many elements in order, 0 yields an empty array, and a negative count such as
				// the int.MinValue written for a null array leaves the field null.
				if(serializedCount > 0)
				{
					DomainObjectCollection collection = new DomainObjectCollection(typeof(ShipmentLite));
					for(int i = 0; i < serializedCount; i++)
					{
						ShipmentLite ms = new ShipmentLite();
						// Each element consumes its own bytes from the shared reader, so the
						// element order here must match the order Serialize wrote them.
						ms.Deserialize(info);
						collection.Add(ms);
					}
					m_ShipmentLite = collection.ToArray() as ShipmentLite[];
				}
				else if(serializedCount == 0)
					m_ShipmentLite = new ShipmentLite[0];
				serializedCount = info.ReadInt32();
				if(serializedCount > 0)
				{
					DomainObjectCollection collection = new DomainObjectCollection(typeof(LocationContext));
					for(int i = 0; i < serializedCount; i++)
					{
						LocationContext lc = new LocationContext();
						lc.Deserialize(info);
						collection.Add(lc);
					}
					m_LocationContext = collection.ToArray() as LocationContext[];
				}
				else if(serializedCount == 0)
					m_LocationContext = new LocationContext[0];
				serializedCount = info.ReadInt32();
				if(serializedCount > 0)
				{
					DomainObjectCollection collection = new DomainObjectCollection(typeof(NextIntEntity));
					for(int i = 0; i < serializedCount; i++)
					{
						NextIntEntity lc = new NextIntEntity();
						lc.Deserialize(info);
						collection.Add(lc);
					}
					m_NextIntEntity = collection.ToArray() as NextIntEntity[];
				}
				else if(serializedCount == 0)
					m_NextIntEntity = new NextIntEntity[0];
			}
			else if(sVersion == "1.0.1.0")
			{
				m_BUSINESS_UNIT_ID = info.ReadInt32();
				m_CUSTOMER_ID = info.ReadInt32();
				m_COST_CENTER = info.ReadString();
				m_ShipmentLite = null;
				m_LocationContext = null;
				m_NextIntEntity = null;
				int serializedCount = info.ReadInt32();
				if(serializedCount > 0)
				{
					DomainObjectCollection collection = new DomainObjectCollection(typeof(ShipmentLite));
					for(int i = 0; i < serializedCount; i++)
					{
						ShipmentLite ms = new ShipmentLite();
						ms.Deserialize(info);
						collection.Add(ms);
					}
					m_ShipmentLite = collection.ToArray() as ShipmentLite[];
				}
				else if(serializedCount == 0)
					m_ShipmentLite = new ShipmentLite[0];
				serializedCount = info.ReadInt32();
				if(serializedCount > 0)
				{
					DomainObjectCollection collection = new DomainObjectCollection(typeof(LocationContext));
					for(int i = 0; i < serializedCount; i++)
					{
						LocationContext lc = new LocationContext();
						lc.Deserialize(info);
						collection.Add(lc);
					}
					m_LocationContext = collection.ToArray() as LocationContext[];
				}
				else if(serializedCount == 0)
					m_LocationContext = new LocationContext[0];
				serializedCount = info.ReadInt32();
				if(serializedCount > 0)
				{
					DomainObjectCollection collection = new DomainObjectCollection(typeof(NextIntEntity));
					for(int i = 0; i < serializedCount; i++)
					{
						NextIntEntity lc = new NextIntEntity();
						lc.Deserialize(info);
						collection.Add(lc);
					}
					m_NextIntEntity = collection.ToArray() as NextIntEntity[];
				}
				else if(serializedCount == 0)
					m_NextIntEntity = new NextIntEntity[0];
			}
			else
			{
				// This branch reads the same fields in the same array order as the older branches;
				// the only difference is the EMS id list read at the end.
				m_BUSINESS_UNIT_ID = info.ReadInt32();
				m_CUSTOMER_ID = info.ReadInt32();
				m_COST_CENTER = info.ReadString();
				m_NOT_RECEIVED_EMS_IDS = null;
				m_ShipmentLite = null;
				m_LocationContext = null;
				m_NextIntEntity = null;
				int serializedCount = info.ReadInt32();
				if(serializedCount > 0)
				{
					DomainObjectCollection collection = new DomainObjectCollection(typeof(ShipmentLite));
					for(int i = 0; i < serializedCount; i++)
					{
						ShipmentLite ms = new ShipmentLite();
						ms.Deserialize(info);
						collection.Add(ms);
					}
					m_ShipmentLite = collection.ToArray() as ShipmentLite[];
				}
				else if(serializedCount == 0)
					m_ShipmentLite = new ShipmentLite[0];
				serializedCount = info.ReadInt32();
				if(serializedCount > 0)
				{
					DomainObjectCollection collection = new DomainObjectCollection(typeof(LocationContext));
					for(int i = 0; i < serializedCount; i++)
					{
						LocationContext lc = new LocationContext();
						lc.Deserialize(info);
						collection.Add(lc);
					}
					m_LocationContext = collection.ToArray() as LocationContext[];
				}
				else if(serializedCount == 0)
					m_LocationContext = new LocationContext[0];
				serializedCount = info.ReadInt32();
				if(serializedCount > 0)
				{
					DomainObjectCollection collection = new DomainObjectCollection(typeof(NextIntEntity));
					for(int i = 0; i < serializedCount; i++)
					{
						NextIntEntity lc = new NextIntEntity();
						lc.Deserialize(info);
						collection.Add(lc);
					}
					m_NextIntEntity = collection.ToArray() as NextIntEntity[];
				}
				else if(serializedCount == 0)
					m_NextIntEntity = new NextIntEntity[0];
				// For the EMS ids, a count of 0 gives an empty array.
				serializedCount = info.ReadInt32();
				if(serializedCount > 0)
				{
					// Example: a stored count of 3 followed by 12, 47, 5 gives a three-element
					// array in that order, while a count of int.MinValue leaves the field null.
					m_NOT_RECEIVED_EMS_IDS = new int[serializedCount];
					for(int i = 0; i < serializedCount; i++)
						m_NOT_RECEIVED_EMS_IDS[i] = info.ReadInt32();
				}
				else if(serializedCount == 0)
					m_NOT_RECEIVED_EMS_IDS = new int[0];
			}
		}
		
		/// <summary>
		/// The whole payload is built in a temporary stream first, because its byte length must be
		/// written before the payload itself.
		/// </summary>
		public void Serialize(BinaryWriter info)
		{			
			MemoryStream temp = new MemoryStream();
			BinaryWriter localData = new BinaryWriter(temp);
			// Deserialize uses this version string to choose its layout, so any change to the
			// field order here has to be matched by a branch there keyed on a new version.
			localData.Write(Version);
			localData.Write(m_BUSINESS_UNIT_ID);
			localData.Write(m_CUSTOMER_ID);
			// A null cost center is stored as an empty string, so after a round trip it reads back
			// as empty, not null.
			localData.Write(m_COST_CENTER == null ? string.Empty : m_COST_CENTER);
			if(m_ShipmentLite != null)
			{
				localData.Write(ShipmentLite.Length);
				for(int i = 0; i < m_ShipmentLite.Length; i++)
					m_ShipmentLite[i].Serialize(localData);
			}
			else 
				localData.Write(int.MinValue);
			if(m_LocationContext != null)
			{
				localData.Write(LocationContext.Length);
				for(int i = 0; i < m_LocationContext.Length; i++)
					m_LocationContext[i].Serialize(localData);
			}
			else
				localData.Write(int.MinValue);
			if(m_NextIntEntity != null)
			{
				localData.Write(NextIntEntity.Length);
				for(int i = 0; i < m_NextIntEntity.Length; i++)
					m_NextIntEntity[i].Serialize(localData);
			}
			else localData.Write(int.MinValue);
			// The EMS ids go last, which is where the final Deserialize branch expects them.
			if(m_NOT_RECEIVED_EMS_IDS != null)
			{
				localData.Write(m_NOT_RECEIVED_EMS_IDS.Length);
				for(int i = 0; i < m_NOT_RECEIVED_EMS_IDS.Length; i++)
					localData.Write(m_NOT_RECEIVED_EMS_IDS[i]);
			}
			else localData.Write(int.MinValue);
			byte[] data = temp.ToArray();
			// Writes the length prefix and then the raw payload bytes, which Deserialize reads
			// back in one call.
			info.Write(data.Length);
			info.Write(data, 0, data.Length);
		}
		#endregion


		#region other methods

		public override string ToString()
		{
			// Builds a debug dump of the base text, the version and the scalar fields, then each
			// element's own ToString in array order; null arrays add nothing.
			string result = base.ToString() + "\n";
			result = result + "version = " + this.Version + "\n";

			result = (result + "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n");
			result = (result + "m_CUSTOMER_ID = " + m_CUSTOMER_ID + "\n");
			result = result + "m_COST_CENTER = " + m_COST_CENTER + "\n";
			result = (result + "m_NOT_RECEIVED_EMS_IDS = " + m_NOT_RECEIVED_EMS_IDS + "\n");
			if(m_ShipmentLite != null)
			{
				foreach(ShipmentLite ms in m_ShipmentLite)
					result += ms.ToString();
			}
			if(m_LocationContext != null)
			{
				foreach(LocationContext lc in m_LocationContext)
					result += lc.ToString();
			}
			if(m_NextIntEntity != null)
			{
				foreach(NextIntEntity nie in m_NextIntEntity)
					result += nie.ToString();
			}
			return result;
		}
		#endregion
	}
}
