using System;
using Elsazo.MatrixMobile.CF.DomainObjects;

namespace Elsazo.MatrixMobile.CF.DomainObjects.Params
{
	/// <summary>
	/// Custom object implementation code for <see cref="Elsazo.MatrixMobile.CF.DomainObjects.Params.GetShipmentsToBeConsolidatedParams"/>
	/// </summary>
	[Serializable()]
	public class GetShipmentsToBeConsolidatedParams : global::PELVAVIO.Common.CompactFramework.DomainObject, System.Runtime.Serialization.ISerializable, global::PELVAVIO.Common.CompactFramework.IBinarySerializable
	{
		#region Private Fields
		/// <summary>
		/// Fields start at int.MinValue or DateTime.MinValue as the "unset" marker. Only the two
		/// fields with an IsNull flag have a null state that gets serialized.
		/// </summary>
		private int m_DEST_ENTITY_ID;
		private DateTime m_DATE_1;
		private DateTime m_DATE_2;
		private int m_BUSINESS_UNIT_ID;
		private string m_DATE_TYPE;
		private int m_ULTIMATE_DEST_REGION_ID;
		/// <summary>
		/// This flag, not the value, decides whether ULTIMATE_DEST_REGION_ID counts as null. The
		/// value keeps int.MinValue until it is assigned.
		/// </summary>
		private bool m_ULTIMATE_DEST_REGION_IDIsNull;
		private bool m_CALC_NON_RECEIVED_SHIPMENTS;
		private bool m_CALC_NON_RECEIVED_SHIPMENTSIsNull;

		#endregion
		#region Constructors

		/// <summary>
		/// Every field starts unset. A caller must assign DEST_ENTITY_ID, both dates and
		/// BUSINESS_UNIT_ID, or their MinValue markers go out as real values.
		/// </summary>
		public GetShipmentsToBeConsolidatedParams() : base()
		{
			this.m_DEST_ENTITY_ID = int.MinValue;
			this.m_DATE_1 = DateTime.MinValue;
			this.m_DATE_2 = DateTime.MinValue;
			this.m_BUSINESS_UNIT_ID = int.MinValue;
			this.m_DATE_TYPE = null;
			this.m_ULTIMATE_DEST_REGION_ID = int.MinValue;
			this.m_ULTIMATE_DEST_REGION_IDIsNull = true;
			this.m_CALC_NON_RECEIVED_SHIPMENTS = false;
			this.m_CALC_NON_RECEIVED_SHIPMENTSIsNull = true;
		}

		/// <summary>
		/// Rebuilds the object from the "data" blob that GetObjectData wrote. It reads the outer
		/// length prefix and the object id, then hands off to DeserializeValues.
		/// </summary>
		public GetShipmentsToBeConsolidatedParams(global::PELVAVIO.Common.CompactFramework.SerializationInfo info, global::PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			this.m_DEST_ENTITY_ID = int.MinValue;
			this.m_DATE_1 = DateTime.MinValue;
			this.m_DATE_2 = DateTime.MinValue;
			this.m_BUSINESS_UNIT_ID = int.MinValue;
			this.m_DATE_TYPE = null;
			this.m_ULTIMATE_DEST_REGION_ID = int.MinValue;
			this.m_ULTIMATE_DEST_REGION_IDIsNull = true;
			this.m_CALC_NON_RECEIVED_SHIPMENTS = false;
			this.m_CALC_NON_RECEIVED_SHIPMENTSIsNull = true;

			//Reconsitute byte[] into MemoryStream
			byte[] data = ((byte[])info.GetValue("data", typeof(byte[])));
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(data);
			// Reads with throwOnInvalidBytes set to true, so malformed UTF-8 in a string throws
			// instead of being replaced silently.
			System.IO.BinaryReader reader = new System.IO.BinaryReader(memoryStream, new System.Text.UTF8Encoding(false, true));

			//Read length of object data
			int length = reader.ReadInt32();

			//Reconstitute object from byte[] into MemoryStream
			memoryStream = new System.IO.MemoryStream(reader.ReadBytes(length));
			reader = new System.IO.BinaryReader(memoryStream, new System.Text.UTF8Encoding(false, true));

			//Read object id
			uint objectId = reader.ReadUInt32();
			global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext = new global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext();
			// The id is registered before the values are read, so any nested reference back to
			// this id resolves to this instance.
			serializationContext.AddObject(objectId, this);

			//Deserialize the domain object
			this.DeserializeValues(reader, serializationContext);
		}

		#endregion
		#region Properties

		#region DEST_ENTITY_ID
		public int DEST_ENTITY_ID
		{
			get { return m_DEST_ENTITY_ID ; }
			set { m_DEST_ENTITY_ID = value; }
		}
		#endregion

		#region DATE_1
		public DateTime DATE_1
		{
			get { return m_DATE_1 ; }
			set { m_DATE_1 = value; }
		}
		#endregion

		#region DATE_2
		public DateTime DATE_2
		{
			get { return m_DATE_2 ; }
			set { m_DATE_2 = value; }
		}
		#endregion

		#region BUSINESS_UNIT_ID
		public int BUSINESS_UNIT_ID
		{
			get { return m_BUSINESS_UNIT_ID ; }
			set { m_BUSINESS_UNIT_ID = value; }
		}
		#endregion

		#region DATE_TYPE
		public string DATE_TYPE
		{
			get { return m_DATE_TYPE ; }
			set { m_DATE_TYPE = value; }
		}
		#endregion

		#region ULTIMATE_DEST_REGION_ID
		public int ULTIMATE_DEST_REGION_ID
		{
			//{{ Do not change or remove this line [ULTIMATE_DEST_REGION_ID][get]
			get { return m_ULTIMATE_DEST_REGION_ID ; }
			//}} Do not change or remove this line [ULTIMATE_DEST_REGION_ID][get]
			set
			{
				m_ULTIMATE_DEST_REGION_ID = value;
				//{{ Do not change or remove this line [ULTIMATE_DEST_REGION_ID][set]
				m_ULTIMATE_DEST_REGION_IDIsNull = false;
				//}} Do not change or remove this line [ULTIMATE_DEST_REGION_ID][set]
			}
		}

		public bool ULTIMATE_DEST_REGION_IDIsNull
		{
			//{{ Do not change or remove this line [ULTIMATE_DEST_REGION_ID][get_isnull]
			get { return m_ULTIMATE_DEST_REGION_IDIsNull ; }
			//}} Do not change or remove this line [ULTIMATE_DEST_REGION_ID][get_isnull]
			set
			{
				// Setting this to false without assigning the value sends int.MinValue as a real
				// region id.
				m_ULTIMATE_DEST_REGION_IDIsNull = value;
			}
		}

		#endregion

		#region CALC_NON_RECEIVED_SHIPMENTS
		public bool CALC_NON_RECEIVED_SHIPMENTS
		{
			//{{ Do not change or remove this line [CALC_NON_RECEIVED_SHIPMENTS][get]
			get { return m_CALC_NON_RECEIVED_SHIPMENTS ; }
			//}} Do not change or remove this line [CALC_NON_RECEIVED_SHIPMENTS][get]
			set
			{
				m_CALC_NON_RECEIVED_SHIPMENTS = value;
				//{{ Do not change or remove this line [CALC_NON_RECEIVED_SHIPMENTS][set]
				m_CALC_NON_RECEIVED_SHIPMENTSIsNull = false;
				//}} Do not change or remove this line [CALC_NON_RECEIVED_SHIPMENTS][set]
			}
		}

		public bool CALC_NON_RECEIVED_SHIPMENTSIsNull
		{
			//{{ Do not change or remove this line [CALC_NON_RECEIVED_SHIPMENTS][get_isnull]
			get { return m_CALC_NON_RECEIVED_SHIPMENTSIsNull ; }
			//}} Do not change or remove this line [CALC_NON_RECEIVED_SHIPMENTS][get_isnull]
			set
			{
				m_CALC_NON_RECEIVED_SHIPMENTSIsNull = value;
			}
		}

		#endregion

		public override string TypeName
		{
			get
			{
				return "GetShipmentsToBeConsolidatedParams"; 
			}
		}

		public override string Version
		{
			get
			{
				return "2.1.0.0"; 
			}
		}

		#endregion
		#region Public Methods

		// IBinarySerialize Members

		/// <summary>Custom deserialization code for <see cref="Elsazo.MatrixMobile.CF.DomainObjects.Params.GetShipmentsToBeConsolidatedParams"/>
		///</summary>
		public void Deserialize(System.IO.BinaryReader info)
		{
			//Read length of object data
			int length = info.ReadInt32();

			//Reconstitute object from byte[] into MemoryStream
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(info.ReadBytes(length));
			System.IO.BinaryReader reader = new System.IO.BinaryReader(memoryStream, new System.Text.UTF8Encoding(false, true));

			//Read object id
			uint objectId = reader.ReadUInt32();
			global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext = new global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);

			//Deserialize the domain object
			this.DeserializeValues(reader, serializationContext);
		}

		public static GetShipmentsToBeConsolidatedParams Deserialize(System.IO.BinaryReader info, global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
		{
			//Read length of object data
			int length = info.ReadInt32();

			//Reconstitute object from byte[] into MemoryStream
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(info.ReadBytes(length));
			info = new System.IO.BinaryReader(memoryStream, new System.Text.UTF8Encoding(false, true));

			//Read object id
			uint objectId = info.ReadUInt32();
			// This id was already read in this context, so the same instance is returned and the
			// stream is not read again. A shared reference stays shared.
			object o = serializationContext.GetObjectById(objectId);
			if (o != null)
				return (GetShipmentsToBeConsolidatedParams)o;

			GetShipmentsToBeConsolidatedParams t = new GetShipmentsToBeConsolidatedParams();
			serializationContext.AddObject(objectId, t);
			t.DeserializeValues(info, serializationContext);
			return t;
		}

		/// <summary>
		/// All fields are reset first, so fields that an older version lacks keep their unset
		/// defaults rather than leftover values.
		/// </summary>
		public virtual void DeserializeValues(System.IO.BinaryReader reader, global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
		{
			this.m_DEST_ENTITY_ID = int.MinValue;
			this.m_DATE_1 = DateTime.MinValue;
			this.m_DATE_2 = DateTime.MinValue;
			this.m_BUSINESS_UNIT_ID = int.MinValue;
			this.m_DATE_TYPE = null;
			this.m_ULTIMATE_DEST_REGION_ID = int.MinValue;
			this.m_ULTIMATE_DEST_REGION_IDIsNull = true;
			this.m_CALC_NON_RECEIVED_SHIPMENTS = false;
			this.m_CALC_NON_RECEIVED_SHIPMENTSIsNull = true;

			//Read length of object data
			int length = reader.ReadInt32();

			//Reconstitute object from byte[] into MemoryStream
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(reader.ReadBytes(length));
			System.IO.BinaryReader info = new System.IO.BinaryReader(memoryStream, new System.Text.UTF8Encoding(false, true));

			//Read version of data
			string version = info.ReadString();
			if(version == "2.0.0.0")
			{
				this.m_DEST_ENTITY_ID = info.ReadInt32();
				// Dates travel as raw Ticks. DateTime.Kind is not written, so it comes back as
				// Unspecified.
				this.m_DATE_1 = new DateTime(info.ReadInt64());
				this.m_DATE_2 = new DateTime(info.ReadInt64());
				this.m_BUSINESS_UNIT_ID = info.ReadInt32();
				bool m_DATE_TYPEIsNull = info.ReadBoolean();
				// A leading bool marks a null string. When it is true, no string bytes follow.
				this.m_DATE_TYPE = m_DATE_TYPEIsNull ? null : info.ReadString();
				this.m_ULTIMATE_DEST_REGION_ID = info.ReadInt32();
				this.m_ULTIMATE_DEST_REGION_IDIsNull = info.ReadBoolean();
			}
			else
			{
				// The read order must match the write order in Serialize exactly. Any new field
				// goes at the end, in a new version branch.
				this.m_DEST_ENTITY_ID = info.ReadInt32();
				this.m_DATE_1 = new DateTime(info.ReadInt64());
				this.m_DATE_2 = new DateTime(info.ReadInt64());
				this.m_BUSINESS_UNIT_ID = info.ReadInt32();
				bool m_DATE_TYPEIsNull = info.ReadBoolean();
				this.m_DATE_TYPE = m_DATE_TYPEIsNull ? null : info.ReadString();
				this.m_ULTIMATE_DEST_REGION_ID = info.ReadInt32();
				this.m_ULTIMATE_DEST_REGION_IDIsNull = info.ReadBoolean();
				this.m_CALC_NON_RECEIVED_SHIPMENTS = info.ReadBoolean();
				this.m_CALC_NON_RECEIVED_SHIPMENTSIsNull = info.ReadBoolean();
			}
		}

		/// <summary>Custom serialization code for <see cref="Elsazo.MatrixMobile.CF.DomainObjects.Params.GetShipmentsToBeConsolidatedParams"/>
		///</summary>
		public void GetObjectData(global::PELVAVIO.Common.CompactFramework.SerializationInfo info, global::PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			//Convert to serialize into MemoryStream
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));

			//Serialize 
			this.Serialize(writer, new global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext());

			//Convert MemoryStream to byte[]
			writer.Flush();
			info.AddValue("data", ms.ToArray(), typeof(byte[]));
		}

		public void Serialize(System.IO.BinaryWriter info)
		{
			//Convert to serialize into MemoryStream
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));

			//Serialize 
			this.Serialize(writer, new global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext());

			//Convert MemoryStream to byte[]
			writer.Flush();
			// This overload writes a byte array with no length prefix of its own. The reader has
			// to rely on the inner length prefix from Serialize(writer, context).
			info.Write(ms.ToArray());
		}

		public void Serialize(System.IO.BinaryWriter info, global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
		{
			//Check whether this domain object has already been serialized
			uint? objectId = serializationContext.GetObjectId(this);
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
			// A repeat reference in the same context writes only the id, wrapped in its length
			// prefix, so cycles and shared objects are written once.
			if (objectId != null)
			{
				//already serialized just serialize Id
				writer.Write(objectId.Value);
				writer.Flush();
				byte[] data = ms.ToArray();
				info.Write(data.Length);
				info.Write(data, 0, data.Length); 
			}
			else
			{
				// This is the first instance of this domain object being serialized
				// insert it into the dictionary and serialize all properties

				// Insert the object into the dictionary with a new id
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				// The id is registered before the fields are written, so a reference back to this
				// object is written as the id only.
				writer.Write(serializationContext.ObjectIndex++);

				// Convert this object to serialize into MemoryStream
				System.IO.MemoryStream ms1 = new System.IO.MemoryStream();
				System.IO.BinaryWriter writer1 = new System.IO.BinaryWriter(ms1, new System.Text.UTF8Encoding(false, true));

				// Serialize the domain object data:
				writer1.Write(this.Version);
				writer1.Write(this.m_DEST_ENTITY_ID);
				writer1.Write(this.m_DATE_1.Ticks);
				writer1.Write(this.m_DATE_2.Ticks);
				writer1.Write(this.m_BUSINESS_UNIT_ID);
				// True means null, matching the read side. With a null DATE_TYPE the string is
				// skipped, e.g. 4+8+8+4+1+4+1+1+1 = 32 bytes after the version string.
				writer1.Write(m_DATE_TYPE == null);
				if(m_DATE_TYPE != null)
				{
				writer1.Write(this.m_DATE_TYPE);
				}
				writer1.Write(this.m_ULTIMATE_DEST_REGION_ID);
				writer1.Write(this.m_ULTIMATE_DEST_REGION_IDIsNull);
				writer1.Write(this.m_CALC_NON_RECEIVED_SHIPMENTS);
				writer1.Write(this.m_CALC_NON_RECEIVED_SHIPMENTSIsNull);


				// Flush the MemoryStream containing the current domain objects serialized byte[]
				writer1.Flush();
				byte[] data1 = ms1.ToArray();

				//Get length of object data and write to binary writer
				int length = data1.Length;
				// Framing is two levels deep: the outer prefix covers id plus inner block, and the
				// inner prefix covers the version and fields. Both levels are consumed on read.
				writer.Write(length);

				//Write serialized object data as byte[] to binary writer
				writer.Write(data1, 0, data1.Length);
				writer.Flush();
				byte[] data = ms.ToArray();
				info.Write(data.Length);
				info.Write(data, 0, data.Length); 
			}
		} // Serialize method

		//{{ Do not change or remove
		public override string ToString()
		{
			// IsNull flags are not printed, so a null field shows its MinValue or false marker.
			string strReturn = base.ToString() + "\n";
			strReturn += "version = " + this.Version + "\n";
			strReturn += "m_DEST_ENTITY_ID = " + this.m_DEST_ENTITY_ID + "\n";
			strReturn += "m_DATE_1 = " + this.m_DATE_1 + "\n";
			strReturn += "m_DATE_2 = " + this.m_DATE_2 + "\n";
			strReturn += "m_BUSINESS_UNIT_ID = " + this.m_BUSINESS_UNIT_ID + "\n";
			strReturn += "m_DATE_TYPE = " + this.m_DATE_TYPE + "\n";
			strReturn += "m_ULTIMATE_DEST_REGION_ID = " + this.m_ULTIMATE_DEST_REGION_ID + "\n";
			strReturn += "m_CALC_NON_RECEIVED_SHIPMENTS = " + this.m_CALC_NON_RECEIVED_SHIPMENTS + "\n";
			return strReturn;
		}
		//}} Do not change of remove

		#endregion
	}
} // Namespace: Elsazo.MatrixMobile.CF.DomainObjects.Params
