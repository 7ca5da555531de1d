/*
 * Holds one trip-instance attribute record (several ids, a revision timestamp and an optional code
 * value) and converts it to and from a nested, length-prefixed binary form. Serialize writes an
 * object id followed by a block holding a version string and the fields. A shared
 * DomainObjectSerializationContext maps ids to objects, so an object already written in the same
 * pass is emitted as its id alone. The Deserialize overloads and the serialization constructor
 * strip the outer length prefix, read the id, register the instance in the context and pass the
 * rest to DeserializeValues.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Web.Services;
using PELVAVIO.Common.CompactFramework;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;
using Elsazo;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	[Serializable]
	public class TripInstanceAttribute : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		/// <summary>
		/// int.MinValue, DateTime.MinValue and null mark a field as unset; every constructor and
		/// DeserializeValues start from these values.
		/// </summary>
		private int m_TRIP_INSTANCE_ATTRIBUTE_ID;
		private int m_TRIP_ATTRIBUTE_VALUE_ID;
		private int m_TRIP_INSTANCE_ID;
		private DateTime m_REVISION_DATETIME;
		private int m_TRIP_ATTRIBUTE_TYPE_ID;
		private string m_CODE_VALUE;

		public TripInstanceAttribute() : base()
		{
			m_TRIP_INSTANCE_ATTRIBUTE_ID = int.MinValue;
			m_TRIP_ATTRIBUTE_VALUE_ID = int.MinValue;
			m_TRIP_INSTANCE_ID = int.MinValue;
			m_REVISION_DATETIME = DateTime.MinValue;
			m_TRIP_ATTRIBUTE_TYPE_ID = int.MinValue;
			m_CODE_VALUE = null;
		}
		
		/// <summary>
		/// Rebuilds the object from the "data" byte array that GetObjectData stores, which is
		/// exactly the output of Serialize(writer, context).
		/// </summary>
		public TripInstanceAttribute(SerializationInfo info, StreamingContext context) : base()
		{
			m_TRIP_INSTANCE_ATTRIBUTE_ID = int.MinValue;
			m_TRIP_ATTRIBUTE_VALUE_ID = int.MinValue;
			m_TRIP_INSTANCE_ID = int.MinValue;
			m_REVISION_DATETIME = DateTime.MinValue;
			m_TRIP_ATTRIBUTE_TYPE_ID = int.MinValue;
			m_CODE_VALUE = null;

			byte[] serializationData = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream mStream = new MemoryStream(serializationData);
			// UTF8Encoding(false, true) writes no byte-order mark and throws on invalid UTF-8
			// instead of silently replacing it.
			BinaryReader reader = new BinaryReader(mStream, new UTF8Encoding(false, true));

			// The blob begins with the outer length that Serialize writes, so it is read first and
			// only that many bytes are wrapped for the following reads.
			int byteArrayLength = reader.ReadInt32();
			mStream = new MemoryStream(reader.ReadBytes(byteArrayLength));
			reader = new BinaryReader(mStream, new UTF8Encoding(false, true));

			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			// The new context is registered with this instance before the values are read, so a
			// later reference to the same id resolves to this object.
			serializationContext.AddObject(objectId, this);

			DeserializeValues(reader, serializationContext);
		}
		
		public Int32 TRIP_INSTANCE_ATTRIBUTE_ID
		{
			set { m_TRIP_INSTANCE_ATTRIBUTE_ID = value; } 
			get { return m_TRIP_INSTANCE_ATTRIBUTE_ID; }
		}
	
		public Int32 TRIP_ATTRIBUTE_VALUE_ID
		{
			set { m_TRIP_ATTRIBUTE_VALUE_ID = value; } 
			get { return m_TRIP_ATTRIBUTE_VALUE_ID; }
		}
	
		public Int32 TRIP_INSTANCE_ID
		{
			set { m_TRIP_INSTANCE_ID = value; } 
			get { return m_TRIP_INSTANCE_ID; }
		}
	
		public DateTime REVISION_DATETIME
		{
			set { m_REVISION_DATETIME = value; } 
			get { return m_REVISION_DATETIME; }
		}
	
		public Int32 TRIP_ATTRIBUTE_TYPE_ID
		{
			set { m_TRIP_ATTRIBUTE_TYPE_ID = value; } 
			get { return m_TRIP_ATTRIBUTE_TYPE_ID; }
		}
	
		public string CODE_VALUE
		{
			set { m_CODE_VALUE = value; } 
			get { return m_CODE_VALUE; }
		}
	

		public override string TypeName
		{
			get { return "TripInstanceAttribute"; }
		}

		public override string Version
		{
			get { return "1.0.0.0"; }
		}

		public void Deserialize(BinaryReader info)
		{
			int byteArrayLength = info.ReadInt32();
			MemoryStream mStream = new MemoryStream(info.ReadBytes(byteArrayLength));
			BinaryReader reader = new BinaryReader(mStream, new UTF8Encoding(false, true));

			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);

			DeserializeValues(reader, serializationContext);
		}

		/// <summary>
		/// Reuses an instance already registered under the same id in the context. When the id is
		/// new, it creates and registers the instance before reading its values.
		/// </summary>
		public static new TripInstanceAttribute Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int byteArrayLength = info.ReadInt32();
			MemoryStream mStream = new MemoryStream(info.ReadBytes(byteArrayLength));
			info = new BinaryReader(mStream, new UTF8Encoding(false, true));

			uint objectId = info.ReadUInt32();
			object cachedObject = serializationContext.GetObjectById(objectId);
			
			// A cached hit matches the Serialize branch that wrote only the id, so no value block
			// follows and nothing more is read.
			if (cachedObject != null)
				return (TripInstanceAttribute)cachedObject;
			else
			{
				TripInstanceAttribute newInstance = new TripInstanceAttribute();
				serializationContext.AddObject(objectId, newInstance);
				newInstance.DeserializeValues(info, serializationContext);
				return newInstance;
			}
		}
		/// <summary>
		/// Reads a length-prefixed block containing the version string and the fields, in the same
		/// order that Serialize writes them.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_TRIP_INSTANCE_ATTRIBUTE_ID = int.MinValue;
			m_TRIP_ATTRIBUTE_VALUE_ID = int.MinValue;
			m_TRIP_INSTANCE_ID = int.MinValue;
			m_REVISION_DATETIME = DateTime.MinValue;
			m_TRIP_ATTRIBUTE_TYPE_ID = int.MinValue;
			m_CODE_VALUE = null;

			int byteArrayLength = reader.ReadInt32();
			MemoryStream mStream = new MemoryStream(reader.ReadBytes(byteArrayLength));
			BinaryReader info = new BinaryReader(mStream, new UTF8Encoding(false, true));

			// The version is read to advance past it but does not affect which fields are read.
			string version = info.ReadString();

			m_TRIP_INSTANCE_ATTRIBUTE_ID = info.ReadInt32();
			m_TRIP_ATTRIBUTE_VALUE_ID = info.ReadInt32();
			m_TRIP_INSTANCE_ID = info.ReadInt32();
			// Only ticks are stored, so the value comes back with DateTimeKind.Unspecified.
			m_REVISION_DATETIME = new DateTime(info.ReadInt64());
			m_TRIP_ATTRIBUTE_TYPE_ID = info.ReadInt32();
			// The flag is true when the code value was null, and in that case no string follows
			// it.
			bool m_CODE_VALUEIsNull = info.ReadBoolean();
			m_CODE_VALUE = (m_CODE_VALUEIsNull ? null : info.ReadString());

			info = reader;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream mStream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(mStream, new UTF8Encoding(false, true));

			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();

			// The stored array includes the outer length prefix, which the serialization
			// constructor reads first.
			info.AddValue("data", mStream.ToArray(), typeof (byte[]));
		}

		/// <summary>
		/// BinaryWriter.Write(byte[]) adds no prefix of its own. The copied bytes already start
		/// with a length, so Deserialize(BinaryReader) can read them back.
		/// </summary>
		public void Serialize(BinaryWriter info)
		{
			MemoryStream mStream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(mStream, new UTF8Encoding(false, true));

			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.Write(mStream.ToArray());
		}

		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			// A non-null id means this object was already written in this pass. Only its id is
			// then emitted, which also stops cycles.
			uint? objectId = serializationContext.GetObjectId(this);
			MemoryStream mStream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(mStream, new UTF8Encoding(false, true));

			if (objectId != null)
			{
				writer.Write((uint)objectId);
				writer.Flush();

				byte[] arr = mStream.ToArray();
				info.Write(arr.Length);
				info.Write(arr, 0, arr.Length);
			}
			else
			{
				// The object is registered under the current index, and that index is written
				// before being incremented. For example, with ObjectIndex 3 the object gets id 3
				// and the next new object gets 4.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				writer.Write(serializationContext.ObjectIndex++);

				// The fields go into a separate buffer so that its length can be written before
				// them. That lets a reader take exactly this object's bytes.
				MemoryStream objectMStream = new MemoryStream();
				BinaryWriter objectWriter = new BinaryWriter(objectMStream, new UTF8Encoding(false, true));

				objectWriter.Write(Version);
				objectWriter.Write(m_TRIP_INSTANCE_ATTRIBUTE_ID);
				objectWriter.Write(m_TRIP_ATTRIBUTE_VALUE_ID);
				objectWriter.Write(m_TRIP_INSTANCE_ID);
				objectWriter.Write(m_REVISION_DATETIME.Ticks);
				objectWriter.Write(m_TRIP_ATTRIBUTE_TYPE_ID);
				// A null marker is written before the optional string, because BinaryWriter cannot
				// write a null string.
				objectWriter.Write(m_CODE_VALUE == null);
				if (m_CODE_VALUE != null)
				{
					objectWriter.Write(m_CODE_VALUE);
				}
				objectWriter.Flush();

				byte[] byteArray = objectMStream.ToArray();
				int totalByteArrayLength = byteArray.Length;
				writer.Write(totalByteArrayLength);
				writer.Write(byteArray, 0, byteArray.Length);

				writer.Flush();
				byte[] arr = mStream.ToArray();
				// Each record is framed as: outer length, then the id, then (for new objects only)
				// the inner length and field bytes.
				info.Write(arr.Length);
				info.Write(arr, 0, arr.Length);
			}
		}

		public override string ToString()
		{
			string s = base.ToString() + "\n";
			s += "version = " + Version + "\n";
			s += "m_TRIP_INSTANCE_ATTRIBUTE_ID = " + m_TRIP_INSTANCE_ATTRIBUTE_ID + "\n";
			s += "m_TRIP_ATTRIBUTE_VALUE_ID = " + m_TRIP_ATTRIBUTE_VALUE_ID + "\n";
			s += "m_TRIP_INSTANCE_ID = " + m_TRIP_INSTANCE_ID + "\n";
			s += "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n";
			s += "m_TRIP_ATTRIBUTE_TYPE_ID = " + m_TRIP_ATTRIBUTE_TYPE_ID + "\n";
			s += "m_CODE_VALUE = " + m_CODE_VALUE + "\n";

			return s;
		}

		/// <summary>
		/// Rejects a code value longer than 255 characters; a null code value always passes.
		/// </summary>
		public override void Validate()
		{
			if (m_CODE_VALUE != null && m_CODE_VALUE.Length > 255)
				throw new StringLengthException(TypeName, Version, "m_CODE_VALUE", 255, m_CODE_VALUE.Length);
		}

	}
}
