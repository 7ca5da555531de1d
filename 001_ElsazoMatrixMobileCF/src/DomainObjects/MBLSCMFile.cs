/*
 * Holds one captured file record: numeric ids, author, description, capture time, raw image bytes,
 * file name and equipment id. It converts that record to and from a nested, length-prefixed binary
 * frame. Serialize with a context writes either a short back-reference frame carrying only an
 * object id, or a full frame carrying the id plus a versioned values block. The static Deserialize
 * returns an already registered instance for a known id; otherwise it builds a new one and hands
 * the sliced inner reader to DeserializeValues. GetObjectData and the SerializationInfo
 * constructor wrap the same frame in one "data" byte array, each using a new context, and reader
 * and writer must keep exactly the same field order.
 */
using System;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects{

    /// <summary>
    /// String fields with an IsNull companion keep that flag apart from the string: the string
    /// setter updates the flag, but the flag can also be set on its own, and both are serialized,
    /// so they can disagree and still round-trip as they are.
    /// </summary>
    [Serializable]
    public class MBLSCMFile : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable{

		//Constructors:

		public MBLSCMFile ()
		{
            // Int32.MinValue, DateTime.MinValue and null are the starting values; the
            // serialization constructor and DeserializeValues reset the fields to the same values
            // before reading.
            m_BUSINESS_UNIT_ID = Int32.MinValue;			
			
            m_STOP_DETAIL_INSTANCE_ID = Int32.MinValue;			
			
            m_SCM_FILE_TYPE_ID = Int32.MinValue;			
			
            m_TMS_ENTITY_TYPE_ID = Int32.MinValue;			
			
            m_TMS_ENTITY_ID = Int32.MinValue;			
			
            m_AUTHOR = null;
			
            m_DESCRIPTION = null;
            m_DESCRIPTIONIsNull = true;
            m_CAPTURED_DATETIME = DateTime.MinValue;			
			
            m_DOCUMENT_IMAGE = null;			
			
            m_FILE_FORMAT_TYPE_ID = Int32.MinValue;			
			
            m_FILENAME = null;
            m_FILENAMEIsNull = true;
            m_HANDHELD_EQUIPMENT_ID = null;
            m_HANDHELD_EQUIPMENT_IDIsNull = true;
        }

        //Serialization Constructors 
		public MBLSCMFile (SerializationInfo info, StreamingContext context)
		{
			// Resets every field the way the default constructor does, then decodes the byte array
			// that GetObjectData stored under "data".
			m_BUSINESS_UNIT_ID = Int32.MinValue;
			m_STOP_DETAIL_INSTANCE_ID = Int32.MinValue;
			m_SCM_FILE_TYPE_ID = Int32.MinValue;
			m_TMS_ENTITY_TYPE_ID = Int32.MinValue;
			m_TMS_ENTITY_ID = Int32.MinValue;
			m_AUTHOR = null;
			m_DESCRIPTION = null;
			m_DESCRIPTIONIsNull = true;
			m_CAPTURED_DATETIME = DateTime.MinValue;
			m_DOCUMENT_IMAGE = null;
			m_FILE_FORMAT_TYPE_ID = Int32.MinValue;
			m_FILENAME = null;
            m_FILENAMEIsNull = true;
            m_HANDHELD_EQUIPMENT_ID = null;
            m_HANDHELD_EQUIPMENT_IDIsNull = true;

			// The array holds [int frame length][uint id][int values length][values]; the outer
			// length is read and that many bytes are sliced into a new reader, so the id and
			// values come from a bounded stream.
			byte[] domainObjectSerializationData = (byte[]) info.GetValue("data", typeof(byte[]));
				
			MemoryStream domainObjectInfoMemoryStream = new MemoryStream(domainObjectSerializationData);
			// Strict UTF-8 without a byte order mark: invalid byte sequences in strings throw
			// instead of being silently replaced.
			BinaryReader domainObjectInfo = new BinaryReader(domainObjectInfoMemoryStream, new UTF8Encoding(false, true));

			int domainObjectLength = domainObjectInfo.ReadInt32();
			domainObjectInfoMemoryStream = new MemoryStream(domainObjectInfo.ReadBytes(domainObjectLength));
			domainObjectInfo = new BinaryReader(domainObjectInfoMemoryStream, new UTF8Encoding(false, true));
			uint objectId = domainObjectInfo.ReadUInt32();

			// A new context is used here because GetObjectData also wrote the array with a new
			// one; this instance is registered under the frame's id before its values are read.
			DomainObjectSerializationContext domainObjectSerializationContext = new DomainObjectSerializationContext();
			domainObjectSerializationContext.AddObject(objectId, this);
				
			DeserializeValues(domainObjectInfo, domainObjectSerializationContext);
		}	

        #region Properties
		public int BUSINESS_UNIT_ID { 
			get { return m_BUSINESS_UNIT_ID; }
			set { m_BUSINESS_UNIT_ID = value; }
		}

		public int STOP_DETAIL_INSTANCE_ID { 
			get { return m_STOP_DETAIL_INSTANCE_ID; }
			set { m_STOP_DETAIL_INSTANCE_ID = value; }
		}

		public int SCM_FILE_TYPE_ID { 
			get { return m_SCM_FILE_TYPE_ID; }
			set { m_SCM_FILE_TYPE_ID = value; }
		}

		public int TMS_ENTITY_TYPE_ID { 
			get { return m_TMS_ENTITY_TYPE_ID; }
			set { m_TMS_ENTITY_TYPE_ID = value; }
		}

		public int TMS_ENTITY_ID { 
			get { return m_TMS_ENTITY_ID; }
			set { m_TMS_ENTITY_ID = value; }
		}

		public string AUTHOR { 
			get { return m_AUTHOR; }
			set { m_AUTHOR = value; }
		}

		public string DESCRIPTION { 
			get { return m_DESCRIPTION; }
			// Assigning here keeps DESCRIPTIONIsNull in step with the value; setting
			// DESCRIPTIONIsNull directly afterwards can make the two disagree.
			set
			{
				m_DESCRIPTION = value;
				if (value == null)
				{
					m_DESCRIPTIONIsNull = true;
				}
				else
				{
					m_DESCRIPTIONIsNull = false;
				}
			}
		}

		public bool DESCRIPTIONIsNull
		{
			get { return m_DESCRIPTIONIsNull; }
			set { m_DESCRIPTIONIsNull = value; }
		}

		public DateTime CAPTURED_DATETIME { 
			get { return m_CAPTURED_DATETIME; }
			set { m_CAPTURED_DATETIME = value; }
		}

		/// <summary>
		/// The getter and setter pass the array reference itself without copying, so a caller that
		/// changes the array's bytes changes what Serialize later writes.
		/// </summary>
		public byte[] DOCUMENT_IMAGE { 
			get { return m_DOCUMENT_IMAGE; }
			set { m_DOCUMENT_IMAGE = value; }
		}

		public int FILE_FORMAT_TYPE_ID { 
			get { return m_FILE_FORMAT_TYPE_ID; }
			set { m_FILE_FORMAT_TYPE_ID = value; }
		}

		public string FILENAME { 
			get { return m_FILENAME; }
			set
			{
				m_FILENAME = value;
				if (value == null)
				{
					m_FILENAMEIsNull = true;
				}
				else
				{
					m_FILENAMEIsNull = false;
				}
			}
		}

		public bool FILENAMEIsNull
		{
			get { return m_FILENAMEIsNull; }
			set { m_FILENAMEIsNull = value; }
		}

		public string HANDHELD_EQUIPMENT_ID { 
			get { return m_HANDHELD_EQUIPMENT_ID; }
			set
			{
				m_HANDHELD_EQUIPMENT_ID = value;
				if (value == null)
				{
					m_HANDHELD_EQUIPMENT_IDIsNull = true;
				}
				else
				{
					m_HANDHELD_EQUIPMENT_IDIsNull = false;
				}
			}
		}

		public bool HANDHELD_EQUIPMENT_IDIsNull
		{
			get { return m_HANDHELD_EQUIPMENT_IDIsNull; }
			set { m_HANDHELD_EQUIPMENT_IDIsNull = value; }
		}
        #endregion

		#region TypeName

		public override string TypeName
		{
			get
			{
				return "MBLSCMFile";
			}
		}

		#endregion

		#region Version
		
		/// <summary>
		/// Written as the first item of every values block; DeserializeValues in this class reads
		/// it but does not branch on it, so reading depends entirely on the field order staying as
		/// it is.
		/// </summary>
		public override string Version
		{
			get
			{
				return "1.0.0.0";
			}
		}
		
		#endregion

		#region Deserialize

		/// <summary>
		/// Reads one frame into this existing instance using a new context, registering it under
		/// the frame's id before the values are read.
		/// </summary>
		public void Deserialize(BinaryReader info)
		{
			int domainObjectLength = info.ReadInt32();
			MemoryStream domainObjectInfoMemoryStream = new MemoryStream(info.ReadBytes(domainObjectLength));
			BinaryReader domainObjectInfo = new BinaryReader(domainObjectInfoMemoryStream, new UTF8Encoding(false, true));
			uint objectId = domainObjectInfo.ReadUInt32();

			DomainObjectSerializationContext domainObjectSerializationContext = new DomainObjectSerializationContext();
			domainObjectSerializationContext.AddObject(objectId, this);

			DeserializeValues(domainObjectInfo, domainObjectSerializationContext);
		}
		
		/// <summary>
		/// Only the frame's length and bytes are consumed from the caller's stream; the id and
		/// values are read from a reader over the sliced bytes, so the caller's stream ends right
		/// after this frame.
		/// </summary>
		public static MBLSCMFile Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int domainObjectLength = info.ReadInt32();
			MemoryStream domainObjectInfoMemoryStream = new MemoryStream(info.ReadBytes(domainObjectLength));
			info = new BinaryReader(domainObjectInfoMemoryStream, new UTF8Encoding(false, true));
			uint objectId = info.ReadUInt32();

			// A known id means the frame is a back-reference holding only the id, so the
			// registered object is returned and nothing more is read; for example, an 8-byte frame
			// of length 4 and id 3 returns whatever was registered as 3.
			object existingObject = serializationContext.GetObjectById(objectId);
			if(existingObject != null)
			{
				return (MBLSCMFile)existingObject;
			}

			MBLSCMFile newDomainObject = new MBLSCMFile();
			// Registered before its values are read, so a back-reference to this id met during
			// reading resolves to this instance instead of creating another.
			serializationContext.AddObject(objectId, newDomainObject);

			newDomainObject.DeserializeValues(info, serializationContext);
            return newDomainObject;
		}
		
		/// <summary>
		/// Resets every field first, so an image written with count -1 stays null rather than
		/// keeping an image from an earlier read into the same instance.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			//initialize class members
			m_BUSINESS_UNIT_ID = Int32.MinValue;
			m_STOP_DETAIL_INSTANCE_ID = Int32.MinValue;
			m_SCM_FILE_TYPE_ID = Int32.MinValue;
			m_TMS_ENTITY_TYPE_ID = Int32.MinValue;
			m_TMS_ENTITY_ID = Int32.MinValue;
			m_AUTHOR = null;
			m_DESCRIPTION = null;
			m_DESCRIPTIONIsNull = true;
			m_CAPTURED_DATETIME = DateTime.MinValue;
			m_DOCUMENT_IMAGE = null;
			m_FILE_FORMAT_TYPE_ID = Int32.MinValue;
			m_FILENAME = null;
			m_FILENAMEIsNull = true;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_HANDHELD_EQUIPMENT_IDIsNull = true;

			// The values block carries its own length and is read into its own stream, so the
			// outer reader is left right after it however the fields are parsed.
			int domainObjectLength = reader.ReadInt32();
			MemoryStream domainObjectInfoMemoryStream = new MemoryStream(reader.ReadBytes(domainObjectLength));
			BinaryReader domainObjectInfo = new BinaryReader(domainObjectInfoMemoryStream, new UTF8Encoding(false, true));
			// The version string is read only to move past it; the fields that follow are parsed
			// in the single layout Serialize writes.
			string version = domainObjectInfo.ReadString();
			bool __booleanIsNull;
			Int32 __byteCount;
			
			m_BUSINESS_UNIT_ID = domainObjectInfo.ReadInt32();
			m_STOP_DETAIL_INSTANCE_ID = domainObjectInfo.ReadInt32();
			m_SCM_FILE_TYPE_ID = domainObjectInfo.ReadInt32();
			m_TMS_ENTITY_TYPE_ID = domainObjectInfo.ReadInt32();
			m_TMS_ENTITY_ID = domainObjectInfo.ReadInt32();
			// Each nullable string is a presence flag (true meaning null) optionally followed by a
			// length-prefixed string; the IsNull companions are read as separate booleans after
			// their string.
			__booleanIsNull = domainObjectInfo.ReadBoolean();
			m_AUTHOR = __booleanIsNull ? null : domainObjectInfo.ReadString();
			__booleanIsNull = domainObjectInfo.ReadBoolean();
			m_DESCRIPTION = __booleanIsNull ? null : domainObjectInfo.ReadString();
			m_DESCRIPTIONIsNull = domainObjectInfo.ReadBoolean();
			// Only ticks are stored, so the restored DateTime has Kind Unspecified whatever Kind
			// it had when written.
			m_CAPTURED_DATETIME = new DateTime(domainObjectInfo.ReadInt64());
			// A count of -1 leaves the image null, 0 gives an empty array that stays distinct from
			// null, and any other count reads that many raw bytes.
			__byteCount = domainObjectInfo.ReadInt32();
			if (__byteCount >= 0)
			{
				m_DOCUMENT_IMAGE = domainObjectInfo.ReadBytes(__byteCount);
			}
			m_FILE_FORMAT_TYPE_ID = domainObjectInfo.ReadInt32();
			__booleanIsNull = domainObjectInfo.ReadBoolean();
			m_FILENAME = __booleanIsNull ? null : domainObjectInfo.ReadString();
			m_FILENAMEIsNull = domainObjectInfo.ReadBoolean();
			__booleanIsNull = domainObjectInfo.ReadBoolean();
			m_HANDHELD_EQUIPMENT_ID = __booleanIsNull ? null : domainObjectInfo.ReadString();
            m_HANDHELD_EQUIPMENT_IDIsNull = domainObjectInfo.ReadBoolean();
            reader = domainObjectInfo;
		}
		#endregion

        #region Serialize

        /// <summary>
        /// Produces the same frame bytes as Serialize(BinaryWriter) and stores them under "data",
        /// which the SerializationInfo constructor reads back.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream domainObjectInfoMemoryStream = new MemoryStream();
			BinaryWriter domainObjectInfo = new BinaryWriter(domainObjectInfoMemoryStream, new UTF8Encoding(false, true));
			Serialize(domainObjectInfo, new DomainObjectSerializationContext());
			domainObjectInfo.Flush();

			info.AddValue("data", domainObjectInfoMemoryStream.ToArray(), typeof(byte[]));
		}

		/// <summary>
		/// BinaryWriter.Write(byte[]) adds no length prefix, so info receives exactly one frame,
		/// which Deserialize(BinaryReader) can read back.
		/// </summary>
		public void Serialize(BinaryWriter info)
		{
			MemoryStream domainObjectInfoMemoryStream = new MemoryStream();
			BinaryWriter domainObjectInfo = new BinaryWriter(domainObjectInfoMemoryStream, new UTF8Encoding(false, true));
			Serialize(domainObjectInfo, new DomainObjectSerializationContext());
			domainObjectInfo.Flush();
			info.Write(domainObjectInfoMemoryStream.ToArray());
		}

		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			// An object already written in this context is emitted as a back-reference frame: an
			// int length of 4 followed by the 4-byte id, 8 bytes in all.
			uint? objectId = serializationContext.GetObjectId(this);
			if(objectId != null)
			{
				MemoryStream domainObjectInfoMemoryStream = new MemoryStream();
				BinaryWriter domainObjectInfo = new BinaryWriter(domainObjectInfoMemoryStream, new UTF8Encoding(false, true));
				domainObjectInfo.Write(objectId.Value);
				domainObjectInfo.Flush();
				byte[] domainObjectData = domainObjectInfoMemoryStream.ToArray();		
				info.Write(domainObjectData.Length);
				info.Write(domainObjectData, 0, domainObjectData.Length);
			}else
			{
				// The object is registered under the current index before its values are written,
				// and the post-increment writes that same index; with ObjectIndex at 5, this
				// object is stored and written as 5, and the next new object gets 6.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				MemoryStream domainObjectInfoMemoryStream = new MemoryStream();
				BinaryWriter domainObjectInfo = new BinaryWriter(domainObjectInfoMemoryStream, new UTF8Encoding(false, true));
				domainObjectInfo.Write(serializationContext.ObjectIndex++);

				MemoryStream domainObjectMemoryStream = new MemoryStream();
				BinaryWriter domainObjectValues = new BinaryWriter(domainObjectMemoryStream, new UTF8Encoding(false, true));
				// Values go into their own buffer first so their byte count can be written ahead
				// of them; a 100-byte values block gives an info block of 4 + 4 + 100 = 108 bytes
				// and a frame of 112 bytes.
				domainObjectValues.Write(this.Version); //version of this object
				domainObjectValues.Write(m_BUSINESS_UNIT_ID);
				domainObjectValues.Write(m_STOP_DETAIL_INSTANCE_ID);
				domainObjectValues.Write(m_SCM_FILE_TYPE_ID);
				domainObjectValues.Write(m_TMS_ENTITY_TYPE_ID);
				domainObjectValues.Write(m_TMS_ENTITY_ID);
				// True is written when the string is null, and the string follows only when it is
				// not, matching the paired reads in DeserializeValues.
				domainObjectValues.Write(m_AUTHOR == null);
				if(m_AUTHOR != null)
				{
					domainObjectValues.Write(m_AUTHOR);
				}
				domainObjectValues.Write(m_DESCRIPTION == null);
				if(m_DESCRIPTION != null)
				{
					domainObjectValues.Write(m_DESCRIPTION);
				}
				domainObjectValues.Write(m_DESCRIPTIONIsNull);
				domainObjectValues.Write(m_CAPTURED_DATETIME.Ticks);
				// The image is written as its length followed by each byte in order, or as -1 when
				// it is null.
				if(m_DOCUMENT_IMAGE != null)
				{
					domainObjectValues.Write(m_DOCUMENT_IMAGE.Length);
					for(int __i = 0; __i < m_DOCUMENT_IMAGE.Length; __i++)
					{
						domainObjectValues.Write(m_DOCUMENT_IMAGE[__i]);
					}
				}else
				{
					domainObjectValues.Write(-1);
				}
				domainObjectValues.Write(m_FILE_FORMAT_TYPE_ID);
				domainObjectValues.Write(m_FILENAME == null);
				if(m_FILENAME != null)
				{
					domainObjectValues.Write(m_FILENAME);
				}
				domainObjectValues.Write(m_FILENAMEIsNull);
				domainObjectValues.Write(m_HANDHELD_EQUIPMENT_ID == null);
				if(m_HANDHELD_EQUIPMENT_ID != null)
				{
					domainObjectValues.Write(m_HANDHELD_EQUIPMENT_ID);
				}
				domainObjectValues.Write(m_HANDHELD_EQUIPMENT_IDIsNull);
				domainObjectValues.Flush();
				
				byte[] domainObjectValuesData = domainObjectMemoryStream.ToArray();
				int domainObjectValuesLength = domainObjectValuesData.Length;
				
				domainObjectInfo.Write(domainObjectValuesLength);
				domainObjectInfo.Write(domainObjectValuesData, 0, domainObjectValuesData.Length);

				domainObjectInfo.Flush();
				byte[] domainObjectInfoData = domainObjectInfoMemoryStream.ToArray();		
				info.Write(domainObjectInfoData.Length);
				info.Write(domainObjectInfoData, 0, domainObjectInfoData.Length);
			}
		}

		#endregion

        #region ToString

        /// <summary>
        /// Lists the fields for diagnostics; the IsNull flags are left out, and the image prints as
        /// the array's type name rather than its bytes.
        /// </summary>
        public override string ToString()
		{

			string returnValue = base.ToString() + "\n";
            returnValue += "version = " + this.Version + "\n";

			returnValue += ("m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n");
			returnValue += ("m_STOP_DETAIL_INSTANCE_ID = " + m_STOP_DETAIL_INSTANCE_ID + "\n");
			returnValue += ("m_SCM_FILE_TYPE_ID = " + m_SCM_FILE_TYPE_ID + "\n");
			returnValue += ("m_TMS_ENTITY_TYPE_ID = " + m_TMS_ENTITY_TYPE_ID + "\n");
			returnValue += ("m_TMS_ENTITY_ID = " + m_TMS_ENTITY_ID + "\n");
			returnValue += "m_AUTHOR = " + m_AUTHOR + "\n";
			returnValue += "m_DESCRIPTION = " + m_DESCRIPTION + "\n";
			returnValue += ("m_CAPTURED_DATETIME = " + m_CAPTURED_DATETIME + "\n");
			returnValue += ("m_DOCUMENT_IMAGE = " + m_DOCUMENT_IMAGE + "\n");
			returnValue += ("m_FILE_FORMAT_TYPE_ID = " + m_FILE_FORMAT_TYPE_ID + "\n");
			returnValue += "m_FILENAME = " + m_FILENAME + "\n";
			returnValue += "m_HANDHELD_EQUIPMENT_ID = " + m_HANDHELD_EQUIPMENT_ID + "\n";
			return returnValue;
		}
		#endregion

		#region Validate

		/// <summary>
		/// No constraints are checked for this type.
		/// </summary>
		public override void Validate()
		{
		}
		#endregion

		#region Data Memebers

		private int m_BUSINESS_UNIT_ID; 
		private int m_STOP_DETAIL_INSTANCE_ID; 
		private int m_SCM_FILE_TYPE_ID; 
		private int m_TMS_ENTITY_TYPE_ID; 
		private int m_TMS_ENTITY_ID; 
		/// <summary>
		/// Unlike DESCRIPTION, FILENAME and HANDHELD_EQUIPMENT_ID, AUTHOR has no IsNull companion;
		/// its null state travels only in the presence flag written before it.
		/// </summary>
		private string m_AUTHOR; 
		private string m_DESCRIPTION; 
		private bool m_DESCRIPTIONIsNull; 
		private DateTime m_CAPTURED_DATETIME; 
		private byte[] m_DOCUMENT_IMAGE;
		private int m_FILE_FORMAT_TYPE_ID; 
		private string m_FILENAME; 
		private bool m_FILENAMEIsNull; 
		private string m_HANDHELD_EQUIPMENT_ID;
		private bool m_HANDHELD_EQUIPMENT_IDIsNull;
		
		#endregion
    }
}
