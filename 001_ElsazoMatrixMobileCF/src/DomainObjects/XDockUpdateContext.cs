/*
 * Converts an update context made of ids, strings and one int array to and from a length-prefixed
 * binary frame, and can also wrap that frame in a "data" byte array for ISerializable-style
 * transport. Serialize(writer, context) writes either a back-reference frame holding only a known
 * id, or a new id plus a value block. The static Deserialize returns the context's existing
 * instance for a known id, or else builds and registers a new instance before DeserializeValues
 * fills it. Every field after the id sits inside the single value block, and no nested objects are
 * written.
 */
using System;
using System.Runtime.Serialization;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	[Serializable]
	public class XDockUpdateContext : PELVAVIO.Common.CompactFramework.DomainObject, ISerializable, PELVAVIO.Common.CompactFramework.IBinarySerializable
	{
		/// <summary>
		/// The strings and the array may be null. A null string is sent as a true flag with no
		/// text, and a null array as length -1.
		/// </summary>
		private string m_USER_ID;
		private int[] m_EM_SHIPMENT_PACKAGE_IDS;
		/// <summary>
		/// Both int fields default to int.MinValue, and any int value, that one included, is
		/// written and read back unchanged.
		/// </summary>
		private int m_REFERENCE_TYPE_ID;
		private string m_REFERENCE_NUMBER;
		private int m_AUDIT_ACTION_ID;
		private string m_AUDIT_DESCRIPTION;

		public XDockUpdateContext()
		{
			m_USER_ID = null;
			m_EM_SHIPMENT_PACKAGE_IDS = null;
			m_REFERENCE_TYPE_ID = int.MinValue;
			m_REFERENCE_NUMBER = null;
			m_AUDIT_ACTION_ID = int.MinValue;
			m_AUDIT_DESCRIPTION = null;
		}

		//constructor
		public XDockUpdateContext(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			m_USER_ID = null;
			m_EM_SHIPMENT_PACKAGE_IDS = null;
			m_REFERENCE_TYPE_ID = int.MinValue;
			m_REFERENCE_NUMBER = null;
			m_AUDIT_ACTION_ID = int.MinValue;
			m_AUDIT_DESCRIPTION = null;
			// The blob comes from GetObjectData: the frame length, then the object id, then the
			// length-prefixed value block.
			byte[] data = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream buffer = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(buffer, new System.Text.UTF8Encoding(false, true));
			int length = reader.ReadInt32();
			buffer = new MemoryStream(reader.ReadBytes(length));
			reader = new BinaryReader(buffer, new System.Text.UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			// The id is registered to this instance in a new context, so ids only need to be
			// unique within this blob.
			serializationContext.AddObject(objectId, this);
			DeserializeValues(reader, serializationContext);
		}

		public string USER_ID
		{
			get { return m_USER_ID; }
			set { m_USER_ID = value; }
		}

		public int[] EM_SHIPMENT_PACKAGE_IDS
		{
			get { return m_EM_SHIPMENT_PACKAGE_IDS; }
			set { m_EM_SHIPMENT_PACKAGE_IDS = value; }
		}

		public int REFERENCE_TYPE_ID
		{
			get { return m_REFERENCE_TYPE_ID; }
			set { m_REFERENCE_TYPE_ID = value; }
		}

		public string REFERENCE_NUMBER
		{
			get { return m_REFERENCE_NUMBER; }
			set { m_REFERENCE_NUMBER = value; }
		}

		public int AUDIT_ACTION_ID
		{
			get { return m_AUDIT_ACTION_ID; }
			set { m_AUDIT_ACTION_ID = value; }
		}

		public string AUDIT_DESCRIPTION
		{
			get { return m_AUDIT_DESCRIPTION; }
			set { m_AUDIT_DESCRIPTION = value; }
		}

		public override string TypeName
		{
			get { return "XDockUpdateContext"; }
		}

		public override string Version
		{
			get { return "1.0.0.0"; }
		}

		public void Deserialize(BinaryReader info)
		{
			// Fills this instance from one frame of the caller's stream. The caller's reader
			// advances by the 4-byte prefix plus the frame length and no further.
			int length = info.ReadInt32();
			MemoryStream buffer = new MemoryStream(info.ReadBytes(length));
			BinaryReader reader = new BinaryReader(buffer, new System.Text.UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			DeserializeValues(reader, serializationContext);
		}

		public static XDockUpdateContext Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int length = info.ReadInt32();
			MemoryStream buffer = new MemoryStream(info.ReadBytes(length));
			info = new BinaryReader(buffer, new System.Text.UTF8Encoding(false, true));
			uint objectId = info.ReadUInt32();
			// A known id marks a back-reference frame that holds only the id, so the instance
			// already built for that id is returned and nothing more is read.
			object currentObject = serializationContext.GetObjectById(objectId);
			if (currentObject != null)
			{
				return (XDockUpdateContext)currentObject;
			}

			XDockUpdateContext theObject = new XDockUpdateContext();
			// The new instance is registered before its values are read, so a later lookup of this
			// id in the same context gets this instance.
			serializationContext.AddObject(objectId, theObject);
			theObject.DeserializeValues(info, serializationContext);
			return theObject;
		}

		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			// The reset matters for the array, which a negative length leaves unassigned. An
			// instance filled a second time would otherwise keep its old array.
			m_USER_ID = null;
			m_EM_SHIPMENT_PACKAGE_IDS = null;
			m_REFERENCE_TYPE_ID = int.MinValue;
			m_REFERENCE_NUMBER = null;
			m_AUDIT_ACTION_ID = int.MinValue;
			m_AUDIT_DESCRIPTION = null;
			// Everything, the version string included, is read from the value block's own reader,
			// so the frame reader is left just past the block.
			int length = reader.ReadInt32();
			MemoryStream buffer = new MemoryStream(reader.ReadBytes(length));
			BinaryReader info = new BinaryReader(buffer, new System.Text.UTF8Encoding(false, true));
			string versionString = info.ReadString();
			bool isNull;
			// A true flag means the writer found null and wrote no text, so ReadString is skipped.
			isNull = info.ReadBoolean();
			m_USER_ID = isNull ? null : info.ReadString();

			int m_EM_SHIPMENT_PACKAGE_IDSLength;
			m_EM_SHIPMENT_PACKAGE_IDSLength = info.ReadInt32();
			bool m_EM_SHIPMENT_PACKAGE_IDSIsnullObject;
			// Example: a length of 3 followed by 4, 8 and 15 gives {4, 8, 15}. A length of 0 gives
			// an empty array, and any negative length leaves null.
			m_EM_SHIPMENT_PACKAGE_IDSIsnullObject = (m_EM_SHIPMENT_PACKAGE_IDSLength < 0);
			if (!m_EM_SHIPMENT_PACKAGE_IDSIsnullObject)
			{
				m_EM_SHIPMENT_PACKAGE_IDS = new int[m_EM_SHIPMENT_PACKAGE_IDSLength];
				for (int j = 0; j < m_EM_SHIPMENT_PACKAGE_IDSLength; j++)
				{
					m_EM_SHIPMENT_PACKAGE_IDS[j] = info.ReadInt32();
				}
			}

			// The remaining fields are read in the same interleaved order the writer uses: int,
			// flagged string, int, flagged string.
			m_REFERENCE_TYPE_ID = info.ReadInt32();
			isNull = info.ReadBoolean();
			m_REFERENCE_NUMBER = isNull ? null : info.ReadString();
			m_AUDIT_ACTION_ID = info.ReadInt32();
			isNull = info.ReadBoolean();
			m_AUDIT_DESCRIPTION = isNull ? null : info.ReadString();
		}

		public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			MemoryStream buffer = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(buffer, new System.Text.UTF8Encoding(false, true));
			// A fresh context restarts ids for each blob, matching the fresh context the
			// deserializing constructor creates.
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", buffer.ToArray(), typeof(byte[]));
		}

		public void Serialize(BinaryWriter info)
		{
			MemoryStream buffer = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(buffer, new System.Text.UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			// Write(byte[]) adds no length prefix, so the stream receives exactly the frame that
			// the Deserialize overloads expect, leading length included.
			info.Write(buffer.ToArray());
		}

		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			// A non-null id means this instance was already written in this context, so only its
			// id is framed.
			uint? objectId = serializationContext.GetObjectId(this);
			MemoryStream objectBuffer = new MemoryStream();
			BinaryWriter objectWriter = new BinaryWriter(objectBuffer, new System.Text.UTF8Encoding(false, true));
			if (objectId.HasValue)
			{
				objectWriter.Write(objectId.Value);
				objectWriter.Flush();
				byte[] objectBytes = objectBuffer.ToArray();
				info.Write(objectBytes.Length);
				info.Write(objectBytes, 0, objectBytes.Length);
			}
			else
			{
				// The current index becomes this instance's id, and the counter then moves on.
				// Registering first makes any repeat Serialize of this instance in the same
				// context take the back-reference branch.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				objectWriter.Write(serializationContext.ObjectIndex++);
				MemoryStream buffer = new MemoryStream();
				BinaryWriter writer = new BinaryWriter(buffer, new System.Text.UTF8Encoding(false, true));
				// This order must match DeserializeValues exactly: version, USER_ID, package ids,
				// REFERENCE_TYPE_ID, REFERENCE_NUMBER, AUDIT_ACTION_ID, AUDIT_DESCRIPTION.
				writer.Write(Version);

				writer.Write(m_USER_ID == null);
				if (m_USER_ID != null)
				{
					writer.Write(m_USER_ID);
				}

				if (m_EM_SHIPMENT_PACKAGE_IDS != null)
				{
					writer.Write(m_EM_SHIPMENT_PACKAGE_IDS.Length);
					for (int j = 0; j < m_EM_SHIPMENT_PACKAGE_IDS.Length; j++)
					{
						writer.Write(m_EM_SHIPMENT_PACKAGE_IDS[j]);
					}
				}
				else
				{
					writer.Write(-1);
				}

				writer.Write(m_REFERENCE_TYPE_ID);

				writer.Write(m_REFERENCE_NUMBER == null);
				if (m_REFERENCE_NUMBER != null)
				{
					writer.Write(m_REFERENCE_NUMBER);
				}

				writer.Write(m_AUDIT_ACTION_ID);

				writer.Write(m_AUDIT_DESCRIPTION == null);
				if (m_AUDIT_DESCRIPTION != null)
				{
					writer.Write(m_AUDIT_DESCRIPTION);
				}

				writer.Flush();
				byte[] valueBytes = buffer.ToArray();
				int numBytes = valueBytes.Length;
				// The value block's length lets the reader slice it into its own stream.
				objectWriter.Write(numBytes);
				objectWriter.Write(valueBytes, 0, valueBytes.Length);

				objectWriter.Flush();
				byte[] objectBytes = objectBuffer.ToArray();
				// The frame length written first lets a reader take exactly this object's bytes
				// before reading its id.
				info.Write(objectBytes.Length);
				info.Write(objectBytes, 0, objectBytes.Length);
			}
		}

		public override string ToString()
		{
			// Each field goes on its own line after the base text. A null string field prints as
			// nothing after the equals sign.
			string result = base.ToString() + "\n";
			result = result + "version = " + Version + "\n";
			result = result + "m_USER_ID = " + m_USER_ID + "\n";
			result = result + "m_EM_SHIPMENT_PACKAGE_IDS = " + m_EM_SHIPMENT_PACKAGE_IDS + "\n";
			result = result + "m_REFERENCE_TYPE_ID = " + m_REFERENCE_TYPE_ID + "\n";
			result = result + "m_REFERENCE_NUMBER = " + m_REFERENCE_NUMBER + "\n";
			result = result + "m_AUDIT_ACTION_ID = " + m_AUDIT_ACTION_ID + "\n";
			result = result + "m_AUDIT_DESCRIPTION = " + m_AUDIT_DESCRIPTION + "\n";
			return result;
		}

		/// <summary>
		/// The body is empty, so every instance passes.
		/// </summary>
		public override void Validate()
		{
		}
	}
}
