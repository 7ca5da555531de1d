/*
 * Declares ISerializable inside System.Runtime.Serialization, taking this library's
 * SerializationInfo and StreamingContext types.
 */
namespace System.Runtime.Serialization
{
    public interface ISerializable
    {
        void GetObjectData( PELVAVIO.Common.CompactFramework.SerializationInfo info,
                            PELVAVIO.Common.CompactFramework.StreamingContext context );
    }
}
