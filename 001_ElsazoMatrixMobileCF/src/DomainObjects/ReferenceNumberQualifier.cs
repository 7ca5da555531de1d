/*
 * Holds a qualifier's numeric type id, a type code, a description and a separate flag saying
 * whether the description is null, and converts them to and from a length-prefixed binary record.
 * Writing goes through the context-aware Serialize and reading through DeserializeValues. The
 * context gives each object an id, so a repeated object is written as an id-only record and read
 * back as the same instance. Validate enforces the 3- and 255-character limits on the two strings.
 */
using System;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	[Serializable]
	public class ReferenceNumberQualifier : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		private Int32			m_TYPE_ID;
		private String			m_TYPE_CODE;
		private String			m_DESCRIPTION;
		/// <summary>
		/// The DESCRIPTION setter keeps this flag in step, but the flag has its own public setter
		/// and is stored and restored as written, so it can differ from DESCRIPTION.
		/// </summary>
		private Boolean			m_DESCRIPTIONIsNull;

		/*
		 * Default Constructor
		 */
		public ReferenceNumberQualifier() : base()
		{
			m_TYPE_ID = Int32.MinValue;
			m_TYPE_CODE = null;
			m_DESCRIPTION = null;
			m_DESCRIPTIONIsNull = true;
		}

		/// <summary>
		/// Reads the byte array GetObjectData stored under "data": a length prefix, then the
		/// record's id, which is registered for this instance in a fresh context, then the field
		/// blob.
		/// </summary>
		public ReferenceNumberQualifier(SerializationInfo info, StreamingContext context)
		{
			m_TYPE_ID = Int32.MinValue;
			m_TYPE_CODE = null;
			m_DESCRIPTION = null;
			m_DESCRIPTIONIsNull = true;

			byte[] soap = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream ms = new MemoryStream(soap);
			BinaryReader br = new BinaryReader(ms, new UTF8Encoding(false, true));

			Int32 size = br.ReadInt32();
			ms = new MemoryStream(br.ReadBytes(size));
			br = new BinaryReader(ms, new UTF8Encoding(false, true));
			UInt32 objectID = br.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectID, this);
			this.DeserializeValues(br, serializationContext);
		}

		/*
		 * TYPE_ID
		 */
		public Int32 TYPE_ID
		{
			set
			{
				this.m_TYPE_ID = value;
			}
			get
			{
				return this.m_TYPE_ID;
			}
		}

		/*
		 * TYPE_CODE
		 * This property has a MaxLength of 3 Characters
		 */
		public String TYPE_CODE
		{
			set
			{
				this.m_TYPE_CODE = value;
			}
			get
			{
				return this.m_TYPE_CODE;
			}
		}

		/*
		 * DESCRIPTION
		 * This property has a MaxLength of 255 Characters
		 */
		public String DESCRIPTION
		{
			set
			{
				this.m_DESCRIPTION = value;
				// Setting DESCRIPTION updates the null flag, but setting DESCRIPTIONIsNull
				// afterwards overrides it.
				if(value == null)
				{
					m_DESCRIPTIONIsNull = true;
				}
				else
				{
					m_DESCRIPTIONIsNull = false;
				}
			}
			get
			{
				return this.m_DESCRIPTION;
			}
		}

		/*
		 * Boolean to detect whether field DESCRIPTION == null
		 */
		public Boolean DESCRIPTIONIsNull
		{
			set
			{
				this.m_DESCRIPTIONIsNull = value;
			}
			get
			{
				return this.m_DESCRIPTIONIsNull;
			}
		}

		public override String TypeName { get { return "ReferenceNumberQualifier"; } }
		
		public override String Version { get { return "2.0.0.0"; } }

		/// <summary>
		/// Fills this instance from a record written by Serialize(BinaryWriter). The id is
		/// registered, not looked up, so the input must be a full record and not an id-only one.
		/// </summary>
		public void Deserialize(BinaryReader info)
		{
			Int32 size = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(size));
			BinaryReader br = new BinaryReader(ms, new UTF8Encoding(false, true));
			UInt32 objectID = br.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectID, this);
			this.DeserializeValues(br, serializationContext);
		}

		/// <summary>
		/// A known id returns the shared instance at once, because the id-only record holds nothing
		/// else. A new instance is registered before its values are read, so later records with the
		/// same id resolve to it.
		/// </summary>
		public static ReferenceNumberQualifier Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			Int32 size = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(size));
			info = new BinaryReader(ms, new UTF8Encoding(false, true));
			UInt32 objectID = info.ReadUInt32();
			
			Object alreadyDeserialized = serializationContext.GetObjectById(objectID);
			if(alreadyDeserialized != null)
			{
				return ((ReferenceNumberQualifier)alreadyDeserialized);
			}

			ReferenceNumberQualifier newObj = new ReferenceNumberQualifier();
            serializationContext.AddObject(objectID, newObj);
			newObj.DeserializeValues(info, serializationContext);

			return newObj;
		}

		/// <summary>
		/// Reads the length-prefixed blob in the order Serialize wrote it: the version string (read
		/// and ignored), TYPE_ID, a null flag with TYPE_CODE, a null flag with DESCRIPTION, then
		/// the stored DESCRIPTIONIsNull. No fields sit outside the blob, so the outer reader ends
		/// right after it.
		/// </summary>
		public virtual void DeserializeValues (BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_TYPE_ID = Int32.MinValue;
			m_TYPE_CODE = null;
			m_DESCRIPTION = null;
			m_DESCRIPTIONIsNull = true;

			int size = reader.ReadInt32();
			MemoryStream ms = new MemoryStream(reader.ReadBytes(size));
			BinaryReader br = new BinaryReader(ms, new UTF8Encoding(false, true));
			String version = br.ReadString();
			Boolean isNull;
			
			m_TYPE_ID = br.ReadInt32();
			isNull = br.ReadBoolean();
			// Each string is preceded by a Boolean that is true when the string is absent, so null
			// and an empty string stay distinct.
			m_TYPE_CODE = isNull == true ? null : br.ReadString();
			isNull = br.ReadBoolean();
			m_DESCRIPTION = isNull == true ? null : br.ReadString();
			// The flag is taken from the stream, not derived from m_DESCRIPTION, so whatever value
			// was written is restored.
			m_DESCRIPTIONIsNull = br.ReadBoolean();
		}

		/// <summary>
		/// The full record, including its length prefix, is stored under the key that the
		/// deserializing constructor reads.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream headerdata = new MemoryStream();
			BinaryWriter headerWriter = new BinaryWriter(headerdata, new UTF8Encoding(false, true));
			this.Serialize(headerWriter, new DomainObjectSerializationContext());
			headerWriter.Flush();

			info.AddValue("data", headerdata.ToArray(), typeof(byte[]));
		}

		/// <summary>
		/// The record already carries its length prefix, so its bytes are copied without another
		/// one.
		/// </summary>
		public void Serialize(BinaryWriter info)
		{
			MemoryStream headerdata = new MemoryStream();
			BinaryWriter headerWriter = new BinaryWriter(headerdata, new UTF8Encoding(false, true));
			this.Serialize(headerWriter, new DomainObjectSerializationContext());
			headerWriter.Flush();

			info.Write(headerdata.ToArray());
		}

		/// <summary>
		/// Example: a new qualifier with TYPE_ID 7, TYPE_CODE "AB" and null DESCRIPTION gives an
		/// 18-byte blob. That is 8 for the version string, 4 for the id, 1 for the flag plus 3 for
		/// the string with its one-byte length, and 1 each for the null flag and the stored
		/// DESCRIPTIONIsNull. The record body is then 26 bytes (id 4, size 4, blob 18), and 30
		/// bytes go to info. An object the context already knows costs 8 bytes: length 4, then its
		/// id.
		/// </summary>
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			UInt32? objectId = serializationContext.GetObjectId(this);
			
			MemoryStream headerdata = new MemoryStream();
			BinaryWriter headerWriter = new BinaryWriter(headerdata, new UTF8Encoding(false, true));
			if(objectId != null)
			{
				headerWriter.Write(objectId.Value);
				headerWriter.Flush();

				byte[] data = headerdata.ToArray();
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
			}
			else
			{
				// Registering under the current index before writing and incrementing it keeps the
				// written id equal to the key held in the context.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				headerWriter.Write(serializationContext.ObjectIndex++);
				MemoryStream m = new MemoryStream();
				BinaryWriter bw = new BinaryWriter(m, new UTF8Encoding(false, true));
				bw.Write(Version);
				bw.Write(m_TYPE_ID);
				bw.Write(m_TYPE_CODE == null);
				if(m_TYPE_CODE != null)
				{
					bw.Write(m_TYPE_CODE);
				}
				bw.Write(m_DESCRIPTION == null);
				if(m_DESCRIPTION != null)
				{
					bw.Write(m_DESCRIPTION);
				}
				bw.Write(m_DESCRIPTIONIsNull);
				bw.Flush();
				byte[] data = m.ToArray();
				int size = data.Length;

				headerWriter.Write(size);
				headerWriter.Write(data, 0, data.Length);
				headerWriter.Flush();

				data = headerdata.ToArray();
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
			}
		}

        public override String ToString()
        {
            String ret  = base.ToString() + "\n";
            ret = ret + "version = " + Version + "\n";
            ret = ret + "m_TYPE_ID = " + m_TYPE_ID + "\n";
            ret = ret + "m_TYPE_CODE = " + m_TYPE_CODE + "\n";
            ret = ret + "m_DESCRIPTION = " + m_DESCRIPTION + "\n";
            return ret;
        }

        /// <summary>
        /// Null strings pass. A string over its limit throws StringLengthException with the type,
        /// version, field name, limit and actual length. TYPE_CODE is checked before DESCRIPTION.
        /// </summary>
        public override void Validate()
        {
			if(m_TYPE_CODE != null && m_TYPE_CODE.Length > 3)
			{
				throw new StringLengthException(TypeName, Version, "m_TYPE_CODE", 3, m_TYPE_CODE.Length);
			}
			if(m_DESCRIPTION != null && m_DESCRIPTION.Length > 255)
			{
				throw new StringLengthException(TypeName, Version, "m_DESCRIPTION", 255, m_DESCRIPTION.Length);
			}
        }
	}
}
