/*
 * Holds a shipment instruction record of three integer keys and an optional comment, and converts
 * it to and from a nested, length-prefixed binary format. GetObjectData and
 * Serialize(BinaryWriter) each create a fresh serialization context and delegate to
 * Serialize(writer, context). That method gives every instance an object id, so an instance met
 * again in the same context is written as a bare id reference. The SerializationInfo constructor
 * and both Deserialize methods read the frame and the id, register the instance, then call
 * DeserializeValues. DeserializeValues must read fields in exactly the order Serialize writes
 * them.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;

using PELVAVIO.Common.CompactFramework;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	[Serializable]
	public class ShipmentInstruction : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		/// <summary>
		/// Each int field uses Int32.MinValue to mean not set; both constructors and
		/// DeserializeValues assign it before any real value arrives.
		/// </summary>
		private int m_EM_SHIPMENT_SHIPPING_INSTRUCTION_ID;
		private int m_EM_SHIPMENT_ID;
		private int m_SHIPPING_INSTRUCTION_TYPE_ID;
		private string m_COMMENTS;
		/// <summary>
		/// The COMMENTS setter keeps this flag in step, but it has its own setter and is stored in
		/// the stream separately, so it can differ from whether m_COMMENTS is null.
		/// </summary>
		private bool m_COMMENTSIsNull;

		
		/// <summary>
		/// Initializes a new instance of the ShipmentInstruction class.
		/// </summary>
		public ShipmentInstruction()
		{
			m_EM_SHIPMENT_SHIPPING_INSTRUCTION_ID = Int32.MinValue;
			m_EM_SHIPMENT_ID = Int32.MinValue;
			m_SHIPPING_INSTRUCTION_TYPE_ID = Int32.MinValue;
			m_COMMENTS = null;
			m_COMMENTSIsNull = true;
		}
		

		/// <summary>
		/// Initializes a new instance of the ShipmentInstruction class from SerializationInfo.
		/// </summary>
		public ShipmentInstruction(SerializationInfo info, StreamingContext context)
		{
			m_EM_SHIPMENT_SHIPPING_INSTRUCTION_ID = Int32.MinValue;
			m_EM_SHIPMENT_ID = Int32.MinValue;
			m_SHIPPING_INSTRUCTION_TYPE_ID = Int32.MinValue;
			m_COMMENTS = null;
			m_COMMENTSIsNull = true;

			// Reads the blob stored by GetObjectData: an int length, then that many bytes holding
			// an object id followed by the length-prefixed value block.
			byte[] byteStream = (byte[])info.GetValue("data", typeof(byte[]));
    		MemoryStream memStream = new MemoryStream(byteStream);
    		BinaryReader reader = new BinaryReader(memStream, new System.Text.UTF8Encoding(false, true));

    		int length = reader.ReadInt32();
    		byte[] body = reader.ReadBytes(length);
    		memStream = new MemoryStream(body);
    		reader = new BinaryReader(memStream, new System.Text.UTF8Encoding(false, true));

    		uint objectId = reader.ReadUInt32();
    		DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
    		// Registers this instance under the stored id before reading its values, so a later
    		// reference to the same id resolves to this object.
    		serializationContext.AddObject(objectId, this);

    		this.DeserializeValues(reader, serializationContext);
		}

		/// <summary>
		/// A primary key of the EM_SHIPMENT_SHIPPING_INSTRUCTION.
		/// 
		/// An auto increment number
		/// </summary>
		public int EM_SHIPMENT_SHIPPING_INSTRUCTION_ID
		{
			get { return m_EM_SHIPMENT_SHIPPING_INSTRUCTION_ID; }
			set { m_EM_SHIPMENT_SHIPPING_INSTRUCTION_ID = value; }
		}

		/// <summary>
		/// A foreign key to the EM_SHIPMENT table.
		/// </summary>
		public int EM_SHIPMENT_ID
		{
			get { return m_EM_SHIPMENT_ID; }
			set { m_EM_SHIPMENT_ID = value; }
		}

		public int SHIPPING_INSTRUCTION_TYPE_ID
		{
			get { return m_SHIPPING_INSTRUCTION_TYPE_ID; }
			set { m_SHIPPING_INSTRUCTION_TYPE_ID = value; }
		}

		public string COMMENTS
		{
			get { return m_COMMENTS; }
			set 
			{ 
				m_COMMENTS = value; 
				if (value == null)
				{
					m_COMMENTSIsNull = true;
				}
				else
				{
					m_COMMENTSIsNull = false;
				}
			}
		}

		public bool COMMENTSIsNull
		{
			get { return m_COMMENTSIsNull; }
			set { m_COMMENTSIsNull = value; }
		}

		public override string TypeName
		{
			get { return "ShipmentInstruction"; }
		}

		public override string Version
		{
			get { return "1.0.0.0"; }
		}

		/// <summary>
		/// Fill this instance with values serialized to a stream.
		/// </summary>
		public void Deserialize(BinaryReader info)
		{
			// Reads the length-prefixed frame written by Serialize(BinaryWriter) and fills this
			// instance in place, without checking whether the id is already registered.
			int length = info.ReadInt32();
			MemoryStream memStream = new MemoryStream(info.ReadBytes(length));
			BinaryReader reader = new BinaryReader(memStream, new System.Text.UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			this.DeserializeValues(reader, serializationContext);		
		}

		/// <summary>
		/// Create a new instance of this object and fill it with values serialized to a stream.
		/// </summary>
		public static ShipmentInstruction Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int length = info.ReadInt32();
			MemoryStream memStream = new MemoryStream(info.ReadBytes(length));
			// Reading through a reader over only the framed bytes leaves the outer stream
			// positioned after this object, whatever is read below.
			info = new BinaryReader(memStream, new System.Text.UTF8Encoding(false, true));
    									
			uint objectId = info.ReadUInt32();
    		ShipmentInstruction domainObject = (ShipmentInstruction)serializationContext.GetObjectById(objectId);			
    		// A known id means the frame is a back-reference that holds only the id. In that case
    		// the registered instance is returned and no values are read.
    		if(domainObject == null)
    		{
    			domainObject = new ShipmentInstruction();
    			serializationContext.AddObject(objectId, domainObject);
    			
    			// Fill the domainObject with values from the stream.
    			domainObject.DeserializeValues(info, serializationContext);    		
    		}
    		
			return domainObject;
		}

		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			// Fields are reset first, so if a read below throws, any field not yet read holds its
			// default rather than an earlier value.
			m_EM_SHIPMENT_SHIPPING_INSTRUCTION_ID = Int32.MinValue;
			m_EM_SHIPMENT_ID = Int32.MinValue;
			m_SHIPPING_INSTRUCTION_TYPE_ID = Int32.MinValue;
			m_COMMENTS = null;
			m_COMMENTSIsNull = true;

			int length = reader.ReadInt32();
			MemoryStream memStream = new MemoryStream(reader.ReadBytes(length));
			BinaryReader info = new BinaryReader(memStream, new System.Text.UTF8Encoding(false, true));
			// The version string comes first, and every read that follows must match the write
			// order in Serialize exactly.
			string loadedVersion = info.ReadString();
			bool isNull;
			
			m_EM_SHIPMENT_SHIPPING_INSTRUCTION_ID = info.ReadInt32();
			m_EM_SHIPMENT_ID = info.ReadInt32();
			m_SHIPPING_INSTRUCTION_TYPE_ID = info.ReadInt32();
			// A true flag means no string follows, matching the conditional write in Serialize.
			isNull = info.ReadBoolean();
			m_COMMENTS = isNull? null : info.ReadString();
			m_COMMENTSIsNull = info.ReadBoolean();
		}

		/// <summary>
		/// Populate a SerializationInfo with data from this instance. Required by ISerializable.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream memStream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(memStream, new System.Text.UTF8Encoding(false, true));

			// A fresh context per call means ids restart for each top-level blob. Only instances
			// reached during this one call share ids.
			this.Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			
			info.AddValue("data", memStream.ToArray(), typeof(byte[]));
		}

		/// <summary>
		/// Serializes this instance to a stream. Required by IBinarySerializable.
		/// </summary>
		public void Serialize(BinaryWriter info)
		{
			MemoryStream memStream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(memStream, new System.Text.UTF8Encoding(false, true));

			this.Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			
			// BinaryWriter.Write(byte[]) adds no prefix of its own. The bytes already begin with
			// the int length written by the inner Serialize, and Deserialize(BinaryReader) reads
			// that length back.
			info.Write(memStream.ToArray());
		}

		/// <summary>
		/// Populate a BinaryWriter with data from this instance.
		/// This overload supports cyclic graphs of DomainObjects through the serialization context.
		/// </summary>
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			// A missing id means this instance has not yet been written in this context.
			uint? objectId = serializationContext.GetObjectId(this);
			MemoryStream tempMemStream = new MemoryStream();
			BinaryWriter tempWriter = new BinaryWriter(tempMemStream, new System.Text.UTF8Encoding(false, true));
			byte[] buffer;

			// have we already been visited?
			if(objectId.HasValue)
			{
				// A repeat visit writes a frame holding only the id: length 4, followed by the
				// four bytes of the uint.
				tempWriter.Write(objectId.Value);
				tempWriter.Flush();

				buffer = tempMemStream.ToArray();
				info.Write(buffer.Length);
				info.Write(buffer, 0, buffer.Length);
			}
			else
			{
				// register this object
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				// ObjectIndex is post-incremented. With ObjectIndex at 5, the object is registered
				// as 5, 5 is written, and the index becomes 6 for the next new object.
				tempWriter.Write(serializationContext.ObjectIndex++);

				MemoryStream tempMemStream2 = new MemoryStream();
				BinaryWriter tempWriter2 = new BinaryWriter(tempMemStream2, new System.Text.UTF8Encoding(false, true));
				tempWriter2.Write(this.Version);
				tempWriter2.Write(m_EM_SHIPMENT_SHIPPING_INSTRUCTION_ID);
				tempWriter2.Write(m_EM_SHIPMENT_ID);
				tempWriter2.Write(m_SHIPPING_INSTRUCTION_TYPE_ID);
				// The null flag comes before the string because BinaryWriter.Write(string) throws
				// on null.
				tempWriter2.Write(m_COMMENTS == null);
				if(m_COMMENTS != null){tempWriter2.Write(m_COMMENTS);}
				tempWriter2.Write(m_COMMENTSIsNull);

				tempWriter2.Flush();
				byte[] buffer2 = tempMemStream2.ToArray();
				int length = buffer2.Length;
				// The value block gets its own length prefix so that DeserializeValues reads
				// exactly those bytes and no more.
				tempWriter.Write(length);
				tempWriter.Write(buffer2, 0, buffer2.Length);

				tempWriter.Flush();

				buffer = tempMemStream.ToArray();
				info.Write(buffer.Length);
				info.Write(buffer, 0, buffer.Length);
			}
		}
		

		/// <summary>
		/// Return a string representation of this object. Useful for debugging.
		/// </summary>
		public override string ToString() 
		{
			string representation = base.ToString() + "\n";
			representation += "version = " + this.Version + "\n";
			representation += "m_EM_SHIPMENT_SHIPPING_INSTRUCTION_ID = " + m_EM_SHIPMENT_SHIPPING_INSTRUCTION_ID + "\n";
			representation += "m_EM_SHIPMENT_ID = " + m_EM_SHIPMENT_ID + "\n";
			representation += "m_SHIPPING_INSTRUCTION_TYPE_ID = " + m_SHIPPING_INSTRUCTION_TYPE_ID + "\n";
			representation += "m_COMMENTS = " + m_COMMENTS + "\n";
			return representation;
		}

		/// <summary>
		/// Check the validity of this object. Throws an Exception if there is a problem.
		/// </summary>
		public override void Validate()
		{
			// A null comment passes, and so does one of 255 characters. A 256-character comment
			// throws StringLengthException, reporting the limit 255 and the actual length 256.
			if(m_COMMENTS != null && m_COMMENTS.Length > 255){throw new StringLengthException(this.TypeName, this.Version, "m_COMMENTS", 255, m_COMMENTS.Length);}
		}

	}
}
