/*
 * Carries one request to move several child package labels under a parent package label into a
 * staging delivery, and converts it to nested, length-prefixed binary and back. Writing goes
 * through Serialize with a DomainObjectSerializationContext. The context registers the object
 * under a numeric id, so a repeat of the same object in that context is written as the id alone.
 * GetObjectData and the context-free Serialize wrap that call with a fresh context. Reading strips
 * the same length prefixes in the constructor, the instance Deserialize or the static Deserialize,
 * and each registers the id before DeserializeValues fills the fields, so field order in Serialize
 * and DeserializeValues must stay identical.
 */
namespace Elsazo.MatrixMobile.CF.DomainObjects
{
    using PELVAVIO.Common.CompactFramework;
    using System;
    using System.IO;
    using System.Text;
    using System.Runtime.Serialization;
    using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
    using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;

    /// <summary>
    /// Domain object class generated for MatrixMobileCFLib.FreightStagingMoveMultiPackageDoc
    /// </summary>
    [Serializable]
    public class FreightStagingMoveMultiPackageDoc : DomainObject, ISerializable, IBinarySerializable {

        #region Private Attributes

        /// <summary>
        /// Has no null flag; int.MinValue is the value a new or freshly reset object holds.
        /// </summary>
        private int m_FREIGHT_STAGING_DELIVERY_ID;
        private string m_HANDHELD_EQUIPMENT_ID;
        /// <summary>
        /// Set by the HANDHELD_EQUIPMENT_ID setter but also settable on its own and serialized
        /// separately, so it can disagree with the string.
        /// </summary>
        private bool m_HANDHELD_EQUIPMENT_IDIsNull;
        private string m_AUTHOR;
        private bool m_AUTHORIsNull;
        private string[] m_CHILD_PACKAGE_LABELS;
        private string m_PARENT_PACKAGE_LABEL;

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves every field in the same state DeserializeValues resets to before it reads.
        /// </summary>
        public FreightStagingMoveMultiPackageDoc()
        {
			m_FREIGHT_STAGING_DELIVERY_ID = int.MinValue;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_HANDHELD_EQUIPMENT_IDIsNull = true;
			m_AUTHOR = null;
			m_AUTHORIsNull = true;
			m_CHILD_PACKAGE_LABELS = null;
			m_PARENT_PACKAGE_LABEL = null;
        }

        public FreightStagingMoveMultiPackageDoc(SerializationInfo info, StreamingContext context)
        {
			
			m_FREIGHT_STAGING_DELIVERY_ID = int.MinValue;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_HANDHELD_EQUIPMENT_IDIsNull = true;
			m_AUTHOR = null;
			m_AUTHORIsNull = true;
			m_CHILD_PACKAGE_LABELS = null;
			m_PARENT_PACKAGE_LABEL = null;
			
            // The "data" entry holds exactly what GetObjectData stored: an Int32 length followed
            // by that many bytes.
            byte[] lineAsBytes = (byte[]) info.GetValue("data", typeof(byte[]));
            System.IO.MemoryStream msLine = new System.IO.MemoryStream(lineAsBytes);
            // UTF-8 with no byte-order mark that throws on invalid bytes, matching the writers
            // used by Serialize.
            System.IO.BinaryReader brLine = new System.IO.BinaryReader(msLine, new UTF8Encoding(false, true));

            int lineLength = brLine.ReadInt32();
            // Only the prefixed line is copied into a new stream, so its first four bytes are the
            // object id.
            msLine = new System.IO.MemoryStream(brLine.ReadBytes(lineLength));
            brLine = new System.IO.BinaryReader(msLine, new UTF8Encoding(false, true));

			uint objId = brLine.ReadUInt32();
			
			DomainObjectSerializationContext serializationContext = 
				new DomainObjectSerializationContext();
			// A fresh context knows only this object, registered under the id it was written with.
			serializationContext.AddObject(objId,this);

            this.DeserializeValues(brLine, serializationContext);
        }
        #endregion

        #region Public Methods
        public override string ToString()
		{
			string strOut = base.ToString() + "\n";
			strOut += "version = " + this.Version + "\n";
			strOut += "m_FREIGHT_STAGING_DELIVERY_ID = " + m_FREIGHT_STAGING_DELIVERY_ID + "\n";
			strOut += "m_HANDHELD_EQUIPMENT_ID = " + m_HANDHELD_EQUIPMENT_ID + "\n";
			strOut += "m_AUTHOR = " + m_AUTHOR + "\n";
			strOut += "m_CHILD_PACKAGE_LABELS = " + m_CHILD_PACKAGE_LABELS + "\n";
			strOut += "m_PARENT_PACKAGE_LABEL = " + m_PARENT_PACKAGE_LABEL + "\n";
			
			return strOut;
		}
		
        public override void Validate()
        {
        }
        #endregion

        #region Public Properties
        public int FREIGHT_STAGING_DELIVERY_ID
        {
            get
            {
                return m_FREIGHT_STAGING_DELIVERY_ID;
            }
            set
            {
                m_FREIGHT_STAGING_DELIVERY_ID = value;
            }
        }
        public string HANDHELD_EQUIPMENT_ID
        {
            get
            {
                return m_HANDHELD_EQUIPMENT_ID;
            }
            set
            {
                // Assigning a string also sets the matching IsNull flag: null sets it true,
                // anything else sets it false.
                m_HANDHELD_EQUIPMENT_ID = value;
                if (value == null)
                {
                    m_HANDHELD_EQUIPMENT_IDIsNull = true;
                }else
                {
                    m_HANDHELD_EQUIPMENT_IDIsNull = false;
                }
            }
        }
        public bool HANDHELD_EQUIPMENT_IDIsNull
        {
            get
            {
                return m_HANDHELD_EQUIPMENT_IDIsNull;
            }
            set
            {
                // Writing the flag does not touch the string, so flag and value can be set
                // independently.
                m_HANDHELD_EQUIPMENT_IDIsNull = value;
            }
        }
        public string AUTHOR
        {
            get
            {
                return m_AUTHOR;
            }
            set
            {
                m_AUTHOR = value;
                if (value == null)
                {
                    m_AUTHORIsNull = true;
                }else
                {
                    m_AUTHORIsNull = false;
                }
            }
        }
        public bool AUTHORIsNull
        {
            get
            {
                return m_AUTHORIsNull;
            }
            set
            {
                m_AUTHORIsNull = value;
            }
        }
        public string[] CHILD_PACKAGE_LABELS
        {
            get
            {
                return m_CHILD_PACKAGE_LABELS;
            }
            set
            {
                // Stores the caller's array reference, so later changes to that array show up here
                // and in what Serialize writes.
                m_CHILD_PACKAGE_LABELS = value;
            }
        }
        public string PARENT_PACKAGE_LABEL
        {
            get
            {
                return m_PARENT_PACKAGE_LABEL;
            }
            set
            {
                m_PARENT_PACKAGE_LABEL = value;
            }
        }

        #region DomainObject Properties
        public override string TypeName
        {
            get
            {
                // TypeName and Version are fixed strings, and Version is written at the front of
                // every full serialized record.
                return "FreightStagingMoveMultiPackageDoc";
            }
        }

        public override string Version
        {
            get
            {
                return "1.0.0.0";
            }
        }

        #endregion

        #endregion

        #region Serialization Code

        #region IBinarySerializable Members

        /// <summary>
        ///Interface implementation to Deserialize the data stream.
        /// </summary>
        /// <param name="info"></param>
        public void Deserialize(BinaryReader info)
        {
            // Expects the outer Int32 length and line written by Serialize; a reader positioned
            // anywhere else misreads the length.
            int lineLength = info.ReadInt32();
            System.IO.MemoryStream msLine = new System.IO.MemoryStream(info.ReadBytes(lineLength));
            System.IO.BinaryReader brLine = new System.IO.BinaryReader(msLine, new UTF8Encoding(false, true));

            uint objId = brLine.ReadUInt32();
			
			DomainObjectSerializationContext serializationContext = 
				new DomainObjectSerializationContext();
			// Registers this existing instance rather than a new one, so the fields are filled in
			// place.
			serializationContext.AddObject(objId,this);
			
            this.DeserializeValues(brLine, serializationContext);
        }

        public static FreightStagingMoveMultiPackageDoc Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
        {
            int lineLength = info.ReadInt32();
            System.IO.MemoryStream msLine = new System.IO.MemoryStream(info.ReadBytes(lineLength));
            // Rebinds the parameter to a reader over the line only; the caller's reader has
            // already moved past the four length bytes and the line.
            info = new System.IO.BinaryReader(msLine, new UTF8Encoding(false, true));

            uint objId = info.ReadUInt32();

            // A known id means this line is a back-reference holding only the id, so the earlier
            // instance is returned and nothing more is read.
            object existingObj = serializationContext.GetObjectById(objId);
            if (null != existingObj)
                return (FreightStagingMoveMultiPackageDoc) existingObj;

            FreightStagingMoveMultiPackageDoc newObj = new FreightStagingMoveMultiPackageDoc();
            // Registering before reading keeps the id mapped to this instance for any later line
            // in the same context that repeats it.
            serializationContext.AddObject(objId,newObj);

            newObj.DeserializeValues(info, serializationContext);
            return newObj;
        }

        public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			// Resets every field first, so an instance being refilled keeps nothing from its
			// earlier state.
			m_FREIGHT_STAGING_DELIVERY_ID = int.MinValue;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_HANDHELD_EQUIPMENT_IDIsNull = true;
			m_AUTHOR = null;
			m_AUTHORIsNull = true;
			m_CHILD_PACKAGE_LABELS = null;
			m_PARENT_PACKAGE_LABEL = null;
			
			int lineLength = reader.ReadInt32();
			// The payload has its own length prefix, and reading it into a separate stream leaves
			// the outer reader just past this record.
			System.IO.MemoryStream msLine = new System.IO.MemoryStream(reader.ReadBytes(lineLength));
			System.IO.BinaryReader brLine = new System.IO.BinaryReader(msLine, new UTF8Encoding(false, true));
			
			// The version comes first and must be read past before the fields.
			string version = brLine.ReadString();

            bool _isNull;
            int arrayLength;
            int index;
            

			m_FREIGHT_STAGING_DELIVERY_ID = brLine.ReadInt32();
			
			// Each nullable string is a Boolean that is true when the string is null, followed by
			// the string only when that Boolean is false.
			_isNull = brLine.ReadBoolean();
			m_HANDHELD_EQUIPMENT_ID = _isNull ? null : brLine.ReadString();
			
			// The IsNull flag is restored as written, not recomputed from the string just read.
			m_HANDHELD_EQUIPMENT_IDIsNull = brLine.ReadBoolean();
			
			_isNull = brLine.ReadBoolean();
			m_AUTHOR = _isNull ? null : brLine.ReadString();
			
			m_AUTHORIsNull = brLine.ReadBoolean();
			
			arrayLength = brLine.ReadInt32();
			// A negative length leaves the field null, and zero gives an empty array; for example,
			// lengths -1, 0 and 2 read back as null, an empty array and a two-element array.
			if(arrayLength>=0)
			{
				m_CHILD_PACKAGE_LABELS = new string[arrayLength];
				for(index=0; index<arrayLength; index++)
				{
					m_CHILD_PACKAGE_LABELS[index] = brLine.ReadString();
				}
			}
			
			_isNull = brLine.ReadBoolean();
			m_PARENT_PACKAGE_LABEL = _isNull ? null : brLine.ReadString();
		}

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Interface implementation to Serialize the data stream.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Builds the same [length][line] bytes as the stream form and stores them under
            // "data", which the deserializing constructor reads back.
            MemoryStream msFirst = new MemoryStream();
            BinaryWriter brFirst = new BinaryWriter(msFirst, new UTF8Encoding(false, true));

            this.Serialize(brFirst, new DomainObjectSerializationContext());

            brFirst.Flush();
            info.AddValue("data",msFirst.ToArray(),typeof(byte[]));
        }

        /// <summary>
        /// Interface Implementation to Serialize the data stream.
        /// </summary>
        /// <param name="info"></param>
        public void Serialize(BinaryWriter info)
        {
            MemoryStream msFirst = new MemoryStream();
            BinaryWriter brFirst = new BinaryWriter(msFirst, new UTF8Encoding(false, true));

            this.Serialize(brFirst, new DomainObjectSerializationContext());

            brFirst.Flush();
            // Write(byte[]) adds no length prefix of its own, so the output is exactly the
            // length-prefixed line that Deserialize(BinaryReader) reads.
            info.Write(msFirst.ToArray());

        }

        public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			// A non-null id means this object has already been written in this context.
			uint? objId = serializationContext.GetObjectId(this);
            MemoryStream msFirst = new MemoryStream();
            BinaryWriter brFirst = new BinaryWriter(msFirst, new UTF8Encoding(false, true));

            if(objId.HasValue)
            {
                // The back-reference line is the four-byte id alone, so its outer length prefix is
                // 4.
                brFirst.Write(objId.Value);
                brFirst.Flush();

                byte[] data = msFirst.ToArray();
                info.Write(data.Length);
                info.Write(data, 0, data.Length);
            }else
            {
    			// With ObjectIndex at n, this object is registered as n, n is written, and
    			// ObjectIndex becomes n + 1 for the next new object.
    			serializationContext.AddObject(serializationContext.ObjectIndex, this);
    			brFirst.Write(serializationContext.ObjectIndex++);
    			
				// Fields go to a separate buffer so that their byte count can be written ahead of
				// them.
				MemoryStream ms = new MemoryStream();
				BinaryWriter br = new BinaryWriter(ms, new UTF8Encoding(false, true));
					
				br.Write(this.Version);
				
				br.Write(m_FREIGHT_STAGING_DELIVERY_ID);
				
				// Writes true when the string is null, and DeserializeValues reads it with the
				// same sense.
				br.Write(m_HANDHELD_EQUIPMENT_ID == null);
				if(m_HANDHELD_EQUIPMENT_ID != null)
				{
					br.Write(m_HANDHELD_EQUIPMENT_ID);
				}
				
				br.Write(m_HANDHELD_EQUIPMENT_IDIsNull);
				
				br.Write(m_AUTHOR == null);
				if(m_AUTHOR != null)
				{
					br.Write(m_AUTHOR);
				}
				
				br.Write(m_AUTHORIsNull);
				// A null array is written as length -1 and an empty one as 0, which keeps the two
				// apart on reading.
				if(m_CHILD_PACKAGE_LABELS!=null)
				{
					br.Write(m_CHILD_PACKAGE_LABELS.Length);
					for(int i=0; i<m_CHILD_PACKAGE_LABELS.Length; i++)
					{
						// BinaryWriter.Write(string) throws on null, so every label in the array
						// must be non-null.
						br.Write(m_CHILD_PACKAGE_LABELS[i]);
					}
				}else {br.Write(-1);}
				
				br.Write(m_PARENT_PACKAGE_LABEL == null);
				if(m_PARENT_PACKAGE_LABEL != null)
				{
					br.Write(m_PARENT_PACKAGE_LABEL);
				}
				
				br.Flush();
				
				byte[] data = ms.ToArray();
				int length = data.Length;
				// A new record's line is id, payload length, then payload, and the whole line gets
				// its own length prefix below.
				brFirst.Write(length);
				brFirst.Write(data, 0, data.Length);
				
				brFirst.Flush();
    			
                byte[] line = msFirst.ToArray();
                // The outer length lets readers isolate the line without knowing whether it holds
                // a full record or only an id.
                info.Write(line.Length);
                info.Write(line, 0, line.Length);
            }
        }
        #endregion
        #endregion
    }
}
