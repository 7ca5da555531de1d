using System.IO;

namespace PELVAVIO.Common.CompactFramework
{
    /// <summary>
    /// Defines an interface for serializing an objec to a binary data stream.
    /// </summary>
    public interface IBinarySerializable
    {
        /// <summary>
        /// Serialize an instance to a binary stream.
        /// </summary>
        void Serialize( BinaryWriter bw );

        /// <summary>
        /// Deserialize an object from a binary stream.
        /// </summary>
        void Deserialize( BinaryReader br );
    }
}
