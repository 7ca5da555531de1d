namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	using System;
	using System.IO;
	using System.Text;
	using PELVAVIO.Common.CompactFramework;

	/// <summary>
	/// NextIntEntity domain object.
	/// </summary>
	[Serializable()]
	public class NextIntEntity : DomainObject, System.Runtime.Serialization.ISerializable, PELVAVIO.Common.CompactFramework.IBinarySerializable
	{
		#region Member Variables
		/// <summary>
		/// Int32.MinValue marks a field that was never set; both constructors and DeserializeValues
		/// reset to it.
		/// </summary>
		private int m_EM_SHIPMENT_ID;
		private int m_NEXT_INT_ENTITY_ID;
		#endregion
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of <c>NextIntEntity</c>.
		/// </summary>
		public NextIntEntity()
		{
			this.m_EM_SHIPMENT_ID = System.Int32.MinValue;
			this.m_NEXT_INT_ENTITY_ID = System.Int32.MinValue;
		}

		#endregion

		#region Serialization	

		/// <summary>
		/// Constructor called upon deserialization.
		/// Implements ISerializable.
		/// </summary>
		public NextIntEntity(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			m_EM_SHIPMENT_ID = System.Int32.MinValue;
			m_NEXT_INT_ENTITY_ID = System.Int32.MinValue;
			byte[] rawData = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream ms = new MemoryStream(rawData);
			BinaryReader reader = new BinaryReader(ms, new System.Text.UTF8Encoding(false,true));
			int length = reader.ReadInt32();
			ms = new MemoryStream(reader.ReadBytes(length));
			reader = new BinaryReader(ms, new System.Text.UTF8Encoding(false,true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
	  		// The id is registered before values are read, so a back-reference resolves to this
	  		// instance.
	  		serializationContext.AddObject(objectId, this);
			this.DeserializeValues(reader, serializationContext);
		}

		#endregion //Serialization

		#region Public Properties

		/// <summary>
		/// Gets/Constrains the EM_SHIPMENT_ID
		/// </summary>
		public int EM_SHIPMENT_ID 
		{
			get
			{
				return m_EM_SHIPMENT_ID;
			}
			set
			{
				this.m_EM_SHIPMENT_ID = value;
			}
		}

		/// <summary>
		/// Gets/Constrains the NEXT_INT_ENTITY_ID
		/// </summary>
		public int NEXT_INT_ENTITY_ID 
		{
			get
			{
				return m_NEXT_INT_ENTITY_ID;
			}
			set
			{
				this.m_NEXT_INT_ENTITY_ID = value;
			}
		}

		#endregion //Public Properties
		#region Public Methods
	 			
		public override string TypeName
		{
			get
			{
				return "NextIntEntity";
			}
		}

		public override string Version
		{
			get
			{
				// Written first, but DeserializeValues does not branch on it, so any new version
				// must keep this field order.
				return "1.0.0.0";
			}
		}
		/// <summary>
		/// Deserializes <c>this</c> from <c>info</c>.
		/// Implements <c>IBinarySerializable</c>.
		/// </summary>
		public void Deserialize(BinaryReader info)
		{
			// Layout: an Int32 length, then a block holding a UInt32 object id and the values. A
			// fresh context means ids are not shared.
			int length = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(length));
			BinaryReader reader = new BinaryReader(ms, new System.Text.UTF8Encoding(false,true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
	  		serializationContext.AddObject(objectId, this);
			this.DeserializeValues(reader, serializationContext);

		}

		/// <summary>
		/// Deserializes <c>NextIntEntity</c> from <c>info</c>.
		/// </summary>
		public static new NextIntEntity Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int length = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(length));
			info = new BinaryReader(ms, new System.Text.UTF8Encoding(false,true));
			uint objectId = info.ReadUInt32();
			// A repeated id returns the earlier instance, because only a reference was written for
			// it.
			object alreadyCreatedObject = serializationContext.GetObjectById(objectId);
			if (alreadyCreatedObject != null)
			{
				return (NextIntEntity)alreadyCreatedObject;
			}
			NextIntEntity newNextIntEntity = new NextIntEntity();
			serializationContext.AddObject(objectId, newNextIntEntity);
			newNextIntEntity.DeserializeValues(info, serializationContext);
			return newNextIntEntity;
		}

		/// <summary>
		/// Deserializes <c>NextIntEntity</c> from <c>reader</c>.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			this.m_EM_SHIPMENT_ID = System.Int32.MinValue;
			this.m_NEXT_INT_ENTITY_ID = System.Int32.MinValue;
			// The inner length prefix keeps reading within this object's value block.
			int length = reader.ReadInt32();
			MemoryStream ms = new MemoryStream(reader.ReadBytes(length));
			reader = new BinaryReader(ms, new System.Text.UTF8Encoding(false,true));
			// Version
			string fileVersion = reader.ReadString();
			
			this.m_EM_SHIPMENT_ID = reader.ReadInt32();
			this.m_NEXT_INT_ENTITY_ID = reader.ReadInt32();
		}

		/// <summary>
		/// Serializes <c>this</c> to <c>info</c>.
		/// Implements <c>ISerializable</c>.
		/// </summary>
		public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
			// A fresh context gives id 0, so the values are always written in full.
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
			MemoryStream memStream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(memStream, new System.Text.UTF8Encoding(false,true));
			
			this.Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			// No length prefix is added here; the one from Serialize is enough.
			info.Write(memStream.ToArray());
		
		}

		/// <summary>
		/// Serializes <c>NextIntEntity</c> to <c>info</c>.
		/// </summary>
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			// A non-null id means the object was already written in this context, so only its id
			// is emitted.
			uint? objectId = serializationContext.GetObjectId(this);
			MemoryStream memStream; 
			BinaryWriter writer; 
			byte[] rawData;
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
				// Registered under ObjectIndex before the increment, so the written id equals the
				// stored one.
				serializationContext.AddObject(serializationContext.ObjectIndex, (object)this);
				writer = new BinaryWriter(new MemoryStream(),new System.Text.UTF8Encoding(false,true));
				//Write out the newly created object id
				writer.Write((uint)serializationContext.ObjectIndex++);
				memStream = new MemoryStream();
				BinaryWriter inverseOrderBinaryWriter = new BinaryWriter(memStream,new System.Text.UTF8Encoding(false,true));
				// The field order must match DeserializeValues: version, EM_SHIPMENT_ID,
				// NEXT_INT_ENTITY_ID.
				inverseOrderBinaryWriter.Write(this.Version);
				inverseOrderBinaryWriter.Write(this.m_EM_SHIPMENT_ID);
				inverseOrderBinaryWriter.Write(this.m_NEXT_INT_ENTITY_ID);
				inverseOrderBinaryWriter.Flush();
				byte[] inverseRawData = ((MemoryStream)inverseOrderBinaryWriter.BaseStream).ToArray();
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
		/// Returns a string representation for this <c>NextIntEntity</c> domain object.
		/// </summary>
		public override string ToString()
		{
			string DebugMessage = base.ToString()+"\n";
			DebugMessage = DebugMessage + "version = " + this.Version + "\n";
			DebugMessage = DebugMessage + "m_EM_SHIPMENT_ID = " + this.m_EM_SHIPMENT_ID + "\n";
			DebugMessage = DebugMessage + "m_NEXT_INT_ENTITY_ID = " + this.m_NEXT_INT_ENTITY_ID + "\n";
			return DebugMessage;
		}
			
		#endregion
		public override void Validate()
		{
		}
	}
}
