/*
 * MBLUserMessage holds one user message record and its array of MBLUserMessageTMSEntityAssn
 * children, and writes and reads itself in a nested, length-prefixed binary format. Serialize
 * registers the object in a shared DomainObjectSerializationContext and writes an index, a
 * version-tagged field block, and then the children through the same context. If the object is
 * already in the context, only its index is written, so shared or cyclic references are restored
 * as one instance. The Deserialize paths read the index, look up or register the instance, and
 * then call DeserializeValues, which picks a field layout from the stored version string.
 */
using System;
using System.IO;
using PELVAVIO.Common.CompactFramework;
using Elsazo.CF;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	/// <summary>
	/// Besides the binary format, this type supports the SerializationInfo path: GetObjectData and
	/// the matching constructor store the same byte layout under the "data" key.
	/// </summary>
	[Serializable()]
	public class MBLUserMessage : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		#region Constructors
		/// <summary>
		/// int.MinValue and DateTime.MinValue mark unset values. Only SENDER_PERSONNEL_ID,
		/// PROCESSED_DATETIME and SENDER_PROFILE_ID carry a separate IsNull flag, and each of those
		/// flags starts true.
		/// </summary>
		public MBLUserMessage()
		{
			m_USER_MESSAGE_ID=int.MinValue;
			m_BUSINESS_UNIT_ID=int.MinValue;
			m_SENDER_USER_ID=null;
			m_SENDER_PERSONNEL_ID=int.MinValue;
			m_SENDER_PERSONNEL_IDIsNull=true;
			m_MESSAGE_TEXT=null;
			m_EXPIRATION_DATETIME=DateTime.MinValue;
			m_USER_MESSAGE_TYPE_ID=int.MinValue;
			m_CREATION_AUTHOR=null;
			m_CREATION_DATETIME=DateTime.MinValue;
			m_USER_MESSAGE_TYPE_DESCRIPTION=null;
			m_PROCESSED_DATETIME=DateTime.MinValue;
			m_PROCESSED_DATETIMEIsNull=true;
			m_SENDER_PROFILE_ID=int.MinValue;
			m_SENDER_PROFILE_IDIsNull=true;
			m_TMSEntityAssns=null;
		}

		/// <summary>
		/// Rebuilds an instance from the "data" bytes that GetObjectData stored. The fields are
		/// reset first, as in the default constructor, so anything the stored version lacks keeps
		/// its unset value.
		/// </summary>
		public MBLUserMessage(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			m_USER_MESSAGE_ID=int.MinValue;
			m_BUSINESS_UNIT_ID=int.MinValue;
			m_SENDER_USER_ID=null;
			m_SENDER_PERSONNEL_ID=int.MinValue;
			m_SENDER_PERSONNEL_IDIsNull=true;
			m_MESSAGE_TEXT=null;
			m_EXPIRATION_DATETIME=DateTime.MinValue;
			m_USER_MESSAGE_TYPE_ID=int.MinValue;
			m_CREATION_AUTHOR=null;
			m_CREATION_DATETIME=DateTime.MinValue;
			m_USER_MESSAGE_TYPE_DESCRIPTION=null;
			m_PROCESSED_DATETIME=DateTime.MinValue;
			m_PROCESSED_DATETIMEIsNull=true;
			m_SENDER_PROFILE_ID=int.MinValue;
			m_SENDER_PROFILE_IDIsNull=true;
			m_TMSEntityAssns=null;
			
			byte[] serializedBytes = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream readStream = new MemoryStream(serializedBytes);
			// The UTF8Encoding(false, true) used on every reader and writer here writes no
			// byte-order mark and throws on invalid byte sequences, rather than substituting
			// characters.
			BinaryReader reader = new BinaryReader(readStream, new System.Text.UTF8Encoding(false, true));

			// The outer Int32 gives the length of the whole record. Reading exactly that many
			// bytes into a new stream keeps later reads inside this object's data.
			int serializationLength = reader.ReadInt32();
			readStream = new MemoryStream(reader.ReadBytes(serializationLength));
			reader = new BinaryReader(readStream, new System.Text.UTF8Encoding(false, true));

			// The index is registered for this instance before any fields are read. A child that
			// points back to this object then resolves to this instance and is not built again.
			uint objectIndex = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext =
				new DomainObjectSerializationContext();
			serializationContext.AddObject(objectIndex, this);
			DeserializeValues(reader, serializationContext);
    
			
		}
		#endregion

		#region Members
		private int m_USER_MESSAGE_ID;
		private int m_BUSINESS_UNIT_ID;
		/// <summary>
		/// The string fields use null for "no value". In the binary form each one is preceded by a
		/// boolean null marker.
		/// </summary>
		private string m_SENDER_USER_ID;
		private int m_SENDER_PERSONNEL_ID;
		/// <summary>
		/// These IsNull flags are written and read as separate booleans, so the stored numeric
		/// value is kept even when its flag is true.
		/// </summary>
		private bool m_SENDER_PERSONNEL_IDIsNull;
		private string m_MESSAGE_TEXT;
		private DateTime m_EXPIRATION_DATETIME;
		private int m_USER_MESSAGE_TYPE_ID;
		private string m_CREATION_AUTHOR;
		private DateTime m_CREATION_DATETIME;
		private string m_USER_MESSAGE_TYPE_DESCRIPTION;
		private DateTime m_PROCESSED_DATETIME;
		private bool m_PROCESSED_DATETIMEIsNull;
		private int m_SENDER_PROFILE_ID;
		private bool m_SENDER_PROFILE_IDIsNull;
		/// <summary>
		/// A null array is written as count -1, while an empty array is written as count 0.
		/// Deserialization keeps these two cases apart.
		/// </summary>
		private MBLUserMessageTMSEntityAssn[] m_TMSEntityAssns;
		#endregion

		#region Accessors
		public int USER_MESSAGE_ID
		{
			get
			{
				return m_USER_MESSAGE_ID;
			}
			set
			{
				m_USER_MESSAGE_ID=value;
			}
		}
		public int BUSINESS_UNIT_ID
		{
			get
			{
				return m_BUSINESS_UNIT_ID;
			}
			set
			{
				m_BUSINESS_UNIT_ID=value;
			}
		}
		public string SENDER_USER_ID
		{
			get
			{
				return m_SENDER_USER_ID;
			}
			set
			{
				m_SENDER_USER_ID=value;
			}
		}
		public int SENDER_PERSONNEL_ID
		{
			get
			{
				return m_SENDER_PERSONNEL_ID;
			}
			// Assigning a value through this setter also marks the field as present. To clear it
			// again, set SENDER_PERSONNEL_IDIsNull back to true.
			set
			{
				m_SENDER_PERSONNEL_ID=value;
				m_SENDER_PERSONNEL_IDIsNull=false;
			}
		}
		public bool SENDER_PERSONNEL_IDIsNull
		{
			get
			{
				return m_SENDER_PERSONNEL_IDIsNull;
			}
			set
			{
				m_SENDER_PERSONNEL_IDIsNull=value;
			}
		}
		public string MESSAGE_TEXT
		{
			get
			{
				return m_MESSAGE_TEXT;
			}
			set
			{
				m_MESSAGE_TEXT=value;
			}
		}
		public DateTime EXPIRATION_DATETIME
		{
			get
			{
				return m_EXPIRATION_DATETIME;
			}
			set
			{
				m_EXPIRATION_DATETIME=value;
			}
		}
		public int USER_MESSAGE_TYPE_ID
		{
			get
			{
				return m_USER_MESSAGE_TYPE_ID;
			}
			set
			{
				m_USER_MESSAGE_TYPE_ID=value;
			}
		}
		public string CREATION_AUTHOR
		{
			get
			{
				return m_CREATION_AUTHOR;
			}
			set
			{
				m_CREATION_AUTHOR=value;
			}
		}
		public DateTime CREATION_DATETIME
		{
			get
			{
				return m_CREATION_DATETIME;
			}
			set
			{
				m_CREATION_DATETIME=value;
			}
		}
		public string USER_MESSAGE_TYPE_DESCRIPTION
		{
			get
			{
				return m_USER_MESSAGE_TYPE_DESCRIPTION;
			}
			set
			{
				m_USER_MESSAGE_TYPE_DESCRIPTION=value;
			}
		}
		public DateTime PROCESSED_DATETIME
		{
			get
			{
				return m_PROCESSED_DATETIME;
			}
			// Any assignment, including DateTime.MinValue, clears PROCESSED_DATETIMEIsNull.
			set
			{
				m_PROCESSED_DATETIME=value;
				m_PROCESSED_DATETIMEIsNull=false;
			}
		}
		public bool PROCESSED_DATETIMEIsNull
		{
			get
			{
				return m_PROCESSED_DATETIMEIsNull;
			}
			set
			{
				m_PROCESSED_DATETIMEIsNull=value;
			}
		}
		public int SENDER_PROFILE_ID
		{
			get
			{
				return m_SENDER_PROFILE_ID;
			}
			// As with the other flagged setters, assigning a value clears SENDER_PROFILE_IDIsNull.
			set
			{
				m_SENDER_PROFILE_ID=value;
				m_SENDER_PROFILE_IDIsNull=false;
			}
		}
		public bool SENDER_PROFILE_IDIsNull
		{
			get
			{
				return m_SENDER_PROFILE_IDIsNull;
			}
			set
			{
				m_SENDER_PROFILE_IDIsNull=value;
			}
		}
		public MBLUserMessageTMSEntityAssn[] TMSEntityAssns
		{
			get
			{
				return m_TMSEntityAssns;
			}
			set
			{
				m_TMSEntityAssns=value;
			}
		}
		#endregion

		public override string TypeName
		{
			get
			{
				return "MBLUserMessage";
			}
		}

		/// <summary>
		/// Serialize writes this string first in every field block. DeserializeValues compares
		/// against it to choose the field layout.
		/// </summary>
		public override string Version
		{
			get
			{
				return "1.1.0.0";
			}
		}

		/// <summary>
		/// Reads a top-level record into this existing instance using a fresh context, so
		/// references are shared only within this single record. It expects the bytes written by
		/// Serialize(BinaryWriter).
		/// </summary>
		public void Deserialize(BinaryReader info)
		{
			int serializationLength = info.ReadInt32();
			MemoryStream readStream = new MemoryStream(info.ReadBytes(serializationLength));
			BinaryReader reader = new BinaryReader(readStream, new System.Text.UTF8Encoding(false, true));
			
			uint objectIndex = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext =
				new DomainObjectSerializationContext();
			serializationContext.AddObject(objectIndex, this);
			DeserializeValues(reader, serializationContext);
		}

		/// <summary>
		/// Used for nested objects. When the index already belongs to an object in the context,
		/// that object is returned and no field data is read, which matches Serialize writing only
		/// the index for objects it has already seen.
		/// </summary>
		public static MBLUserMessage Deserialize(
			BinaryReader info, 
			DomainObjectSerializationContext serializationContext)
		{
			int serializationLength = info.ReadInt32();
			MemoryStream readStream = new MemoryStream(info.ReadBytes(serializationLength));
			info = new BinaryReader(readStream, new System.Text.UTF8Encoding(false, true));
			
			uint objectIndex = info.ReadUInt32();

			object serializedObject = 
				serializationContext.GetObjectById(objectIndex);
			if (serializedObject != null)
			{
				return (MBLUserMessage) serializedObject;
			}

			// The new instance is added to the context before its values are read. A
			// back-reference inside its children therefore returns this instance and does not
			// recurse forever.
			MBLUserMessage instance = new MBLUserMessage();
			serializationContext.AddObject(objectIndex, instance);			

			instance.DeserializeValues(info, serializationContext);  
			return instance;
		}

		/// <summary>
		/// Reads the length-prefixed field block with its own bounded reader, then reads the child
		/// array from the outer reader that follows the block.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, 
			DomainObjectSerializationContext serializationContext)
		{
			m_USER_MESSAGE_ID=int.MinValue;
			m_BUSINESS_UNIT_ID=int.MinValue;
			m_SENDER_USER_ID=null;
			m_SENDER_PERSONNEL_ID=int.MinValue;
			m_SENDER_PERSONNEL_IDIsNull=true;
			m_MESSAGE_TEXT=null;
			m_EXPIRATION_DATETIME=DateTime.MinValue;
			m_USER_MESSAGE_TYPE_ID=int.MinValue;
			m_CREATION_AUTHOR=null;
			m_CREATION_DATETIME=DateTime.MinValue;
			m_USER_MESSAGE_TYPE_DESCRIPTION=null;
			m_PROCESSED_DATETIME=DateTime.MinValue;
			m_PROCESSED_DATETIMEIsNull=true;
			m_SENDER_PROFILE_ID=int.MinValue;
			m_SENDER_PROFILE_IDIsNull=true;
			m_TMSEntityAssns=null;
			
			int serializationLength = reader.ReadInt32();
			MemoryStream readStream = new MemoryStream(reader.ReadBytes(serializationLength));
			BinaryReader serializationInfoReader = new BinaryReader(readStream, new System.Text.UTF8Encoding(false, true));
			string versionNumber = serializationInfoReader.ReadString();

			if (versionNumber == "1.0.0.0")
			{
				#region Deserialize 1.0.0.0
				m_USER_MESSAGE_ID = serializationInfoReader.ReadInt32();
				m_BUSINESS_UNIT_ID = serializationInfoReader.ReadInt32();
				// Each nullable string is a boolean followed by a string only when that boolean is
				// false. The reads must stay in the exact order Serialize writes them, or every
				// later field shifts.
				bool fieldIsNull = serializationInfoReader.ReadBoolean();
				m_SENDER_USER_ID = fieldIsNull? null : serializationInfoReader.ReadString();
				m_SENDER_PERSONNEL_ID = serializationInfoReader.ReadInt32();
				m_SENDER_PERSONNEL_IDIsNull = serializationInfoReader.ReadBoolean();
				fieldIsNull = serializationInfoReader.ReadBoolean();
				m_MESSAGE_TEXT = fieldIsNull? null : serializationInfoReader.ReadString();
				// DateTimes are stored as Int64 ticks. They come back through new DateTime(ticks),
				// so only the tick count is restored.
				m_EXPIRATION_DATETIME = new DateTime(serializationInfoReader.ReadInt64());
				m_USER_MESSAGE_TYPE_ID = serializationInfoReader.ReadInt32();
				fieldIsNull = serializationInfoReader.ReadBoolean();
				m_CREATION_AUTHOR = fieldIsNull? null : serializationInfoReader.ReadString();
				m_CREATION_DATETIME = new DateTime(serializationInfoReader.ReadInt64());
				fieldIsNull = serializationInfoReader.ReadBoolean();
				m_USER_MESSAGE_TYPE_DESCRIPTION = fieldIsNull? null : serializationInfoReader.ReadString();
				m_PROCESSED_DATETIME = new DateTime(serializationInfoReader.ReadInt64());
				m_PROCESSED_DATETIMEIsNull = serializationInfoReader.ReadBoolean();

      // deserialize arrays
				serializationInfoReader = reader;
				m_TMSEntityAssns = null;
				// A count of -1, or any negative count, leaves the array null. A count of 0 gives
				// an empty array.
				int TMSEntityAssnsSize = reader.ReadInt32();
				if (TMSEntityAssnsSize >= 0)
				{
					m_TMSEntityAssns = new MBLUserMessageTMSEntityAssn[TMSEntityAssnsSize];
					for (int i = 0; i < TMSEntityAssnsSize; ++i)
					{
						m_TMSEntityAssns[i] = MBLUserMessageTMSEntityAssn.Deserialize(reader, serializationContext);
					}
				}

				#endregion
			}
      
			else
			{			
				#region "Deserialize 1.1.0.0"
				m_USER_MESSAGE_ID = serializationInfoReader.ReadInt32();
				m_BUSINESS_UNIT_ID = serializationInfoReader.ReadInt32();
				bool fieldIsNull = serializationInfoReader.ReadBoolean();
				m_SENDER_USER_ID = fieldIsNull? null : serializationInfoReader.ReadString();
				m_SENDER_PERSONNEL_ID = serializationInfoReader.ReadInt32();
				m_SENDER_PERSONNEL_IDIsNull = serializationInfoReader.ReadBoolean();
				fieldIsNull = serializationInfoReader.ReadBoolean();
				m_MESSAGE_TEXT = fieldIsNull? null : serializationInfoReader.ReadString();
				m_EXPIRATION_DATETIME = new DateTime(serializationInfoReader.ReadInt64());
				m_USER_MESSAGE_TYPE_ID = serializationInfoReader.ReadInt32();
				fieldIsNull = serializationInfoReader.ReadBoolean();
				m_CREATION_AUTHOR = fieldIsNull? null : serializationInfoReader.ReadString();
				m_CREATION_DATETIME = new DateTime(serializationInfoReader.ReadInt64());
				fieldIsNull = serializationInfoReader.ReadBoolean();
				m_USER_MESSAGE_TYPE_DESCRIPTION = fieldIsNull? null : serializationInfoReader.ReadString();
				m_PROCESSED_DATETIME = new DateTime(serializationInfoReader.ReadInt64());
				m_PROCESSED_DATETIMEIsNull = serializationInfoReader.ReadBoolean();
				m_SENDER_PROFILE_ID = serializationInfoReader.ReadInt32();
				m_SENDER_PROFILE_IDIsNull = serializationInfoReader.ReadBoolean();

		
				// deserialize arrays
				serializationInfoReader = reader;
				m_TMSEntityAssns = null;
				// The child loop reads from the outer reader, right after the field block, because
				// that is where Serialize places the array.
				int TMSEntityAssnsSize = reader.ReadInt32();
				if (TMSEntityAssnsSize >= 0)
				{
					m_TMSEntityAssns = new MBLUserMessageTMSEntityAssn[TMSEntityAssnsSize];
					for (int i = 0; i < TMSEntityAssnsSize; ++i)
					{
						m_TMSEntityAssns[i] = MBLUserMessageTMSEntityAssn.Deserialize(reader, serializationContext);
					}
				}

				#endregion
			}
	
		}

		/// <summary>
		/// Serializes with a fresh context into a byte array and stores it under "data", which is
		/// the key the SerializationInfo constructor reads.
		/// </summary>
		public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			MemoryStream serializationStream = new MemoryStream();
			BinaryWriter serializationWriter = new BinaryWriter(serializationStream, new System.Text.UTF8Encoding(false, true));
			Serialize(serializationWriter, new DomainObjectSerializationContext());
			serializationWriter.Flush();
			info.AddValue("data", serializationStream.ToArray(), typeof(byte[]));
		}

		/// <summary>
		/// Writes the bytes with no extra prefix. They already start with the record length that
		/// Deserialize(BinaryReader) reads first.
		/// </summary>
		public void Serialize(BinaryWriter info)
		{
		    MemoryStream serializationStream = new MemoryStream();
			BinaryWriter serializationWriter = new BinaryWriter(serializationStream, new System.Text.UTF8Encoding(false, true));
			Serialize(serializationWriter, new DomainObjectSerializationContext());
			serializationWriter.Flush();
			
			info.Write(serializationStream.ToArray());
		}

		/// <summary>
		/// Layout: Int32 total length, then inside it a UInt32 index. A new object follows with an
		/// Int32 block length, the block (version, then fields), an Int32 child count or -1, and
		/// each child. An object the context already knows gets only the index.
		/// </summary>
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			uint? objectIndex = serializationContext.GetObjectId(this);
			MemoryStream serializationStream = new MemoryStream();
			BinaryWriter serializationWriter = new BinaryWriter(serializationStream, new System.Text.UTF8Encoding(false, true));
			if (objectIndex != null)
			{
				serializationWriter.Write((uint) objectIndex);
				serializationWriter.Flush();
				byte[] indexData = serializationStream.ToArray();

				info.Write(indexData.Length);
				info.Write(indexData, 0, indexData.Length);
				return;
			}

			// The object is registered before its children are written. If a child refers back, it
			// meets a known object and emits only the index. The post-increment writes the current
			// ObjectIndex and then advances it for the next object.
			serializationContext.AddObject(
				serializationContext.ObjectIndex, this);
			serializationWriter.Write(serializationContext.ObjectIndex ++);

			MemoryStream dataStream = new MemoryStream();
			BinaryWriter dataWriter = new BinaryWriter(dataStream, new System.Text.UTF8Encoding(false, true));
			//serialize Version Number
			dataWriter.Write(Version);
			
			dataWriter.Write(m_USER_MESSAGE_ID);
			dataWriter.Write(m_BUSINESS_UNIT_ID);
			// The null marker is written as true when the string is absent. For example, a null
			// SENDER_USER_ID writes the single boolean true and no string, which is what the
			// reader expects.
			dataWriter.Write(m_SENDER_USER_ID == null);
			if (m_SENDER_USER_ID != null)
				dataWriter.Write(m_SENDER_USER_ID);
			dataWriter.Write(m_SENDER_PERSONNEL_ID);
			dataWriter.Write(m_SENDER_PERSONNEL_IDIsNull);
			dataWriter.Write(m_MESSAGE_TEXT == null);
			if (m_MESSAGE_TEXT != null)
				dataWriter.Write(m_MESSAGE_TEXT);
			dataWriter.Write(m_EXPIRATION_DATETIME.Ticks);
			dataWriter.Write(m_USER_MESSAGE_TYPE_ID);
			dataWriter.Write(m_CREATION_AUTHOR == null);
			if (m_CREATION_AUTHOR != null)
				dataWriter.Write(m_CREATION_AUTHOR);
			dataWriter.Write(m_CREATION_DATETIME.Ticks);
			dataWriter.Write(m_USER_MESSAGE_TYPE_DESCRIPTION == null);
			if (m_USER_MESSAGE_TYPE_DESCRIPTION != null)
				dataWriter.Write(m_USER_MESSAGE_TYPE_DESCRIPTION);
			dataWriter.Write(m_PROCESSED_DATETIME.Ticks);
			dataWriter.Write(m_PROCESSED_DATETIMEIsNull);
			dataWriter.Write(m_SENDER_PROFILE_ID);
			dataWriter.Write(m_SENDER_PROFILE_IDIsNull);
			dataWriter.Flush();

			// The field block is prefixed with its own length, so a reader can bound the field
			// reads to exactly this block before moving on to the array.
			byte[] data = dataStream.ToArray();
			int dataLength = data.Length;
			serializationWriter.Write(dataLength);
			serializationWriter.Write(data, 0, data.Length);

			// serialize arrays
			if (m_TMSEntityAssns != null)
			{
				// Each child is written through the same context. A child that appears more than
				// once, or that is already known, costs only its index after the first time.
				serializationWriter.Write(TMSEntityAssns.Length);
				for(int i = 0; i < m_TMSEntityAssns.Length; ++i)
				{
					m_TMSEntityAssns[i].Serialize(serializationWriter, serializationContext);
				}
			}
			else
			{
				serializationWriter.Write(-1);
			}

			serializationWriter.Flush();
			byte[] serializedData = serializationStream.ToArray();

			// The whole object, including its children, is wrapped in one more length prefix. This
			// lets Deserialize read exactly this object's bytes into a separate stream.
			info.Write(serializedData.Length);
			info.Write(serializedData, 0, serializedData.Length);
		}

		/// <summary>
		/// Builds a debug dump of the base text, the version and each field, followed by each
		/// child's ToString. The IsNull flags are not printed, so unset values appear as their raw
		/// sentinel values.
		/// </summary>
		public override string ToString()
		{
			string retVal = base.ToString() + "\n";

			retVal += "version = " + Version + "\n";
			retVal += "m_USER_MESSAGE_ID = "+m_USER_MESSAGE_ID+"\n";
			retVal += "m_BUSINESS_UNIT_ID = "+m_BUSINESS_UNIT_ID+"\n";
			retVal += "m_SENDER_USER_ID = "+m_SENDER_USER_ID+"\n";
			retVal += "m_SENDER_PERSONNEL_ID = "+m_SENDER_PERSONNEL_ID+"\n";
			retVal += "m_MESSAGE_TEXT = "+m_MESSAGE_TEXT+"\n";
			retVal += "m_EXPIRATION_DATETIME = "+m_EXPIRATION_DATETIME+"\n";
			retVal += "m_USER_MESSAGE_TYPE_ID = "+m_USER_MESSAGE_TYPE_ID+"\n";
			retVal += "m_CREATION_AUTHOR = "+m_CREATION_AUTHOR+"\n";
			retVal += "m_CREATION_DATETIME = "+m_CREATION_DATETIME+"\n";
			retVal += "m_USER_MESSAGE_TYPE_DESCRIPTION = "+m_USER_MESSAGE_TYPE_DESCRIPTION+"\n";
			retVal += "m_PROCESSED_DATETIME = "+m_PROCESSED_DATETIME+"\n";
			retVal += "m_SENDER_PROFILE_ID = "+m_SENDER_PROFILE_ID+"\n";
			if (m_TMSEntityAssns != null)
				foreach(MBLUserMessageTMSEntityAssn TMSEntityAssn in m_TMSEntityAssns)
					retVal += TMSEntityAssn.ToString();
			return retVal;
		}

		/// <summary>
		/// Checks the string length limits: 80 for SENDER_USER_ID and CREATION_AUTHOR, 255 for
		/// MESSAGE_TEXT and USER_MESSAGE_TYPE_DESCRIPTION. Null strings pass. It throws
		/// StringLengthException at the first field over its limit.
		/// </summary>
		public override void Validate()
		{
			if (m_SENDER_USER_ID != null && m_SENDER_USER_ID.Length > 80)
			{
				throw new PELVAVIO.Common.CompactFramework.StringLengthException(TypeName, Version, "m_SENDER_USER_ID", 80, m_SENDER_USER_ID.Length);
			}
			if (m_MESSAGE_TEXT != null && m_MESSAGE_TEXT.Length > 255)
			{
				throw new PELVAVIO.Common.CompactFramework.StringLengthException(TypeName, Version, "m_MESSAGE_TEXT", 255, m_MESSAGE_TEXT.Length);
			}
			if (m_CREATION_AUTHOR != null && m_CREATION_AUTHOR.Length > 80)
			{
				throw new PELVAVIO.Common.CompactFramework.StringLengthException(TypeName, Version, "m_CREATION_AUTHOR", 80, m_CREATION_AUTHOR.Length);
			}
			if (m_USER_MESSAGE_TYPE_DESCRIPTION != null && m_USER_MESSAGE_TYPE_DESCRIPTION.Length > 255)
			{
				throw new PELVAVIO.Common.CompactFramework.StringLengthException(TypeName, Version, "m_USER_MESSAGE_TYPE_DESCRIPTION", 255, m_USER_MESSAGE_TYPE_DESCRIPTION.Length);
			}

			// Validation then recurses into each child, so a child that breaks its own rules makes
			// the whole message fail.
			if (m_TMSEntityAssns != null)
				foreach(MBLUserMessageTMSEntityAssn TMSEntityAssn in m_TMSEntityAssns)
					TMSEntityAssn.Validate();
		}

	}
}
