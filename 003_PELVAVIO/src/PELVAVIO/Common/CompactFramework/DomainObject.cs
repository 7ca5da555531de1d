/*
 * Base for business entities. Derived types must name their type and version, and may override
 * Validate to check their own state, which does nothing by default.
 */
using System;

namespace PELVAVIO.Common.CompactFramework
{
    public abstract class DomainObject
    {
        /// <summary>
        /// Validate object. Derived classes override this to check their state.
        /// </summary>
        public virtual void Validate()
        {
        }

        /// <summary>
        /// Must be overridden.
        /// </summary>
        public abstract string TypeName { get; }

        /// <summary>
        /// Must be overridden.
        /// </summary>
        public abstract string Version { get; }
    }
}
