/*
 * Passed beside SerializationInfo to ISerializable.GetObjectData and to the
 * (SerializationInfo, StreamingContext) constructors of the domain objects. No caller reads a
 * member of it, so it carries nothing.
 */
namespace PELVAVIO.Common.CompactFramework
{
    /// <summary>
    /// Describes the source or destination of a serialized stream.
    /// </summary>
    public struct StreamingContext
    {
    }
}
