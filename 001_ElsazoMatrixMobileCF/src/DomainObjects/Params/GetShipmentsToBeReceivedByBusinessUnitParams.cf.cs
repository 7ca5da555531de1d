namespace Elsazo.MatrixMobile.CF.DomainObjects.Params
{
	using System;
	using System.IO;
	using System.Text;
	using PELVAVIO.Common.CompactFramework;

	/// <summary>
	/// Parameter class for "GetShipmentsToBeReceivedByBusinessUnit".
	/// </summary>
	[Serializable()]
	public class GetShipmentsToBeReceivedByBusinessUnitParams : DomainObject, System.Runtime.Serialization.ISerializable, PELVAVIO.Common.CompactFramework.IBinarySerializable
	{
	
		#region Member Variables
	
		private int m_DEST_ENTITY_ID;
		private DateTime m_DATE_1;
		private DateTime m_DATE_2;
		private int m_BUSINESS_UNIT_ID;
		private bool m_INCLUDE_RECEIVED_SHIPMENTS;
		private bool m_EXCLUDE_PENDING_UPLOADS;
		/// <summary>
		/// Kept next to a separate null flag, and both are serialized. The flag can be set on its
		/// own, so a mismatch between the two survives a round trip.
		/// </summary>
		private string m_UNIT_LOCATION;
		private bool m_UNIT_LOCATIONIsNull;
		#endregion
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of <c>GetShipmentsToBeReceivedByBusinessUnitParams</c>.
		/// </summary>
		public GetShipmentsToBeReceivedByBusinessUnitParams()
		{
			// These defaults must match the reset at the top of DeserializeValues, because fields
			// missing from an older payload keep those values.
			this.m_DEST_ENTITY_ID = System.Int32.MinValue;
			this.m_DATE_1 = System.DateTime.MinValue;
			this.m_DATE_2 = System.DateTime.MinValue;
			this.m_BUSINESS_UNIT_ID = System.Int32.MinValue;
			this.m_INCLUDE_RECEIVED_SHIPMENTS = false;
			this.m_EXCLUDE_PENDING_UPLOADS = false;
			this.m_UNIT_LOCATION = null;
			this.m_UNIT_LOCATIONIsNull = true;
		}
		#endregion
		
		#region Serialization	

		/// <summary>
		/// Constructor called upon deserialization.
		/// Implements ISerializable.
		/// </summary>
		public GetShipmentsToBeReceivedByBusinessUnitParams(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			m_DEST_ENTITY_ID = System.Int32.MinValue;
			this.m_DATE_1 = System.DateTime.MinValue;
			this.m_DATE_2 = System.DateTime.MinValue;
			m_BUSINESS_UNIT_ID = System.Int32.MinValue;
			m_INCLUDE_RECEIVED_SHIPMENTS = false;
			m_EXCLUDE_PENDING_UPLOADS = false;
			m_UNIT_LOCATION = null;
			m_UNIT_LOCATIONIsNull = true;
			// The "data" bytes are the output of GetObjectData: an int32 chunk length, then a
			// chunk holding a uint object id and the length-prefixed payload.
			byte[] rawData = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream ms = new MemoryStream(rawData);
			// UTF8Encoding(false, true) writes no byte-order mark and throws on invalid UTF-8, so
			// a corrupt UNIT_LOCATION string fails here and is not silently altered.
			BinaryReader reader = new BinaryReader(ms, new System.Text.UTF8Encoding(false,true));
			int length = reader.ReadInt32();
			ms = new MemoryStream(reader.ReadBytes(length));
			reader = new BinaryReader(ms, new System.Text.UTF8Encoding(false,true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
	  		// The id is registered before the values are read, so a later lookup of the same id
	  		// within this context returns this instance.
	  		serializationContext.AddObject(objectId, this);
			this.DeserializeValues(reader, serializationContext);
		}

		#endregion //Serialization

		#region Public Properties

		/// <summary>
		/// Gets/Constrains the DEST_ENTITY_ID
		/// </summary>
		public int DEST_ENTITY_ID
		{
			get
			{
				return m_DEST_ENTITY_ID;
			}
			set
			{
				this.m_DEST_ENTITY_ID = value;
			}
		}

		/// <summary>
		/// Gets/Constrains the DATE_1
		/// </summary>
		public DateTime DATE_1
		{
			get
			{
				return m_DATE_1;
			}
			set
			{
				this.m_DATE_1 = value;
			}
		}

		/// <summary>
		/// Gets/Constrains the DATE_2
		/// </summary>
		public DateTime DATE_2
		{
			get
			{
				return m_DATE_2;
			}
			set
			{
				this.m_DATE_2 = value;
			}
		}

		/// <summary>
		/// Gets/Constrains the BUSINESS_UNIT_ID
		/// </summary>
		public int BUSINESS_UNIT_ID
		{
			get
			{
				return m_BUSINESS_UNIT_ID;
			}
			set
			{
				this.m_BUSINESS_UNIT_ID = value;
			}
		}

		/// <summary>
		/// Gets/Constrains the INCLUDE_RECEIVED_SHIPMENTS
		/// </summary>
		public bool INCLUDE_RECEIVED_SHIPMENTS
		{
			get
			{
				return m_INCLUDE_RECEIVED_SHIPMENTS;
			}
			set
			{
				this.m_INCLUDE_RECEIVED_SHIPMENTS = value;
			}
		}

		/// <summary>
		/// Gets/Constrains the EXCLUDE_PENDING_UPLOADS
		/// </summary>
		public bool EXCLUDE_PENDING_UPLOADS
		{
			get
			{
				return m_EXCLUDE_PENDING_UPLOADS;
			}
			set
			{
				this.m_EXCLUDE_PENDING_UPLOADS = value;
			}
		}

		/// <summary>
		/// Gets/Constrains the UNIT_LOCATION
		/// </summary>
		public string UNIT_LOCATION
		{
			get
			{
				return m_UNIT_LOCATION;
			}
			set
			{
				this.m_UNIT_LOCATION = value;
				// Keeps the null flag in step with the value whenever the string itself is set.
				if (value==null)
				{
					m_UNIT_LOCATIONIsNull = true;
				}
				else
				{
					m_UNIT_LOCATIONIsNull = false;
				}
			}
		}

		/// <summary>
		/// Gets/Constrains whether UNIT_LOCATION is null.
		/// </summary>
		public bool UNIT_LOCATIONIsNull
		{
			get
			{
				return m_UNIT_LOCATIONIsNull;
			}
			// Changes only the flag and leaves m_UNIT_LOCATION unchanged, so the two can disagree.
			set
			{
				this.m_UNIT_LOCATIONIsNull = value;
			}
		}
		#endregion //Public Properties

		#region Public Methods
	 			
		public override string TypeName
		{
			get
			{
				return "GetShipmentsToBeReceivedByBusinessUnitParams";
			}
		}

		public override string Version
		{
			get
			{
				return "2.1.0.0";
			}
		}
		/// <summary>
		/// Deserializes <c>this</c> from <c>info</c>.
		/// Implements <c>IBinarySerializable</c>.
		/// </summary>
		public void Deserialize(BinaryReader info)
		{
			// Reads exactly the prefixed chunk length, so the caller's reader ends up positioned
			// just after this object.
			int length = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(length));
			BinaryReader reader = new BinaryReader(ms, new System.Text.UTF8Encoding(false,true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
	  		serializationContext.AddObject(objectId, this);
			this.DeserializeValues(reader, serializationContext);

		}

		/// <summary>
		/// Deserializes <c>GetShipmentsToBeReceivedByBusinessUnitParams</c> from <c>info</c>.
		/// </summary>
		public static new GetShipmentsToBeReceivedByBusinessUnitParams Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			// When the id is already in the context, the rest of the chunk is ignored and the
			// existing instance is returned. The whole chunk was already consumed, so the outer
			// stream stays aligned.
			int length = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(length));
			info = new BinaryReader(ms, new System.Text.UTF8Encoding(false,true));
			uint objectId = info.ReadUInt32();
			object alreadyCreatedObject = serializationContext.GetObjectById(objectId);
			if (alreadyCreatedObject != null)
			{
				return (GetShipmentsToBeReceivedByBusinessUnitParams)alreadyCreatedObject;
			}
			// Registered before its values are read, as in the constructor.
			GetShipmentsToBeReceivedByBusinessUnitParams newGetShipmentsToBeReceivedByBusinessUnitParams = new GetShipmentsToBeReceivedByBusinessUnitParams();
			serializationContext.AddObject(objectId, newGetShipmentsToBeReceivedByBusinessUnitParams);
			newGetShipmentsToBeReceivedByBusinessUnitParams.DeserializeValues(info, serializationContext);
			return newGetShipmentsToBeReceivedByBusinessUnitParams;
		}

		/// <summary>
		/// Deserializes <c>GetShipmentsToBeReceivedByBusinessUnitParams</c> from <c>reader</c>.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			this.m_DEST_ENTITY_ID = System.Int32.MinValue;
			this.m_DATE_1 = System.DateTime.MinValue;
			this.m_DATE_2 = System.DateTime.MinValue;
			this.m_BUSINESS_UNIT_ID = System.Int32.MinValue;
			this.m_INCLUDE_RECEIVED_SHIPMENTS = false;
			this.m_EXCLUDE_PENDING_UPLOADS = false;
			this.m_UNIT_LOCATION = null;
			this.m_UNIT_LOCATIONIsNull = true;
			// The payload is read into its own stream, so any trailing bytes it holds beyond the
			// fields read here are skipped without disturbing the outer reader.
			int length = reader.ReadInt32();
			MemoryStream ms = new MemoryStream(reader.ReadBytes(length));
			reader = new BinaryReader(ms, new System.Text.UTF8Encoding(false,true));
			// Version
			string fileVersion = reader.ReadString();
			
			if (fileVersion == "2.0.0.0") 
			{
				this.m_DEST_ENTITY_ID = reader.ReadInt32();
				// Only ticks are stored, so the DateTime comes back with an unspecified Kind
				// whatever Kind it had when written.
				this.m_DATE_1 = new DateTime(reader.ReadInt64());
				this.m_DATE_2 = new DateTime(reader.ReadInt64());
				this.m_BUSINESS_UNIT_ID = reader.ReadInt32();
				this.m_INCLUDE_RECEIVED_SHIPMENTS = reader.ReadBoolean();
			}
			else
			{
				this.m_DEST_ENTITY_ID = reader.ReadInt32();
				this.m_DATE_1 = new DateTime(reader.ReadInt64());
				this.m_DATE_2 = new DateTime(reader.ReadInt64());
				this.m_BUSINESS_UNIT_ID = reader.ReadInt32();
				this.m_INCLUDE_RECEIVED_SHIPMENTS = reader.ReadBoolean();
				this.m_EXCLUDE_PENDING_UPLOADS = reader.ReadBoolean();
				// A true marker means the value was null and no string follows. False means a
				// length-prefixed string comes next.
				bool nullCheckUNIT_LOCATION = reader.ReadBoolean();
				this.m_UNIT_LOCATION = nullCheckUNIT_LOCATION ? null : reader.ReadString();
				// The stored null flag is read separately and is not derived from the string just
				// read.
				this.m_UNIT_LOCATIONIsNull = reader.ReadBoolean();
			}
		}

		/// <summary>
		/// Serializes <c>this</c> to <c>info</c>.
		/// Implements <c>ISerializable</c>.
		/// </summary>
		public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			// A fresh context means this object is always written in full and never as a
			// back-reference.
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
			this.Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", ms.ToArray(), typeof(byte[]));
		}
		/// <summary>
		/// Serializes <c>this</c> to <c>info</c>.
		/// Used by IDomainObject-derived types
		/// that need to call the base implemmentation.
		/// Implements <c>IBinarySerializable</c>.
		/// </summary>
		public void Serialize(BinaryWriter info)
		{
			// Write(byte[]) copies the raw bytes with no extra length prefix, so the output is the
			// same as calling Serialize(info, new context) directly.
			MemoryStream memStream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(memStream, new System.Text.UTF8Encoding(false,true));
			
			this.Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.Write(memStream.ToArray());
		
		}

		/// <summary>
		/// Serializes <c>GetShipmentsToBeReceivedByBusinessUnitParams</c> to <c>info</c>.
		/// </summary>
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			uint? objectId = serializationContext.GetObjectId(this);
			MemoryStream memStream; 
			BinaryWriter writer; 
			byte[] rawData;
			// A back-reference is an int32 length of 4 followed by the 4-byte uint id.
			if (objectId != null)
			{
				writer = new BinaryWriter(new MemoryStream(), new System.Text.UTF8Encoding(false,true));
				//Write out the object id
				writer.Write((uint)objectId);
				writer.Flush();
				//Write out the data
				rawData = ((MemoryStream)writer.BaseStream).ToArray();
				info.Write(rawData.Length); //Length of this object reference
				info.Write(rawData, 0, rawData.Length); //Data of object reference

				//done
			}
			else
			{
				// The current ObjectIndex becomes this object's id and is then post-incremented.
				// For example, if ObjectIndex is 3, this object is written as id 3 and the next
				// new object gets 4.
				serializationContext.AddObject(serializationContext.ObjectIndex, (object)this);
				writer = new BinaryWriter(new MemoryStream(),new System.Text.UTF8Encoding(false,true));
				//Write out the newly created object id
				writer.Write((uint)serializationContext.ObjectIndex++);
				memStream = new MemoryStream();
				BinaryWriter inverseOrderBinaryWriter = new BinaryWriter(memStream,new System.Text.UTF8Encoding(false,true));
				// The order of the writes below must match the else branch of DeserializeValues
				// exactly.
				inverseOrderBinaryWriter.Write(this.Version);
				inverseOrderBinaryWriter.Write(this.m_DEST_ENTITY_ID);
				inverseOrderBinaryWriter.Write(this.m_DATE_1.Ticks);
				inverseOrderBinaryWriter.Write(this.m_DATE_2.Ticks);
				inverseOrderBinaryWriter.Write(this.m_BUSINESS_UNIT_ID);
				inverseOrderBinaryWriter.Write(this.m_INCLUDE_RECEIVED_SHIPMENTS);
				inverseOrderBinaryWriter.Write(this.m_EXCLUDE_PENDING_UPLOADS);
				// Writes true when the value is null, so the string follows only when it is
				// non-null. This matches the read of the marker and string in DeserializeValues.
				inverseOrderBinaryWriter.Write(this.m_UNIT_LOCATION==null);
				if (this.m_UNIT_LOCATION!=null)
				{
					inverseOrderBinaryWriter.Write(this.m_UNIT_LOCATION);
				}
				inverseOrderBinaryWriter.Write(this.m_UNIT_LOCATIONIsNull);
				inverseOrderBinaryWriter.Flush();
				byte[] inverseRawData = ((MemoryStream)inverseOrderBinaryWriter.BaseStream).ToArray();
				// Example with UNIT_LOCATION null: the version string takes 8 bytes (a length byte
				// plus 7 characters), and the fields take 4+8+8+4+1+1+1+1 bytes, for a payload of
				// 36. The chunk is then 4+4+36=44 bytes, and info receives a 4-byte length plus
				// those 44 bytes, 48 in all.
				int inverseLength = inverseRawData.Length;
				//Write out the object length as an integer
				writer.Write(inverseLength);
				//Write out the object contents as binary
				writer.Write(inverseRawData, 0, inverseRawData.Length);

				writer.Flush();
				//get the raw data
				rawData = ((MemoryStream)writer.BaseStream).ToArray();

				//Write out the actual data
				info.Write(rawData.Length); //Length of ...
				info.Write(rawData, 0, rawData.Length);  //... of data followed by data.
			}
		}

		/// <summary>
		/// Returns a string representation for this <c>GetShipmentsToBeReceivedByBusinessUnitParams</c> parameter set.
		/// </summary>
		public override string ToString()
		{
			// The output does not include the UNIT_LOCATIONIsNull flag.
			string DebugMessage = base.ToString()+"\n";
			DebugMessage = DebugMessage + "version = " + this.Version + "\n";
			DebugMessage = DebugMessage + "m_DEST_ENTITY_ID = " + this.m_DEST_ENTITY_ID + "\n";
			DebugMessage = DebugMessage + "m_DATE_1 = " + this.m_DATE_1 + "\n";
			DebugMessage = DebugMessage + "m_DATE_2 = " + this.m_DATE_2 + "\n";
			DebugMessage = DebugMessage + "m_BUSINESS_UNIT_ID = " + this.m_BUSINESS_UNIT_ID + "\n";
			DebugMessage = DebugMessage + "m_INCLUDE_RECEIVED_SHIPMENTS = " + this.m_INCLUDE_RECEIVED_SHIPMENTS + "\n";
			DebugMessage = DebugMessage + "m_EXCLUDE_PENDING_UPLOADS = " + this.m_EXCLUDE_PENDING_UPLOADS + "\n";
			DebugMessage = DebugMessage + "m_UNIT_LOCATION = " + this.m_UNIT_LOCATION + "\n";
			return DebugMessage;
		}
			
		#endregion //Public Methods
		
		public override void Validate()
		{
		}
		
	} //GetShipmentsToBeReceivedByBusinessUnitParams
} //Elsazo.MatrixMobile.CF.DomainObjects.Params
