/*
 * Holds an array of CustomerName records and converts itself to and from a length-prefixed binary
 * frame. Serialize writes an object id, then a bounded block holding the version string, then the
 * array count and each element. The static Deserialize reads that frame back, and
 * DeserializeValues fills the array. A DomainObjectSerializationContext passed through every call
 * maps ids to objects, so an object already written appears again as its id only. GetObjectData
 * and the SerializationInfo constructor carry the same frame as one "data" byte array.
 */
using System;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;
namespace Elsazo.MatrixMobile.CF.DomainObjects.Params
{
    [Serializable]
    public class GetCustomersByBusinessUnitResponse : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
    {
				#region Member variables
				/// <summary>
				/// Null and an empty array stay distinct on the wire: null is written as count -1
				/// and empty as count 0.
				/// </summary>
				private CustomerName[] m_CustomerName;
				#endregion

        #region Constructors
        public GetCustomersByBusinessUnitResponse() : base()
        {
			m_CustomerName = null;
		}

				#region Serialization Support
		/// <summary>
		/// Runtime-serialization constructor: unpacks the bytes GetObjectData stored under "data",
		/// which hold one frame of [int length][uint id][body].
		/// </summary>
		public GetCustomersByBusinessUnitResponse(SerializationInfo info, StreamingContext context) : base()
		{
			m_CustomerName = null;
			byte[] data = (byte[])info.GetValue("data",typeof(byte[]));
			MemoryStream outerStream = new MemoryStream(data);
			BinaryReader outerReader = new BinaryReader(outerStream, new UTF8Encoding(false,true));
			int size = outerReader.ReadInt32();
			// Restrict the reader to the size in the header
			outerStream = new MemoryStream(outerReader.ReadBytes(size));
			outerReader = new BinaryReader(outerStream, new UTF8Encoding(false,true));
			// The id is registered in a new context so that references to this object inside the
			// body resolve to this instance.
			uint id = outerReader.ReadUInt32();
			DomainObjectSerializationContext context2 = new DomainObjectSerializationContext();
			context2.AddObject(id, this);
			this.DeserializeValues(outerReader, context2);
		}

				#endregion
				#endregion

        #region Properties
		public CustomerName[] CustomerName
		{
			get {return m_CustomerName;}
			set {m_CustomerName = value;}
		}
        
        public override string TypeName { get {return "GetCustomersByBusinessUnitResponse";} }
        public override string Version { get {return "1.0.0.0";} }

        #endregion

        #region Serialization Methods
        /// <summary>
        /// Fills this existing instance from a frame written by the one-argument Serialize, using a
        /// fresh context seeded with the frame's id.
        /// </summary>
        public void Deserialize( BinaryReader info )
        {
            int size = info.ReadInt32();
            MemoryStream outerStream = new MemoryStream( info.ReadBytes(size) );
            BinaryReader outerReader = new BinaryReader(outerStream, new UTF8Encoding(false, true));
            uint id = outerReader.ReadUInt32();
            DomainObjectSerializationContext context2 = new DomainObjectSerializationContext();
            context2.AddObject( id, this );
            DeserializeValues( outerReader, context2 );
        }
        /// <summary>
        /// Reads one frame from a shared stream. The length is read first so that exactly this
        /// frame's bytes are consumed, even when more objects follow in the caller's reader.
        /// </summary>
        public static GetCustomersByBusinessUnitResponse Deserialize( BinaryReader info, DomainObjectSerializationContext serializationContext )
        {
            int size = info.ReadInt32();
            MemoryStream outerStream = new MemoryStream( info.ReadBytes(size) );
            info = new BinaryReader(outerStream, new UTF8Encoding(false, true));
            uint dataBufferId = info.ReadUInt32();
            Object returnObject = serializationContext.GetObjectById( dataBufferId );
            // An id already known to this context means the writer emitted only the id, so the
            // existing instance is returned and no body is read.
            if( returnObject != null ) return (GetCustomersByBusinessUnitResponse)returnObject;
            GetCustomersByBusinessUnitResponse target = new GetCustomersByBusinessUnitResponse();
            // Registering before reading the values lets an element that refers back to this
            // object get this instance rather than a second copy.
            serializationContext.AddObject( dataBufferId, target );
            target.DeserializeValues( info, serializationContext );
            return target;
        }
				
        /// <summary>
        /// Expects the reader just past the id. It reads an int length and a block holding the
        /// version string, then the array count and elements, which sit after that block.
        /// </summary>
        public virtual void DeserializeValues( BinaryReader reader, DomainObjectSerializationContext serializationContext )
        {
			m_CustomerName = null;
				int size = reader.ReadInt32();
				MemoryStream outerStream = new MemoryStream( reader.ReadBytes(size) );
				BinaryReader outerReader = new BinaryReader(outerStream, new UTF8Encoding(false, true));

            // Read only to move past it; nothing here branches on the version.
            String objectVersion = outerReader.ReadString();
			int arrayLength=0;
			int _index_0=0;
			bool recordNull=false;

			// The array lies after the bounded block, in the caller's reader, so reading switches
			// back to that reader.
			outerReader = reader;

			m_CustomerName = null;
			arrayLength = outerReader.ReadInt32();
			// A negative count, such as the -1 written for a null array, gives null. A count of 0
			// gives an empty array.
			recordNull = arrayLength < 0;
			if (!recordNull)
			{
				m_CustomerName = new CustomerName[arrayLength];
				for(_index_0 = 0; _index_0 < arrayLength; _index_0++)
				{
					m_CustomerName[_index_0] = Elsazo.MatrixMobile.CF.DomainObjects.CustomerName.Deserialize( outerReader, serializationContext );
				}
			}
        }

				#region CF SerializationSupport

		/// <summary>
		/// Serializes with a fresh context and stores the framed bytes under "data", the key the
		/// matching constructor reads.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream data = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(data, new UTF8Encoding(false,true));
			this.Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data",data.ToArray(),typeof(byte[]));

		}
		#endregion


        /// <summary>
        /// BinaryWriter.Write(byte[]) adds no length prefix, so info receives the same bytes the
        /// two-argument overload writes with a new context.
        /// </summary>
        public void Serialize( BinaryWriter info)
        {
			MemoryStream ordinalStream = new MemoryStream();
			BinaryWriter ordinalWriter = new BinaryWriter(ordinalStream, new UTF8Encoding(false,true));
            this.Serialize( ordinalWriter, new DomainObjectSerializationContext() );
            ordinalWriter.Flush();
            info.Write(ordinalStream.ToArray());
        }

        /// <summary>
        /// Example with a null array: the block is the version string (1 length byte + 7 chars = 8
        /// bytes). The frame is id 4 + block length 4 + block 8 + count 4 = 20 bytes, and info gets
        /// the int 20 followed by those 20 bytes, 24 in all.
        /// </summary>
        public void Serialize( BinaryWriter info, DomainObjectSerializationContext serializationContext )
        {
            //If we already serialized this object, just place a ref marker in the buffer
            //Marker format is a uint
            uint? dataBufferId = serializationContext.GetObjectId( this );
			MemoryStream dataBufferRefStream = new MemoryStream();
			BinaryWriter dataBufferRefWriter = new BinaryWriter(dataBufferRefStream, new UTF8Encoding(false,true));
            if( dataBufferId != null )
            {
                // Reference case: the frame is just the 4-byte id, written as length 4 followed by
                // the id.
                dataBufferRefWriter.Write( dataBufferId.Value );
                dataBufferRefWriter.Flush();
				byte[] refByteArray = dataBufferRefStream.ToArray();
				info.Write(refByteArray.Length);
				info.Write(refByteArray, 0, refByteArray.Length);
            }
            else
            {
				//Store a reference to the object in the serialization context.
                serializationContext.AddObject( serializationContext.ObjectIndex, this );
                //Store a reference in the buffer as well
				dataBufferRefWriter.Write(serializationContext.ObjectIndex++);

				// Only the version goes into the bounded block. The array is written after it,
				// straight into the frame buffer.
				MemoryStream dataBufferStream = new MemoryStream();
				BinaryWriter dataBufferWriter = new BinaryWriter(dataBufferStream, new UTF8Encoding(false,true));

                dataBufferWriter.Write( this.Version );
                dataBufferWriter.Flush();
                byte[] outerArray = dataBufferStream.ToArray();
				//Signal where the object ends and write it to the stream.
				int dataBufferLength = outerArray.Length;
				dataBufferRefWriter.Write(dataBufferLength);
                dataBufferRefWriter.Write(outerArray, 0, outerArray.Length);
				if (m_CustomerName != null)
				{
					// Elements are written with the shared context, and each one is dereferenced,
					// so none may be null.
					dataBufferRefWriter.Write(this.CustomerName.Length);
					for (int _index_0 = 0; _index_0 < m_CustomerName.Length; _index_0++)
					{
						m_CustomerName[_index_0].Serialize(dataBufferRefWriter,serializationContext);
					}
				}
				else
				{
					dataBufferRefWriter.Write(-1);
				}
				dataBufferRefWriter.Flush();
				byte[] innerArray = dataBufferRefStream.ToArray();
				info.Write(innerArray.Length);
				info.Write(innerArray, 0, innerArray.Length);
            }
        }
        #endregion

        public override string ToString()
        {
            string outString = base.ToString() + "\n";
            outString += "version = " + this.Version + "\n";
			if (m_CustomerName != null)
			{
				foreach (CustomerName nav in m_CustomerName)
				{
					outString += nav.ToString();
				}
			}
            return outString;
        }
        /// <summary>
        /// Only passes validation down to the elements; this object has no field rules of its own.
        /// </summary>
        public override void Validate()
        {
			if (m_CustomerName != null)
			{
				foreach (CustomerName nav in m_CustomerName)
				{
					nav.Validate();
				}
			}
        }
    }
}
