/*
 * Converts IBinarySerializable objects to and from byte arrays through an in-memory stream. The
 * object writes or reads its own fields through a BinaryWriter or BinaryReader wrapped around that
 * stream. The stream is always closed afterwards, and exceptions from the object's own Serialize
 * or Deserialize propagate to the caller.
 */
using System.IO;

namespace PELVAVIO.Common.CompactFramework
{
    public class SerializationUtility
    {
        /// <summary>
        /// Serialize an IBinarySerializable object to a byte array.
        /// </summary>
        public static byte[] Serialize( IBinarySerializable obj )
        {
            byte[] buffer = null;
            MemoryStream ms = null;
            try
            {
                ms = new System.IO.MemoryStream();
                BinaryWriter bw = new BinaryWriter( ms );
                obj.Serialize( bw );
                // The bytes are copied out before the finally block closes the stream.
                buffer = ms.ToArray();
            }
            catch
            {
                throw;
            }
            finally
            {
                // The empty catch swallows any error from Close, including ms still being null
                // because construction failed, so the exception from the try block is the one that
                // propagates.
                try
                {
                    ms.Close();
                }
                catch
                {
                }
            }
            return buffer;
        }

        /// <summary>
        /// Deserialize an IBinarySerializable object from a byte array.
        /// </summary>
        public static void Deserialize( byte[] data, IBinarySerializable obj )
        {
            MemoryStream ms = null;
            try
            {
                // A null data array throws ArgumentNullException from the MemoryStream
                // constructor.
                ms = new MemoryStream( data );
                BinaryReader br = new BinaryReader( ms );
                obj.Deserialize( br );
            }
            catch
            {
                throw;
            }
            finally
            {
                try
                {
                    ms.Close();
                }
                catch
                {
                }
            }
        }
    }
}
