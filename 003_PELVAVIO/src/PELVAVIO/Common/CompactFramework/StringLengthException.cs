/*
 * Error for a string property longer than its allowed length. It names the owning type, version
 * and property so the failing field can be located.
 */
using System;

namespace PELVAVIO.Common.CompactFramework
{
    [Serializable()]
    /// <summary>
    /// Thrown when string length for a string element exceeds max length supported.
    /// </summary>
    public class StringLengthException : ApplicationException
    {
        private const string MESSAGE_TEXT = "String length exceeds max length";
        /// <summary>
        /// Builds, for example, "String length exceeds max length: max length=10 actual length=12
        /// (Customer, 1.0, Name)".
        /// </summary>
        public StringLengthException( string TypeName, string Version, string PropertyName, int MaxLength, int ActualLength) :
            base( String.Format( "{0}: max length={1} actual length={2} ({3}, {4}, {5})",
                                 MESSAGE_TEXT, MaxLength, ActualLength, TypeName, Version, PropertyName ) )
        {
        }
    }
}
