using System;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Text;
using System.IO;
using System.Data.SqlTypes;
using System.Security.Cryptography;
using System.Runtime.Serialization;
using PELVAVIO.Common.CompactFramework;
using System.Data;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;


namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	/// <summary>Class implements domain object: MBLServiceReferenceType</summary>
	[Serializable]
	public class MBLServiceReferenceType : DomainObject, ISerializable, IBinarySerializable
	{
		//attributes for MBLServiceReferenceType
		private int m_BUSINESS_UNIT_ID;
		private int m_SERVICE_ID;
		private int m_TMS_ENTITY_TYPE_ID;
		private int m_REFERENCE_TYPE_ID;
		private bool m_REQUIRED;

		/// <summary>Default construcor, initializes MBLServiceReferenceType object</summary>
		public MBLServiceReferenceType() 
		{
			// int.MinValue marks an ID as never set. REQUIRED has no null flag, so false cannot be
			// told apart from unset.
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_SERVICE_ID = int.MinValue;
			m_TMS_ENTITY_TYPE_ID = int.MinValue;
			m_REFERENCE_TYPE_ID = int.MinValue;
			m_REQUIRED = false;

		}

		/// <summary>
		/// Constructor, initializes MBLServiceReferenceType object from the binary
		/// data stored under "data" in the SerializationInfo
		/// </summary>
		public MBLServiceReferenceType(SerializationInfo info, StreamingContext context)
		{

			// These are reset to the same defaults as the default constructor before the stream is
			// read.
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_SERVICE_ID = int.MinValue;
			m_TMS_ENTITY_TYPE_ID = int.MinValue;
			m_REFERENCE_TYPE_ID = int.MinValue;
			m_REQUIRED = false;

			// The payload under "data" is exactly what GetObjectData wrote: an outer Int32 length,
			// then the object id, then the value block.
			byte[] data = (byte[])info.GetValue("data", typeof(byte[]));

			MemoryStream oMemoryStream = new MemoryStream(data);
			BinaryReader oBinaryReader = new BinaryReader(oMemoryStream, new UTF8Encoding(false, true));

			// This peels the outer length prefix. Only that many bytes are consumed from the
			// buffer.
			int binaryLength = oBinaryReader.ReadInt32();
			oMemoryStream = new MemoryStream(oBinaryReader.ReadBytes(binaryLength));
			oBinaryReader = new BinaryReader(oMemoryStream, new UTF8Encoding(false, true));
			uint objectId = oBinaryReader.ReadUInt32();

			// A fresh context is used because this object is the root of its own stream.
			DomainObjectSerializationContext context2 = new DomainObjectSerializationContext();

			// The id is registered before values are read, so a nested reference to the same id
			// resolves to this instance.
			context2.AddObject(objectId, this);

			DeserializeValues(oBinaryReader, context2);

		}

		/// <summary>
		/// Readwrite property, gets/sets value of BUSINESS_UNIT_ID
		/// </summary>
		public int BUSINESS_UNIT_ID
		{
			get 
			{
				return m_BUSINESS_UNIT_ID;
			}
			set 
			{
				m_BUSINESS_UNIT_ID = value;
			}
		} //BUSINESS_UNIT_ID


		/// <summary>
		/// Readwrite property, gets/sets value of SERVICE_ID
		/// </summary>
		public int SERVICE_ID
		{
			get 
			{
				return m_SERVICE_ID;
			}
			set 
			{
				m_SERVICE_ID = value;
			}
		} //SERVICE_ID


		/// <summary>
		/// Readwrite property, gets/sets value of TMS_ENTITY_TYPE_ID
		/// </summary>
		public int TMS_ENTITY_TYPE_ID
		{
			get 
			{
				return m_TMS_ENTITY_TYPE_ID;
			}
			set 
			{
				m_TMS_ENTITY_TYPE_ID = value;
			}
		} //TMS_ENTITY_TYPE_ID


		/// <summary>
		/// Readwrite property, gets/sets value of REFERENCE_TYPE_ID
		/// </summary>
		public int REFERENCE_TYPE_ID
		{
			get 
			{
				return m_REFERENCE_TYPE_ID;
			}
			set 
			{
				m_REFERENCE_TYPE_ID = value;
			}
		} //REFERENCE_TYPE_ID


		/// <summary>
		/// Readwrite property, gets/sets value of REQUIRED
		/// </summary>
		public bool REQUIRED
		{
			get 
			{
				return m_REQUIRED;
			}
			set 
			{
				m_REQUIRED = value;
			}
		} //REQUIRED


		/// <summary>
		/// Returns string indicating the type name of this object
		/// </summary>
		public override string TypeName
		{
			get { return "MBLServiceReferenceType"; }
		}

		/// <summary>
		/// Returns string indicating the version of this DomainObject
		/// </summary>
		public override string Version
		{
			get { return "1.0.0.0"; }
		}

		/// <summary>
		/// Deserializes binary data into this MBLServiceReferenceType
		/// </summary>
		public void Deserialize(BinaryReader info)
		{
			// The reader must be positioned at an outer length prefix, as written by
			// Serialize(BinaryWriter, DomainObjectSerializationContext).
			int binaryLength = info.ReadInt32();
			MemoryStream oMemoryStream = new MemoryStream(info.ReadBytes(binaryLength));			
			BinaryReader oBinaryReader = new BinaryReader(oMemoryStream, new UTF8Encoding(false, true));
			uint objectId = oBinaryReader.ReadUInt32();
			DomainObjectSerializationContext context = new DomainObjectSerializationContext();
			context.AddObject(objectId, this);
			DeserializeValues(oBinaryReader, context);
		} //Deserialize 


		/// <summary>
		/// Deserializes binary data into a MBLServiceReferenceType
		/// </summary>
		/// <remarks>
		/// If the serialization context already holds an object with the
		/// read object id, that object is returned instead of a new one.
		/// </remarks>
		/// <returns>A MBLServiceReferenceType containing the deserialized information in the binaryreader</returns>
		public static MBLServiceReferenceType Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			// The whole outer block is consumed even for a back reference, so the caller's reader
			// ends just past this object.
			int binaryLength = info.ReadInt32();
			MemoryStream oMemoryStream = new MemoryStream(info.ReadBytes(binaryLength));			
			BinaryReader oBinaryReader = new BinaryReader(oMemoryStream, new UTF8Encoding(false, true));
			// Later reads are limited to this object's bytes.
			info = oBinaryReader;
			uint objectId = info.ReadUInt32();
			object o = serializationContext.GetObjectById(objectId);
			// A known id means a back reference. That block holds only the 4-byte id.
			if (o != null)
			{
				return (MBLServiceReferenceType) o;
			}
			MBLServiceReferenceType item = new MBLServiceReferenceType();
			// The object is registered before its values are read, so repeated ids yield the same
			// instance.
			serializationContext.AddObject(objectId, item);
			item.DeserializeValues(info, serializationContext);
			return item;
		} //Deserialize 

		/// <summary>
		/// Virtual deserialization method, reads the versioned property values
		/// of this class from the reader.
		/// </summary>
		/// <remarks>
		/// When overriding this method the base class's deserializevalues method should NOT be called.
		/// </remarks>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			// Defaults are restored first, so a reused instance keeps nothing from a previous
			// read.
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_SERVICE_ID = int.MinValue;
			m_TMS_ENTITY_TYPE_ID = int.MinValue;
			m_REFERENCE_TYPE_ID = int.MinValue;
			m_REQUIRED = false;
			// The inner length bounds the value block. Trailing bytes beyond these fields are
			// skipped.
			int binaryLength = reader.ReadInt32();
			MemoryStream oMemoryStream = new MemoryStream(reader.ReadBytes(binaryLength));			
			BinaryReader oBinaryReader = new BinaryReader(oMemoryStream, new UTF8Encoding(false, true));
			string version = oBinaryReader.ReadString();
			// The field order must match Serialize: four Int32 values, then one bool.
			m_BUSINESS_UNIT_ID = oBinaryReader.ReadInt32();
			m_SERVICE_ID = oBinaryReader.ReadInt32();
			m_TMS_ENTITY_TYPE_ID = oBinaryReader.ReadInt32();
			m_REFERENCE_TYPE_ID = oBinaryReader.ReadInt32();
			m_REQUIRED = oBinaryReader.ReadBoolean();
		} //DeserializeValues 

		/// <summary>
		/// Serializes a MBLServiceReferenceType using a SerializationInfo and StreamingContext
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// This produces the same bytes as the outer form, so the matching constructor can read
			// the "data" value back.
			MemoryStream oMemoryStream = new MemoryStream();
			BinaryWriter oBinaryWriter = new BinaryWriter(oMemoryStream, new UTF8Encoding(false, true));
			this.Serialize(oBinaryWriter, new DomainObjectSerializationContext());
			oBinaryWriter.Flush();
			info.AddValue("data", oMemoryStream.ToArray(), typeof(byte[]));
		} //GetObjectData 

		/// <summary>
		/// Serializes a MBLServiceReferenceType using a BinaryWriter
		/// </summary>
		/// <remarks>
		/// Use this Serialize method for normal use. The other Serialize(BinaryWriter,
		/// DomainObjectSerializationContext) method is used by this method 
		/// to handle references to objects.
		/// </remarks>
		public void Serialize(BinaryWriter info)
		{
			MemoryStream oMemoryStream = new MemoryStream();
			BinaryWriter oBinaryWriter = new BinaryWriter(oMemoryStream, new UTF8Encoding(false, true));
			this.Serialize(oBinaryWriter, new DomainObjectSerializationContext());
			oBinaryWriter.Flush();
			// The buffer already starts with its own Int32 length, and no second prefix is added
			// here.
			info.Write(oMemoryStream.ToArray());
		} //Serialize 


		/// <summary>
		/// Serializes a MBLServiceReferenceType using a BinaryWriter
		/// </summary>
		/// <remarks>
		/// If the object was already serialized in the given context only
		/// its object id is written.
		/// </remarks>
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			// A non-null id means this object was already written in this context.
			uint? objectId = serializationContext.GetObjectId(this);
			MemoryStream oMemoryStream = new MemoryStream();
			BinaryWriter oBinaryWriter = new BinaryWriter(oMemoryStream, new UTF8Encoding(false, true));
			if (objectId != null)
			{
				// Back-reference form: an outer length of 4, then the id, for 8 bytes in total.
				oBinaryWriter.Write((uint) objectId);
				oBinaryWriter.Flush();
				byte[] data = oMemoryStream.ToArray();
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
				return;
			}
			// Ids are assigned in first-write order within a context, starting from the context's
			// current ObjectIndex.
			serializationContext.AddObject(serializationContext.ObjectIndex, this);
			oBinaryWriter.Write(serializationContext.ObjectIndex++);
			MemoryStream oTempMemoryStream = new MemoryStream();
			BinaryWriter oTempBinaryWriter = new BinaryWriter(oTempMemoryStream, new UTF8Encoding(false, true));
			// The value block is 8 bytes of version, 16 for the IDs and 1 for REQUIRED, 25 bytes
			// in all.
			oTempBinaryWriter.Write(Version);
			oTempBinaryWriter.Write(m_BUSINESS_UNIT_ID);
			oTempBinaryWriter.Write(m_SERVICE_ID);
			oTempBinaryWriter.Write(m_TMS_ENTITY_TYPE_ID);
			oTempBinaryWriter.Write(m_REFERENCE_TYPE_ID);
			oTempBinaryWriter.Write(m_REQUIRED);
			oTempBinaryWriter.Flush();
			byte[] objectData = oTempMemoryStream.ToArray();
			int cb = objectData.Length;
			oBinaryWriter.Write(cb);
			oBinaryWriter.Write(objectData, 0, objectData.Length);
			oBinaryWriter.Flush();
			byte[] data2 = oMemoryStream.ToArray();
			// Worked example with a new object: 4 + 4 + 25 = 33 bytes of body, plus the 4-byte
			// outer prefix gives 37 bytes.
			info.Write(data2.Length);
			info.Write(data2, 0, data2.Length);
		} //Serialize 

		/// <summary>
		/// Returns a string containing the property names and values of a MBLServiceReferenceType object
		/// </summary>
		public override string ToString()
		{
			string sReturn = base.ToString() + "\n";
			sReturn += "version = " + this.Version + "\n";
			sReturn += "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
			sReturn += "m_SERVICE_ID = " + m_SERVICE_ID + "\n";
			sReturn += "m_TMS_ENTITY_TYPE_ID = " + m_TMS_ENTITY_TYPE_ID + "\n";
			sReturn += "m_REFERENCE_TYPE_ID = " + m_REFERENCE_TYPE_ID + "\n";
			sReturn += "m_REQUIRED = " + m_REQUIRED + "\n";
			return sReturn;
		} //ToString

		/// <summary>Validates the object; performs no checks</summary>
		public override void Validate()
		{
		} //Validate 
	} //MBLServiceReferenceType 
} //Elsazo.MatrixMobile.CF.DomainObjects
