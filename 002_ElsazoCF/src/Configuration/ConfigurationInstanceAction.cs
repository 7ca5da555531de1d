/*
 * Holds one CONFIGURATION_INSTANCE_ACTION row as a mutable object and converts it to and from a
 * length-prefixed binary form. Serialize(writer, context) writes each object once. A new object
 * gets a fresh id from the shared context, and its fields go into a versioned value block. An
 * object already in the context is written as its id alone. The static Deserialize reverses this:
 * it returns the instance already registered for a repeated id, and otherwise registers a new one
 * before DeserializeValues fills it. GetObjectData, the SerializationInfo constructor and the
 * one-argument Serialize and Deserialize wrap the same format, each with a fresh context.
 */
namespace Elsazo.CF.Configuration
{
	using PELVAVIO.Common.CompactFramework;

    /// <summary>
    /// Data transfer object for table <code>CONFIGURATION_INSTANCE_ACTION</code>.
    /// </summary>
    [global::System.Serializable]
	public class ConfigurationInstanceAction : DomainObject, global::System.Runtime.Serialization.ISerializable, global::PELVAVIO.Common.CompactFramework.IBinarySerializable
	{
        /// <summary>
        /// Field for property <code>m_CONFIGURATION_INSTANCE_ACTION_ID</code>.
        /// </summary>
        private int m_CONFIGURATION_INSTANCE_ACTION_ID;

        /// <summary>
        /// Field for property <code>m_CONFIGURATION_INSTANCE_ID</code>.
        /// </summary>
        private int m_CONFIGURATION_INSTANCE_ID;

        /// <summary>
        /// Field for property <code>m_CONFIGURATION_ACTION_TYPE_ID</code>.
        /// </summary>
        private int m_CONFIGURATION_ACTION_TYPE_ID;

        /// <summary>
        /// Field for property <code>m_SEQUENCE_ID</code>.
        /// </summary>
        private int m_SEQUENCE_ID;

        /// <summary>
        /// Field for property <code>m_CONTINUE_ON_FAILURE</code>.
        /// </summary>
        private bool m_CONTINUE_ON_FAILURE;

        /// <summary>
        /// Field for property <code>m_CONFIGURATION_IMPLEMENTATION_TYPE_ID</code>.
        /// </summary>
        private int m_CONFIGURATION_IMPLEMENTATION_TYPE_ID;

        /// <summary>
        /// Field for nullable property <code>m_CONFIGURATION_IMPLEMENTATION_TYPE_IDIsNull</code>.
        /// </summary>
        private bool m_CONFIGURATION_IMPLEMENTATION_TYPE_IDIsNull;

        /// <summary>
        /// Field for property <code>m_REVISION_DATETIME</code>.
        /// </summary>
        private global::System.DateTime m_REVISION_DATETIME;

		/// <summary>
		/// Every int field starts at Int32.MinValue, the flag at false and the date at
		/// DateTime.MinValue, and the implementation type id starts flagged as null, so a new
		/// object reads as unset until setters or a deserialize fill it.
		/// </summary>
		public ConfigurationInstanceAction() 
		{
            m_CONFIGURATION_INSTANCE_ACTION_ID = global::System.Int32.MinValue;
            m_CONFIGURATION_INSTANCE_ID = global::System.Int32.MinValue;
            m_CONFIGURATION_ACTION_TYPE_ID = global::System.Int32.MinValue;
            m_SEQUENCE_ID = global::System.Int32.MinValue;
            m_CONTINUE_ON_FAILURE = false;
            m_CONFIGURATION_IMPLEMENTATION_TYPE_ID = global::System.Int32.MinValue;
            m_CONFIGURATION_IMPLEMENTATION_TYPE_IDIsNull = true;
            m_REVISION_DATETIME = global::System.DateTime.MinValue;
		}

        /// <summary>
        /// Rebuilds an instance from the single "data" byte array stored by GetObjectData, which
        /// holds the outer length followed by the object id and the value block.
        /// </summary>
        public ConfigurationInstanceAction(SerializationInfo info, StreamingContext context) 
        {
            m_CONFIGURATION_INSTANCE_ACTION_ID = global::System.Int32.MinValue;
            m_CONFIGURATION_INSTANCE_ID = global::System.Int32.MinValue;
            m_CONFIGURATION_ACTION_TYPE_ID = global::System.Int32.MinValue;
            m_SEQUENCE_ID = global::System.Int32.MinValue;
            m_CONTINUE_ON_FAILURE = false;
            m_CONFIGURATION_IMPLEMENTATION_TYPE_ID = global::System.Int32.MinValue;
            m_CONFIGURATION_IMPLEMENTATION_TYPE_IDIsNull = true;
            m_REVISION_DATETIME = global::System.DateTime.MinValue;
            byte[] bytes = (byte[]) info.GetValue("data", typeof(byte[]));
            global::System.IO.MemoryStream bytesStream = new global::System.IO.MemoryStream(bytes);
            // UTF8Encoding(false, true) writes no byte order mark and throws on invalid bytes; the
            // same encoding is used by every reader and writer in this class, so string lengths
            // agree on both sides.
            global::System.IO.BinaryReader bytesReader = new global::System.IO.BinaryReader(bytesStream, new global::System.Text.UTF8Encoding(false, true));
            // The leading Int32 is the outer length written by Serialize; copying exactly that
            // many bytes into their own stream keeps the nested reads inside this object's bytes.
            int byteCount = bytesReader.ReadInt32();
            bytesStream = new global::System.IO.MemoryStream(bytesReader.ReadBytes(byteCount));
            bytesReader = new global::System.IO.BinaryReader(bytesStream, new global::System.Text.UTF8Encoding(false, true));
            uint doi = bytesReader.ReadUInt32();
            global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext = new global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext();
            // The instance is registered under its id in a new context before its values are read,
            // just as the static Deserialize does, so a later reference to the same id resolves to
            // this object.
            serializationContext.AddObject(doi, this);
            this.DeserializeValues(bytesReader, serializationContext);
        }

        /// <summary>
        /// Getter/Setter property for field <code>CONFIGURATION_INSTANCE_ACTION_ID</code>.
        /// </summary>
        public int CONFIGURATION_INSTANCE_ACTION_ID 
        {
			set
			{
                m_CONFIGURATION_INSTANCE_ACTION_ID = value;
			}
            get 
            {
                return m_CONFIGURATION_INSTANCE_ACTION_ID;
            }
        }

        /// <summary>
        /// Getter/Setter property for field <code>CONFIGURATION_INSTANCE_ID</code>.
        /// </summary>
        public int CONFIGURATION_INSTANCE_ID 
        {
			set
			{
                m_CONFIGURATION_INSTANCE_ID = value;
			}
            get 
            {
                return m_CONFIGURATION_INSTANCE_ID;
            }
        }

        /// <summary>
        /// Getter/Setter property for field <code>CONFIGURATION_ACTION_TYPE_ID</code>.
        /// </summary>
        public int CONFIGURATION_ACTION_TYPE_ID 
        {
			set
			{
                m_CONFIGURATION_ACTION_TYPE_ID = value;
			}
            get 
            {
                return m_CONFIGURATION_ACTION_TYPE_ID;
            }
        }

        /// <summary>
        /// Getter/Setter property for field <code>SEQUENCE_ID</code>.
        /// </summary>
        public int SEQUENCE_ID 
        {
			set
			{
                m_SEQUENCE_ID = value;
			}
            get 
            {
                return m_SEQUENCE_ID;
            }
        }

        /// <summary>
        /// Getter/Setter property for field <code>CONTINUE_ON_FAILURE</code>.
        /// </summary>
        public bool CONTINUE_ON_FAILURE 
        {
			set
			{
                m_CONTINUE_ON_FAILURE = value;
			}
            get 
            {
                return m_CONTINUE_ON_FAILURE;
            }
        }

        /// <summary>
        /// Getter/Setter property for field <code>CONFIGURATION_IMPLEMENTATION_TYPE_ID</code>.
        /// </summary>
        public int CONFIGURATION_IMPLEMENTATION_TYPE_ID 
        {
			set
			{
                // Assigning a value always clears the null flag, but setting
                // CONFIGURATION_IMPLEMENTATION_TYPE_IDIsNull back to true leaves the stored int in
                // place.
                m_CONFIGURATION_IMPLEMENTATION_TYPE_ID = value;
                m_CONFIGURATION_IMPLEMENTATION_TYPE_IDIsNull = false;
			}
            get 
            {
                // The getter ignores the null flag, so callers check
                // CONFIGURATION_IMPLEMENTATION_TYPE_IDIsNull first; an object never given a value
                // returns Int32.MinValue here.
                return m_CONFIGURATION_IMPLEMENTATION_TYPE_ID;
            }
        }

        /// <summary>
        /// Getter/Setter property for nullable field <code>CONFIGURATION_IMPLEMENTATION_TYPE_ID</code>.
        /// </summary>
        public bool CONFIGURATION_IMPLEMENTATION_TYPE_IDIsNull
        {
            get
            {
                return m_CONFIGURATION_IMPLEMENTATION_TYPE_IDIsNull;
            }
            set
            {
                m_CONFIGURATION_IMPLEMENTATION_TYPE_IDIsNull = value;
            }
        }

        /// <summary>
        /// Getter/Setter property for field <code>REVISION_DATETIME</code>.
        /// </summary>
        public global::System.DateTime REVISION_DATETIME 
        {
			set
			{
                m_REVISION_DATETIME = value;
			}
            get 
            {
                return m_REVISION_DATETIME;
            }
        }

        /// <summary>
        /// Returns the type name (<code>ConfigurationInstanceAction</code>).
        /// </summary>
        /// <returns>the type name</returns>
        public override string TypeName
        {
			get
			{
                return "ConfigurationInstanceAction";
			}
        }

		/// <summary>
		/// Returns the current version of this object. This is used when objects of this type
        /// are serialized.
		/// </summary>
		/// <returns>The current version number as a string.</returns>
        public override string Version
        {
            get
            {
                // Serialize writes this string first in every value block; DeserializeValues reads
                // it back and then reads the same field layout whatever it contains.
                return "2.0.0.0";
            }
        }

        /// <summary>
        /// Deserialize an object of this type from a byte stream.
        /// </summary>
        public void Deserialize(global::System.IO.BinaryReader info)
        {
            // Reads the output of the one-argument Serialize: the outer length, then that many
            // bytes holding the id and value block. A new context is used, so ids from any other
            // call are not seen.
            int byteCount = info.ReadInt32();
            global::System.IO.MemoryStream bytesStream = new global::System.IO.MemoryStream(info.ReadBytes(byteCount));
            global::System.IO.BinaryReader bytesReader = new global::System.IO.BinaryReader(bytesStream, new global::System.Text.UTF8Encoding(false, true));
            uint doi = bytesReader.ReadUInt32();
            global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext = new global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext();
            serializationContext.AddObject(doi, this);
            this.DeserializeValues(bytesReader, serializationContext);
        }

        /// <summary>
        /// Return an object of this type from a byte stream.
        /// </summary>
        public static ConfigurationInstanceAction Deserialize(global::System.IO.BinaryReader info, global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext) 
        {
            // Only this object's prefixed bytes are buffered, so the caller's reader is left
            // positioned at whatever follows this object.
            int byteCount = info.ReadInt32();
            global::System.IO.MemoryStream bytesStream = new global::System.IO.MemoryStream(info.ReadBytes(byteCount));
            // From here on info is the buffered reader over this object's bytes, not the caller's
            // reader.
            info = new global::System.IO.BinaryReader(bytesStream, new global::System.Text.UTF8Encoding(false, true));
            uint doi = info.ReadUInt32();
            // A registered id means these bytes are a back-reference holding only the id and no
            // value block, so the earlier instance is returned and nothing more is read.
            object value = serializationContext.GetObjectById(doi);
            if (value != null)
            {
                return (ConfigurationInstanceAction) value;
            }
            ConfigurationInstanceAction dObject = new ConfigurationInstanceAction();
            // The new object is registered before its values are read so that any later reference
            // to the same id within this context returns this instance.
            serializationContext.AddObject(doi, dObject);
            dObject.DeserializeValues(info, serializationContext);
			return dObject;
        }

        /// <summary>
        /// Deserialize an object of this type from a byte stream.
        /// </summary>
        public virtual void DeserializeValues(global::System.IO.BinaryReader reader, global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
        {
            // Fields are reset to the constructor defaults before reading, so a reused instance
            // starts from the same state as a new one.
            m_CONFIGURATION_INSTANCE_ACTION_ID = global::System.Int32.MinValue;
            m_CONFIGURATION_INSTANCE_ID = global::System.Int32.MinValue;
            m_CONFIGURATION_ACTION_TYPE_ID = global::System.Int32.MinValue;
            m_SEQUENCE_ID = global::System.Int32.MinValue;
            m_CONTINUE_ON_FAILURE = false;
            m_CONFIGURATION_IMPLEMENTATION_TYPE_ID = global::System.Int32.MinValue;
            m_CONFIGURATION_IMPLEMENTATION_TYPE_IDIsNull = true;
            m_REVISION_DATETIME = global::System.DateTime.MinValue;
            // The value block carries its own length prefix; reading it into a separate stream
            // stops the field reads at the end of the block.
            int byteCount = reader.ReadInt32();
            global::System.IO.MemoryStream bytesStream = new global::System.IO.MemoryStream(reader.ReadBytes(byteCount));
            global::System.IO.BinaryReader bytesReader = new global::System.IO.BinaryReader(bytesStream, new global::System.Text.UTF8Encoding(false, true));
            // The version is read so the field reads start after it; the layout that follows does
            // not depend on its value.
            string version = bytesReader.ReadString();
            // Field order must match Serialize exactly: four Int32 ids, the continue flag, the
            // implementation type id and its null flag, then the revision date as Int64 ticks.
            m_CONFIGURATION_INSTANCE_ACTION_ID = bytesReader.ReadInt32();
            m_CONFIGURATION_INSTANCE_ID = bytesReader.ReadInt32();
            m_CONFIGURATION_ACTION_TYPE_ID = bytesReader.ReadInt32();
            m_SEQUENCE_ID = bytesReader.ReadInt32();
            m_CONTINUE_ON_FAILURE = bytesReader.ReadBoolean();
            m_CONFIGURATION_IMPLEMENTATION_TYPE_ID = bytesReader.ReadInt32();
            m_CONFIGURATION_IMPLEMENTATION_TYPE_IDIsNull = bytesReader.ReadBoolean();
            // Only the ticks are stored, so the rebuilt DateTime has DateTimeKind.Unspecified
            // whatever kind was written.
            m_REVISION_DATETIME = new global::System.DateTime(bytesReader.ReadInt64());
            bytesReader = reader;
        }

        /// <summary>
        /// Write serialized object bytes.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Stores the full serialized form, outer length included, as one byte array under
            // "data", which is the form the SerializationInfo constructor reads. A fresh context
            // numbers this object's ids on their own.
            global::System.IO.MemoryStream bytesStream = new global::System.IO.MemoryStream();
            global::System.IO.BinaryWriter bytesWriter = new global::System.IO.BinaryWriter(bytesStream, new global::System.Text.UTF8Encoding(false, true));
            this.Serialize(bytesWriter, new global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext());
            bytesWriter.Flush();
            info.AddValue("data", bytesStream.ToArray(), typeof(byte[]));
        }

        /// <summary>
        /// Serialize an object of this type to a binary stream.
        /// </summary>
        public void Serialize(global::System.IO.BinaryWriter info) 
        {
            // Builds the output in memory with a fresh context and copies it raw. Write(byte[])
            // adds no prefix, so the stream carries only the outer length from the two-argument
            // overload, which is what Deserialize(BinaryReader) expects.
            global::System.IO.MemoryStream bytesStream = new global::System.IO.MemoryStream();
            global::System.IO.BinaryWriter bytesWriter = new global::System.IO.BinaryWriter(bytesStream, new global::System.Text.UTF8Encoding(false, true));
            this.Serialize(bytesWriter, new global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext());
            bytesWriter.Flush();
            info.Write(bytesStream.ToArray());
        }

        /// <summary>
        /// Serialize an object of this type to a binary stream.
        /// </summary>
        public void Serialize(global::System.IO.BinaryWriter info, global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext) 
        {
            // A non-null id means this instance has already been written within the current
            // context.
            global::System.Nullable<uint> doi = serializationContext.GetObjectId(this);
            global::System.IO.MemoryStream bytesStream = new global::System.IO.MemoryStream();
            global::System.IO.BinaryWriter bytesWriter = new global::System.IO.BinaryWriter(bytesStream, new global::System.Text.UTF8Encoding(false, true));
            // A repeat is written as its 4-byte id framed by an Int32 length of 4, which is 8
            // bytes in all.
            if (doi.HasValue)
            {
                bytesWriter.Write(doi.Value);
                bytesWriter.Flush();
                byte[] objectBytes = bytesStream.ToArray();
                info.Write(objectBytes.Length);
                info.Write(objectBytes, 0, objectBytes.Length);
                return;
            }
            // The object is registered under the current index, that index is written as its id,
            // and the post-increment then advances it so the next new object gets the next number.
            serializationContext.AddObject(serializationContext.ObjectIndex, this);
            bytesWriter.Write(serializationContext.ObjectIndex++);
            global::System.IO.MemoryStream valueStream = new global::System.IO.MemoryStream();
            global::System.IO.BinaryWriter valueWriter = new global::System.IO.BinaryWriter(valueStream, new global::System.Text.UTF8Encoding(false, true));
            valueWriter.Write(Version);
            valueWriter.Write(m_CONFIGURATION_INSTANCE_ACTION_ID);
            valueWriter.Write(m_CONFIGURATION_INSTANCE_ID);
            valueWriter.Write(m_CONFIGURATION_ACTION_TYPE_ID);
            valueWriter.Write(m_SEQUENCE_ID);
            valueWriter.Write(m_CONTINUE_ON_FAILURE);
            valueWriter.Write(m_CONFIGURATION_IMPLEMENTATION_TYPE_ID);
            valueWriter.Write(m_CONFIGURATION_IMPLEMENTATION_TYPE_IDIsNull);
            valueWriter.Write(m_REVISION_DATETIME.Ticks);
            valueWriter.Flush();
            byte[] valueBytes = valueStream.ToArray();
            // Worked size: the 8 version bytes, 16 for the four Int32 fields, 1 for the flag, 4
            // for the Int32, 1 for the null flag and 8 for the ticks give a 38-byte value block.
            // Adding the 4-byte id and the 4-byte block length makes the buffer 46 bytes, and the
            // outer length brings the total to 50.
            int valueByteCount = valueBytes.Length;
            bytesWriter.Write(valueByteCount);
            bytesWriter.Write(valueBytes, 0, valueBytes.Length);
            bytesWriter.Flush();
            byte[] serializedBytes = bytesStream.ToArray();
            // The outer length lets a reader buffer exactly this object; the static Deserialize
            // reads this prefix before anything else.
            info.Write(serializedBytes.Length);
            info.Write(serializedBytes, 0, serializedBytes.Length);
        }

        /// <summary>
        /// Returns a string representation of this object
        /// </summary>
        /// <returns>A string representation of this object</returns>
        public override string ToString()
        {
            // Prints one line per field after the base text. The null flag is not printed, so an
            // implementation type id that was never set shows as Int32.MinValue.
            string oString = base.ToString() + "\n";
            oString = oString + "version = " + Version + "\n";
            oString = oString + "m_CONFIGURATION_INSTANCE_ACTION_ID = " + m_CONFIGURATION_INSTANCE_ACTION_ID + "\n";
            oString = oString + "m_CONFIGURATION_INSTANCE_ID = " + m_CONFIGURATION_INSTANCE_ID + "\n";
            oString = oString + "m_CONFIGURATION_ACTION_TYPE_ID = " + m_CONFIGURATION_ACTION_TYPE_ID + "\n";
            oString = oString + "m_SEQUENCE_ID = " + m_SEQUENCE_ID + "\n";
            oString = oString + "m_CONTINUE_ON_FAILURE = " + m_CONTINUE_ON_FAILURE + "\n";
            oString = oString + "m_CONFIGURATION_IMPLEMENTATION_TYPE_ID = " + m_CONFIGURATION_IMPLEMENTATION_TYPE_ID + "\n";
            oString = oString + "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n";
            return oString;
        }

        /// <summary>
        /// Throws exception in case of validation failure
        /// </summary>
        public override void Validate()
        {
        }
}

}
