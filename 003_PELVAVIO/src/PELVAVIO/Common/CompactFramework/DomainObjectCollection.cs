/*
 * Holds DomainObjects of exactly one runtime type, fixed when the collection is created. Add,
 * IndexOf, Insert, Remove and the indexer's setter each pass the argument's runtime type to
 * ValidateType before touching the underlying CollectionBase list. A subclass of the declared type
 * is rejected just like an unrelated type. ToArray copies the elements into an array whose element
 * type is the declared type, so callers get, for example, a Customer[] typed as DomainObject[].
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace PELVAVIO.Common.CompactFramework
{
    /// <summary>
    /// Container for a collection of DomainObjects of a certain type.
    /// DomainObjectCollection extends CollectionBase and implements methods allowing standard
    /// CollectionBase access.
    /// </summary>
    public class DomainObjectCollection : System.Collections.CollectionBase
    {
        // ===============================================================
        // Constructors
        // ===============================================================
        public DomainObjectCollection( Type type )
        {
            m_type = type;
        }

        /// <summary>
        /// Creates collection with the specified object type from a list of DomainObjects
        /// The elements of "list" are copied, so "list" can be changed by the client after creation.
        /// </summary>
        public DomainObjectCollection( Type type, DomainObject[] list )
        {
            m_type = type;

            List.Clear();
            // A null array throws NullReferenceException here. Each element goes through Add, so a
            // null element or one of the wrong type makes the constructor throw.
            foreach (DomainObject obj in list)
            {
                Add( obj );
            }
        }


        // ===============================================================
        // Public Methods
        // ===============================================================

        /// <summary>
        /// DomainObject accessor
        /// </summary>
        public DomainObject this[int index]
        {
            get { return (DomainObject) List[index]; }
            set { ValidateType( value.GetType() ); List[index] = value; }
        }

        /// <summary>
        /// Appends an element to the end of the collection.
        /// The element type must be compatible with the container element type.
        /// </summary>
        public int Add( DomainObject obj )
        {
            // A null obj throws NullReferenceException at GetType, before anything is stored.
            ValidateType( obj.GetType() );
            // Returns the position List.Add assigns, which is the new Count minus one; for
            // example, 2 after adding to a collection of two.
            return List.Add( obj );
        }

        /// <summary>
        /// Return 0-based index for a specific object  in collection.
        /// If the object couldn't be found -1 is returned.
        /// The element type must be compatible with the container element type.
        /// </summary>
        public int IndexOf( DomainObject obj )
        {
            ValidateType( obj.GetType() );
            // An object of another type throws ArgumentException instead of returning -1.
            return List.IndexOf( obj );
        }

        /// <summary>
        /// Insert an item at specified index in collection.
        /// The element type must be compatible with the container element type.
        /// </summary>
        public void Insert( int index, DomainObject obj )
        {
            ValidateType( obj.GetType() );
            // Accepts index from 0 to Count inclusive, where Count appends; the range check is
            // left to List.Insert.
            List.Insert( index, obj );
        }


        /// <summary>
        /// Remove the specified object from collection.
        /// The element type must be compatible with the container element type.
        /// </summary>
        public void Remove( DomainObject obj )
        {
            ValidateType( obj.GetType() );
            List.Remove( obj );
        }

        /// <summary>
        /// Return the contents of the collection as an array of DomainObjects of the correct type.
        /// </summary>
        public DomainObject[] ToArray()
        {
            // convert the ArrayList to use a strongly-typed array
            ArrayList list2 = new ArrayList();
            // Enumerates in list order, so the array keeps the collection's ordering.
            foreach (DomainObject obj in this)
            {
                list2.Add( obj );
            }

            // ToArray(m_type) builds an array of m_type, such as Customer[]. Array covariance lets
            // that array be returned as DomainObject[] while keeping its exact runtime element
            // type.
            return list2.ToArray( m_type ) as DomainObject[];
        }

        // ===============================================================
        // Private Functions
        // ===============================================================
        /// <summary>
        /// Validates a specific data type is the declared type for this collection instance.
        /// </summary>
        /// <exception cref="ArgumentException">Thrown if type is not appropriate</exception>

        private void ValidateType( Type type )
        {
            // Exact equality, not IsAssignableFrom. With m_type Customer, an object whose runtime
            // type derives from Customer still fails here.
            if( type != this.m_type )
            {
                // For example: "Domain object type differs from container type. (Container
                // type=Customer, Object type=Order)".
                string message = String.Format( "Domain object type differs from container type. (Container type={0}, Object type={1})",
                                                this.m_type,
                                                type );
                throw new ArgumentException( message );
            }
        }

        // ===============================================================
        // Members
        // ===============================================================

        // Type of objects in list
        private Type m_type;
    }
}
