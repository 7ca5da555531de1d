/*
 * Passed to ISerializable.GetObjectData as the container for an object's named entries. Callers
 * add values by name, data and type, and read them back by name and expected type.
 */
using System;
using System.Collections.Generic;

namespace PELVAVIO.Common.CompactFramework
{
    /// <summary>
    /// Stores data for serialized object being serialized or deserialized.
    /// </summary>
    public class SerializationInfo
    {
        /// <summary>
        /// Return data for specified entry
        /// </summary>
        public object GetValue( string name, Type type )
        {
            return m_Values[ name ];
        }

        /// <summary>
        /// Add a data element to the serialized info structure
        /// </summary>
        public void AddValue( string name, object data, Type type )
        {
            m_Values[ name ] = data;
        }

        // Entries by name
        private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();
    }
}
