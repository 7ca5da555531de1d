using System;
using System.IO;
using PELVAVIO.Common.CompactFramework;


namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	/// <summary>
	/// Trip reference record, using the same two-level length-prefixed binary layout as the other
	/// domain objects.
	/// </summary>
	[Serializable]
	public class MBLTripReference : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		/// <summary>
		/// Int32.MinValue marks an unset ID. A null REFERENCE_NUMBER travels as a flag with no
		/// string bytes.
		/// </summary>
		private int m_TRIP_REFERENCE_ID;
		private int m_REFERENCE_TYPE_ID;
		private string m_REFERENCE_NUMBER;


		//---------------------------------------------------------------
		#region constructors and destructor
		//---------------------------------------------------------------

		public MBLTripReference()
		{
		
			m_TRIP_REFERENCE_ID = Int32.MinValue;
			m_REFERENCE_TYPE_ID = Int32.MinValue;
			m_REFERENCE_NUMBER = null;
		}


		// This constructor is required method for ISerializable so we can define a custom
		// serialization and deserialization method.
		public MBLTripReference(SerializationInfo info, StreamingContext context)
		{

			m_TRIP_REFERENCE_ID = Int32.MinValue;
			m_REFERENCE_TYPE_ID = Int32.MinValue;
			m_REFERENCE_NUMBER = null;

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
		public Int32 TRIP_REFERENCE_ID
		{
			get { return m_TRIP_REFERENCE_ID; }
			set { m_TRIP_REFERENCE_ID = value; }
		}
		public Int32 REFERENCE_TYPE_ID
		{
			get { return m_REFERENCE_TYPE_ID; }
			set { m_REFERENCE_TYPE_ID = value; }
		}
		public string REFERENCE_NUMBER
		{
			get { return m_REFERENCE_NUMBER; }
			set { m_REFERENCE_NUMBER = value; }
		}

		public override string TypeName
		{
			get { return "MBLTripReference"; }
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
		public static MBLTripReference Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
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
				return (MBLTripReference)o;
			}

			//create a new object and inject it to the serializationContext
			MBLTripReference objMBLTripReference = new MBLTripReference();
			// The object is added to the context before its values are read, so references back to
			// this index return this instance.
			serializationContext.AddObject(objIdx, objMBLTripReference);

			//value deserialization
			objMBLTripReference.DeserializeValues(info, serializationContext);

			return objMBLTripReference;
		}


		/// <summary>
		/// Read order must stay identical to the write order in Serialize. The version string is
		/// read but not checked.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_TRIP_REFERENCE_ID = Int32.MinValue;
			m_REFERENCE_TYPE_ID = Int32.MinValue;
			m_REFERENCE_NUMBER = null;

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

			m_TRIP_REFERENCE_ID = reader.ReadInt32();
			m_REFERENCE_TYPE_ID = reader.ReadInt32();

			// A true flag means null and no string follows. A false flag means a length-prefixed
			// UTF-8 string follows.
			bool bIsNull = reader.ReadBoolean();
			m_REFERENCE_NUMBER = bIsNull == true ? null : reader.ReadString();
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

				writerMain.Write(m_TRIP_REFERENCE_ID);
				writerMain.Write(m_REFERENCE_TYPE_ID);
				// The null flag is written first so the reader knows whether to read the string at
				// all. An empty string is written as a string, not as null.
				if (m_REFERENCE_NUMBER == null)
				{
					writerMain.Write(true);
				}
				else
				{
					writerMain.Write(false);
					writerMain.Write(m_REFERENCE_NUMBER);
				}
				writerMain.Flush();

				// The body is buffered so its byte length can be written ahead of it for the
				// reader.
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

			szReturn += "m_TRIP_REFERENCE_ID = " + m_TRIP_REFERENCE_ID + "\n";
			szReturn += "m_REFERENCE_TYPE_ID = " + m_REFERENCE_TYPE_ID + "\n";
			szReturn += "m_REFERENCE_NUMBER = " + m_REFERENCE_NUMBER + "\n";
			return szReturn;
		}


		// validates the data elements of this object against our eDocs standards
		public override void Validate()
		{
			string szParameter;

			szParameter = "m_REFERENCE_NUMBER";
			// The limit is 30 characters. For example, a 31-character number throws with a maximum
			// of 30 and an actual length of 31. Null passes.
			if (m_REFERENCE_NUMBER != null && m_REFERENCE_NUMBER.Length > 30)
			{
				throw new StringLengthException(TypeName, Version, szParameter, 30, m_REFERENCE_NUMBER.Length);
			}
		}


		//---------------------------------------------------------------
		#endregion
		//---------------------------------------------------------------
	}
}
