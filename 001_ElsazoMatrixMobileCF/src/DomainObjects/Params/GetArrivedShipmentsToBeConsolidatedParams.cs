using System;
using System.IO;
using PELVAVIO.Common.CompactFramework;


namespace Elsazo.MatrixMobile.CF.DomainObjects.Params
{
	/// <summary>
	/// Query parameters sent to the server. Each object is written as an outer block (object index
	/// plus body) and an inner block (version string then fields), and each block carries an Int32
	/// length prefix.
	/// </summary>
	[Serializable]
	public class GetArrivedShipmentsToBeConsolidatedParams : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		/// <summary>
		/// Int32.MinValue and DateTime.MinValue mark a value as unset. The three nullable IDs also
		/// carry their own IsNull flag.
		/// </summary>
		private int m_DEST_ENTITY_ID;
		private DateTime m_DATE_1;
		private DateTime m_DATE_2;
		private int m_BUSINESS_UNIT_ID;
		private int m_CUSTOMER_ID;
		private bool m_CUSTOMER_IDIsNull;
		private int m_ULTIMATE_DEST_ID;
		private bool m_ULTIMATE_DEST_IDIsNull;
		private int m_ULTIMATE_DEST_REGION_ID;
		private bool m_ULTIMATE_DEST_REGION_IDIsNull;


		//---------------------------------------------------------------
		#region constructors and destructor
		//---------------------------------------------------------------

		public GetArrivedShipmentsToBeConsolidatedParams()
		{
		
			// These defaults must match the resets in the serialization constructor and in
			// DeserializeValues, so every path starts from the same unset state.
			m_DEST_ENTITY_ID = Int32.MinValue;
			m_DATE_1 = DateTime.MinValue;
			m_DATE_2 = DateTime.MinValue;
			m_BUSINESS_UNIT_ID = Int32.MinValue;
			m_CUSTOMER_ID = Int32.MinValue;
			// Null is tracked by the flag, not by the value. A CUSTOMER_ID of Int32.MinValue with
			// the flag false counts as set.
			m_CUSTOMER_IDIsNull = true; //default value is null
			m_ULTIMATE_DEST_ID = Int32.MinValue;
			m_ULTIMATE_DEST_IDIsNull = true; //default value is null
			m_ULTIMATE_DEST_REGION_ID = Int32.MinValue;
			m_ULTIMATE_DEST_REGION_IDIsNull = true; //default value is null
		}


		// This constructor is required method for ISerializable so we can define a custom
		// serialization and deserialization method.
		public GetArrivedShipmentsToBeConsolidatedParams(SerializationInfo info, StreamingContext context)
		{

			m_DEST_ENTITY_ID = Int32.MinValue;
			m_DATE_1 = DateTime.MinValue;
			m_DATE_2 = DateTime.MinValue;
			m_BUSINESS_UNIT_ID = Int32.MinValue;
			m_CUSTOMER_ID = Int32.MinValue;
			m_CUSTOMER_IDIsNull = true; //default value is null
			m_ULTIMATE_DEST_ID = Int32.MinValue;
			m_ULTIMATE_DEST_IDIsNull = true; //default value is null
			m_ULTIMATE_DEST_REGION_ID = Int32.MinValue;
			m_ULTIMATE_DEST_REGION_IDIsNull = true; //default value is null

			//get the byte (binary) data
			byte[] serializedVersionInfo = (byte[])info.GetValue("data", typeof(byte[]));

			//wrap the data in a memory stream
			MemoryStream ms = new MemoryStream(serializedVersionInfo);

			//convert the stream to a binary reader
			BinaryReader reader = new BinaryReader(ms, new System.Text.UTF8Encoding(false, true));

			//get first 4 bytes to find out the length of version info
			Int32 len = reader.ReadInt32();

			//wrap the data in a memory stream
			ms = new MemoryStream(reader.ReadBytes(len));

			//convert the stream to a binary reader
			reader = new BinaryReader(ms, new System.Text.UTF8Encoding(false, true));

			//first 4 bytes = object index
			uint objIdx = reader.ReadUInt32();

			// The object is registered under its stream index before its values are read, so a
			// later reference to that index resolves to this instance.
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objIdx, this);

			DeserializeValues(reader, serializationContext);
		}


		//---------------------------------------------------------------
		#endregion
		//---------------------------------------------------------------


		//---------------------------------------------------------------
		#region public properties
		//---------------------------------------------------------------
		public Int32 DEST_ENTITY_ID
		{
			get { return m_DEST_ENTITY_ID; }
			set { m_DEST_ENTITY_ID = value; }
		}
		public DateTime DATE_1
		{
			get { return m_DATE_1; }
			set { m_DATE_1 = value; }
		}
		public DateTime DATE_2
		{
			get { return m_DATE_2; }
			set { m_DATE_2 = value; }
		}
		public Int32 BUSINESS_UNIT_ID
		{
			get { return m_BUSINESS_UNIT_ID; }
			set { m_BUSINESS_UNIT_ID = value; }
		}
		public Int32 CUSTOMER_ID
		{
			get { return m_CUSTOMER_ID; }
			// Assigning any value clears the null flag. To make the field null again, set
			// CUSTOMER_IDIsNull back to true.
			set
			{
				m_CUSTOMER_ID = value;
				m_CUSTOMER_IDIsNull = false;
			}
		}
		public bool CUSTOMER_IDIsNull
		{
			get { return m_CUSTOMER_IDIsNull; }
			set { m_CUSTOMER_IDIsNull = value; }
		}
		public Int32 ULTIMATE_DEST_ID
		{
			get { return m_ULTIMATE_DEST_ID; }
			set
			{
				m_ULTIMATE_DEST_ID = value;
				m_ULTIMATE_DEST_IDIsNull = false;
			}
		}
		public bool ULTIMATE_DEST_IDIsNull
		{
			get { return m_ULTIMATE_DEST_IDIsNull; }
			set { m_ULTIMATE_DEST_IDIsNull = value; }
		}
		public Int32 ULTIMATE_DEST_REGION_ID
		{
			get { return m_ULTIMATE_DEST_REGION_ID; }
			set
			{
				m_ULTIMATE_DEST_REGION_ID = value;
				m_ULTIMATE_DEST_REGION_IDIsNull = false;
			}
		}
		public bool ULTIMATE_DEST_REGION_IDIsNull
		{
			get { return m_ULTIMATE_DEST_REGION_IDIsNull; }
			set { m_ULTIMATE_DEST_REGION_IDIsNull = value; }
		}

		public override string TypeName
		{
			get { return "GetArrivedShipmentsToBeConsolidatedParams"; }
		}
		public override string Version
		{
			// This string is written at the head of every inner block. It is read back on
			// deserialize but never compared, so a version change does not alter how fields are
			// parsed.
			get { return "2.0.0.0"; }
		}
		//---------------------------------------------------------------
		#endregion
		//---------------------------------------------------------------



		//---------------------------------------------------------------
		#region public methods
		//---------------------------------------------------------------


		// This is an additional non-interface deserializer used to
		// take data recieved from the server and deserialize it into the proper
		// objects.
		public void Deserialize(BinaryReader info)
		{
			//get first 4 bytes to find out the length of version info
			Int32 len = info.ReadInt32();

			//wrap the data in a memory stream
			MemoryStream ms = new MemoryStream(info.ReadBytes(len));

			//convert the stream to a binary reader
			BinaryReader reader = new BinaryReader(ms, new System.Text.UTF8Encoding(false, true));

			//first 4 bytes = object index
			uint objIdx = reader.ReadUInt32();

			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objIdx, this);

			DeserializeValues(reader, serializationContext);
		}


		/// <summary>
		/// Returns the instance already in the context when its index has been seen before, so
		/// shared references come back as the same object. Only the index block is consumed in that
		/// case.
		/// </summary>
		public static GetArrivedShipmentsToBeConsolidatedParams Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			//get first 4 bytes to find out the length of version info
			Int32 len = info.ReadInt32();

			//wrap the data in a memory stream
			MemoryStream ms = new MemoryStream(info.ReadBytes(len));

			//convert the stream to a binary reader
			info = new BinaryReader(ms, new System.Text.UTF8Encoding(false, true));

			//first 4 bytes = object index
			uint objIdx = info.ReadUInt32();

			//do we have this object already?
			object o = serializationContext.GetObjectById(objIdx);
			if (o != null)
			{
				return (GetArrivedShipmentsToBeConsolidatedParams)o;
			}

			//create a new object and inject it to the serializationContext
			GetArrivedShipmentsToBeConsolidatedParams objGetArrivedShipmentsToBeConsolidatedParams = new GetArrivedShipmentsToBeConsolidatedParams();
			// The object is added before DeserializeValues runs, so a value that refers back to
			// this index gets this object rather than a second copy.
			serializationContext.AddObject(objIdx, objGetArrivedShipmentsToBeConsolidatedParams);

			//value deserialization
			objGetArrivedShipmentsToBeConsolidatedParams.DeserializeValues(info, serializationContext);

			return objGetArrivedShipmentsToBeConsolidatedParams;
		}


		/// <summary>
		/// The field order here must stay identical to the write order in Serialize. The stream has
		/// no field names, so any change to the order shifts every later value.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_DEST_ENTITY_ID = Int32.MinValue;
			m_DATE_1 = DateTime.MinValue;
			m_DATE_2 = DateTime.MinValue;
			m_BUSINESS_UNIT_ID = Int32.MinValue;
			m_CUSTOMER_ID = Int32.MinValue;
			m_CUSTOMER_IDIsNull = true; //default value is null
			m_ULTIMATE_DEST_ID = Int32.MinValue;
			m_ULTIMATE_DEST_IDIsNull = true; //default value is null
			m_ULTIMATE_DEST_REGION_ID = Int32.MinValue;
			m_ULTIMATE_DEST_REGION_IDIsNull = true; //default value is null

			//get first 4 bytes to find out the length of version info
			Int32 len = reader.ReadInt32();

			//wrap the data in a memory stream
			MemoryStream ms = new MemoryStream(reader.ReadBytes(len));

			//convert the stream to a binary reader
			reader = new BinaryReader(ms, new System.Text.UTF8Encoding(false, true));

			//----------------------------------------------
			//Read the Version
			//----------------------------------------------
			string sVersion = reader.ReadString();

			m_DEST_ENTITY_ID = reader.ReadInt32();
			// Dates travel as Int64 ticks. DateTime.MinValue goes out as 0 and comes back as
			// MinValue, and the Kind is not carried.
			m_DATE_1 = new DateTime(reader.ReadInt64());
			m_DATE_2 = new DateTime(reader.ReadInt64());
			m_BUSINESS_UNIT_ID = reader.ReadInt32();
			m_CUSTOMER_ID = reader.ReadInt32();
			m_CUSTOMER_IDIsNull = reader.ReadBoolean();
			m_ULTIMATE_DEST_ID = reader.ReadInt32();
			m_ULTIMATE_DEST_IDIsNull = reader.ReadBoolean();
			m_ULTIMATE_DEST_REGION_ID = reader.ReadInt32();
			m_ULTIMATE_DEST_REGION_IDIsNull = reader.ReadBoolean();
			reader = null;
		}


		// This method is called when serializing this object
		// to be sent to the server.
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			//convert the whole object into a byte stream
			//wrap the data in a memory stream
			MemoryStream ms = new MemoryStream();

			//convert the stream to a binary writer
			BinaryWriter writer = new BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));

			// A fresh context means indexes restart at whatever ObjectIndex a new context starts
			// from. Nothing is shared with any other object graph.
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();

			info.AddValue("data", ms.ToArray(), typeof(byte[]));
		}


		// This method is a normal method used to convert
		// the object into a bytestream.  This is not an interface
		// method for serialization, it is just an additional method
		// that can be used to do the serialization.
		public void Serialize(BinaryWriter info)
		{
			//wrap the data in a memory stream
			MemoryStream ms = new MemoryStream();

			//convert the stream to a binary writer
			BinaryWriter writer = new BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));

			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();

			// Writes the raw bytes with no extra length. They already begin with the Int32 length
			// that Deserialize expects.
			info.Write(ms.ToArray());
		}


		/// <summary>
		/// Layout: an Int32 length, then the object index, then an Int32 length, then the version
		/// string and the fields. An object already in the context is written as the
		/// length-prefixed index only.
		/// </summary>
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			uint? objIdx = serializationContext.GetObjectId(this);

			//convert the whole object into a byte stream

			//wrap the data in a memory stream
			MemoryStream ms = new MemoryStream();

			//convert the stream to a binary writer
			BinaryWriter writer = new BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));

			// this object has already been serialized!!!
			if (objIdx != null)
			{
				//only serialize the object index
				writer.Write(objIdx.Value);
				writer.Flush();

				byte[] data = ms.ToArray();
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
			}
			else
			{
				// The object is registered before its fields are written, so a self-reference is
				// emitted as an index only and cannot recurse.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);

				//Add this current object to the serialization buffer before
				//we serialize it (since it might reference itself)
				writer.Write(serializationContext.ObjectIndex++);

				//convert the whole object into a byte stream

				//wrap the data in a memory stream
				MemoryStream msMain = new MemoryStream();

				//convert the stream to a binary writer
				BinaryWriter writerMain = new BinaryWriter(msMain, new System.Text.UTF8Encoding(false, true));

				//----------------------------------------------
				//serialize the Version
				//----------------------------------------------
				writerMain.Write(Version);

				// The order must match DeserializeValues exactly. Each nullable int is followed by
				// its IsNull flag.
				writerMain.Write(m_DEST_ENTITY_ID);
				writerMain.Write(m_DATE_1.Ticks);
				writerMain.Write(m_DATE_2.Ticks);
				writerMain.Write(m_BUSINESS_UNIT_ID);
				writerMain.Write(m_CUSTOMER_ID);
				writerMain.Write(m_CUSTOMER_IDIsNull);
				writerMain.Write(m_ULTIMATE_DEST_ID);
				writerMain.Write(m_ULTIMATE_DEST_IDIsNull);
				writerMain.Write(m_ULTIMATE_DEST_REGION_ID);
				writerMain.Write(m_ULTIMATE_DEST_REGION_IDIsNull);
				writerMain.Flush();

				// The body is buffered so its length can be written first, which lets the reader
				// slice out exactly this block.
				byte[] dataMain = msMain.ToArray();
				int iLen = dataMain.Length;

				// writes out the legnth of the version again!!!
				writer.Write(iLen);

				writer.Write(dataMain, 0, dataMain.Length);
				writer.Flush();

				byte[] data = ms.ToArray();
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
			}
		}


		// This method is used for debugging to convert the internal values
		// of this object to strings so they can be displayyed for debuggging.
		public override string ToString()
		{
			string szReturn = base.ToString() + "\n";

			szReturn += "version = " + Version + "\n";

			// The IsNull flags are not printed, so an unset nullable ID shows as Int32.MinValue.
			szReturn += "m_DEST_ENTITY_ID = " + m_DEST_ENTITY_ID + "\n";
			szReturn += "m_DATE_1 = " + m_DATE_1 + "\n";
			szReturn += "m_DATE_2 = " + m_DATE_2 + "\n";
			szReturn += "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
			szReturn += "m_CUSTOMER_ID = " + m_CUSTOMER_ID + "\n";
			szReturn += "m_ULTIMATE_DEST_ID = " + m_ULTIMATE_DEST_ID + "\n";
			szReturn += "m_ULTIMATE_DEST_REGION_ID = " + m_ULTIMATE_DEST_REGION_ID + "\n";
			return szReturn;
		}


		// validates the data elements of this object against our eDocs standards
		public override void Validate()
		{
		}


		//---------------------------------------------------------------
		#endregion
		//---------------------------------------------------------------
	}
}
