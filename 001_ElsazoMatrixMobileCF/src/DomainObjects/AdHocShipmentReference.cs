/*
 * Carries a reference type and number for a shipment and converts it to binary records that can
 * share objects through a serialization context. Serialize with a context gives each new object an
 * id and writes the id and the values; an object the context already holds is written as its id
 * alone. The static Deserialize uses the context to return the existing instance for an id it
 * already knows. The other entry points create a fresh context for a single object. GetObjectData
 * and the matching constructor pass the same bytes under the key "data".
 */
using System;
using System.IO;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	[Serializable()]
	public class AdHocShipmentReference : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		private int m_REFERENCE_TYPE_ID;
		private string m_REFERENCE_NUMBER;

		public AdHocShipmentReference() : base()
		{
			m_REFERENCE_TYPE_ID = System.Int32.MinValue;
			m_REFERENCE_NUMBER = null;
		}

		public AdHocShipmentReference(SerializationInfo info, StreamingContext context) : base()
		{
			m_REFERENCE_TYPE_ID = System.Int32.MinValue;
			m_REFERENCE_NUMBER = null;

			byte[] buffer = (byte[])info.GetValue("data", typeof(byte[]));
			System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer);
			// UTF8Encoding(false, true) writes no byte-order mark and throws on invalid byte
			// sequences instead of replacing them.
			System.IO.BinaryReader reader = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false,true));

			// The buffer holds the output of Serialize with a context: a byte count, then the
			// object id and the values block.
			int structSize = reader.ReadInt32();
			ms = new System.IO.MemoryStream(reader.ReadBytes(structSize));
			reader = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false,true));

			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			// Registers this instance under its recorded id before the values are read, as the
			// instance Deserialize does.
			serializationContext.AddObject(objectId, this);

			this.DeserializeValues(reader, serializationContext);
		}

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
		}

		public string REFERENCE_NUMBER
		{
			get
			{
				return m_REFERENCE_NUMBER;
			}
			set
			{
				m_REFERENCE_NUMBER = value;
			}
		}

		public override string TypeName
		{
			get
			{
				return "AdHocShipmentReference";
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
		/// Reads one record that carries a full values block; the fresh context holds no other
		/// objects.
		/// </summary>
		public void Deserialize(System.IO.BinaryReader info)
		{
			int declaredSize = info.ReadInt32();
			System.IO.MemoryStream ms = new System.IO.MemoryStream(info.ReadBytes(declaredSize));
			System.IO.BinaryReader reader = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false,true));

			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);

			this.DeserializeValues(reader, serializationContext);
		}

		/// <summary>
		/// If the context already holds an object for the id, that object is returned, so a
		/// reference written twice comes back as one instance. The rest of that record is ignored;
		/// the outer reader has already moved past its declared bytes.
		/// </summary>
		public static AdHocShipmentReference Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int declaredSize = info.ReadInt32();
			System.IO.MemoryStream ms = new System.IO.MemoryStream(info.ReadBytes(declaredSize));
			info = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false,true));

			uint objectId = info.ReadUInt32();

			if (serializationContext.GetObjectById(objectId) != null)
				return (AdHocShipmentReference)(serializationContext.GetObjectById(objectId));

			AdHocShipmentReference retVal = new AdHocShipmentReference();
			// The object is added to the context before its values are read, so later records with
			// the same id resolve to it.
			serializationContext.AddObject(objectId, retVal);
			retVal.DeserializeValues(info, serializationContext);
			return retVal;
		}
		/// <summary>
		/// The values sit behind a second byte count that follows the id, and they are read from
		/// that block alone.
		/// </summary>
		public virtual void DeserializeValues(System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_REFERENCE_TYPE_ID = System.Int32.MinValue;
			m_REFERENCE_NUMBER = null;
			int declaredSize = reader.ReadInt32();
			System.IO.MemoryStream ms = new System.IO.MemoryStream(reader.ReadBytes(declaredSize));
			System.IO.BinaryReader info = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false,true));

			string version = info.ReadString();
			bool isNull;

			m_REFERENCE_TYPE_ID = info.ReadInt32();
			isNull = info.ReadBoolean();
			// The number is present only when the flag is false; for example, a null number is
			// stored as the bool true with no string after it.
			m_REFERENCE_NUMBER = isNull ? null : info.ReadString();
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false,true));
			// With a new context this object always gets the first id handed out, and its full
			// values are written.
			this.Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", ms.ToArray(), typeof(byte[]));
		}

		/// <summary>
		/// The context overload's output already starts with its byte count, so the bytes are
		/// written unchanged with no further prefix.
		/// </summary>
		public void Serialize(System.IO.BinaryWriter info)
		{
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false,true));
			this.Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.Write(ms.ToArray());
		}

		/// <summary>
		/// Record layout: byte count, id, then, the first time the object is written, a second byte
		/// count and the values block.
		/// </summary>
		public void Serialize(System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			uint? objectId = serializationContext.GetObjectId(this);
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false,true));
			// An object already written in this context is sent as its id alone, so a reader using
			// the same context maps it to the same instance.
			if (objectId.HasValue)
			{
				writer.Write(objectId.Value);
				writer.Flush();
				byte[] b = ms.ToArray();
				info.Write(b.Length);
				info.Write(b, 0, b.Length);
				return;
			}

			// The post-increment writes the current index and then advances it; if ObjectIndex is
			// 3, this object gets id 3 and the next new object gets 4.
			serializationContext.AddObject(serializationContext.ObjectIndex, this);
			writer.Write(serializationContext.ObjectIndex++);

			System.IO.MemoryStream ms1 = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer1 = new System.IO.BinaryWriter(ms1, new System.Text.UTF8Encoding(false,true));

			// Written in the same order that DeserializeValues reads.
			writer1.Write(this.Version);
			writer1.Write(m_REFERENCE_TYPE_ID);
			writer1.Write(m_REFERENCE_NUMBER == null);

			if (m_REFERENCE_NUMBER != null)
				writer1.Write(m_REFERENCE_NUMBER);

			writer1.Flush();
			byte[] b1 = ms1.ToArray();
			int DeclaredSize = b1.Length;
			writer.Write(DeclaredSize);
			writer.Write(b1, 0, b1.Length);

			writer.Flush();
			byte[] c = ms.ToArray();
			info.Write(c.Length);
			info.Write(c, 0, c.Length);
		}

		public override string ToString()
		{
			string buffer = base.ToString() + "\n";
			buffer = buffer + "version = " + Version + "\n";
			buffer = buffer + "m_REFERENCE_TYPE_ID = " + m_REFERENCE_TYPE_ID + "\n";
			buffer = buffer + "m_REFERENCE_NUMBER = " + m_REFERENCE_NUMBER + "\n";
			return buffer;
		}

		public override void Validate()
		{
		}
	}
}
