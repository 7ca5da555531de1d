/*
 * Holds one CONFIGURATION_PROCESSING_ATTRIBUTE row and its array of
 * ConfigurationProcessingAttributeValue children, and converts the whole tree to and from a
 * length-prefixed binary form. Serialize(writer, context) writes a new object as an id, a
 * versioned value block and then its children through the same context; an object already seen is
 * written as its id alone. The static Deserialize reverses this. It registers each new instance
 * under its id before DeserializeValues reads the fields and children, so repeated ids resolve to
 * one instance. Validate checks the default value's length and then each child.
 */
namespace Elsazo.CF.Configuration
{
	using PELVAVIO.Common.CompactFramework;

    /// <summary>
    /// Data transfer object for table <code>CONFIGURATION_PROCESSING_ATTRIBUTE</code>.
    /// </summary>
    [global::System.Serializable]
	public class ConfigurationProcessingAttribute : DomainObject, global::System.Runtime.Serialization.ISerializable, global::PELVAVIO.Common.CompactFramework.IBinarySerializable
	{
        /// <summary>
        /// Field for property <code>m_CONFIGURATION_ATTRIBUTE_TYPE_ID</code>.
        /// </summary>
        private int m_CONFIGURATION_ATTRIBUTE_TYPE_ID;

        /// <summary>
        /// Field for property <code>m_DEFAULT_VALUE</code>.
        /// </summary>
        private string m_DEFAULT_VALUE;

        /// <summary>
        /// Field for nullable property <code>m_DEFAULT_VALUEIsNull</code>.
        /// </summary>
        private bool m_DEFAULT_VALUEIsNull;

        /// <summary>
        /// Field for property <code>m_MULTI_VALUED</code>.
        /// </summary>
        private bool m_MULTI_VALUED;

        /// <summary>
        /// Field for property <code>m_IS_GLOBAL</code>.
        /// </summary>
        private bool m_IS_GLOBAL;

        /// <summary>
        /// Field for property <code>m_PARENT_CONFIGURATION_ATTRIBUTE_TYPE_ID</code>.
        /// </summary>
        private int m_PARENT_CONFIGURATION_ATTRIBUTE_TYPE_ID;

        /// <summary>
        /// Field for nullable property <code>m_PARENT_CONFIGURATION_ATTRIBUTE_TYPE_IDIsNull</code>.
        /// </summary>
        private bool m_PARENT_CONFIGURATION_ATTRIBUTE_TYPE_IDIsNull;

        /// <summary>
        /// Field for property <code>m_PARENT_CONFIGURATION_ACTION_TYPE_ID</code>.
        /// </summary>
        private int m_PARENT_CONFIGURATION_ACTION_TYPE_ID;

        /// <summary>
        /// Field for nullable property <code>m_PARENT_CONFIGURATION_ACTION_TYPE_IDIsNull</code>.
        /// </summary>
        private bool m_PARENT_CONFIGURATION_ACTION_TYPE_IDIsNull;

        /// <summary>
        /// Collection of child ConfigurationProcessingAttributeValue's.
        /// </summary>
        private ConfigurationProcessingAttributeValue[] m_ConfigurationProcessingAttributeValues;

		/// <summary>
		/// The int ids start at Int32.MinValue, the two flags at false, and the default value and
		/// the children array at null, with all three nullable fields flagged as null.
		/// </summary>
		public ConfigurationProcessingAttribute() 
		{
            m_CONFIGURATION_ATTRIBUTE_TYPE_ID = global::System.Int32.MinValue;
            m_DEFAULT_VALUE = null;
            m_DEFAULT_VALUEIsNull = true;
            m_MULTI_VALUED = false;
            m_IS_GLOBAL = false;
            m_PARENT_CONFIGURATION_ATTRIBUTE_TYPE_ID = global::System.Int32.MinValue;
            m_PARENT_CONFIGURATION_ATTRIBUTE_TYPE_IDIsNull = true;
            m_PARENT_CONFIGURATION_ACTION_TYPE_ID = global::System.Int32.MinValue;
            m_PARENT_CONFIGURATION_ACTION_TYPE_IDIsNull = true;
            m_ConfigurationProcessingAttributeValues = null;
		}

        /// <summary>
        /// Rebuilds an instance from the "data" array written by GetObjectData. The outer length
        /// comes first, followed by that many bytes holding the id, the value block and the
        /// children.
        /// </summary>
        public ConfigurationProcessingAttribute(SerializationInfo info, StreamingContext context) 
        {
            m_CONFIGURATION_ATTRIBUTE_TYPE_ID = global::System.Int32.MinValue;
            m_DEFAULT_VALUE = null;
            m_DEFAULT_VALUEIsNull = true;
            m_MULTI_VALUED = false;
            m_IS_GLOBAL = false;
            m_PARENT_CONFIGURATION_ATTRIBUTE_TYPE_ID = global::System.Int32.MinValue;
            m_PARENT_CONFIGURATION_ATTRIBUTE_TYPE_IDIsNull = true;
            m_PARENT_CONFIGURATION_ACTION_TYPE_ID = global::System.Int32.MinValue;
            m_PARENT_CONFIGURATION_ACTION_TYPE_IDIsNull = true;
            m_ConfigurationProcessingAttributeValues = null;
            byte[] bytes = (byte[]) info.GetValue("data", typeof(byte[]));
            global::System.IO.MemoryStream bytesStream = new global::System.IO.MemoryStream(bytes);
            global::System.IO.BinaryReader bytesReader = new global::System.IO.BinaryReader(bytesStream, new global::System.Text.UTF8Encoding(false, true));
            // Copying exactly the prefixed count into its own stream keeps every later read,
            // children included, inside this object's bytes.
            int byteCount = bytesReader.ReadInt32();
            bytesStream = new global::System.IO.MemoryStream(bytesReader.ReadBytes(byteCount));
            bytesReader = new global::System.IO.BinaryReader(bytesStream, new global::System.Text.UTF8Encoding(false, true));
            uint doi = bytesReader.ReadUInt32();
            global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext = new global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext();
            // The instance is registered under its id before its values and children are read, so
            // a reference back to the same id while reading the children gets this object.
            serializationContext.AddObject(doi, this);
            this.DeserializeValues(bytesReader, serializationContext);
        }

        /// <summary>
        /// Getter/Setter property for field <code>CONFIGURATION_ATTRIBUTE_TYPE_ID</code>.
        /// </summary>
        public int CONFIGURATION_ATTRIBUTE_TYPE_ID 
        {
			set
			{
                m_CONFIGURATION_ATTRIBUTE_TYPE_ID = value;
			}
            get 
            {
                return m_CONFIGURATION_ATTRIBUTE_TYPE_ID;
            }
        }

        /// <summary>
        /// Getter/Setter property for field <code>DEFAULT_VALUE</code>.
        /// </summary>
        public string DEFAULT_VALUE 
        {
			set
			{
                m_DEFAULT_VALUE = value;
                // The null flag follows the assigned value: assigning null sets it, and any
                // non-null string clears it.
                if (value == null)
                {
                    m_DEFAULT_VALUEIsNull = true;
                }
                else
                {
                    m_DEFAULT_VALUEIsNull = false;
                }
			}
            get 
            {
                return m_DEFAULT_VALUE;
            }
        }

        /// <summary>
        /// Getter/Setter property for nullable field <code>DEFAULT_VALUE</code>.
        /// </summary>
        public bool DEFAULT_VALUEIsNull
        {
            get
            {
                return m_DEFAULT_VALUEIsNull;
            }
            set
            {
                // Setting the flag directly does not touch the stored string, so the flag and
                // DEFAULT_VALUE can disagree until the DEFAULT_VALUE setter runs again.
                m_DEFAULT_VALUEIsNull = value;
            }
        }

        /// <summary>
        /// Getter/Setter property for field <code>MULTI_VALUED</code>.
        /// </summary>
        public bool MULTI_VALUED 
        {
			set
			{
                m_MULTI_VALUED = value;
			}
            get 
            {
                return m_MULTI_VALUED;
            }
        }

        /// <summary>
        /// Getter/Setter property for field <code>IS_GLOBAL</code>.
        /// </summary>
        public bool IS_GLOBAL 
        {
			set
			{
                m_IS_GLOBAL = value;
			}
            get 
            {
                return m_IS_GLOBAL;
            }
        }

        /// <summary>
        /// Getter/Setter property for field <code>PARENT_CONFIGURATION_ATTRIBUTE_TYPE_ID</code>.
        /// </summary>
        public int PARENT_CONFIGURATION_ATTRIBUTE_TYPE_ID 
        {
			set
			{
                m_PARENT_CONFIGURATION_ATTRIBUTE_TYPE_ID = value;
                // Assigning an id clears its null flag; setting the flag back to true keeps the
                // stored number.
                m_PARENT_CONFIGURATION_ATTRIBUTE_TYPE_IDIsNull = false;
			}
            get 
            {
                return m_PARENT_CONFIGURATION_ATTRIBUTE_TYPE_ID;
            }
        }

        /// <summary>
        /// Getter/Setter property for nullable field <code>PARENT_CONFIGURATION_ATTRIBUTE_TYPE_ID</code>.
        /// </summary>
        public bool PARENT_CONFIGURATION_ATTRIBUTE_TYPE_IDIsNull
        {
            get
            {
                return m_PARENT_CONFIGURATION_ATTRIBUTE_TYPE_IDIsNull;
            }
            set
            {
                m_PARENT_CONFIGURATION_ATTRIBUTE_TYPE_IDIsNull = value;
            }
        }

        /// <summary>
        /// Getter/Setter property for field <code>PARENT_CONFIGURATION_ACTION_TYPE_ID</code>.
        /// </summary>
        public int PARENT_CONFIGURATION_ACTION_TYPE_ID 
        {
			set
			{
                m_PARENT_CONFIGURATION_ACTION_TYPE_ID = value;
                // Assigning an id clears its null flag in the same way, and the separate flag
                // setter leaves this id unchanged.
                m_PARENT_CONFIGURATION_ACTION_TYPE_IDIsNull = false;
			}
            get 
            {
                return m_PARENT_CONFIGURATION_ACTION_TYPE_ID;
            }
        }

        /// <summary>
        /// Getter/Setter property for nullable field <code>PARENT_CONFIGURATION_ACTION_TYPE_ID</code>.
        /// </summary>
        public bool PARENT_CONFIGURATION_ACTION_TYPE_IDIsNull
        {
            get
            {
                return m_PARENT_CONFIGURATION_ACTION_TYPE_IDIsNull;
            }
            set
            {
                m_PARENT_CONFIGURATION_ACTION_TYPE_IDIsNull = value;
            }
        }

        /// <summary>
        /// Getter/Setter property for collection of <code>ConfigurationProcessingAttributeValue</code>
        /// </summary>
        public ConfigurationProcessingAttributeValue[] ConfigurationProcessingAttributeValues 
        {
			set
			{
                // The array reference is stored as given. Serialize writes a null array as count
                // -1 and an empty one as count 0, and DeserializeValues restores the same
                // difference.
                m_ConfigurationProcessingAttributeValues = value;
			}
            get 
            {
                return m_ConfigurationProcessingAttributeValues;
            }
        }

        /// <summary>
        /// Returns the type name (<code>ConfigurationProcessingAttribute</code>).
        /// </summary>
        /// <returns>the type name</returns>
        public override string TypeName
        {
			get
			{
                return "ConfigurationProcessingAttribute";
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
                return "3.0.0.0";
            }
        }

        /// <summary>
        /// Deserialize an object of this type from a byte stream.
        /// </summary>
        public void Deserialize(global::System.IO.BinaryReader info)
        {
            // Reads the output of the one-argument Serialize with a new context, registering this
            // instance under its id before its fields and children are read.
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
        public static ConfigurationProcessingAttribute Deserialize(global::System.IO.BinaryReader info, global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext) 
        {
            // Only this object's prefixed bytes, children included, are buffered, so the caller's
            // reader is left at whatever follows this object.
            int byteCount = info.ReadInt32();
            global::System.IO.MemoryStream bytesStream = new global::System.IO.MemoryStream(info.ReadBytes(byteCount));
            info = new global::System.IO.BinaryReader(bytesStream, new global::System.Text.UTF8Encoding(false, true));
            uint doi = info.ReadUInt32();
            object value = serializationContext.GetObjectById(doi);
            // A known id means these bytes hold only the id as a back-reference, so the earlier
            // instance is returned without reading further.
            if (value != null)
            {
                return (ConfigurationProcessingAttribute) value;
            }
            ConfigurationProcessingAttribute dObject = new ConfigurationProcessingAttribute();
            // Registering before reading lets any reference to this id met while its children are
            // read resolve to this same instance.
            serializationContext.AddObject(doi, dObject);
            dObject.DeserializeValues(info, serializationContext);
			return dObject;
        }

        /// <summary>
        /// Deserialize an object of this type from a byte stream.
        /// </summary>
        public virtual void DeserializeValues(global::System.IO.BinaryReader reader, global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
        {
            // Fields and children are reset to the constructor defaults before reading, so a
            // reused instance starts from the same state as a new one.
            m_CONFIGURATION_ATTRIBUTE_TYPE_ID = global::System.Int32.MinValue;
            m_DEFAULT_VALUE = null;
            m_DEFAULT_VALUEIsNull = true;
            m_MULTI_VALUED = false;
            m_IS_GLOBAL = false;
            m_PARENT_CONFIGURATION_ATTRIBUTE_TYPE_ID = global::System.Int32.MinValue;
            m_PARENT_CONFIGURATION_ATTRIBUTE_TYPE_IDIsNull = true;
            m_PARENT_CONFIGURATION_ACTION_TYPE_ID = global::System.Int32.MinValue;
            m_PARENT_CONFIGURATION_ACTION_TYPE_IDIsNull = true;
            m_ConfigurationProcessingAttributeValues = null;
            // The value block is length-prefixed and read into its own stream; the child count and
            // the children come after it, outside that block.
            int byteCount = reader.ReadInt32();
            global::System.IO.MemoryStream bytesStream = new global::System.IO.MemoryStream(reader.ReadBytes(byteCount));
            global::System.IO.BinaryReader bytesReader = new global::System.IO.BinaryReader(bytesStream, new global::System.Text.UTF8Encoding(false, true));
            string version = bytesReader.ReadString();
			if (version == "2.0.0.0")
			{
            m_CONFIGURATION_ATTRIBUTE_TYPE_ID = bytesReader.ReadInt32();
            // A true marker means the writer had a null default value and wrote no string; false
            // means a length-prefixed string follows.
            if (bytesReader.ReadBoolean())
            {
                m_DEFAULT_VALUE = null;
            }
            else
            {
                m_DEFAULT_VALUE = bytesReader.ReadString();
            }
            // The null flag is stored apart from the marker and is restored exactly as written,
            // even where it disagrees with the string just read.
            m_DEFAULT_VALUEIsNull = bytesReader.ReadBoolean();
            m_MULTI_VALUED = bytesReader.ReadBoolean();
            m_IS_GLOBAL = bytesReader.ReadBoolean();
            m_PARENT_CONFIGURATION_ATTRIBUTE_TYPE_ID = bytesReader.ReadInt32();
            m_PARENT_CONFIGURATION_ATTRIBUTE_TYPE_IDIsNull = bytesReader.ReadBoolean();
            m_PARENT_CONFIGURATION_ACTION_TYPE_ID = bytesReader.ReadInt32();
            m_PARENT_CONFIGURATION_ACTION_TYPE_IDIsNull = bytesReader.ReadBoolean();
                // Switching back to the reader over the object's buffer moves the reads past the
                // value block, to where Serialize wrote the child count and the children.
                bytesReader = reader;
                m_ConfigurationProcessingAttributeValues = null;
                // A count of -1 restores a null array and 0 an empty one; a count of n reads n
                // children in order, with the same context passed on to each.
                int configurationProcessingAttributeValuesLength = bytesReader.ReadInt32();
                if (configurationProcessingAttributeValuesLength >= 0)
                {
                    m_ConfigurationProcessingAttributeValues = new ConfigurationProcessingAttributeValue[configurationProcessingAttributeValuesLength];
                    for (int i = 0; i < configurationProcessingAttributeValuesLength; i++)
                    {
                        m_ConfigurationProcessingAttributeValues[i] = ConfigurationProcessingAttributeValue.Deserialize(bytesReader, serializationContext);
                    }
                }
            }
			else
			{
            m_CONFIGURATION_ATTRIBUTE_TYPE_ID = bytesReader.ReadInt32();
            if (bytesReader.ReadBoolean())
            {
                m_DEFAULT_VALUE = null;
            }
            else
            {
                m_DEFAULT_VALUE = bytesReader.ReadString();
            }
            m_DEFAULT_VALUEIsNull = bytesReader.ReadBoolean();
            m_MULTI_VALUED = bytesReader.ReadBoolean();
            m_IS_GLOBAL = bytesReader.ReadBoolean();
            m_PARENT_CONFIGURATION_ATTRIBUTE_TYPE_ID = bytesReader.ReadInt32();
            m_PARENT_CONFIGURATION_ATTRIBUTE_TYPE_IDIsNull = bytesReader.ReadBoolean();
            m_PARENT_CONFIGURATION_ACTION_TYPE_ID = bytesReader.ReadInt32();
            m_PARENT_CONFIGURATION_ACTION_TYPE_IDIsNull = bytesReader.ReadBoolean();
                // As in the first branch, the child count and the children are read from the
                // object's buffer after the value block.
                bytesReader = reader;
                m_ConfigurationProcessingAttributeValues = null;
                int configurationProcessingAttributeValuesLength = bytesReader.ReadInt32();
                if (configurationProcessingAttributeValuesLength >= 0)
                {
                    m_ConfigurationProcessingAttributeValues = new ConfigurationProcessingAttributeValue[configurationProcessingAttributeValuesLength];
                    for (int i = 0; i < configurationProcessingAttributeValuesLength; i++)
                    {
                        m_ConfigurationProcessingAttributeValues[i] = ConfigurationProcessingAttributeValue.Deserialize(bytesReader, serializationContext);
                    }
                }
            }
        }

        /// <summary>
        /// Write serialized object bytes.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Stores the full serialized form, outer length included, as one byte array under
            // "data" for the SerializationInfo constructor. A fresh context numbers this tree's
            // ids on their own.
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
            // bytes in all, with no fields and no children.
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
            // and the post-increment advances it so the next new object gets the next number.
            serializationContext.AddObject(serializationContext.ObjectIndex, this);
            bytesWriter.Write(serializationContext.ObjectIndex++);
            global::System.IO.MemoryStream valueStream = new global::System.IO.MemoryStream();
            global::System.IO.BinaryWriter valueWriter = new global::System.IO.BinaryWriter(valueStream, new global::System.Text.UTF8Encoding(false, true));
            valueWriter.Write(Version);
            valueWriter.Write(m_CONFIGURATION_ATTRIBUTE_TYPE_ID);
            // The marker is true when the string is null, and only a non-null string follows it. A
            // null default value therefore costs one byte, while "abc" costs five: the marker, a
            // length byte and three characters.
            valueWriter.Write(m_DEFAULT_VALUE == null);
            if (m_DEFAULT_VALUE != null)
            {
                valueWriter.Write(m_DEFAULT_VALUE);
            }
            // The null flag is written after the string and apart from the marker, so both are
            // restored as they were on the object.
            valueWriter.Write(m_DEFAULT_VALUEIsNull);
            valueWriter.Write(m_MULTI_VALUED);
            valueWriter.Write(m_IS_GLOBAL);
            valueWriter.Write(m_PARENT_CONFIGURATION_ATTRIBUTE_TYPE_ID);
            valueWriter.Write(m_PARENT_CONFIGURATION_ATTRIBUTE_TYPE_IDIsNull);
            valueWriter.Write(m_PARENT_CONFIGURATION_ACTION_TYPE_ID);
            valueWriter.Write(m_PARENT_CONFIGURATION_ACTION_TYPE_IDIsNull);
            valueWriter.Flush();
            byte[] valueBytes = valueStream.ToArray();
            int valueByteCount = valueBytes.Length;
            // The value block is framed by its own length so the reader can buffer exactly the
            // fields; the children follow it, still inside this object's outer length.
            bytesWriter.Write(valueByteCount);
            bytesWriter.Write(valueBytes, 0, valueBytes.Length);
            if (m_ConfigurationProcessingAttributeValues != null)
            {
                // Each child is written in array order through the same context as this object,
                // after the count that DeserializeValues reads to size the array.
                bytesWriter.Write(this.ConfigurationProcessingAttributeValues.Length);
                for (int i = 0; i < m_ConfigurationProcessingAttributeValues.Length; i++)
                {
                    m_ConfigurationProcessingAttributeValues[i].Serialize(bytesWriter, serializationContext);
                }
            }
			else
			{
                // Writing -1 marks a null array, so it can be told apart from an empty array,
                // which writes 0.
                bytesWriter.Write(-1);
			}
            bytesWriter.Flush();
            // Worked size with DEFAULT_VALUE "abc" and no children: 8 version bytes, 4 for the
            // type id, 5 for the marker and string, 3 for the null flag and the two booleans, then
            // 4+1+4+1 for the two parent ids and their flags give a 30-byte block. The 4-byte id,
            // 4-byte block length and 4-byte count make 42 bytes, and the outer length brings the
            // total to 46.
            byte[] serializedBytes = bytesStream.ToArray();
            info.Write(serializedBytes.Length);
            info.Write(serializedBytes, 0, serializedBytes.Length);
        }

        /// <summary>
        /// Returns a string representation of this object
        /// </summary>
        /// <returns>A string representation of this object</returns>
        public override string ToString()
        {
            // Prints the fields after the base text, without the null flags, then appends each
            // child's own text in array order. A null default value prints as nothing after the
            // equals sign.
            string oString = base.ToString() + "\n";
            oString = oString + "version = " + Version + "\n";
            oString = oString + "m_CONFIGURATION_ATTRIBUTE_TYPE_ID = " + m_CONFIGURATION_ATTRIBUTE_TYPE_ID + "\n";
            oString = oString + "m_DEFAULT_VALUE = " + m_DEFAULT_VALUE + "\n";
            oString = oString + "m_MULTI_VALUED = " + m_MULTI_VALUED + "\n";
            oString = oString + "m_IS_GLOBAL = " + m_IS_GLOBAL + "\n";
            oString = oString + "m_PARENT_CONFIGURATION_ATTRIBUTE_TYPE_ID = " + m_PARENT_CONFIGURATION_ATTRIBUTE_TYPE_ID + "\n";
            oString = oString + "m_PARENT_CONFIGURATION_ACTION_TYPE_ID = " + m_PARENT_CONFIGURATION_ACTION_TYPE_ID + "\n";
            if (m_ConfigurationProcessingAttributeValues != null)
            {
                foreach (ConfigurationProcessingAttributeValue childObject in m_ConfigurationProcessingAttributeValues)
                {
                    oString += childObject.ToString();
                }
            }
            return oString;
        }

        /// <summary>
        /// Throws exception in case of validation failure
        /// </summary>
        public override void Validate()
        {
            // A value of 255 characters passes and one of 256 throws. The exception carries the
            // type name, version, field name, the 255 limit and the actual length. A null value is
            // not checked.
            if (m_DEFAULT_VALUE != null && m_DEFAULT_VALUE.Length > 255)
            {
			    throw new global::PELVAVIO.Common.CompactFramework.StringLengthException(this.TypeName, this.Version, "m_DEFAULT_VALUE", 255, m_DEFAULT_VALUE.Length );
            }
            // Children are validated in array order after this object's own check, and the first
            // child that throws stops the rest from being checked.
            if (this.m_ConfigurationProcessingAttributeValues != null)
            {
                foreach (ConfigurationProcessingAttributeValue childValidate in m_ConfigurationProcessingAttributeValues)
                {
                    childValidate.Validate();
                }
            }
        }
}

}
