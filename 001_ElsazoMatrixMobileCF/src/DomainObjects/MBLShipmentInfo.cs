namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	using System;

	using PELVAVIO.Common.CompactFramework;

	using System.Text;
	using System.IO;

	/// <summary>
	/// Data object holding pickup and delivery shipments, extended shipment data, reference
	/// qualifiers and instruction types, saved as a length-prefixed block of object id, version
	/// block and arrays.
	/// </summary>
	[Serializable()]
	public class MBLShipmentInfo : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		public MBLShipmentInfo()
		{
			m_PICKUP_SHIPMENTS = null;
			m_DELIVERY_SHIPMENTS = null;
			m_SHIPMENT_EX = null;
			m_REFERENCE_QUALIFIERS = null;
			m_SHIPPING_INSTRUCTION_TYPES = null;
		}

		/// <summary>
		/// Restores from a "data" byte array written by GetObjectData: an outer length, then the
		/// object id, then the values. A fresh context is used, so ids are only shared within this
		/// one payload.
		/// </summary>
		public MBLShipmentInfo(
			PELVAVIO.Common.CompactFramework.SerializationInfo info, 
			StreamingContext context
			)
		{
			m_PICKUP_SHIPMENTS = null;
			m_DELIVERY_SHIPMENTS = null;
			m_SHIPMENT_EX = null;
			m_REFERENCE_QUALIFIERS = null;
			m_SHIPPING_INSTRUCTION_TYPES = null;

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
			// Registering this instance before reading the members lets a nested reference back to
			// the same id resolve to this object instead of creating a second copy.
			serializationContext.AddObject(objectId, this);

			// Read everything else in.
			DeserializeValues(dataReader, serializationContext);
		}

		public Shipment[] PICKUP_SHIPMENTS
		{
			get
			{
				return m_PICKUP_SHIPMENTS;
			}
			set
			{
				m_PICKUP_SHIPMENTS = value;
			}
		}

		public Shipment[] DELIVERY_SHIPMENTS
		{
			get
			{
				return m_DELIVERY_SHIPMENTS;
			}
			set
			{
				m_DELIVERY_SHIPMENTS = value;
			}
		}

		public ShipmentEx[] SHIPMENT_EX
		{
			get
			{
				return m_SHIPMENT_EX;
			}
			set
			{
				m_SHIPMENT_EX = value;
			}
		}

		public ReferenceNumberQualifier[] REFERENCE_QUALIFIERS
		{
			get
			{
				return m_REFERENCE_QUALIFIERS;
			}
			set
			{
				m_REFERENCE_QUALIFIERS = value;
			}
		}

		public ShippingInstructionType[] SHIPPING_INSTRUCTION_TYPES
		{
			get
			{
				return m_SHIPPING_INSTRUCTION_TYPES;
			}
			set
			{
				m_SHIPPING_INSTRUCTION_TYPES = value;
			}
		}


		public override string TypeName
		{
			get
			{
				return "MBLShipmentInfo";
			}
		}

		public override string Version
		{
			get
			{
				return "1.0.0.0";
			}
		}


		/// <summary>
		/// Entry point for a stream written by Serialize(BinaryWriter). It reads one
		/// length-prefixed block and starts a new id table, so it should not be used for an object
		/// nested inside another payload.
		/// </summary>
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
		/// Reads one length-prefixed entry. An id already in the context means the object was
		/// written earlier in this payload and the existing instance is returned; only the id was
		/// written for it, so nothing more is read.
		/// </summary>
		public static MBLShipmentInfo Deserialize(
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
				return (MBLShipmentInfo)theObj;
			}
			else
			{
				// Need to deserialize this object.
				MBLShipmentInfo restoredObj = new MBLShipmentInfo();

				// Add it to the serialization context.
				serializationContext.AddObject(objectId, restoredObj);

				// Deserialize the members of this class.
				restoredObj.DeserializeValues(info, serializationContext);

				// Return the object.
				return restoredObj;
			}
		}

		/// <summary>
		/// Expects the version block (a length, then the version string) followed by the five
		/// arrays in this fixed order. The order must match Serialize exactly, since nothing in the
		/// stream names a field.
		/// </summary>
		public virtual void DeserializeValues(
			BinaryReader reader, 
			DomainObjectSerializationContext serializationContext
			)
		{
			// Initialize.
			m_PICKUP_SHIPMENTS = null;
			m_DELIVERY_SHIPMENTS = null;
			m_SHIPMENT_EX = null;
			m_REFERENCE_QUALIFIERS = null;
			m_SHIPPING_INSTRUCTION_TYPES = null;

			// Read in length of data to follow.
			int dataLength = reader.ReadInt32();

			// Load up the data.
			MemoryStream dataStream = new MemoryStream(reader.ReadBytes(dataLength));
			// The version block is read through its own reader so its whole length is consumed
			// even if more fields are added to it later.
			BinaryReader dataReader = new BinaryReader(dataStream, new UTF8Encoding(false, true));

			// Get this version of the data.
			string dataVersion = dataReader.ReadString();

			// The values follow in the passed reader.
			BinaryReader reader_ = reader;

			int iArrayLength;
			bool bInitializeArray;

			// Initialize.
			m_PICKUP_SHIPMENTS = null;
			m_DELIVERY_SHIPMENTS = null;
			m_SHIPMENT_EX = null;
			m_REFERENCE_QUALIFIERS = null;
			m_SHIPPING_INSTRUCTION_TYPES = null;

			// Read in length of array.
			iArrayLength = reader_.ReadInt32();
			// A length of -1 marks a null array and 0 an empty one, so null and empty survive a
			// round trip as different values.
			bInitializeArray = iArrayLength >= 0;
			if(bInitializeArray)
			{
				// Initialize the array.
				m_PICKUP_SHIPMENTS = new Shipment[iArrayLength];

				// Loop and load the array.
				for(int i = 0; i < iArrayLength; i++)
				{
					m_PICKUP_SHIPMENTS[i] = Shipment.Deserialize(reader_, serializationContext);
				}
			}

			// Read in length of array.
			iArrayLength = reader_.ReadInt32();
			bInitializeArray = iArrayLength >= 0;
			if(bInitializeArray)
			{
				// Initialize the array.
				m_DELIVERY_SHIPMENTS = new Shipment[iArrayLength];

				// Loop and load the array.
				for(int i = 0; i < iArrayLength; i++)
				{
					m_DELIVERY_SHIPMENTS[i] = Shipment.Deserialize(reader_, serializationContext);
				}
			}

			// Read in length of array.
			iArrayLength = reader_.ReadInt32();
			bInitializeArray = iArrayLength >= 0;
			if(bInitializeArray)
			{
				// Initialize the array.
				m_SHIPMENT_EX = new ShipmentEx[iArrayLength];

				// Loop and load the array.
				for(int i = 0; i < iArrayLength; i++)
				{
					m_SHIPMENT_EX[i] = ShipmentEx.Deserialize(reader_, serializationContext);
				}
			}

			// Read in length of array.
			iArrayLength = reader_.ReadInt32();
			bInitializeArray = iArrayLength >= 0;
			if(bInitializeArray)
			{
				// Initialize the array.
				m_REFERENCE_QUALIFIERS = new ReferenceNumberQualifier[iArrayLength];

				// Loop and load the array.
				for(int i = 0; i < iArrayLength; i++)
				{
					m_REFERENCE_QUALIFIERS[i] = ReferenceNumberQualifier.Deserialize(reader_, serializationContext);
				}
			}

			// Read in length of array.
			iArrayLength = reader_.ReadInt32();
			bInitializeArray = iArrayLength >= 0;
			if(bInitializeArray)
			{
				// Initialize the array.
				m_SHIPPING_INSTRUCTION_TYPES = new ShippingInstructionType[iArrayLength];

				// Loop and load the array.
				for(int i = 0; i < iArrayLength; i++)
				{
					m_SHIPPING_INSTRUCTION_TYPES[i] = ShippingInstructionType.Deserialize(reader_, serializationContext);
				}
			}
		}

		/// <summary>
		/// Writes the whole object graph with a fresh id table and stores it under "data". The
		/// constructor that takes SerializationInfo reads that key back.
		/// </summary>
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

		/// <summary>
		/// The bytes go out with no extra length prefix. The nested Serialize already begins with
		/// its own length, which is what Deserialize(BinaryReader) reads first.
		/// </summary>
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
		/// Each entry is written as a length, then its bytes. A repeat reference carries only its
		/// uint id; a first reference carries the id, the version block and the members. Buffering
		/// in memory is what makes the length known up front.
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
				if(m_PICKUP_SHIPMENTS != null)
				{
					// Store the number of elements that follow.
					innerMemWriter.Write(PICKUP_SHIPMENTS.Length);
					for(int i = 0; i < m_PICKUP_SHIPMENTS.Length; i++)
					{
						m_PICKUP_SHIPMENTS[i].Serialize(innerMemWriter, serializationContext);
					}
				}
				else
				{
					// -1 stands for a null array and must stay in step with the length >= 0 check
					// in DeserializeValues.
					innerMemWriter.Write(-1);
				}

				// Serialize the data members of this class.
				if(m_DELIVERY_SHIPMENTS != null)
				{
					// Store the number of elements that follow.
					innerMemWriter.Write(DELIVERY_SHIPMENTS.Length);
					for(int i = 0; i < m_DELIVERY_SHIPMENTS.Length; i++)
					{
						m_DELIVERY_SHIPMENTS[i].Serialize(innerMemWriter, serializationContext);
					}
				}
				else
				{
					innerMemWriter.Write(-1);
				}

				// Serialize the data members of this class.
				if(m_SHIPMENT_EX != null)
				{
					// Store the number of elements that follow.
					innerMemWriter.Write(SHIPMENT_EX.Length);
					for(int i = 0; i < m_SHIPMENT_EX.Length; i++)
					{
						m_SHIPMENT_EX[i].Serialize(innerMemWriter, serializationContext);
					}
				}
				else
				{
					innerMemWriter.Write(-1);
				}

				// Serialize the data members of this class.
				if(m_REFERENCE_QUALIFIERS != null)
				{
					// Store the number of elements that follow.
					innerMemWriter.Write(REFERENCE_QUALIFIERS.Length);
					for(int i = 0; i < m_REFERENCE_QUALIFIERS.Length; i++)
					{
						m_REFERENCE_QUALIFIERS[i].Serialize(innerMemWriter, serializationContext);
					}
				}
				else
				{
					innerMemWriter.Write(-1);
				}

				// Serialize the data members of this class.
				if(m_SHIPPING_INSTRUCTION_TYPES != null)
				{
					// Store the number of elements that follow.
					innerMemWriter.Write(SHIPPING_INSTRUCTION_TYPES.Length);
					for(int i = 0; i < m_SHIPPING_INSTRUCTION_TYPES.Length; i++)
					{
						m_SHIPPING_INSTRUCTION_TYPES[i].Serialize(innerMemWriter, serializationContext);
					}
				}
				else
				{
					innerMemWriter.Write(-1);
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
			
			if(m_PICKUP_SHIPMENTS != null)
			{
				foreach(Shipment obj in m_PICKUP_SHIPMENTS)
				{
					outStr += obj.ToString();
				}
			}
			if(m_DELIVERY_SHIPMENTS != null)
			{
				foreach(Shipment obj in m_DELIVERY_SHIPMENTS)
				{
					outStr += obj.ToString();
				}
			}
			if(m_SHIPMENT_EX != null)
			{
				foreach(ShipmentEx obj in m_SHIPMENT_EX)
				{
					outStr += obj.ToString();
				}
			}
			if(m_REFERENCE_QUALIFIERS != null)
			{
				foreach(ReferenceNumberQualifier obj in m_REFERENCE_QUALIFIERS)
				{
					outStr += obj.ToString();
				}
			}
			if(m_SHIPPING_INSTRUCTION_TYPES != null)
			{
				foreach(ShippingInstructionType obj in m_SHIPPING_INSTRUCTION_TYPES)
				{
					outStr += obj.ToString();
				}
			}
			return outStr;
		}
		

		public override void Validate()
		{
			if(m_PICKUP_SHIPMENTS != null)
			{
				foreach(Shipment obj in m_PICKUP_SHIPMENTS)
				{
					obj.Validate();
				}
			}
			if(m_DELIVERY_SHIPMENTS != null)
			{
				foreach(Shipment obj in m_DELIVERY_SHIPMENTS)
				{
					obj.Validate();
				}
			}
			if(m_SHIPMENT_EX != null)
			{
				foreach(ShipmentEx obj in m_SHIPMENT_EX)
				{
					obj.Validate();
				}
			}
			if(m_REFERENCE_QUALIFIERS != null)
			{
				foreach(ReferenceNumberQualifier obj in m_REFERENCE_QUALIFIERS)
				{
					obj.Validate();
				}
			}
			if(m_SHIPPING_INSTRUCTION_TYPES != null)
			{
				foreach(ShippingInstructionType obj in m_SHIPPING_INSTRUCTION_TYPES)
				{
					obj.Validate();
				}
			}
		}

		private Shipment[] m_PICKUP_SHIPMENTS;
		private Shipment[] m_DELIVERY_SHIPMENTS;
		private ShipmentEx[] m_SHIPMENT_EX;
		private ReferenceNumberQualifier[] m_REFERENCE_QUALIFIERS;
		private ShippingInstructionType[] m_SHIPPING_INSTRUCTION_TYPES;
	}
}
