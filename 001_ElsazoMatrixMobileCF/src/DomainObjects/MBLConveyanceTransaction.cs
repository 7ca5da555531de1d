namespace Elsazo.MatrixMobile.CF.DomainObjects
{
    using System.Text;
    using System.IO;
    using PELVAVIO.Common.CompactFramework;
    using System;

    /// <summary>
    /// Contains the DomainObject and persistence logic for MBLConveyanceTransaction
    /// </summary>
    [Serializable()]
    public class MBLConveyanceTransaction : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
    {
        #region Construction

        /// <summary>
        /// Fresh instances start with Int32.MinValue and Double.MinValue as "no value" markers and
        /// with CUBE_PCTIsNull set, so an unset cube percentage reads as null rather than as a real
        /// number.
        /// </summary>
        public MBLConveyanceTransaction()
		{
            // Initialize columns to minimum value for numeric data-types and
            // null for string.
   			m_TRANSACTION_TYPE_ID = Int32.MinValue;
   			m_SCAC = null;
   			m_ID_NUMBER = null;
   			m_LOAD_STATUS_TYPE_ID = Int32.MinValue;
   			m_CUBE_PCT = Double.MinValue;
   			m_CUBE_PCTIsNull = true;
   			m_AUTO_SPOT = false;
        }

        /// <summary>
        /// Rebuilds the object from the single "data" byte array written by GetObjectData; the
        /// array holds the same length-prefixed frame that Serialize writes, so Deserialize can
        /// read it directly.
        /// </summary>
        public MBLConveyanceTransaction(SerializationInfo info, StreamingContext context)
		{
            // Initialize columns to minimum value for numeric data-types and
            // null for string.
   			m_TRANSACTION_TYPE_ID = Int32.MinValue;
   			m_SCAC = null;
   			m_ID_NUMBER = null;
   			m_LOAD_STATUS_TYPE_ID = Int32.MinValue;
   			m_CUBE_PCT = Double.MinValue;
   			m_CUBE_PCTIsNull = true;
   			m_AUTO_SPOT = false;

            // Restore the state stored by GetObjectData.
			byte [] data = (byte []) info.GetValue("data", typeof (Byte []));
			// The UTF8Encoding is created with no byte-order mark and with throwing on invalid
			// bytes, matching the writer, so malformed string data fails with an exception instead
			// of being silently replaced.
			BinaryReader reader = new BinaryReader (new MemoryStream(data), new UTF8Encoding (false, true));
			Deserialize (reader);
        }

        #endregion

        #region Private Variables

        private int m_TRANSACTION_TYPE_ID;
        private string m_SCAC;
        private string m_ID_NUMBER;
        private int m_LOAD_STATUS_TYPE_ID;
        /// <summary>
        /// Double.MinValue is only a placeholder; callers should check CUBE_PCTIsNull before using
        /// this value.
        /// </summary>
        private double m_CUBE_PCT;
        private bool m_CUBE_PCTIsNull;
        private bool m_AUTO_SPOT;

        #endregion

        #region Public Members

        public int TRANSACTION_TYPE_ID
        {
            get { return m_TRANSACTION_TYPE_ID; }
            set
            {
                m_TRANSACTION_TYPE_ID = value;
            }
        }

        public string SCAC
        {
            get { return m_SCAC; }
            set
            {
                m_SCAC = value;
            }
        }

        public string ID_NUMBER
        {
            get { return m_ID_NUMBER; }
            set
            {
                m_ID_NUMBER = value;
            }
        }

        public int LOAD_STATUS_TYPE_ID
        {
            get { return m_LOAD_STATUS_TYPE_ID; }
            set
            {
                m_LOAD_STATUS_TYPE_ID = value;
            }
        }

        /// <summary>
        /// Setting any value, including zero, clears the null flag; to mark the percentage as null
        /// again, set CUBE_PCTIsNull to true.
        /// </summary>
        public double CUBE_PCT
        {
            get { return m_CUBE_PCT; }
            set
            {
                m_CUBE_PCT = value;
                m_CUBE_PCTIsNull = false;
            }
        }

        public bool CUBE_PCTIsNull
        {
            get { return m_CUBE_PCTIsNull; }
            set { m_CUBE_PCTIsNull = value; }
        }

        public bool AUTO_SPOT
        {
            get { return m_AUTO_SPOT; }
            set
            {
                m_AUTO_SPOT = value;
            }
        }

        #endregion

        #region Domain Overrides

        public override string TypeName
        {
            get { return "MBLConveyanceTransaction"; }
        }

        public override string Version
        {
            get { return "1.0.0.0"; }
        }
        #endregion

        #region ISerializable Members

        /// <summary>
        /// Reads one outer frame: an Int32 byte count, then that many bytes holding the object ID
        /// and the nested value block. A fresh context is used, so references are resolved only
        /// within this one object graph.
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
		/// Returns the instance already registered under this ID when one exists, so an object
		/// written once and referenced again later comes back as the same instance. The outer
		/// length is consumed in both cases, which keeps the caller's stream aligned.
		/// </summary>
		public static MBLConveyanceTransaction Deserialize (BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
            // Get raw data and create BinaryReader for raw data.
			int nLenght = info.ReadInt32();
			MemoryStream rawDataStream = new MemoryStream(info.ReadBytes(nLenght));
			info = new BinaryReader (rawDataStream, new UTF8Encoding (false, true));

            // Find ID for this object. If it has not already been deserialized, Then add the object ID and then deserialize.
			uint id = info.ReadUInt32 ();			
			object retVal = serializationContext.GetObjectById(id);			
			if (retVal != null)
                return (MBLConveyanceTransaction) retVal;
			else
			{
                MBLConveyanceTransaction temp = new MBLConveyanceTransaction();
				// The object is registered before its values are read, so a reference back to it
				// met while reading them resolves to this instance instead of starting an endless
				// read.
				serializationContext.AddObject (id, temp);
				temp.DeserializeValues (info, serializationContext);
				return temp;
			}
		}

        /// <summary>
        /// Field order here must match the write order in Serialize exactly: type ID, SCAC, ID
        /// number, load status, cube percentage, its null flag, auto spot. Any added field has to
        /// be appended on both sides.
        /// </summary>
        public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
        {
            // Initialize columns to minimum value for numeric data-types and
            // null for string.
   			m_TRANSACTION_TYPE_ID = Int32.MinValue;
   			m_SCAC = null;
   			m_ID_NUMBER = null;
   			m_LOAD_STATUS_TYPE_ID = Int32.MinValue;
   			m_CUBE_PCT = Double.MinValue;
   			m_CUBE_PCTIsNull = true;
   			m_AUTO_SPOT = false;
			
            // The value block has its own Int32 length prefix, so reading stays confined to this
            // block even if the field reads here take fewer bytes.
            int nLength = reader.ReadInt32();
            MemoryStream rawDataStream = new MemoryStream(reader.ReadBytes(nLength));
            BinaryReader info = new BinaryReader(rawDataStream, new UTF8Encoding (false, true));

            // Submit the version for parsing, if needed.  Can remove this code if it is not needed.
            string version = info.ReadString ();			
			
            // Deserialize each property if necessary.
            bool isNull = false;
			m_TRANSACTION_TYPE_ID = info.ReadInt32 ();

			// Can the String value be null?
			isNull = info.ReadBoolean ();
			// A true flag means null, and no string follows it; the flag is written as "== null".
			m_SCAC = (isNull) ? null : info.ReadString ();
			isNull = info.ReadBoolean ();
			m_ID_NUMBER = (isNull) ? null : info.ReadString ();
			m_LOAD_STATUS_TYPE_ID = info.ReadInt32 ();
			// The double is always present in the stream; CUBE_PCTIsNull, read next, is what
			// decides whether it means anything.
			m_CUBE_PCT = info.ReadDouble ();
			m_CUBE_PCTIsNull = info.ReadBoolean ();
			m_AUTO_SPOT = info.ReadBoolean ();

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
			// Serialize MBLConveyanceTransaction's State
			MemoryStream rawDataStream = new MemoryStream();
			BinaryWriter buffWriter = new BinaryWriter(rawDataStream, new UTF8Encoding (false, true));			
			// A new context is created for each call, so object IDs restart for every top-level
			// serialization.
			Serialize (buffWriter, new DomainObjectSerializationContext());
			buffWriter.Flush ();
			info.AddValue("data", rawDataStream.ToArray (), typeof (Byte []));		
		}
		#endregion

		#region IBinarySerializable Members

		public void Serialize (BinaryWriter info)
		{
			// Serialize MBLConveyanceTransaction's State
			MemoryStream rawDataStream = new MemoryStream();
			BinaryWriter buffWriter = new BinaryWriter(rawDataStream, new UTF8Encoding (false, true));			
			Serialize (buffWriter, new DomainObjectSerializationContext());
			buffWriter.Flush ();
			// The BinaryWriter.Write(byte[]) overload writes the bytes without a length prefix;
			// the frame already starts with its own Int32 count, which Deserialize(BinaryReader)
			// relies on.
			info.Write (rawDataStream.ToArray ());
		}

		/// <summary>
		/// Output layout: an Int32 frame length, then the frame. For a first occurrence the frame
		/// holds a UInt32 ID, an Int32 block length and the block (version, then the fields). For a
		/// repeat occurrence it holds only the ID, for 4 bytes in total.
		/// </summary>
		public void Serialize (BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			// Check if this object has already been serialized
			uint? objectID = serializationContext.GetObjectId(this);

			// Serialize MBLConveyanceTransaction's State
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
				buffGlobalWriter.Write (m_TRANSACTION_TYPE_ID);
				// Can the String value be null?
				buffGlobalWriter.Write (m_SCAC == null);
				if (m_SCAC != null)
					buffGlobalWriter.Write (m_SCAC);
				buffGlobalWriter.Write (m_ID_NUMBER == null);
				if (m_ID_NUMBER != null)
					buffGlobalWriter.Write (m_ID_NUMBER);
				buffGlobalWriter.Write (m_LOAD_STATUS_TYPE_ID);
				buffGlobalWriter.Write (m_CUBE_PCT);
				buffGlobalWriter.Write (m_CUBE_PCTIsNull);
				buffGlobalWriter.Write (m_AUTO_SPOT);

				buffGlobalWriter.Flush ();

				raw = rawGlobalStream.ToArray ();
				int i = raw.Length;
				// This length prefix is what DeserializeValues reads before it parses the version
				// and fields.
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
            retVal += "m_TRANSACTION_TYPE_ID = " + this.m_TRANSACTION_TYPE_ID + "\n";
            retVal += "m_SCAC = " + this.m_SCAC + "\n";
            retVal += "m_ID_NUMBER = " + this.m_ID_NUMBER + "\n";
            retVal += "m_LOAD_STATUS_TYPE_ID = " + this.m_LOAD_STATUS_TYPE_ID + "\n";
            retVal += "m_CUBE_PCT = " + this.m_CUBE_PCT + "\n";
            retVal += "m_AUTO_SPOT = " + this.m_AUTO_SPOT + "\n";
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
