/*
 * Holds one threshold record for a stop (ids, type, description, value and revision details) and
 * converts it to and from a nested binary format that keeps shared references shared. With a
 * context, Serialize writes an Int32-length block holding a uint object id. The first time the
 * object is seen in that context, the block also holds a second length-prefixed block with the
 * version and field values; later occurrences write only the id. The static Deserialize mirrors
 * this and returns the already-built object for a known id. The instance Deserialize, the
 * serialization constructor and GetObjectData each start a fresh context for a standalone object.
 */
using System;
using System.IO;
using System.Text;

using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	// auto-generated:
	 	[System.Serializable]
	public class StopThreshold: PELVAVIO.Common.CompactFramework.DomainObject, 
		System.Runtime.Serialization.ISerializable, PELVAVIO.Common.CompactFramework.IBinarySerializable
	{
		#region land of auto-generated variables
	
		private int m_STOP_DETAIL_INSTANCE_THRESHOLD_ID;
		private int m_STOP_DETAIL_INSTANCE_ID;
		private int m_THRESHOLD_TYPE_ID;
		private string m_DESCRIPTION;
		private int m_THRESHOLD_VALUE;
		private string m_REVISION_AUTHOR;
		private DateTime m_REVISION_DATETIME;

		#endregion

		#region land of auto-generated constructors

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public StopThreshold() 
		{
			// init vars:
			m_STOP_DETAIL_INSTANCE_THRESHOLD_ID = System.Int32.MinValue;
			// Ints start at Int32.MinValue, strings at null and the date at DateTime.MinValue as
			// unset markers, and all of these are serialized as they stand.
			m_STOP_DETAIL_INSTANCE_ID = System.Int32.MinValue;
			m_THRESHOLD_TYPE_ID = System.Int32.MinValue;
			m_DESCRIPTION = null;
			m_THRESHOLD_VALUE = System.Int32.MinValue;
			m_REVISION_AUTHOR = null;
			m_REVISION_DATETIME = System.DateTime.MinValue;
		}

		/// <summary>
		/// Constructor for serialization.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public StopThreshold( PELVAVIO.Common.CompactFramework.SerializationInfo info, 
			PELVAVIO.Common.CompactFramework.StreamingContext context) 
		{
			// init vars:
			m_STOP_DETAIL_INSTANCE_THRESHOLD_ID = System.Int32.MinValue;
			m_STOP_DETAIL_INSTANCE_ID = System.Int32.MinValue;
			m_THRESHOLD_TYPE_ID = System.Int32.MinValue;
			m_DESCRIPTION = null;
			m_THRESHOLD_VALUE = System.Int32.MinValue;
			m_REVISION_AUTHOR = null;
			m_REVISION_DATETIME = System.DateTime.MinValue;

			// Reads back the byte array that GetObjectData stored under the key data; it has the
			// same length-prefixed layout that the instance Deserialize parses.
			byte[] bytes = (byte[]) info.GetValue("data", typeof(byte[]));
			MemoryStream m = new MemoryStream(bytes);
			// UTF8Encoding(false, true) emits no byte order mark and throws on invalid byte
			// sequences instead of substituting characters; the writers use the same settings, so
			// strings round-trip.
			BinaryReader reader = new BinaryReader(m, new UTF8Encoding(false, true));
			int serializedDataSize = reader.ReadInt32();
			m = new MemoryStream(reader.ReadBytes(serializedDataSize));
			reader = new BinaryReader(m, new UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext dosc = new DomainObjectSerializationContext();
			// Registering this object under the stored id before reading its values lets the
			// context resolve that id to this instance.
			dosc.AddObject(objectId, this);
			DeserializeValues(reader, dosc);
		}
		#endregion

		#region auto-generated getter/setters

		public int STOP_DETAIL_INSTANCE_THRESHOLD_ID
		{
			get	{ return m_STOP_DETAIL_INSTANCE_THRESHOLD_ID; }
			set { m_STOP_DETAIL_INSTANCE_THRESHOLD_ID = value; }
		}

		public int STOP_DETAIL_INSTANCE_ID
		{
			get	{ return m_STOP_DETAIL_INSTANCE_ID; }
			set { m_STOP_DETAIL_INSTANCE_ID = value; }
		}

		public int THRESHOLD_TYPE_ID
		{
			get	{ return m_THRESHOLD_TYPE_ID; }
			set { m_THRESHOLD_TYPE_ID = value; }
		}

		public string DESCRIPTION
		{
			get	{ return m_DESCRIPTION; }
			set { m_DESCRIPTION = value; }
		}

		public int THRESHOLD_VALUE
		{
			get	{ return m_THRESHOLD_VALUE; }
			set { m_THRESHOLD_VALUE = value; }
		}

		public string REVISION_AUTHOR
		{
			get	{ return m_REVISION_AUTHOR; }
			set { m_REVISION_AUTHOR = value; }
		}

		public DateTime REVISION_DATETIME
		{
			get	{ return m_REVISION_DATETIME; }
			set { m_REVISION_DATETIME = value; }
		}
	
		#endregion

		#region property TypeName and Version

		/// <summary>
		/// Returns the name of this type.
		/// </summary>
		public override string TypeName 
		{ 
			get	{ return "StopThreshold"; }
		}

		/// <summary>
		/// Returns current version of this type.
		/// </summary>
		public override string Version 
		{ 
			get	{ return "1.0.0.0"; }
		}
		#endregion

		#region method Deserialize,Serialize,GetObjectData

		/// <summary>
		/// This method deserializes itself from a reader.
		/// </summary>
		/// <param name="info">Binary reader that will be used.</param>
		public void Deserialize(BinaryReader info)
		{
			// Consumes the outer length prefix and reads the block through its own reader, so the
			// caller's stream ends up just past this object; because a fresh context is used, only
			// ids inside this block can be resolved.
			int serializedDataSize = info.ReadInt32();
			MemoryStream m = new MemoryStream(info.ReadBytes(serializedDataSize));
			BinaryReader reader = new BinaryReader(m, new UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext dosc = new DomainObjectSerializationContext();
			dosc.AddObject(objectId, this);
			DeserializeValues(reader, dosc);
		}

		/// <summary>
		/// This method deserializes itself from a reader.
		/// </summary>
		/// <param name="info">Binary reader that will be used.</param>
		public static StopThreshold Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int serializedDataSize = info.ReadInt32();
			MemoryStream m = new MemoryStream(info.ReadBytes(serializedDataSize));
			info = new BinaryReader(m, new UTF8Encoding(false, true));
			uint objectId = info.ReadUInt32();
			// A non-null hit means this id was already deserialized in the same context and the
			// block holds only the id, so the existing instance is returned and references that
			// were shared in the original graph stay shared.
			object objectInContext = serializationContext.GetObjectById(objectId);
			if(objectInContext != null)
				return (StopThreshold)objectInContext;
			else
			{
				StopThreshold toReturn = new StopThreshold();
				// The new object is registered before its values are read, in the same order
				// Serialize uses when it assigns the id.
				serializationContext.AddObject(objectId, toReturn);
				toReturn.DeserializeValues(info, serializationContext);
				return toReturn;
			}
		}

		/// <summary>
		/// This method deserializes itself from a reader.
		/// </summary>
		/// <param name="reader">Binary reader that will be used.</param>
		/// <param name="serializationContext">Serialization Context that will be used.</param>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			// init vars:
			m_STOP_DETAIL_INSTANCE_THRESHOLD_ID = System.Int32.MinValue;
			m_STOP_DETAIL_INSTANCE_ID = System.Int32.MinValue;
			m_THRESHOLD_TYPE_ID = System.Int32.MinValue;
			m_DESCRIPTION = null;
			m_THRESHOLD_VALUE = System.Int32.MinValue;
			m_REVISION_AUTHOR = null;
			m_REVISION_DATETIME = System.DateTime.MinValue;

			// Reads the inner block that Serialize wrote after the object id; the values come from
			// their own stream in exactly the order they were written.
			int serializedDataSize = reader.ReadInt32();
			MemoryStream m = new MemoryStream(reader.ReadBytes(serializedDataSize));
			BinaryReader info = new BinaryReader(m, new UTF8Encoding(false, true));
			// The version string is consumed to keep the following reads aligned; no branch here
			// depends on its value.
			string version = info.ReadString();
			bool readNull;
			
			m_STOP_DETAIL_INSTANCE_THRESHOLD_ID = info.ReadInt32();
			m_STOP_DETAIL_INSTANCE_ID = info.ReadInt32();
			m_THRESHOLD_TYPE_ID = info.ReadInt32();
			// A true flag means the string was null and nothing follows; false means a string
			// comes next, so an empty string stays distinct from null.
			readNull = info.ReadBoolean();
			m_DESCRIPTION = readNull ? null : info.ReadString();
			m_THRESHOLD_VALUE = info.ReadInt32();
			readNull = info.ReadBoolean();
			m_REVISION_AUTHOR = readNull ? null : info.ReadString();
			// Only the tick count is stored, so the restored DateTime has
			// DateTimeKind.Unspecified.
			m_REVISION_DATETIME = new System.DateTime(info.ReadInt64());
		}

		///
		/// <see cref="System.Runtime.Serialization.ISerializable" keyword="GetObjectData"> />
		///
		public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, 
			PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			MemoryStream m = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(m, new UTF8Encoding(false, true));
			// a new context is made for this object
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			// The whole serialized block, built with its own fresh context, is stored under the
			// key data for the serialization constructor to read back.
			info.AddValue("data", m.ToArray(), typeof(byte[]));
		}

		/// <summary>
		/// This method serializes itself into the writer.
		/// </summary>
		/// <param name="info">Binary writer that will be used.</param>
		public void Serialize(BinaryWriter info)
		{
			MemoryStream m = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(m, new UTF8Encoding(false, true));
			// a new context is made for this object
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			// Write(byte[]) adds no length prefix here; the bytes already start with the length
			// written by the two-argument Serialize, which is the framing
			// Deserialize(BinaryReader) expects.
			info.Write(m.ToArray());				
		}

		/// <summary>
		/// This method serializes itself into the writer.
		/// </summary>
		/// <param name="info">Binary writer that will be used.</param>
		/// <param name="serializationContext">Serialization context that will be used.</param>
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			// A null id means this object has not yet been written in this context.
			uint? objectId = serializationContext.GetObjectId(this);
			MemoryStream m = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(m, new UTF8Encoding(false, true));
			if(objectId != null)
			{
				// This is a back-reference: the block holds only the 4-byte id, which the static
				// Deserialize resolves to the instance it already built.
				writer.Write((uint)objectId);
				writer.Flush();
				byte [] bytes = m.ToArray();
				info.Write(bytes.Length);
				info.Write(bytes, 0, bytes.Length);
			}
			else
			{		
				// The object is registered under the current ObjectIndex, and the same value is
				// written before the index is incremented, so the written id matches the
				// registered one. For example, an index of 0 registers and writes 0 and leaves the
				// index at 1.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				writer.Write(serializationContext.ObjectIndex++);		
				// now serialize local data
				MemoryStream tempM = new MemoryStream();
				BinaryWriter localData = new BinaryWriter(tempM, new UTF8Encoding(false, true));

				localData.Write(Version);
				localData.Write(m_STOP_DETAIL_INSTANCE_THRESHOLD_ID);
				localData.Write(m_STOP_DETAIL_INSTANCE_ID);
				localData.Write(m_THRESHOLD_TYPE_ID);
				// Each string is preceded by a flag that is true when the string is null, and the
				// string itself is written only when the flag is false.
				localData.Write(m_DESCRIPTION == null);
				if(m_DESCRIPTION != null)
					localData.Write(m_DESCRIPTION);
				localData.Write(m_THRESHOLD_VALUE);
				localData.Write(m_REVISION_AUTHOR == null);
				if(m_REVISION_AUTHOR != null)
					localData.Write(m_REVISION_AUTHOR);
				localData.Write(m_REVISION_DATETIME.Ticks);

				localData.Flush();
				byte[] bytes = tempM.ToArray();
				int size = bytes.Length;
				// This is the inner size prefix for the values block, read by DeserializeValues;
				// the whole id-plus-values buffer then gets the outer prefix, which Deserialize
				// reads.
				writer.Write(size);
				writer.Write(bytes, 0, bytes.Length);
				writer.Flush();
				byte [] data = m.ToArray();
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
			}
		}

		#endregion

		#region method ToString and Validate
		/// <summary>
		/// Returns string containing all vars in this class.
		/// </summary>
		public override string ToString()
		{
			// Lists the version and every field on its own line after the base text; null strings
			// appear empty.
			string result = base.ToString() + "\n";
			result = result + "version = " + this.Version + "\n";

			result = (result + "m_STOP_DETAIL_INSTANCE_THRESHOLD_ID = " + m_STOP_DETAIL_INSTANCE_THRESHOLD_ID + "\n");
			result = (result + "m_STOP_DETAIL_INSTANCE_ID = " + m_STOP_DETAIL_INSTANCE_ID + "\n");
			result = (result + "m_THRESHOLD_TYPE_ID = " + m_THRESHOLD_TYPE_ID + "\n");
			result = result + "m_DESCRIPTION = " + m_DESCRIPTION + "\n";
			result = (result + "m_THRESHOLD_VALUE = " + m_THRESHOLD_VALUE + "\n");
			result = result + "m_REVISION_AUTHOR = " + m_REVISION_AUTHOR + "\n";
			result = (result + "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n");

			return result;
		}

		/// <summary>
		/// Performs validation on vars in the class.
		/// </summary>
		public override void Validate()
		{
			// Null strings pass; a 300-character description throws StringLengthException carrying
			// the type, the version, the field name, the limit 255 and the actual length 300.
			if(m_DESCRIPTION != null && m_DESCRIPTION.Length > 255)
				throw new PELVAVIO.Common.CompactFramework.StringLengthException(
					this.TypeName, this.Version, "m_DESCRIPTION", 255, m_DESCRIPTION.Length);

			if(m_REVISION_AUTHOR != null && m_REVISION_AUTHOR.Length > 80)
				throw new PELVAVIO.Common.CompactFramework.StringLengthException(
					this.TypeName, this.Version, "m_REVISION_AUTHOR", 80, m_REVISION_AUTHOR.Length);
		}

		#endregion
	}
}
