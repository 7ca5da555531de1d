namespace Elsazo.MatrixMobile.CF.DomainObjects
{
    using System.Text;
    using System.IO;
    using PELVAVIO.Common.CompactFramework;
    using System;

    /// <summary>
    /// Contains the DomainObject and persistence logic for FreightStagingRemovePackageDoc
    /// </summary>
    [Serializable()]
    public class FreightStagingRemovePackageDoc : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
    {
        #region Construction

        /// <summary>
        /// New instances start with both IsNull flags set and both strings null, so the flags agree
        /// with the values until a setter or a read changes them.
        /// </summary>
        public FreightStagingRemovePackageDoc()
		{
            // Initialize columns to minimum value for numeric data-types and
            // null for string.
   			m_FREIGHT_STAGING_DELIVERY_ID = Int32.MinValue;
   			m_HANDHELD_EQUIPMENT_ID = null;
   			m_HANDHELD_EQUIPMENT_IDIsNull = true;
   			m_AUTHOR = null;
   			m_AUTHORIsNull = true;
   			m_PACKAGE_LABEL = null;
        }

        public FreightStagingRemovePackageDoc(SerializationInfo info, StreamingContext context)
		{
            // Initialize columns to minimum value for numeric data-types and
            // null for string.
   			m_FREIGHT_STAGING_DELIVERY_ID = Int32.MinValue;
   			m_HANDHELD_EQUIPMENT_ID = null;
   			m_HANDHELD_EQUIPMENT_IDIsNull = true;
   			m_AUTHOR = null;
   			m_AUTHORIsNull = true;
   			m_PACKAGE_LABEL = null;

            // Restore the state stored by GetObjectData.
			byte [] data = (byte []) info.GetValue("data", typeof (Byte []));
			// The strict UTF-8 decoder with no byte-order mark matches the writer; invalid bytes
			// throw instead of being replaced.
			BinaryReader reader = new BinaryReader (new MemoryStream(data), new UTF8Encoding (false, true));
			Deserialize (reader);
        }

        #endregion

        #region Private Variables

        private int m_FREIGHT_STAGING_DELIVERY_ID;
        private string m_HANDHELD_EQUIPMENT_ID;
        private bool m_HANDHELD_EQUIPMENT_IDIsNull;
        private string m_AUTHOR;
        private bool m_AUTHORIsNull;
        private string m_PACKAGE_LABEL;

        #endregion

        #region Public Members

        public int FREIGHT_STAGING_DELIVERY_ID
        {
            get { return m_FREIGHT_STAGING_DELIVERY_ID; }
            set
            {
                m_FREIGHT_STAGING_DELIVERY_ID = value;
            }
        }

        /// <summary>
        /// The setter keeps HANDHELD_EQUIPMENT_IDIsNull in step with the value. Setting the flag
        /// directly can make it disagree with the string, and both are stored as they are.
        /// </summary>
        public string HANDHELD_EQUIPMENT_ID
        {
            get { return m_HANDHELD_EQUIPMENT_ID; }
            set
            {
                if(value == null)
                    m_HANDHELD_EQUIPMENT_IDIsNull = true;
                else
                    m_HANDHELD_EQUIPMENT_IDIsNull = false;
    			
                m_HANDHELD_EQUIPMENT_ID = value;
            }
        }

        public bool HANDHELD_EQUIPMENT_IDIsNull
        {
            get { return m_HANDHELD_EQUIPMENT_IDIsNull; }
            set { m_HANDHELD_EQUIPMENT_IDIsNull = value; }
        }

        /// <summary>
        /// Same rule as HANDHELD_EQUIPMENT_ID: assigning null sets AUTHORIsNull, and any other
        /// value, including an empty string, clears it.
        /// </summary>
        public string AUTHOR
        {
            get { return m_AUTHOR; }
            set
            {
                if(value == null)
                    m_AUTHORIsNull = true;
                else
                    m_AUTHORIsNull = false;
    			
                m_AUTHOR = value;
            }
        }

        public bool AUTHORIsNull
        {
            get { return m_AUTHORIsNull; }
            set { m_AUTHORIsNull = value; }
        }

        /// <summary>
        /// PACKAGE_LABEL has no separate null flag; its null state is carried only by the null
        /// marker in the stream.
        /// </summary>
        public string PACKAGE_LABEL
        {
            get { return m_PACKAGE_LABEL; }
            set
            {
                m_PACKAGE_LABEL = value;
            }
        }

        #endregion

        #region Domain Overrides

        public override string TypeName
        {
            get { return "FreightStagingRemovePackageDoc"; }
        }

        public override string Version
        {
            get { return "1.0.0.0"; }
        }
        #endregion

        #region ISerializable Members

        /// <summary>
        /// Reads one length-prefixed frame: the object ID, then the value block. The object is
        /// registered in a fresh context before its values are read.
        /// </summary>
        public void Deserialize(BinaryReader info)
		{
            // Get raw data and create BinaryReader for raw data.
			int nLenght = info.ReadInt32();
			MemoryStream rawDataStream = new MemoryStream(info.ReadBytes(nLenght));
			BinaryReader reader = new BinaryReader (rawDataStream, new UTF8Encoding (false, true));

            // Read the ID for this object, add it to a new context and deserialize the properties.
			uint objectId = reader.ReadUInt32 ();			
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);			
			this.DeserializeValues (reader, serializationContext);
		}
		
		/// <summary>
		/// Returns the already-read instance when the ID is known, so shared references stay
		/// shared. The frame is consumed either way, which keeps the outer stream positioned on the
		/// next record.
		/// </summary>
		public static FreightStagingRemovePackageDoc Deserialize (BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
            // Get raw data and create BinaryReader for raw data.
			int nLenght = info.ReadInt32();
			MemoryStream rawDataStream = new MemoryStream(info.ReadBytes(nLenght));
			info = new BinaryReader (rawDataStream, new UTF8Encoding (false, true));

            // Find ID for this object. If it has not already been deserialized, Then add the object ID and then deserialize.
			uint id = info.ReadUInt32 ();			
			object retVal = serializationContext.GetObjectById(id);			
			if (retVal != null)
                return (FreightStagingRemovePackageDoc) retVal;
			else
			{
                FreightStagingRemovePackageDoc temp = new FreightStagingRemovePackageDoc();
				// Registration comes before reading the values, so a back-reference to this object
				// met during the read resolves to it.
				serializationContext.AddObject (id, temp);
				temp.DeserializeValues (info, serializationContext);
				return temp;
			}
		}

        /// <summary>
        /// Read order must mirror Serialize: delivery ID; equipment ID with its null marker and
        /// stored IsNull flag; author with its null marker and stored flag; then the label. The
        /// stored flags are restored as written, not worked out again from the strings.
        /// </summary>
        public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
        {
            // Initialize columns to minimum value for numeric data-types and
            // null for string.
   			m_FREIGHT_STAGING_DELIVERY_ID = Int32.MinValue;
   			m_HANDHELD_EQUIPMENT_ID = null;
   			m_HANDHELD_EQUIPMENT_IDIsNull = true;
   			m_AUTHOR = null;
   			m_AUTHORIsNull = true;
   			m_PACKAGE_LABEL = null;
			
            // The Int32 prefix bounds the value block, so the field reads below cannot run into
            // data that follows it.
            int nLength = reader.ReadInt32();
            MemoryStream rawDataStream = new MemoryStream(reader.ReadBytes(nLength));
            BinaryReader info = new BinaryReader(rawDataStream, new UTF8Encoding (false, true));

            // Submit the version for parsing, if needed.  Can remove this code if it is not needed.
            string version = info.ReadString ();			
			
            // Deserialize each property if necessary.
            bool isNull = false;
			m_FREIGHT_STAGING_DELIVERY_ID = info.ReadInt32 ();

			// Can the String value be null?
			isNull = info.ReadBoolean ();
			m_HANDHELD_EQUIPMENT_ID = (isNull) ? null : info.ReadString ();
			// The flag is read back exactly as stored, so a flag set directly that disagrees with
			// the string survives a round trip.
			m_HANDHELD_EQUIPMENT_IDIsNull = info.ReadBoolean ();

			// Can the String value be null?
			isNull = info.ReadBoolean ();
			m_AUTHOR = (isNull) ? null : info.ReadString ();
			m_AUTHORIsNull = info.ReadBoolean ();

			// Can the String value be null?
			isNull = info.ReadBoolean ();
			m_PACKAGE_LABEL = (isNull) ? null : info.ReadString ();

			// Reassign the disposable BinaryReader object to the original.
			info = reader; 
        }
        #endregion

		#region ISerializable Members

		// This object is interpreted by remoting
		// when the object needs to be serialized
		public void GetObjectData(SerializationInfo info, 
		StreamingContext context)
		{
			// Serialize FreightStagingRemovePackageDoc's State
			MemoryStream rawDataStream = new MemoryStream();
			BinaryWriter buffWriter = new BinaryWriter(rawDataStream, new UTF8Encoding (false, true));			
			// Each call uses its own context, so IDs in this payload start from the context's
			// initial index.
			Serialize (buffWriter, new DomainObjectSerializationContext());
			buffWriter.Flush ();
			info.AddValue("data", rawDataStream.ToArray (), typeof (Byte []));		
		}
		#endregion

		#region IBinarySerializable Members

		public void Serialize (BinaryWriter info)
		{
			// Serialize FreightStagingRemovePackageDoc's State
			MemoryStream rawDataStream = new MemoryStream();
			BinaryWriter buffWriter = new BinaryWriter(rawDataStream, new UTF8Encoding (false, true));			
			Serialize (buffWriter, new DomainObjectSerializationContext());
			buffWriter.Flush ();
			// The raw bytes are written without an extra length prefix, since the frame already
			// begins with its own Int32 count.
			info.Write (rawDataStream.ToArray ());
		}

		/// <summary>
		/// Each record is an Int32 length followed by a frame. A first write stores the ID, the
		/// block length and the block; a repeat write stores only the 4-byte ID, which the reader
		/// maps back to the same instance.
		/// </summary>
		public void Serialize (BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			// Check if this object has already been serialized
			uint? objectID = serializationContext.GetObjectId(this);

			// Serialize FreightStagingRemovePackageDoc's State
			MemoryStream rawDataStream = new MemoryStream();
			BinaryWriter buffWriter = new BinaryWriter(rawDataStream, new UTF8Encoding (false, true));			

			// Object has not been serialized, so write the unique ID created when the object was added,
			// and write the entire state to the context.
			if (objectID == null) // entire state of object will be written
			{
				byte [] raw;

				// Add the object to the context and write its ID.
				serializationContext.AddObject (serializationContext.ObjectIndex, this);
				buffWriter.Write (serializationContext.ObjectIndex++);

				MemoryStream rawGlobalStream = new MemoryStream ();
				BinaryWriter buffGlobalWriter = new BinaryWriter (rawGlobalStream, new UTF8Encoding (false, true));

				buffGlobalWriter.Write (Version);

				// Serialize each property if necessary.
				buffGlobalWriter.Write (m_FREIGHT_STAGING_DELIVERY_ID);
				// Can the String value be null?
				buffGlobalWriter.Write (m_HANDHELD_EQUIPMENT_ID == null);
				if (m_HANDHELD_EQUIPMENT_ID != null)
					buffGlobalWriter.Write (m_HANDHELD_EQUIPMENT_ID);
				// Each string's null marker is followed by the separately kept IsNull flag, so a
				// record with both strings present carries six marker and flag bytes besides the
				// strings.
				buffGlobalWriter.Write (m_HANDHELD_EQUIPMENT_IDIsNull);
				// Can the String value be null?
				buffGlobalWriter.Write (m_AUTHOR == null);
				if (m_AUTHOR != null)
					buffGlobalWriter.Write (m_AUTHOR);
				buffGlobalWriter.Write (m_AUTHORIsNull);
				// Can the String value be null?
				buffGlobalWriter.Write (m_PACKAGE_LABEL == null);
				if (m_PACKAGE_LABEL != null)
					buffGlobalWriter.Write (m_PACKAGE_LABEL);

				buffGlobalWriter.Flush ();

				raw = rawGlobalStream.ToArray ();
				int i = raw.Length;
				// The inner length lets DeserializeValues read exactly this block.
				buffWriter.Write (i);
				buffWriter.Write (raw, 0, raw.Length);

				buffWriter.Flush ();
				raw = rawDataStream.ToArray ();

				// Write the number of bytes.
				info.Write (raw.Length);

				// Write the raw data.
				info.Write (raw, 0, raw.Length);
			}
			else // Object has already been serialized, so just write the object ID to the stream.
			{
				byte [] raw;

				// Write the object ID.
				buffWriter.Write (objectID.Value);
				buffWriter.Flush ();
				raw = rawDataStream.ToArray ();
				
				// Write the number of bytes.
				info.Write (raw.Length);

				// Write the raw data.
				info.Write (raw, 0, raw.Length);
			}
		}
		#endregion

        #region Additonal Overrides

        /// <summary>
		/// Return string with custom information (for Debugging purposes).
        /// </summary>
		public override string ToString()
		{
            string retVal = base.ToString() + "\n";
            retVal += "version = " + Version + "\n";
            retVal += "m_FREIGHT_STAGING_DELIVERY_ID = " + this.m_FREIGHT_STAGING_DELIVERY_ID + "\n";
            retVal += "m_HANDHELD_EQUIPMENT_ID = " + this.m_HANDHELD_EQUIPMENT_ID + "\n";
            retVal += "m_AUTHOR = " + this.m_AUTHOR + "\n";
            retVal += "m_PACKAGE_LABEL = " + this.m_PACKAGE_LABEL + "\n";
			return retVal;
		}


		/// <summary>
		/// Performs no validation.
		/// </summary>
		public override void Validate()
		{
		}
        #endregion
    }
}
