namespace Elsazo.CF.Configuration
{
	using System.Collections.Generic;
	using PELVAVIO.Common.CompactFramework;

    /// <summary>
    /// The configuration instance a ConfigurationResponseWrapper carries: its implementation type,
    /// its actions, its menu and its processing attributes, with typed look-ups of the attribute
    /// values by configuration attribute type id.
    /// </summary>
    [global::System.Serializable]
	public class ConfigurationInstanceProcessingCtx : DomainObject
	{
        /// <summary>
        /// Field for property <code>m_CONFIGURATION_IMPLEMENTATION_TYPE_ID</code>.
        /// </summary>
        private int m_CONFIGURATION_IMPLEMENTATION_TYPE_ID;

        /// <summary>
        /// Field for nullable property <code>m_CONFIGURATION_IMPLEMENTATION_TYPE_IDIsNull</code>.
        /// </summary>
        private bool m_CONFIGURATION_IMPLEMENTATION_TYPE_IDIsNull;

        /// <summary>
        /// Collection of child ConfigurationInstanceAction's.
        /// </summary>
        private ConfigurationInstanceAction[] m_ConfigurationInstanceActions;

        /// <summary>
        /// Child Menu.
        /// </summary>
        private Menu m_ConfigurationInstanceMenu;

        /// <summary>
        /// Collection of child ConfigurationProcessingAttribute's.
        /// </summary>
        private ConfigurationProcessingAttribute[] m_ConfigurationProcessingAttributes;

		/// <summary>
		/// Int32.MinValue with its IsNull flag set marks no implementation type; the children
		/// start null.
		/// </summary>
		public ConfigurationInstanceProcessingCtx() 
		{
            m_CONFIGURATION_IMPLEMENTATION_TYPE_ID = global::System.Int32.MinValue;
            m_CONFIGURATION_IMPLEMENTATION_TYPE_IDIsNull = true;
            m_ConfigurationInstanceActions = null;
            m_ConfigurationInstanceMenu = null;
            m_ConfigurationProcessingAttributes = null;
		}

        /// <summary>
        /// Getter/Setter property for field <code>CONFIGURATION_IMPLEMENTATION_TYPE_ID</code>.
        /// </summary>
        public int CONFIGURATION_IMPLEMENTATION_TYPE_ID 
        {
			set
			{
                m_CONFIGURATION_IMPLEMENTATION_TYPE_ID = value;
                // Assigning any value marks the field as present. Only the IsNull setter can clear
                // it again.
                m_CONFIGURATION_IMPLEMENTATION_TYPE_IDIsNull = false;
			}
            get 
            {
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
        /// Getter/Setter property for collection of <code>ConfigurationInstanceAction</code>
        /// </summary>
        public ConfigurationInstanceAction[] ConfigurationInstanceActions 
        {
			set
			{
                m_ConfigurationInstanceActions = value;
			}
            get 
            {
                return m_ConfigurationInstanceActions;
            }
        }

        /// <summary>
        /// Getter/Setter property for child <code>Menu</code>
        /// </summary>
        public Menu ConfigurationInstanceMenu 
        {
			set
			{
                m_ConfigurationInstanceMenu = value;
			}
            get 
            {
                return m_ConfigurationInstanceMenu;
            }
        }

        /// <summary>
        /// Getter/Setter property for collection of <code>ConfigurationProcessingAttribute</code>
        /// </summary>
        public ConfigurationProcessingAttribute[] ConfigurationProcessingAttributes 
        {
			set
			{
                m_ConfigurationProcessingAttributes = value;
			}
            get 
            {
                return m_ConfigurationProcessingAttributes;
            }
        }

        /// <summary>
        /// Returns the type name (<code>ConfigurationInstanceProcessingCtx</code>).
        /// </summary>
        public override string TypeName
        {
			get
			{
                return "ConfigurationInstanceProcessingCtx";
			}
        }

		/// <summary>
		/// Returns the current version of this object, written at the head of the value block.
		/// </summary>
        public override string Version
        {
            get
            {
                return "1.0.0.0";
            }
        }

        #region Look-ups by configuration attribute type id

        /// <summary>
        /// The first value (in MULTI_VALUED_SEQUENCE order) of the attribute, or null when it has
        /// none.
        /// </summary>
        public ConfigurationProcessingAttributeValue GetConfigurationProcessingAttributeValue(int configurationAttributeTypeId)
        {
            List<ConfigurationProcessingAttributeValue> values = GetConfigurationProcessingAttributeValues(configurationAttributeTypeId);
            return values.Count > 0 ? values[0] : null;
        }

        public List<ConfigurationProcessingAttributeValue> GetConfigurationProcessingAttributeValues(int configurationAttributeTypeId)
        {
            return GetConfigurationProcessingAttributeValues(configurationAttributeTypeId, null);
        }

        /// <summary>
        /// The values of the attribute sorted by MULTI_VALUED_SEQUENCE. With a cpav they are taken
        /// from that parent value's ChildAttributeValues instead of the attribute. Never null.
        /// </summary>
        public List<ConfigurationProcessingAttributeValue> GetConfigurationProcessingAttributeValues(int configurationAttributeTypeId, ConfigurationProcessingAttributeValue cpav)
        {
            List<ConfigurationProcessingAttributeValue> values = new List<ConfigurationProcessingAttributeValue>();
            if (cpav != null)
            {
                // A parent value holds the children of all its sub-attributes.
                if (cpav.ChildAttributeValues != null)
                {
                    foreach (ConfigurationProcessingAttributeValue value in cpav.ChildAttributeValues)
                    {
                        if (value.CONFIGURATION_ATTRIBUTE_TYPE_ID == configurationAttributeTypeId)
                        {
                            values.Add(value);
                        }
                    }
                }
            }
            else
            {
                ConfigurationProcessingAttribute attribute = GetConfigurationProcessingAttribute(configurationAttributeTypeId);
                if (attribute != null && attribute.ConfigurationProcessingAttributeValues != null)
                {
                    values.AddRange(attribute.ConfigurationProcessingAttributeValues);
                }
            }
            values.Sort(new ConfigurationProcessingAttributeValueComparer());
            return values;
        }

        public string GetStringValue(int configurationAttributeTypeId)
        {
            return GetStringValue(configurationAttributeTypeId, null);
        }

        /// <summary>
        /// The first value's text, or null when there is none.
        /// </summary>
        public string GetStringValue(int configurationAttributeTypeId, ConfigurationProcessingAttributeValue cpav)
        {
            List<string> texts = GetMultipleStringValues(configurationAttributeTypeId, cpav);
            return texts.Count > 0 ? texts[0] : null;
        }

        public int GetIntValue(int configurationAttributeTypeId, out bool valueExists)
        {
            return GetIntValue(configurationAttributeTypeId, null, out valueExists);
        }

        /// <summary>
        /// valueExists is false, and 0 is returned, when there is no value or it is not an int.
        /// </summary>
        public int GetIntValue(int configurationAttributeTypeId, ConfigurationProcessingAttributeValue cpav, out bool valueExists)
        {
            int value;
            valueExists = int.TryParse(GetStringValue(configurationAttributeTypeId, cpav), out value);
            return value;
        }

        public bool GetBoolValue(int configurationAttributeTypeId, out bool valueExists)
        {
            return GetBoolValue(configurationAttributeTypeId, null, out valueExists);
        }

        /// <summary>
        /// valueExists is false, and false is returned, when there is no value or it is not a bool.
        /// </summary>
        public bool GetBoolValue(int configurationAttributeTypeId, ConfigurationProcessingAttributeValue cpav, out bool valueExists)
        {
            bool value;
            valueExists = ParseBool(GetStringValue(configurationAttributeTypeId, cpav), out value);
            return value;
        }

        public List<int> GetMultipleIntValues(int configurationAttributeTypeId)
        {
            return GetMultipleIntValues(configurationAttributeTypeId, null);
        }

        /// <summary>
        /// The values that parse as int, in MULTI_VALUED_SEQUENCE order.
        /// </summary>
        public List<int> GetMultipleIntValues(int configurationAttributeTypeId, ConfigurationProcessingAttributeValue cpav)
        {
            List<int> values = new List<int>();
            foreach (string text in GetMultipleStringValues(configurationAttributeTypeId, cpav))
            {
                int value;
                if (int.TryParse(text, out value))
                {
                    values.Add(value);
                }
            }
            return values;
        }

        public List<string> GetMultipleStringValues(int configurationAttributeTypeId)
        {
            return GetMultipleStringValues(configurationAttributeTypeId, null);
        }

        /// <summary>
        /// The texts of the values in MULTI_VALUED_SEQUENCE order. A value without VALUE falls back
        /// to its own DEFAULT_VALUE, then to the attribute's; with no value at all the attribute's
        /// DEFAULT_VALUE is the one entry. Texts still null are left out.
        /// </summary>
        public List<string> GetMultipleStringValues(int configurationAttributeTypeId, ConfigurationProcessingAttributeValue cpav)
        {
            ConfigurationProcessingAttribute attribute = GetConfigurationProcessingAttribute(configurationAttributeTypeId);
            string defaultValue = attribute != null ? attribute.DEFAULT_VALUE : null;
            List<string> texts = new List<string>();
            foreach (ConfigurationProcessingAttributeValue value in GetConfigurationProcessingAttributeValues(configurationAttributeTypeId, cpav))
            {
                string text = value.VALUE != null ? value.VALUE : (value.DEFAULT_VALUE != null ? value.DEFAULT_VALUE : defaultValue);
                if (text != null)
                {
                    texts.Add(text);
                }
            }
            if (texts.Count == 0 && defaultValue != null)
            {
                texts.Add(defaultValue);
            }
            return texts;
        }

        /// <summary>
        /// The attribute with this type id, or null.
        /// </summary>
        private ConfigurationProcessingAttribute GetConfigurationProcessingAttribute(int configurationAttributeTypeId)
        {
            if (m_ConfigurationProcessingAttributes != null)
            {
                foreach (ConfigurationProcessingAttribute attribute in m_ConfigurationProcessingAttributes)
                {
                    if (attribute.CONFIGURATION_ATTRIBUTE_TYPE_ID == configurationAttributeTypeId)
                    {
                        return attribute;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Reads "true"/"false" in any case, or an integer where non-zero is true.
        /// </summary>
        private static bool ParseBool(string text, out bool value)
        {
            int number;
            if (bool.TryParse(text, out value))
            {
                return true;
            }
            if (int.TryParse(text, out number))
            {
                value = number != 0;
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Return an object of this type from a byte stream.
        /// </summary>
        public static ConfigurationInstanceProcessingCtx Deserialize(global::System.IO.BinaryReader info, global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext) 
        {
            // A known id returns the instance already read, since the writer emitted only the id.
            int byteCount = info.ReadInt32();
            global::System.IO.MemoryStream bytesStream = new global::System.IO.MemoryStream(info.ReadBytes(byteCount));
            info = new global::System.IO.BinaryReader(bytesStream, new global::System.Text.UTF8Encoding(false, true));
            uint doi = info.ReadUInt32();
            object value = serializationContext.GetObjectById(doi);
            if (value != null)
            {
                return (ConfigurationInstanceProcessingCtx) value;
            }
            ConfigurationInstanceProcessingCtx dObject = new ConfigurationInstanceProcessingCtx();
            serializationContext.AddObject(doi, dObject);
            dObject.DeserializeValues(info, serializationContext);
			return dObject;
        }

        /// <summary>
        /// Deserialize an object of this type from a byte stream.
        /// </summary>
        public virtual void DeserializeValues(global::System.IO.BinaryReader reader, global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
        {
            m_CONFIGURATION_IMPLEMENTATION_TYPE_ID = global::System.Int32.MinValue;
            m_CONFIGURATION_IMPLEMENTATION_TYPE_IDIsNull = true;
            m_ConfigurationInstanceActions = null;
            m_ConfigurationInstanceMenu = null;
            m_ConfigurationProcessingAttributes = null;
            int byteCount = reader.ReadInt32();
            global::System.IO.MemoryStream bytesStream = new global::System.IO.MemoryStream(reader.ReadBytes(byteCount));
            global::System.IO.BinaryReader bytesReader = new global::System.IO.BinaryReader(bytesStream, new global::System.Text.UTF8Encoding(false, true));
            string version = bytesReader.ReadString();
            m_CONFIGURATION_IMPLEMENTATION_TYPE_ID = bytesReader.ReadInt32();
            m_CONFIGURATION_IMPLEMENTATION_TYPE_IDIsNull = bytesReader.ReadBoolean();
            // The children follow the value block in the outer frame.
            bytesReader = reader;
            int configurationInstanceActionsLength = bytesReader.ReadInt32();
            // A count of -1 restores a null array, and 0 restores an empty one.
            if (configurationInstanceActionsLength >= 0)
            {
                m_ConfigurationInstanceActions = new ConfigurationInstanceAction[configurationInstanceActionsLength];
                for (int i = 0; i < configurationInstanceActionsLength; i++)
                {
                    m_ConfigurationInstanceActions[i] = ConfigurationInstanceAction.Deserialize(bytesReader, serializationContext);
                }
            }
            // A true flag marks an absent menu.
            if (!bytesReader.ReadBoolean())
            {
                m_ConfigurationInstanceMenu = Menu.Deserialize(bytesReader, serializationContext);
            }
            int configurationProcessingAttributesLength = bytesReader.ReadInt32();
            if (configurationProcessingAttributesLength >= 0)
            {
                m_ConfigurationProcessingAttributes = new ConfigurationProcessingAttribute[configurationProcessingAttributesLength];
                for (int i = 0; i < configurationProcessingAttributesLength; i++)
                {
                    m_ConfigurationProcessingAttributes[i] = ConfigurationProcessingAttribute.Deserialize(bytesReader, serializationContext);
                }
            }
        }

        /// <summary>
        /// Serialize an object of this type to a binary stream.
        /// </summary>
        public void Serialize(global::System.IO.BinaryWriter info, global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext) 
        {
            // A repeat of an object already written in this context is a frame holding only its id.
            global::System.Nullable<uint> doi = serializationContext.GetObjectId(this);
            global::System.IO.MemoryStream bytesStream = new global::System.IO.MemoryStream();
            global::System.IO.BinaryWriter bytesWriter = new global::System.IO.BinaryWriter(bytesStream, new global::System.Text.UTF8Encoding(false, true));
            if (doi.HasValue)
            {
                bytesWriter.Write(doi.Value);
                bytesWriter.Flush();
                byte[] objectBytes = bytesStream.ToArray();
                info.Write(objectBytes.Length);
                info.Write(objectBytes, 0, objectBytes.Length);
                return;
            }
            serializationContext.AddObject(serializationContext.ObjectIndex, this);
            bytesWriter.Write(serializationContext.ObjectIndex++);
            global::System.IO.MemoryStream valueStream = new global::System.IO.MemoryStream();
            global::System.IO.BinaryWriter valueWriter = new global::System.IO.BinaryWriter(valueStream, new global::System.Text.UTF8Encoding(false, true));
            valueWriter.Write(Version);
            valueWriter.Write(m_CONFIGURATION_IMPLEMENTATION_TYPE_ID);
            valueWriter.Write(m_CONFIGURATION_IMPLEMENTATION_TYPE_IDIsNull);
            valueWriter.Flush();
            byte[] valueBytes = valueStream.ToArray();
            bytesWriter.Write(valueBytes.Length);
            bytesWriter.Write(valueBytes, 0, valueBytes.Length);
            // Children are written after the value block: each array as a count (-1 for null)
            // then its items, the menu as a null flag then the menu.
            if (m_ConfigurationInstanceActions != null)
            {
                bytesWriter.Write(m_ConfigurationInstanceActions.Length);
                for (int i = 0; i < m_ConfigurationInstanceActions.Length; i++)
                {
                    m_ConfigurationInstanceActions[i].Serialize(bytesWriter, serializationContext);
                }
            }
			else
			{
                bytesWriter.Write(-1);
			}
            bytesWriter.Write(m_ConfigurationInstanceMenu == null);
            if (m_ConfigurationInstanceMenu != null)
            {
                m_ConfigurationInstanceMenu.Serialize(bytesWriter, serializationContext);
            }
            if (m_ConfigurationProcessingAttributes != null)
            {
                bytesWriter.Write(m_ConfigurationProcessingAttributes.Length);
                for (int i = 0; i < m_ConfigurationProcessingAttributes.Length; i++)
                {
                    m_ConfigurationProcessingAttributes[i].Serialize(bytesWriter, serializationContext);
                }
            }
			else
			{
                bytesWriter.Write(-1);
			}
            bytesWriter.Flush();
            byte[] serializedBytes = bytesStream.ToArray();
            info.Write(serializedBytes.Length);
            info.Write(serializedBytes, 0, serializedBytes.Length);
        }

        /// <summary>
        /// Returns a string representation of this object
        /// </summary>
        public override string ToString()
        {
            string oString = base.ToString() + "\n";
            oString = oString + "version = " + Version + "\n";
            oString = oString + "m_CONFIGURATION_IMPLEMENTATION_TYPE_ID = " + m_CONFIGURATION_IMPLEMENTATION_TYPE_ID + "\n";
            if (m_ConfigurationInstanceActions != null)
            {
                foreach (ConfigurationInstanceAction childObject in m_ConfigurationInstanceActions)
                {
                    oString += childObject.ToString();
                }
            }
            if (m_ConfigurationInstanceMenu != null)
            {
                oString += m_ConfigurationInstanceMenu.ToString();
            }
            if (m_ConfigurationProcessingAttributes != null)
            {
                foreach (ConfigurationProcessingAttribute childObject in m_ConfigurationProcessingAttributes)
                {
                    oString += childObject.ToString();
                }
            }
            return oString;
        }

        /// <summary>
        /// Validates each child in turn; the first failure throws.
        /// </summary>
        public override void Validate()
        {
            if (m_ConfigurationInstanceActions != null)
            {
                foreach (ConfigurationInstanceAction childValidate in m_ConfigurationInstanceActions)
                {
                    childValidate.Validate();
                }
            }
            if (m_ConfigurationInstanceMenu != null)
            {
                m_ConfigurationInstanceMenu.Validate();
            }
            if (m_ConfigurationProcessingAttributes != null)
            {
                foreach (ConfigurationProcessingAttribute childValidate in m_ConfigurationProcessingAttributes)
                {
                    childValidate.Validate();
                }
            }
        }
}

}
