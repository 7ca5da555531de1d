namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	using System;

	using PELVAVIO.Common.CompactFramework;

	using System.Text;
	using System.IO;

	/// <summary>
	/// Cross-dock configuration holding reference qualifiers and an optional MobileXDockResponse,
	/// in the same length-prefixed, id-tracked binary format.
	/// </summary>
	[Serializable()]
	public class CrossdockConfigDataDoc : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		public CrossdockConfigDataDoc()
		{
			m_ReferenceNumberQualifiers = null;
			m_MobileXDockResponse = null;
		}

		/// <summary>
		/// Restores from the "data" byte array written by GetObjectData, using a new id table for
		/// this payload only.
		/// </summary>
		public CrossdockConfigDataDoc(
			PELVAVIO.Common.CompactFramework.SerializationInfo info, 
			StreamingContext context
			)
		{
			m_ReferenceNumberQualifiers = null;
			m_MobileXDockResponse = null;

			byte[] theData = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream dataStream = new MemoryStream(theData);
			BinaryReader dataReader = new BinaryReader(dataStream, new UTF8Encoding(false, true));

			// Read in length of data to follow.
			int dataLength = dataReader.ReadInt32();

			// Load up the data.
			dataStream = new MemoryStream(dataReader.ReadBytes(dataLength));
			dataReader = new BinaryReader(dataStream, new UTF8Encoding(false, true));

			// Get the object id.
			uint objectId = dataReader.ReadUInt32();

			// Create and put this object in the serialization context.
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);

			// Read everything else in.
			DeserializeValues(dataReader, serializationContext);
		}

		public ReferenceNumberQualifier[] ReferenceNumberQualifiers
		{
			get
			{
				return m_ReferenceNumberQualifiers;
			}
			set
			{
				m_ReferenceNumberQualifiers = value;
			}
		}

		public Configuration.MobileXDockResponse MobileXDockResponse
		{
			get
			{
				return m_MobileXDockResponse;
			}
			set
			{
				m_MobileXDockResponse = value;
			}
		}


		public override string TypeName
		{
			get
			{
				return "CrossdockConfigDataDoc";
			}
		}

		public override string Version
		{
			get
			{
				// Written into every saved block. Reading branches on the stored string, so a
				// layout change must keep older strings readable.
				return "2.1.0.0";
			}
		}


		public void Deserialize(BinaryReader info)
		{
			// Read in length of data to follow.
			int dataLength = info.ReadInt32();

			// Load up the data.
			MemoryStream dataStream = new MemoryStream(info.ReadBytes(dataLength));
			BinaryReader dataReader = new BinaryReader(dataStream, new UTF8Encoding(false, true));

			// Get the object id.
			uint objectId = dataReader.ReadUInt32();

			// Create and put this object in the serialization context.
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);

			// Read values in.
			DeserializeValues(dataReader, serializationContext);
		}

		/// <summary>
		/// A known id returns the instance already built, with only the id read from the stream. An
		/// unknown id is registered before its members are read, so a reference back to it
		/// resolves.
		/// </summary>
		public static CrossdockConfigDataDoc Deserialize(
			BinaryReader info, 
			DomainObjectSerializationContext serializationContext
			)
		{
			// Read in length of data to follow.
			int dataLength = info.ReadInt32();

			// Load up the data.
			MemoryStream dataStream = new MemoryStream(info.ReadBytes(dataLength));
			info = new BinaryReader(dataStream, new UTF8Encoding(false, true));

			// Get the object id.
			uint objectId = info.ReadUInt32();

			// Grab the object from the table.
			object theObj = serializationContext.GetObjectById(objectId);

			// See what we've got.
			if(theObj != null)
			{
				// Already deserialized this object, return it.
				return (CrossdockConfigDataDoc)theObj;
			}
			else
			{
				// Need to deserialize this object.
				CrossdockConfigDataDoc restoredObj = new CrossdockConfigDataDoc();

				// Add it to the serialization context.
				serializationContext.AddObject(objectId, restoredObj);

				// Deserialize the members of this class.
				restoredObj.DeserializeValues(info, serializationContext);

				// Return the object.
				return restoredObj;
			}
		}

		/// <summary>
		/// The branch taken depends on the stored version string, not on the Version property.
		/// </summary>
		public virtual void DeserializeValues(
			BinaryReader reader, 
			DomainObjectSerializationContext serializationContext
			)
		{
			// Initialize.
			m_ReferenceNumberQualifiers = null;
			m_MobileXDockResponse = null;

			// Read in length of data to follow.
			int dataLength = reader.ReadInt32();

			// Load up the data.
			MemoryStream dataStream = new MemoryStream(reader.ReadBytes(dataLength));
			BinaryReader dataReader = new BinaryReader(dataStream, new UTF8Encoding(false, true));

			// Get this version of the data.
			string dataVersion = dataReader.ReadString();
			
			// Decide which version of the data we're deserializing against.
			if(dataVersion == "2.0.0.0")
			{
				// The values follow in the passed reader.
				BinaryReader reader_ = reader;

				int iArrayLength;
				bool bInitializeArray;
	
				// Initialize.
				m_ReferenceNumberQualifiers = null;

				// Read in length of array.
				iArrayLength = reader_.ReadInt32();
				bInitializeArray = iArrayLength >= 0;
				if(bInitializeArray)
				{
					// Initialize the array.
					m_ReferenceNumberQualifiers = new ReferenceNumberQualifier[iArrayLength];

					// Loop and load the array.
					for(int i = 0; i < iArrayLength; i++)
					{
						m_ReferenceNumberQualifiers[i] = ReferenceNumberQualifier.Deserialize(reader_, serializationContext);
					}
				}
			}
			else
			{
				// The values follow in the passed reader.
				BinaryReader reader_ = reader;

				int iArrayLength;
				bool bInitializeArray;

				// Boolean declarations.
				bool isNull;
	
				// Initialize.
				m_ReferenceNumberQualifiers = null;
				m_MobileXDockResponse = null;

				// Read in length of array.
				iArrayLength = reader_.ReadInt32();
				// -1 means a null array and 0 an empty one.
				bInitializeArray = iArrayLength >= 0;
				if(bInitializeArray)
				{
					// Initialize the array.
					m_ReferenceNumberQualifiers = new ReferenceNumberQualifier[iArrayLength];

					// Loop and load the array.
					for(int i = 0; i < iArrayLength; i++)
					{
						m_ReferenceNumberQualifiers[i] = ReferenceNumberQualifier.Deserialize(reader_, serializationContext);
					}
				}

				// Read data.
				isNull = reader_.ReadBoolean();
				if(!isNull)
				{
					m_MobileXDockResponse = Configuration.MobileXDockResponse.Deserialize(reader_, serializationContext);
				}
			}
		}

		public void GetObjectData(
			SerializationInfo info, 
			StreamingContext context
			)
		{
			MemoryStream theStream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(theStream, new UTF8Encoding(false, true));
			this.Serialize(writer, new DomainObjectSerializationContext());
			
			writer.Flush();

			// Take the binary data we just loaded and stick
			// it in as an array of bytes.
			info.AddValue("data", theStream.ToArray(), typeof(byte[]));
		}

		public void Serialize(BinaryWriter info)
		{
			MemoryStream theStream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(theStream, new UTF8Encoding(false, true));
			this.Serialize(writer, new DomainObjectSerializationContext());

			writer.Flush();

			// Take the binary data we just loaded and stick
			// it in as an array of bytes.
			info.Write(theStream.ToArray());
		}

		/// <summary>
		/// Same entry layout as in the shipment class: a length, then either the id alone for a
		/// repeat reference, or the id, the version block and the members.
		/// </summary>
		public void Serialize(
			BinaryWriter info, 
			DomainObjectSerializationContext serializationContext
			)
		{
			// We have to handle the rare case where we're
			// serializing a circular reference.  We declare
			// a stream and a secondary writer.  We'll
			// dump data out to the second stream and
			// then write the contents out all at once.
			// This way we know the length of the
			// data we're going to write out ahead of time.
			uint? objectId = serializationContext.GetObjectId(this);
			MemoryStream innerMemStream = new MemoryStream();
			BinaryWriter innerMemWriter = new BinaryWriter(innerMemStream, new UTF8Encoding(false, true));
			if(objectId.HasValue == true)
			{
				// Already serialized, just output the id to the
				// stream.
				innerMemWriter.Write(objectId.Value);
				innerMemWriter.Flush();

				// Now write the contents out.
				byte[] objectData = innerMemStream.ToArray();
				info.Write(objectData.Length);
				info.Write(objectData, 0, objectData.Length);
			}
			else
			{
				// Put ourselves in the table.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);

				// Indicate that we're about to output this object
				// and increment the serialized object table index.
				innerMemWriter.Write(serializationContext.ObjectIndex++);

				// Need to serialize this object.
				MemoryStream memoryStream = new MemoryStream();
				BinaryWriter memoryWriter = new BinaryWriter(memoryStream, new UTF8Encoding(false, true));

				// Store version information.
				memoryWriter.Write(Version);
				memoryWriter.Flush();

				// Now write the version block out.
				byte[] innerObjectData = memoryStream.ToArray();
				int innerObjectDataLength = innerObjectData.Length;
				innerMemWriter.Write(innerObjectDataLength);
				innerMemWriter.Write(innerObjectData, 0, innerObjectData.Length);

				// Serialize the data members of this class.
				if(m_ReferenceNumberQualifiers != null)
				{
					// Store the number of elements that follow.
					innerMemWriter.Write(ReferenceNumberQualifiers.Length);
					for(int i = 0; i < m_ReferenceNumberQualifiers.Length; i++)
					{
						m_ReferenceNumberQualifiers[i].Serialize(innerMemWriter, serializationContext);
					}
				}
				else
				{
					innerMemWriter.Write(-1);
				}

				// Serialize the data members of this class.
				innerMemWriter.Write(m_MobileXDockResponse == null);
				if(m_MobileXDockResponse != null)
				{
					m_MobileXDockResponse.Serialize(innerMemWriter, serializationContext);
				}

				// Make sure our binary data is flushed.
				innerMemWriter.Flush();

				// Now write the contents out.
				byte[] objectData = innerMemStream.ToArray();
				info.Write(objectData.Length);
				info.Write(objectData, 0, objectData.Length);
			}
		}

		public override string ToString()
		{
			string outStr = base.ToString() + "\n";
			outStr += "version = " + this.Version + "\n";
			
			if(m_ReferenceNumberQualifiers != null)
			{
				foreach(ReferenceNumberQualifier obj in m_ReferenceNumberQualifiers)
				{
					outStr += obj.ToString();
				}
			}
			if(m_MobileXDockResponse != null)
			{
				outStr += m_MobileXDockResponse.ToString();
			}
			return outStr;
		}
		

		public override void Validate()
		{
			if(m_ReferenceNumberQualifiers != null)
			{
				foreach(ReferenceNumberQualifier obj in m_ReferenceNumberQualifiers)
				{
					obj.Validate();
				}
			}
			if(m_MobileXDockResponse != null)
			{
				m_MobileXDockResponse.Validate();
			}
		}

		private ReferenceNumberQualifier[] m_ReferenceNumberQualifiers;
		private Configuration.MobileXDockResponse m_MobileXDockResponse;
	}
}
