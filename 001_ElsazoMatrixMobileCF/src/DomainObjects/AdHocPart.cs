/*
 * Holds a part number, a quantity and an optional array of AdHocPartReference children, and
 * converts them to and from a length-prefixed binary record. All writing goes through
 * Serialize(BinaryWriter, context) and all reading through DeserializeValues. The context maps
 * numeric ids to objects, so an object met twice is written in full once and as an id-only record
 * after that. On reading, each object is registered in the context before its fields and children
 * are read, so children that point back resolve to the same instance.
 */
using System;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	[Serializable]
	public class AdHocPart : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		private String			m_PART_NUMBER;
		private Int32			m_QUANTITY;
		/// <summary>
		/// Null and empty differ in the output: a null array is written as count -1 and an empty
		/// one as count 0.
		/// </summary>
		private AdHocPartReference[]	m_References;

		/*
		 * Default Constructor
		 */
		public AdHocPart() : base()
		{
			m_PART_NUMBER = null;
			// The quantity starts at Int32.MinValue and has no null flag, so it is written as an
			// ordinary four-byte number.
			m_QUANTITY = Int32.MinValue;
			m_References = null;
		}

		/// <summary>
		/// Rebuilds the object from the byte array that GetObjectData stored under "data". It uses
		/// a fresh context in which only this instance is registered.
		/// </summary>
		public AdHocPart(SerializationInfo info, StreamingContext context)
		{
			m_PART_NUMBER = null;
			m_QUANTITY = Int32.MinValue;
			m_References = null;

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
		 * PART_NUMBER
		 */
		public String PART_NUMBER
		{
			set
			{
				this.m_PART_NUMBER = value;
			}
			get
			{
				return this.m_PART_NUMBER;
			}
		}

		/*
		 * QUANTITY
		 */
		public Int32 QUANTITY
		{
			set
			{
				this.m_QUANTITY = value;
			}
			get
			{
				return this.m_QUANTITY;
			}
		}
		
		public AdHocPartReference[] References
		{
			set
			{
				this.m_References = value;
			}
			get
			{
				return this.m_References;
			}
		}

		public override String TypeName { get { return "AdHocPart"; } }
		
		public override String Version { get { return "1.0.0.0"; } }

		/// <summary>
		/// Fills this existing instance from a record written by Serialize(BinaryWriter). The id is
		/// registered, never looked up, so the input must be a full record and not an id-only one.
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
		/// A known id returns the shared instance at once, since an id-only record (length 4, then
		/// the id) holds nothing more. Otherwise a new instance is created, registered and filled.
		/// </summary>
		public static AdHocPart Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			Int32 size = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(size));
			info = new BinaryReader(ms, new UTF8Encoding(false, true));
			UInt32 objectID = info.ReadUInt32();
			
			Object alreadyDeserialized = serializationContext.GetObjectById(objectID);
			if(alreadyDeserialized != null)
			{
				return ((AdHocPart)alreadyDeserialized);
			}

			AdHocPart newObj = new AdHocPart();
            // Registering before DeserializeValues lets a nested reference that points back to
            // this part resolve to newObj instead of building a copy.
            serializationContext.AddObject(objectID, newObj);
			newObj.DeserializeValues(info, serializationContext);

			return newObj;
		}

		/// <summary>
		/// Resets the fields, then reads the length-prefixed field blob: the version string, read
		/// only to skip it, the null flag with the part number, and the quantity. The references
		/// come after, from the caller's reader, which must sit just past the blob.
		/// </summary>
		public virtual void DeserializeValues (BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_PART_NUMBER = null;
			m_QUANTITY = Int32.MinValue;
			m_References = null;

			int size = reader.ReadInt32();
			MemoryStream ms = new MemoryStream(reader.ReadBytes(size));
			BinaryReader br = new BinaryReader(ms, new UTF8Encoding(false, true));
			String version = br.ReadString();
			Boolean isNull;
			Int32 arrLength;
			int index;
			
			isNull = br.ReadBoolean();
			m_PART_NUMBER = isNull == true ? null : br.ReadString();

			m_QUANTITY = br.ReadInt32();

			// References lie outside the field blob, so reading switches back to the enclosing
			// record reader.
			br = reader;
			m_References = null;

			arrLength = br.ReadInt32();
			// A count of -1 leaves m_References null and 0 gives an empty array. Each element is
			// its own length-prefixed record and may be an id-only one.
			if(arrLength >= 0)
			{
				m_References = new AdHocPartReference[arrLength];

				for(index = 0; index < arrLength; index++)
				{
					m_References[index] = AdHocPartReference.Deserialize(br, serializationContext);
				}
			}
		}

		/// <summary>
		/// The whole record, length prefix included, is stored as one byte array under the key the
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
		/// The inner call already writes the length prefix, so the bytes are copied with no second
		/// prefix. This is the layout Deserialize(BinaryReader) expects.
		/// </summary>
		public void Serialize(BinaryWriter info)
		{
			MemoryStream headerdata = new MemoryStream();
			BinaryWriter headerWriter = new BinaryWriter(headerdata, new UTF8Encoding(false, true));
			this.Serialize(headerWriter, new DomainObjectSerializationContext());
			headerWriter.Flush();

			info.Write(headerdata.ToArray());
		}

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
				// The object is registered under the current index before the index is written and
				// incremented, and before any reference is serialized. This keeps the written id
				// equal to the context key, and a reference leading back here is written as an
				// id-only record.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				headerWriter.Write(serializationContext.ObjectIndex++);
				MemoryStream m = new MemoryStream();
				BinaryWriter bw = new BinaryWriter(m, new UTF8Encoding(false, true));
				bw.Write(Version);
				bw.Write(m_PART_NUMBER == null);
				if(m_PART_NUMBER != null)
				{
					bw.Write(m_PART_NUMBER);
				}
				bw.Write(m_QUANTITY);
				bw.Flush();
				byte[] data = m.ToArray();
				int size = data.Length;

				headerWriter.Write(size);
				headerWriter.Write(data, 0, data.Length);
				if(m_References != null)
				{
					headerWriter.Write(References.Length);
					for(int index = 0; index < m_References.Length; index++)
					{
						m_References[index].Serialize(headerWriter, serializationContext);
					}
				}
				else
				{
					headerWriter.Write(-1);
				}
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
            ret = ret + "m_PART_NUMBER = " + m_PART_NUMBER + "\n";
            ret = ret + "m_QUANTITY = " + m_QUANTITY + "\n";
            if(m_References != null)
            {
	            foreach(AdHocPartReference val in m_References)
	            {
	                ret += val.ToString();
	            }
            }
            return ret;
        }

        public override void Validate()
        {
			// A null array is skipped. References are validated in order, and the first exception
			// ends the check.
			if(m_References != null)
			{
				foreach(AdHocPartReference val in m_References)
				{
					val.Validate();
				}
			}
        }
	}
}
