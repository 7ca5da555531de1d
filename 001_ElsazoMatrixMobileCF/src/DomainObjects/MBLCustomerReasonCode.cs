using System;
using System.IO;
using PELVAVIO.Common.CompactFramework;


namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	/// <summary>
	/// Customer reason code. CUSTOMER_QUALIFIER has both a string-null marker and a separate IsNull
	/// flag, and both are written to the stream.
	/// </summary>
	[Serializable]
	public class MBLCustomerReasonCode : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		private int m_REASON_CODE_ID;
		private int m_CUSTOMER_ID;
		/// <summary>
		/// Int32.MinValue marks an unset ID. Two null markers are serialized for the qualifier: the
		/// string marker and the IsNull flag.
		/// </summary>
		private string m_CUSTOMER_QUALIFIER;
		private bool m_CUSTOMER_QUALIFIERIsNull;


		//---------------------------------------------------------------
		#region constructors and destructor
		//---------------------------------------------------------------

		public MBLCustomerReasonCode()
		{
		
			m_REASON_CODE_ID = Int32.MinValue;
			m_CUSTOMER_ID = Int32.MinValue;
			m_CUSTOMER_QUALIFIER = null;
			m_CUSTOMER_QUALIFIERIsNull = true; //default value is null
		}


		// This constructor is required method for ISerializable so we can define a custom
		// serialization and deserialization method.
		public MBLCustomerReasonCode(SerializationInfo info, StreamingContext context)
		{

			m_REASON_CODE_ID = Int32.MinValue;
			m_CUSTOMER_ID = Int32.MinValue;
			m_CUSTOMER_QUALIFIER = null;
			m_CUSTOMER_QUALIFIERIsNull = true; //default value is null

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

			// The object is registered under its stream index before its values are read, so
			// references to that index resolve to this instance.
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
		public Int32 REASON_CODE_ID
		{
			get { return m_REASON_CODE_ID; }
			set { m_REASON_CODE_ID = value; }
		}
		public Int32 CUSTOMER_ID
		{
			get { return m_CUSTOMER_ID; }
			set { m_CUSTOMER_ID = value; }
		}
		public string CUSTOMER_QUALIFIER
		{
			get { return m_CUSTOMER_QUALIFIER; }
			// The flag follows the assigned value: null sets it true and any string sets it false.
			// Setting CUSTOMER_QUALIFIERIsNull directly can make the flag disagree with the value.
			set
			{
				m_CUSTOMER_QUALIFIER = value;
				if (value == null)
				{
					m_CUSTOMER_QUALIFIERIsNull = true;
				}
				else
				{
					m_CUSTOMER_QUALIFIERIsNull = false;
				}
			}
		}
		public bool CUSTOMER_QUALIFIERIsNull
		{
			get { return m_CUSTOMER_QUALIFIERIsNull; }
			set { m_CUSTOMER_QUALIFIERIsNull = value; }
		}

		public override string TypeName
		{
			get { return "MBLCustomerReasonCode"; }
		}
		public override string Version
		{
			get { return "1.0.0.0"; }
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
		/// Returns the object already cached for a repeated index. Otherwise it creates a new one,
		/// registers it, and then reads its values.
		/// </summary>
		public static MBLCustomerReasonCode Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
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
				return (MBLCustomerReasonCode)o;
			}

			//create a new object and inject it to the serializationContext
			MBLCustomerReasonCode objMBLCustomerReasonCode = new MBLCustomerReasonCode();
			// The object is added to the context before its values are read, so references back to
			// this index return this instance.
			serializationContext.AddObject(objIdx, objMBLCustomerReasonCode);

			//value deserialization
			objMBLCustomerReasonCode.DeserializeValues(info, serializationContext);

			return objMBLCustomerReasonCode;
		}


		/// <summary>
		/// Read order must stay identical to the write order in Serialize. The version string is
		/// read but not checked.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_REASON_CODE_ID = Int32.MinValue;
			m_CUSTOMER_ID = Int32.MinValue;
			m_CUSTOMER_QUALIFIER = null;
			m_CUSTOMER_QUALIFIERIsNull = true; //default value is null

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

			m_REASON_CODE_ID = reader.ReadInt32();
			m_CUSTOMER_ID = reader.ReadInt32();

			// The string-null marker comes first and the IsNull flag is read last. Both are needed
			// to consume the block correctly.
			bool bIsNull = reader.ReadBoolean();
			m_CUSTOMER_QUALIFIER = bIsNull == true ? null : reader.ReadString();
			// The stored flag is taken as sent, not derived from the string, so whatever
			// combination was written is restored as is.
			m_CUSTOMER_QUALIFIERIsNull = reader.ReadBoolean();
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

			info.Write(ms.ToArray());
		}


		/// <summary>
		/// Writes an Int32 length, then the object index, then an Int32 length, then the version
		/// and the fields. A repeated object writes only its length-prefixed index.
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
				// Registering the object before writing its body means a second encounter emits
				// only its index.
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

				writerMain.Write(m_REASON_CODE_ID);
				writerMain.Write(m_CUSTOMER_ID);
				// A true marker means no string follows. False is followed by the length-prefixed
				// UTF-8 string.
				if (m_CUSTOMER_QUALIFIER == null)
				{
					writerMain.Write(true);
				}
				else
				{
					writerMain.Write(false);
					writerMain.Write(m_CUSTOMER_QUALIFIER);
				}
				// The flag is written separately after the string, and the reader expects it in
				// this position.
				writerMain.Write(m_CUSTOMER_QUALIFIERIsNull);
				writerMain.Flush();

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

			szReturn += "m_REASON_CODE_ID = " + m_REASON_CODE_ID + "\n";
			szReturn += "m_CUSTOMER_ID = " + m_CUSTOMER_ID + "\n";
			szReturn += "m_CUSTOMER_QUALIFIER = " + m_CUSTOMER_QUALIFIER + "\n";
			return szReturn;
		}


		// validates the data elements of this object against our eDocs standards
		public override void Validate()
		{
			string szParameter;

			szParameter = "m_CUSTOMER_QUALIFIER";
			// The limit is 6 characters. For example, "ABCDEFG" (7 characters) throws with a
			// maximum of 6 and an actual length of 7. Null passes.
			if (m_CUSTOMER_QUALIFIER != null && m_CUSTOMER_QUALIFIER.Length > 6)
			{
				throw new StringLengthException(TypeName, Version, szParameter, 6, m_CUSTOMER_QUALIFIER.Length);
			}
		}


		//---------------------------------------------------------------
		#endregion
		//---------------------------------------------------------------
	}
}
