/*
 * Converts a request document between its fields and a nested, length-prefixed binary form, and
 * can also wrap that form in a single "data" byte array for ISerializable-style transport.
 * Serialize(writer, context) writes an object frame. The frame holds an id and, on the first visit
 * only, a length-prefixed value block of scalars and int arrays, followed by the nested
 * MBLUserMessage frames. The static Deserialize reads that frame back. A shared
 * DomainObjectSerializationContext maps ids to objects, so an object met twice is written in full
 * once and afterwards only by id. Readers register each object under its id before reading its
 * values.
 */
using System;
using System.Runtime.Serialization;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	[Serializable]
	public class UserMessageRequestDoc : PELVAVIO.Common.CompactFramework.DomainObject, ISerializable, PELVAVIO.Common.CompactFramework.IBinarySerializable
	{
		/// <summary>
		/// The int fields use int.MinValue as their unset value, but they are written and read as
		/// plain 32-bit values, so int.MinValue passes through the stream like any other number.
		/// </summary>
		private int m_LCID;
		private int m_PROFILE_ID;
		private string m_HANDHELD_EQUIPMENT_ID;
		private string m_AUTHOR;
		/// <summary>
		/// In both int arrays, null is written as length -1 and read back as null, while an empty
		/// array is written as length 0 and read back empty.
		/// </summary>
		private int[] m_EXCLUDE_USER_MESSAGE_ID_ARRAY;
		private int[] m_ACKNOWLEDGED_USER_MESSAGES;
		/// <summary>
		/// Unlike the other fields, the messages are written after the value block rather than
		/// inside it, directly into the object frame, as a count followed by one MBLUserMessage
		/// frame each.
		/// </summary>
		private MBLUserMessage[] m_UserMessages;

		public UserMessageRequestDoc()
		{
			m_LCID = int.MinValue;
			m_PROFILE_ID = int.MinValue;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_AUTHOR = null;
			m_EXCLUDE_USER_MESSAGE_ID_ARRAY = null;
			m_ACKNOWLEDGED_USER_MESSAGES = null;
			m_UserMessages = null;
		}

		//constructor
		public UserMessageRequestDoc(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			m_LCID = int.MinValue;
			m_PROFILE_ID = int.MinValue;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_AUTHOR = null;
			m_EXCLUDE_USER_MESSAGE_ID_ARRAY = null;
			m_ACKNOWLEDGED_USER_MESSAGES = null;
			m_UserMessages = null;
			// The blob is what GetObjectData stores: one object frame written with a fresh
			// context, so it starts with the frame's byte length and then the object id.
			byte[] data = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream buffer = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(buffer, new System.Text.UTF8Encoding(false, true));
			int length = reader.ReadInt32();
			// Only this frame's bytes go into the new stream, so DeserializeValues cannot read
			// past the end of this object.
			buffer = new MemoryStream(reader.ReadBytes(length));
			reader = new BinaryReader(buffer, new System.Text.UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			// Registering this instance under its id before reading values means any later lookup
			// of that id in this context returns this same instance.
			serializationContext.AddObject(objectId, this);
			DeserializeValues(reader, serializationContext);
		}

		public int LCID
		{
			get { return m_LCID; }
			set { m_LCID = value; }
		}

		public int PROFILE_ID
		{
			get { return m_PROFILE_ID; }
			set { m_PROFILE_ID = value; }
		}

		public string HANDHELD_EQUIPMENT_ID
		{
			get { return m_HANDHELD_EQUIPMENT_ID; }
			set { m_HANDHELD_EQUIPMENT_ID = value; }
		}

		public string AUTHOR
		{
			get { return m_AUTHOR; }
			set { m_AUTHOR = value; }
		}

		public int[] EXCLUDE_USER_MESSAGE_ID_ARRAY
		{
			get { return m_EXCLUDE_USER_MESSAGE_ID_ARRAY; }
			set { m_EXCLUDE_USER_MESSAGE_ID_ARRAY = value; }
		}

		public int[] ACKNOWLEDGED_USER_MESSAGES
		{
			get { return m_ACKNOWLEDGED_USER_MESSAGES; }
			set { m_ACKNOWLEDGED_USER_MESSAGES = value; }
		}

		public MBLUserMessage[] UserMessages
		{
			get { return m_UserMessages; }
			set { m_UserMessages = value; }
		}

		public override string TypeName
		{
			get { return "UserMessageRequestDoc"; }
		}

		public override string Version
		{
			get { return "1.0.0.0"; }
		}

		public void Deserialize(BinaryReader info)
		{
			// Fills this existing instance from one frame. It uses a fresh context, so ids only
			// need to be unique within this frame, and the caller's reader advances by the 4-byte
			// prefix plus the frame length.
			int length = info.ReadInt32();
			MemoryStream buffer = new MemoryStream(info.ReadBytes(length));
			BinaryReader reader = new BinaryReader(buffer, new System.Text.UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			DeserializeValues(reader, serializationContext);
		}

		public static UserMessageRequestDoc Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int length = info.ReadInt32();
			MemoryStream buffer = new MemoryStream(info.ReadBytes(length));
			info = new BinaryReader(buffer, new System.Text.UTF8Encoding(false, true));
			uint objectId = info.ReadUInt32();
			// A known id means the writer emitted a back-reference frame that holds only the id,
			// so the earlier instance is returned and nothing more is read.
			object currentObject = serializationContext.GetObjectById(objectId);
			if (currentObject != null)
			{
				return (UserMessageRequestDoc)currentObject;
			}

			UserMessageRequestDoc theObject = new UserMessageRequestDoc();
			// The new object is added before its values are read, so a nested object whose frame
			// carries this same id resolves to this instance instead of a second copy.
			serializationContext.AddObject(objectId, theObject);
			theObject.DeserializeValues(info, serializationContext);
			return theObject;
		}

		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			// The reset matters for the arrays. A negative length skips the assignment, so without
			// it an instance filled a second time would keep its earlier array.
			m_LCID = int.MinValue;
			m_PROFILE_ID = int.MinValue;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_AUTHOR = null;
			m_EXCLUDE_USER_MESSAGE_ID_ARRAY = null;
			m_ACKNOWLEDGED_USER_MESSAGES = null;
			m_UserMessages = null;
			// The value block is read through its own reader, so here only its bytes are taken
			// from the frame reader, which is then left positioned at the message count.
			int length = reader.ReadInt32();
			MemoryStream buffer = new MemoryStream(reader.ReadBytes(length));
			BinaryReader info = new BinaryReader(buffer, new System.Text.UTF8Encoding(false, true));
			string versionString = info.ReadString();
			bool isNull;
			m_LCID = info.ReadInt32();
			m_PROFILE_ID = info.ReadInt32();
			// Each nullable string is preceded by a flag that is true when the value is null,
			// matching the writer's "field == null" write.
			isNull = info.ReadBoolean();
			m_HANDHELD_EQUIPMENT_ID = isNull ? null : info.ReadString();
			isNull = info.ReadBoolean();
			m_AUTHOR = isNull ? null : info.ReadString();

			int m_EXCLUDE_USER_MESSAGE_ID_ARRAYLength;
			m_EXCLUDE_USER_MESSAGE_ID_ARRAYLength = info.ReadInt32();
			bool m_EXCLUDE_USER_MESSAGE_ID_ARRAYIsnullObject;
			// Example: a length of 2 followed by 5 and 9 gives {5, 9}. A length of 0 gives an
			// empty array, and any negative length leaves the field null.
			m_EXCLUDE_USER_MESSAGE_ID_ARRAYIsnullObject = (m_EXCLUDE_USER_MESSAGE_ID_ARRAYLength < 0);
			if (!m_EXCLUDE_USER_MESSAGE_ID_ARRAYIsnullObject)
			{
				m_EXCLUDE_USER_MESSAGE_ID_ARRAY = new int[m_EXCLUDE_USER_MESSAGE_ID_ARRAYLength];
				for (int j = 0; j < m_EXCLUDE_USER_MESSAGE_ID_ARRAYLength; j++)
				{
					m_EXCLUDE_USER_MESSAGE_ID_ARRAY[j] = info.ReadInt32();
				}
			}

			int m_ACKNOWLEDGED_USER_MESSAGESLength;
			m_ACKNOWLEDGED_USER_MESSAGESLength = info.ReadInt32();
			bool m_ACKNOWLEDGED_USER_MESSAGESIsnullObject;
			m_ACKNOWLEDGED_USER_MESSAGESIsnullObject = (m_ACKNOWLEDGED_USER_MESSAGESLength < 0);
			if (!m_ACKNOWLEDGED_USER_MESSAGESIsnullObject)
			{
				m_ACKNOWLEDGED_USER_MESSAGES = new int[m_ACKNOWLEDGED_USER_MESSAGESLength];
				for (int j = 0; j < m_ACKNOWLEDGED_USER_MESSAGESLength; j++)
				{
					m_ACKNOWLEDGED_USER_MESSAGES[j] = info.ReadInt32();
				}
			}

			// The messages follow the value block in the frame, not inside it, so reading switches
			// back to the frame reader. Reading them from the value-block reader would hit the end
			// of that block.
			info = reader;

			int m_UserMessagesLength;
			m_UserMessages = null;
			m_UserMessagesLength = info.ReadInt32();
			bool m_UserMessagesIsnullObject;
			m_UserMessagesIsnullObject = (m_UserMessagesLength < 0);
			if (!m_UserMessagesIsnullObject)
			{
				m_UserMessages = new MBLUserMessage[m_UserMessagesLength];
				for (int j = 0; j < m_UserMessagesLength; j++)
				{
					m_UserMessages[j] = MBLUserMessage.Deserialize(info, serializationContext);
				}
			}
		}

		public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			MemoryStream buffer = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(buffer, new System.Text.UTF8Encoding(false, true));
			// A fresh context restarts the id mapping for each blob, so the deserializing
			// constructor can read the blob on its own.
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
			// BinaryWriter.Write(byte[]) adds no length prefix, so the output is exactly the frame
			// whose leading length the Deserialize overloads read.
			info.Write(buffer.ToArray());
		}

		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			// A non-null id means this object was already written in this context, so only a
			// back-reference frame is emitted: its length, then the id alone.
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
				// The current index becomes this object's id, and the post-increment moves the
				// counter on for the next new object. Registering first means any later Serialize
				// of this object in the same context takes the back-reference branch.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				objectWriter.Write(serializationContext.ObjectIndex++);
				MemoryStream buffer = new MemoryStream();
				BinaryWriter writer = new BinaryWriter(buffer, new System.Text.UTF8Encoding(false, true));
				// This order must match DeserializeValues exactly: version string, LCID,
				// PROFILE_ID, the two flagged strings, then the two length-prefixed int arrays.
				writer.Write(Version);
				writer.Write(m_LCID);
				writer.Write(m_PROFILE_ID);

				writer.Write(m_HANDHELD_EQUIPMENT_ID == null);
				if (m_HANDHELD_EQUIPMENT_ID != null)
				{
					writer.Write(m_HANDHELD_EQUIPMENT_ID);
				}

				writer.Write(m_AUTHOR == null);
				if (m_AUTHOR != null)
				{
					writer.Write(m_AUTHOR);
				}

				if (m_EXCLUDE_USER_MESSAGE_ID_ARRAY != null)
				{
					writer.Write(m_EXCLUDE_USER_MESSAGE_ID_ARRAY.Length);
					for (int j = 0; j < m_EXCLUDE_USER_MESSAGE_ID_ARRAY.Length; j++)
					{
						writer.Write(m_EXCLUDE_USER_MESSAGE_ID_ARRAY[j]);
					}
				}
				else
				{
					writer.Write(-1);
				}

				if (m_ACKNOWLEDGED_USER_MESSAGES != null)
				{
					writer.Write(m_ACKNOWLEDGED_USER_MESSAGES.Length);
					for (int j = 0; j < m_ACKNOWLEDGED_USER_MESSAGES.Length; j++)
					{
						writer.Write(m_ACKNOWLEDGED_USER_MESSAGES[j]);
					}
				}
				else
				{
					writer.Write(-1);
				}

				writer.Flush();
				byte[] valueBytes = buffer.ToArray();
				int numBytes = valueBytes.Length;
				// The block's byte length lets the reader slice out just these bytes into a stream
				// of their own.
				objectWriter.Write(numBytes);
				objectWriter.Write(valueBytes, 0, valueBytes.Length);

				if (m_UserMessages != null)
				{
					objectWriter.Write(UserMessages.Length);
					for (int j = 0; j < m_UserMessages.Length; j++)
					{
						// Each message writes its own frame into the same context, so a message
						// that was already written earlier becomes a short back-reference.
						m_UserMessages[j].Serialize(objectWriter, serializationContext);
					}
				}
				else
				{
					objectWriter.Write(-1);
				}

				objectWriter.Flush();
				byte[] objectBytes = objectBuffer.ToArray();
				// The whole object frame is length-prefixed as well, so a reader can take it out
				// of the stream before reading the id.
				info.Write(objectBytes.Length);
				info.Write(objectBytes, 0, objectBytes.Length);
			}
		}

		public override string ToString()
		{
			string result = base.ToString() + "\n";
			result = result + "version = " + Version + "\n";
			result = result + "m_LCID = " + m_LCID + "\n";
			result = result + "m_PROFILE_ID = " + m_PROFILE_ID + "\n";
			result = result + "m_HANDHELD_EQUIPMENT_ID = " + m_HANDHELD_EQUIPMENT_ID + "\n";
			result = result + "m_AUTHOR = " + m_AUTHOR + "\n";
			result = result + "m_EXCLUDE_USER_MESSAGE_ID_ARRAY = " + m_EXCLUDE_USER_MESSAGE_ID_ARRAY + "\n";
			result = result + "m_ACKNOWLEDGED_USER_MESSAGES = " + m_ACKNOWLEDGED_USER_MESSAGES + "\n";
			// Each message's text is appended after the document's own fields. A null message
			// array adds nothing.
			if (m_UserMessages != null)
			{
				foreach (MBLUserMessage current in m_UserMessages)
				{
					result += current.ToString();
				}
			}

			return result;
		}

		/// <summary>
		/// Only the nested messages are checked. The document's own fields are not examined here.
		/// </summary>
		public override void Validate()
		{
			if (m_UserMessages != null)
			{
				foreach (MBLUserMessage current in m_UserMessages)
				{
					current.Validate();
				}
			}
		}
	}
}
