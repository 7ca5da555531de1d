using System;
using Elsazo.MatrixMobile.CF.DomainObjects;

namespace Elsazo.MatrixMobile.CF.DomainObjects.Params
{
	/// <summary>
	/// Custom object implementation code for <see cref="Elsazo.MatrixMobile.CF.DomainObjects.Params.GetAdHocShipmentConsolidationConfigDataDocParams"/>
	/// </summary>
	[Serializable()]
	public class GetAdHocShipmentConsolidationConfigDataDocParams : global::PELVAVIO.Common.CompactFramework.DomainObject, System.Runtime.Serialization.ISerializable, global::PELVAVIO.Common.CompactFramework.IBinarySerializable
	{
		#region Private Fields
		/// <summary>
		/// Fields start at int.MinValue as the unset marker. Only CUSTOMER_ID carries a null flag
		/// that is serialized.
		/// </summary>
		private int m_BUSINESS_UNIT_ID;
		private int m_LCID;
		private int m_CUSTOMER_ID;
		private bool m_CUSTOMER_IDIsNull;

		#endregion
		#region Constructors

		public GetAdHocShipmentConsolidationConfigDataDocParams() : base()
		{
			this.m_BUSINESS_UNIT_ID = int.MinValue;
			this.m_LCID = int.MinValue;
			this.m_CUSTOMER_ID = int.MinValue;
			this.m_CUSTOMER_IDIsNull = true;
		}

		/// <summary>
		/// Rebuilds from the "data" blob: outer length, object id, then DeserializeValues. The id
		/// is registered before values are read, so a back-reference resolves to this instance.
		/// </summary>
		public GetAdHocShipmentConsolidationConfigDataDocParams(global::PELVAVIO.Common.CompactFramework.SerializationInfo info, global::PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			this.m_BUSINESS_UNIT_ID = int.MinValue;
			this.m_LCID = int.MinValue;
			this.m_CUSTOMER_ID = int.MinValue;
			this.m_CUSTOMER_IDIsNull = true;

			//Reconsitute byte[] into MemoryStream
			byte[] data = ((byte[])info.GetValue("data", typeof(byte[])));
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(data);
			// A strict UTF-8 decoder, so invalid bytes throw.
			System.IO.BinaryReader reader = new System.IO.BinaryReader(memoryStream, new System.Text.UTF8Encoding(false, true));

			//Read length of object data
			int length = reader.ReadInt32();

			//Reconstitute object from byte[] into MemoryStream
			memoryStream = new System.IO.MemoryStream(reader.ReadBytes(length));
			reader = new System.IO.BinaryReader(memoryStream, new System.Text.UTF8Encoding(false, true));

			//Read object id
			uint objectId = reader.ReadUInt32();
			global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext = new global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);

			//Deserialize the domain object
			this.DeserializeValues(reader, serializationContext);
		}

		#endregion
		#region Properties

		#region BUSINESS_UNIT_ID
		public int BUSINESS_UNIT_ID
		{
			get { return m_BUSINESS_UNIT_ID ; }
			set { m_BUSINESS_UNIT_ID = value; }
		}
		#endregion

		#region LCID
		public int LCID
		{
			get { return m_LCID ; }
			set { m_LCID = value; }
		}
		#endregion

		#region CUSTOMER_ID
		public int CUSTOMER_ID
		{
			//{{ Do not change or remove this line [CUSTOMER_ID][get]
			get { return m_CUSTOMER_ID ; }
			//}} Do not change or remove this line [CUSTOMER_ID][get]
			set
			{
				// Assigning a value always clears the null flag. To send null again, set
				// CUSTOMER_IDIsNull to true afterwards.
				m_CUSTOMER_ID = value;
				//{{ Do not change or remove this line [CUSTOMER_ID][set]
				m_CUSTOMER_IDIsNull = false;
				//}} Do not change or remove this line [CUSTOMER_ID][set]
			}
		}

		public bool CUSTOMER_IDIsNull
		{
			//{{ Do not change or remove this line [CUSTOMER_ID][get_isnull]
			get { return m_CUSTOMER_IDIsNull ; }
			//}} Do not change or remove this line [CUSTOMER_ID][get_isnull]
			set
			{
				// Clearing this without assigning CUSTOMER_ID sends int.MinValue as a real
				// customer id.
				m_CUSTOMER_IDIsNull = value;
			}
		}

		#endregion

		public override string TypeName
		{
			get
			{
				return "GetAdHocShipmentConsolidationConfigDataDocParams"; 
			}
		}

		public override string Version
		{
			get
			{
				return "1.0.0.1"; 
			}
		}

		#endregion
		#region Public Methods

		// IBinarySerialize Members

		/// <summary>Custom deserialization code for <see cref="Elsazo.MatrixMobile.CF.DomainObjects.Params.GetAdHocShipmentConsolidationConfigDataDocParams"/>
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

		public static GetAdHocShipmentConsolidationConfigDataDocParams Deserialize(System.IO.BinaryReader info, global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
		{
			//Read length of object data
			int length = info.ReadInt32();

			//Reconstitute object from byte[] into MemoryStream
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(info.ReadBytes(length));
			info = new System.IO.BinaryReader(memoryStream, new System.Text.UTF8Encoding(false, true));

			//Read object id
			uint objectId = info.ReadUInt32();
			// The id was already read in this context, so the existing instance is returned
			// without reading fields again.
			object o = serializationContext.GetObjectById(objectId);
			if (o != null)
				return (GetAdHocShipmentConsolidationConfigDataDocParams)o;

			GetAdHocShipmentConsolidationConfigDataDocParams t = new GetAdHocShipmentConsolidationConfigDataDocParams();
			serializationContext.AddObject(objectId, t);
			t.DeserializeValues(info, serializationContext);
			return t;
		}

		public virtual void DeserializeValues(System.IO.BinaryReader reader, global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
		{
			this.m_BUSINESS_UNIT_ID = int.MinValue;
			this.m_LCID = int.MinValue;
			this.m_CUSTOMER_ID = int.MinValue;
			this.m_CUSTOMER_IDIsNull = true;

			//Read length of object data
			int length = reader.ReadInt32();

			//Reconstitute object from byte[] into MemoryStream
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(reader.ReadBytes(length));
			System.IO.BinaryReader info = new System.IO.BinaryReader(memoryStream, new System.Text.UTF8Encoding(false, true));

			//Read version of data
			string version = info.ReadString();
			if(version == "1.0.0.0")
			{
				this.m_BUSINESS_UNIT_ID = info.ReadInt32();
				this.m_LCID = info.ReadInt32();
			}
			else
			{
				// The read order must match the write order in Serialize. New fields go last, in a
				// new version branch.
				this.m_BUSINESS_UNIT_ID = info.ReadInt32();
				this.m_LCID = info.ReadInt32();
				this.m_CUSTOMER_ID = info.ReadInt32();
				this.m_CUSTOMER_IDIsNull = info.ReadBoolean();
			}
		}

		/// <summary>Custom serialization code for <see cref="Elsazo.MatrixMobile.CF.DomainObjects.Params.GetAdHocShipmentConsolidationConfigDataDocParams"/>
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
			// No extra length prefix here. The block carries its own prefix from the context
			// overload.
			info.Write(ms.ToArray());
		}

		public void Serialize(System.IO.BinaryWriter info, global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
		{
			//Check whether this domain object has already been serialized
			uint? objectId = serializationContext.GetObjectId(this);
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
			// Already written in this context, so only the id goes out, inside a length prefix.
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
				// Registered before the fields are written, so any back-reference becomes an id
				// only.
				writer.Write(serializationContext.ObjectIndex++);

				// Convert this object to serialize into MemoryStream
				System.IO.MemoryStream ms1 = new System.IO.MemoryStream();
				System.IO.BinaryWriter writer1 = new System.IO.BinaryWriter(ms1, new System.Text.UTF8Encoding(false, true));

				// Serialize the domain object data:
				writer1.Write(this.Version);
				writer1.Write(this.m_BUSINESS_UNIT_ID);
				writer1.Write(this.m_LCID);
				writer1.Write(this.m_CUSTOMER_ID);
				writer1.Write(this.m_CUSTOMER_IDIsNull);


				// Flush the MemoryStream containing the current domain objects serialized byte[]
				writer1.Flush();
				byte[] data1 = ms1.ToArray();

				//Get length of object data and write to binary writer
				int length = data1.Length;
				// The inner prefix covers version plus fields, and the outer prefix below covers
				// id plus the inner block. A reader strips both.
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
			string strReturn = base.ToString() + "\n";
			strReturn += "version = " + this.Version + "\n";
			strReturn += "m_BUSINESS_UNIT_ID = " + this.m_BUSINESS_UNIT_ID + "\n";
			strReturn += "m_LCID = " + this.m_LCID + "\n";
			// The null flag is not printed, so a null customer shows as int.MinValue.
			strReturn += "m_CUSTOMER_ID = " + this.m_CUSTOMER_ID + "\n";
			return strReturn;
		}
		//}} Do not change of remove
		override public void Validate()
			{
			}
		#endregion
	}
} // Namespace: Elsazo.MatrixMobile.CF.DomainObjects.Params
