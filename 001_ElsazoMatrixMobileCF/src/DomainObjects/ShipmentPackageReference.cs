/*
 * Holds a package reference record of three ints and a string and moves it to and from the same
 * nested, length-prefixed binary format as ShipmentLite. It does this through
 * BinaryReader/BinaryWriter, or through ISerializable under the "data" key. All writes go through
 * Serialize(writer, context), which writes just an id for an instance the context already holds,
 * and otherwise registers it and writes the id plus a payload. All reads take the outer length and
 * id, and DeserializeValues must read the fields in the exact order they were written. Ints use
 * Int32.MinValue as unset, and the string has only a null marker, with no separate IsNull flag.
 */
using System.Text;
using PELVAVIO.Common.CompactFramework;
using Elsazo.MatrixMobile.CF;
using System;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
    /// <summary>
    /// Unlike ShipmentLite, no field has an IsNull flag: the ints rely on Int32.MinValue and the
    /// string on being null.
    /// </summary>
    [Serializable]
    public class ShipmentPackageReference : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
    {
        /// <summary>
        /// Int32.MinValue (-2147483648) marks an id that was never set; nothing else records
        /// whether it was assigned.
        /// </summary>
        private System.Int32 m_EM_SHIPMENT_PACKAGE_REFERENCE_ID;
        private System.Int32 m_EM_SHIPMENT_PACKAGE_ID;
        private System.Int32 m_REFERENCE_TYPE_ID;
        private System.String m_REFERENCE_NUMBER;
        public ShipmentPackageReference()
        {
   
            this.m_EM_SHIPMENT_PACKAGE_REFERENCE_ID = System.Int32.MinValue;
            this.m_EM_SHIPMENT_PACKAGE_ID = System.Int32.MinValue;
            this.m_REFERENCE_TYPE_ID = System.Int32.MinValue;
            this.m_REFERENCE_NUMBER = null;
        }

        /// <summary>
        /// Rebuilds from the "data" bytes written by GetObjectData, reading the outer length and
        /// then the id into a fresh context that knows only this instance.
        /// </summary>
        public ShipmentPackageReference(SerializationInfo info, StreamingContext context)
        {
   
            this.m_EM_SHIPMENT_PACKAGE_REFERENCE_ID = System.Int32.MinValue;
            this.m_EM_SHIPMENT_PACKAGE_ID = System.Int32.MinValue;
            this.m_REFERENCE_TYPE_ID = System.Int32.MinValue;
            this.m_REFERENCE_NUMBER = null;
            byte[] buffer = info.GetValue("data", typeof(byte[])) as byte[];
            System.IO.MemoryStream stream = new System.IO.MemoryStream(buffer);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream, System.Text.Encoding.GetEncoding("utf-8", new EncoderExceptionFallback(), new DecoderExceptionFallback()));
            // Slicing out exactly the outer length keeps the inner reads inside this one record.
            System.Int32 dataLength = reader.ReadInt32();
            stream = new System.IO.MemoryStream(reader.ReadBytes(dataLength));
            reader = new System.IO.BinaryReader(stream, System.Text.Encoding.GetEncoding("utf-8", new EncoderExceptionFallback(), new DecoderExceptionFallback()));
            System.UInt32 objectId = reader.ReadUInt32();
            PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext = new PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext();
            serializationContext.AddObject(objectId, this);
            DeserializeValues(reader, serializationContext);
        }

        public System.Int32 EM_SHIPMENT_PACKAGE_REFERENCE_ID
        {
            get
            {
                return m_EM_SHIPMENT_PACKAGE_REFERENCE_ID;
            }
            set
            {
                m_EM_SHIPMENT_PACKAGE_REFERENCE_ID = value;
            }
        }

        public System.Int32 EM_SHIPMENT_PACKAGE_ID
        {
            get
            {
                return m_EM_SHIPMENT_PACKAGE_ID;
            }
            set
            {
                m_EM_SHIPMENT_PACKAGE_ID = value;
            }
        }

        public System.Int32 REFERENCE_TYPE_ID
        {
            get
            {
                return m_REFERENCE_TYPE_ID;
            }
            set
            {
                m_REFERENCE_TYPE_ID = value;
            }
        }

        public System.String REFERENCE_NUMBER
        {
            get
            {
                return m_REFERENCE_NUMBER;
            }
            set
            {
                // No flag is kept, so null is the only absent state.
                m_REFERENCE_NUMBER = value;
            }
        }

        public override System.String TypeName
        {
            get
            {
                return "ShipmentPackageReference";
            }
        }

        public override System.String Version
        {
            get
            {
                // Written as the first payload string and skipped on read; changing it changes the
                // payload length by its own encoded size.
                return "2.0.0.0";
            }
        }

        /// <summary>
        /// Fills this instance from a full record. It always reads a payload after the id, using a
        /// context private to this call.
        /// </summary>
        public void Deserialize(System.IO.BinaryReader info)
        {
   
            System.Int32 dataLength = info.ReadInt32();
            System.IO.MemoryStream stream = new System.IO.MemoryStream(info.ReadBytes(dataLength));
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream, System.Text.Encoding.GetEncoding("utf-8", new EncoderExceptionFallback(), new DecoderExceptionFallback()));
            System.UInt32 objectId = reader.ReadUInt32();
            PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext context = new PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext();
            context.AddObject(objectId, this);
            DeserializeValues(reader, context);
        }

        /// <summary>
        /// Returns the instance already mapped to the id when the context has one, without reading
        /// a payload; that matches the id-only form Serialize writes for a repeat instance.
        /// Otherwise it registers a new instance before reading its values.
        /// </summary>
        public static ShipmentPackageReference Deserialize(System.IO.BinaryReader info, PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
        {
   
            System.Int32 dataLength = info.ReadInt32();
            System.IO.MemoryStream stream = new System.IO.MemoryStream(info.ReadBytes(dataLength));
            // The caller's reader is now past the whole record, so the early return leaves nothing
            // unread.
            info = new System.IO.BinaryReader(stream, System.Text.Encoding.GetEncoding("utf-8", new EncoderExceptionFallback(), new DecoderExceptionFallback()));
            System.UInt32 objectId = info.ReadUInt32();
            System.Object deserializedObject = serializationContext.GetObjectById(objectId);
            if (deserializedObject != null)
            {
   
                return (ShipmentPackageReference)deserializedObject;
            }
            ShipmentPackageReference deserializedDomainObject = new ShipmentPackageReference();
            serializationContext.AddObject(objectId, deserializedDomainObject);
            deserializedDomainObject.DeserializeValues(info, serializationContext);
            return deserializedDomainObject;
        }

        /// <summary>
        /// Reads [int32 length][version][three int32][null marker][optional string]. This order
        /// must match the else branch of Serialize(writer, context) exactly.
        /// </summary>
        public virtual void DeserializeValues(System.IO.BinaryReader reader, PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
        {
            m_EM_SHIPMENT_PACKAGE_REFERENCE_ID = System.Int32.MinValue;
            m_EM_SHIPMENT_PACKAGE_ID = System.Int32.MinValue;
            m_REFERENCE_TYPE_ID = System.Int32.MinValue;
            m_REFERENCE_NUMBER = null;
            // A short stream yields fewer bytes here, and the field reads below then throw
            // EndOfStreamException.
            System.Int32 dataLength = reader.ReadInt32();
            System.IO.MemoryStream stream = new System.IO.MemoryStream(reader.ReadBytes(dataLength));
            System.IO.BinaryReader deserializedDataReader = new System.IO.BinaryReader(stream, System.Text.Encoding.GetEncoding("utf-8", new EncoderExceptionFallback(), new DecoderExceptionFallback()));
            deserializedDataReader.ReadString();
            System.Boolean nullCheck;
            m_EM_SHIPMENT_PACKAGE_REFERENCE_ID = deserializedDataReader.ReadInt32();
            m_EM_SHIPMENT_PACKAGE_ID = deserializedDataReader.ReadInt32();
            m_REFERENCE_TYPE_ID = deserializedDataReader.ReadInt32();
            // True means REFERENCE_NUMBER was null and nothing follows. False means a
            // length-prefixed UTF-8 string follows, decoded with an exception fallback so
            // malformed bytes throw.
            nullCheck = deserializedDataReader.ReadBoolean();
            m_REFERENCE_NUMBER = nullCheck ? null : deserializedDataReader.ReadString();
        }

        /// <summary>
        /// Stores the full record, length prefix included, as one byte array for the ISerializable
        /// constructor.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
   
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream, System.Text.Encoding.GetEncoding("utf-8", new EncoderExceptionFallback(), new DecoderExceptionFallback()));
            Serialize(writer, new PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext());
            writer.Flush();
            info.AddValue("data", stream.ToArray(), typeof(byte[]));
        }

        /// <summary>
        /// Uses a fresh context, so the result is always a full record. Write(byte[]) adds no
        /// prefix of its own, since the record already starts with its length.
        /// </summary>
        public void Serialize(System.IO.BinaryWriter info)
        {
   
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream, System.Text.Encoding.GetEncoding("utf-8", new EncoderExceptionFallback(), new DecoderExceptionFallback()));
            Serialize(writer, new PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext());
            writer.Flush();
            info.Write(stream.ToArray());
        }

        /// <summary>
        /// The record layout is [int32 outer length][uint32 id], plus [int32 payload
        /// length][payload] for an instance new to the context. Reusing one context over many calls
        /// writes a repeated instance as its id only.
        /// </summary>
        public void Serialize(System.IO.BinaryWriter info, PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
        {
   
            System.UInt32? objectId = serializationContext.GetObjectId(this);
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream, System.Text.Encoding.GetEncoding("utf-8", new EncoderExceptionFallback(), new DecoderExceptionFallback()));
            // Id-only record: outer length 4, 8 bytes in all.
            if (objectId != null)
            {
   
                writer.Write(objectId.Value);
                writer.Flush();
                byte[] buffer = stream.ToArray();
                info.Write(buffer.Length);
                info.Write(buffer, 0, buffer.Length);
            }
            else
            {
   
                // Registering before the payload sends later calls for this instance to the
                // id-only branch. Post-increment writes the registered id and then advances the
                // counter, e.g. 7 is written and the next new object gets 8.
                serializationContext.AddObject(serializationContext.ObjectIndex, this);
                writer.Write(serializationContext.ObjectIndex++);
                System.IO.MemoryStream serializedDataStream = new System.IO.MemoryStream();
                System.IO.BinaryWriter serializedDataWriter = new System.IO.BinaryWriter(serializedDataStream, System.Text.Encoding.GetEncoding("utf-8", new EncoderExceptionFallback(), new DecoderExceptionFallback()));
                // With REFERENCE_NUMBER "X1", the payload is 8 bytes of version string, 12 of
                // ints, 1 marker and 3 for the string, 24 in all. The outer buffer is then 4 + 4 +
                // 24 = 32 bytes and the record 36.
                serializedDataWriter.Write(Version);
                serializedDataWriter.Write(m_EM_SHIPMENT_PACKAGE_REFERENCE_ID);
                serializedDataWriter.Write(m_EM_SHIPMENT_PACKAGE_ID);
                serializedDataWriter.Write(m_REFERENCE_TYPE_ID);
                serializedDataWriter.Write(m_REFERENCE_NUMBER == null);
                if (m_REFERENCE_NUMBER != null)
                {
   
                    serializedDataWriter.Write(m_REFERENCE_NUMBER);
                }
                serializedDataWriter.Flush();
                byte[] serializedData = serializedDataStream.ToArray();
                System.Int32 dataLength = serializedData.Length;
                writer.Write(dataLength);
                writer.Write(serializedData, 0, serializedData.Length);
                writer.Flush();
                byte[] buffer = stream.ToArray();
                info.Write(buffer.Length);
                info.Write(buffer, 0, buffer.Length);
            }
        }

        public override System.String ToString()
        {
   
            // A null REFERENCE_NUMBER prints as empty, and unset ints print as -2147483648.
            System.String stringRepresentation = base.ToString() + "\n";
            stringRepresentation += ("version = " + Version + "\n");
            stringRepresentation += (("m_EM_SHIPMENT_PACKAGE_REFERENCE_ID = " + m_EM_SHIPMENT_PACKAGE_REFERENCE_ID) + "\n");
            stringRepresentation += (("m_EM_SHIPMENT_PACKAGE_ID = " + m_EM_SHIPMENT_PACKAGE_ID) + "\n");
            stringRepresentation += (("m_REFERENCE_TYPE_ID = " + m_REFERENCE_TYPE_ID) + "\n");
            stringRepresentation += ("m_REFERENCE_NUMBER = " + m_REFERENCE_NUMBER + "\n");
            return stringRepresentation;
        }

        /// <summary>
        /// Only REFERENCE_NUMBER is checked. A null value passes, and more than 30 UTF-16
        /// characters, e.g. 31, throws StringLengthException carrying the limit and the actual
        /// length.
        /// </summary>
        public override void Validate()
        {
            if (m_REFERENCE_NUMBER != null)
            {
                if (m_REFERENCE_NUMBER.Length > 30)
                {
                    throw new StringLengthException(TypeName, Version, "m_REFERENCE_NUMBER", 30, m_REFERENCE_NUMBER.Length);
                }
            }
        }
    }
}
