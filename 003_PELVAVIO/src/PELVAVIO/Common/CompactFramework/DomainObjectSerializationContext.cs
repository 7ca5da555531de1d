/*
 * Tracks objects already handled during serialization so that repeated or circular references can
 * be written once and resolved by id. Two dictionaries mirror each other, id to object and object
 * to id, and AddObject fills both in one call. ObjectIndex is a counter the caller reads and
 * advances itself, since AddObject never changes it. Both lookups return null when nothing is
 * registered instead of throwing.
 */
using System;
using System.Collections.Generic;

namespace PELVAVIO.Common.CompactFramework
{
    /// <summary>
    /// Context for serializing domain objects. Supports handling of circular references in the object graph.
    /// </summary>
    public class DomainObjectSerializationContext
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DomainObjectSerializationContext()
        {
            m_Objects = new Dictionary<uint, object>();
            // Keys compare with the object's own Equals and GetHashCode. Two distinct objects that
            // override equality to match therefore count as the same entry.
            m_ObjectIds = new Dictionary<object, uint>();
            // Ids start at 0, so the first registered object usually gets id 0.
            m_ObjectIndex = 0;
        }

        /// <summary>
        /// Stores/retrieves the serialized objects keyed by their assigned id.
        /// </summary>
        public Dictionary<uint, Object> Objects
        {
            get { return m_Objects; }
        }

        /// <summary>
        /// Stores/retrieves the next object id to be used as a key in Objects collection.
        /// </summary>
        public uint ObjectIndex
        {
            get { return m_ObjectIndex; }
            set { m_ObjectIndex = value; }
        }

        /// <summary>
        /// Add an object with the specified id
        /// </summary>
        public void AddObject( uint objectId, object obj )
        {
            // A duplicate id throws ArgumentException here, before the reverse map is touched.
            m_Objects.Add( objectId, obj );
            // If obj is already registered under another id, this throws after the id entry above
            // was added.
            m_ObjectIds.Add( obj, objectId );
        }

        /// <summary>
        /// Retrieve a reference to the object with the specified id or null if the object does not exist.
        /// </summary>
        public object GetObjectById( uint objectId )
        {
            if (m_Objects.ContainsKey( objectId )) return m_Objects[ objectId ]; else return null;
        }

        /// <summary>
        /// Retrieve the id of an object or null if the object could not be found.
        /// </summary>
        public uint? GetObjectId( object obj )
        {
            // A nullable result keeps id 0 distinct from "not found".
            uint? result = null;
            if( m_ObjectIds.ContainsKey( obj ) )
            {
                result = m_ObjectIds[ obj ];
            }
            return result;
        }

        /// <summary>
        /// Objects serialized, index is object id
        /// </summary>
        protected readonly Dictionary<uint, object> m_Objects;

        /// <summary>
        /// Object serialized, index is object reference
        /// </summary>
        protected readonly Dictionary<object, uint> m_ObjectIds;

        /// <summary>
        /// Next object index
        /// </summary>
        protected uint m_ObjectIndex;

    }
}
