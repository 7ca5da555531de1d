/*
 * Holds a flat record of shipment, destination, stop and package values and moves it to and from a
 * nested, length-prefixed binary format. It does this through BinaryReader/BinaryWriter, or
 * through ISerializable, which wraps the same bytes under the "data" key. Every write path funnels
 * into Serialize(writer, context), which either writes only an object id for an instance the
 * context already knows, or registers the instance and writes the id plus a payload. Every read
 * path reads the outer length and id; unless the static overload finds the id already in its
 * context, it hands the rest to DeserializeValues, which must read fields in exactly the order
 * Serialize writes them. Int fields use Int32.MinValue as the unset value, and most values carry a
 * separate IsNull flag that is stored next to them.
 */
using System.Text;
using PELVAVIO.Common.CompactFramework;
using Elsazo.MatrixMobile.CF;
using System;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
    /// <summary>
    /// Strings have two kinds of absence: the reference itself being null, written as a marker
    /// byte, and the IsNull flag, written as its own byte. The setters keep them in step, but the
    /// IsNull setters can change a flag alone, and both survive a round trip as they are.
    /// </summary>
    [Serializable]
    public class ShipmentLite : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
    {
        /// <summary>
        /// No IsNull flag exists for this id or for m_PACKAGE_ID, so Int32.MinValue (-2147483648)
        /// is the only sign that either was never set.
        /// </summary>
        private System.Int32 m_EM_SHIPMENT_ID;
        private System.String m_SHIPMENT_ID_NUMBER;
        /// <summary>
        /// Set by the SHIPMENT_ID_NUMBER setter to match whether the string is null, and serialized
        /// separately from the string's null marker.
        /// </summary>
        private Boolean m_SHIPMENT_ID_NUMBERIsNull;
        /// <summary>
        /// For the int fields that have a flag, the flag stays true until the property setter
        /// assigns any value, including Int32.MinValue itself.
        /// </summary>
        private System.Int32 m_ULTIMATE_DEST_ID;
        private Boolean m_ULTIMATE_DEST_IDIsNull;
        private System.String m_ULTIMATE_DEST_ALIAS;
        private Boolean m_ULTIMATE_DEST_ALIASIsNull;
        private System.Int32 m_STOP_DETAIL_INSTANCE_ID;
        private Boolean m_STOP_DETAIL_INSTANCE_IDIsNull;
        private System.String m_ULTIMATE_DEST_NAME;
        private Boolean m_ULTIMATE_DEST_NAMEIsNull;
        private System.Int32 m_PACKAGE_ID;
        private System.String m_PACKAGE_LABEL;
        private Boolean m_PACKAGE_LABELIsNull;
        private System.String m_MASTER_LABEL;
        private Boolean m_MASTER_LABELIsNull;
        /// <summary>
        /// Starts every field in its unset state: ints at Int32.MinValue, strings null, every
        /// IsNull flag true. DeserializeValues repeats the same resets.
        /// </summary>
        public ShipmentLite()
        {
   
            this.m_EM_SHIPMENT_ID = System.Int32.MinValue;
            this.m_SHIPMENT_ID_NUMBER = null;
            this.m_SHIPMENT_ID_NUMBERIsNull = true;
            this.m_ULTIMATE_DEST_ID = System.Int32.MinValue;
            this.m_ULTIMATE_DEST_IDIsNull = true;
            this.m_ULTIMATE_DEST_ALIAS = null;
            this.m_ULTIMATE_DEST_ALIASIsNull = true;
            this.m_STOP_DETAIL_INSTANCE_ID = System.Int32.MinValue;
            this.m_STOP_DETAIL_INSTANCE_IDIsNull = true;
            this.m_ULTIMATE_DEST_NAME = null;
            this.m_ULTIMATE_DEST_NAMEIsNull = true;
            this.m_PACKAGE_ID = System.Int32.MinValue;
            this.m_PACKAGE_LABEL = null;
            this.m_PACKAGE_LABELIsNull = true;
            this.m_MASTER_LABEL = null;
            this.m_MASTER_LABELIsNull = true;
        }

        /// <summary>
        /// Rebuilds an instance from the byte array that GetObjectData stored under "data", using a
        /// fresh context whose only object is this one.
        /// </summary>
        public ShipmentLite(SerializationInfo info, StreamingContext context)
        {
   
            this.m_EM_SHIPMENT_ID = System.Int32.MinValue;
            this.m_SHIPMENT_ID_NUMBER = null;
            this.m_SHIPMENT_ID_NUMBERIsNull = true;
            this.m_ULTIMATE_DEST_ID = System.Int32.MinValue;
            this.m_ULTIMATE_DEST_IDIsNull = true;
            this.m_ULTIMATE_DEST_ALIAS = null;
            this.m_ULTIMATE_DEST_ALIASIsNull = true;
            this.m_STOP_DETAIL_INSTANCE_ID = System.Int32.MinValue;
            this.m_STOP_DETAIL_INSTANCE_IDIsNull = true;
            this.m_ULTIMATE_DEST_NAME = null;
            this.m_ULTIMATE_DEST_NAMEIsNull = true;
            this.m_PACKAGE_ID = System.Int32.MinValue;
            this.m_PACKAGE_LABEL = null;
            this.m_PACKAGE_LABELIsNull = true;
            this.m_MASTER_LABEL = null;
            this.m_MASTER_LABELIsNull = true;
            byte[] buffer = info.GetValue("data", typeof(byte[])) as byte[];
            System.IO.MemoryStream stream = new System.IO.MemoryStream(buffer);
            // UTF-8 with exception fallbacks, so malformed bytes in a string throw a
            // DecoderFallbackException instead of turning into replacement characters.
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream, System.Text.Encoding.GetEncoding("utf-8", new EncoderExceptionFallback(), new DecoderExceptionFallback()));
            // The array begins with the outer length written by Serialize(writer, context).
            // Slicing exactly that many bytes into a new stream keeps the inner reads inside this
            // record.
            System.Int32 dataLength = reader.ReadInt32();
            stream = new System.IO.MemoryStream(reader.ReadBytes(dataLength));
            reader = new System.IO.BinaryReader(stream, System.Text.Encoding.GetEncoding("utf-8", new EncoderExceptionFallback(), new DecoderExceptionFallback()));
            // The id is registered before the fields are read, mirroring the write side, which
            // registers before writing its payload.
            System.UInt32 objectId = reader.ReadUInt32();
            PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext = new PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext();
            serializationContext.AddObject(objectId, this);
            DeserializeValues(reader, serializationContext);
        }

        public System.Int32 EM_SHIPMENT_ID
        {
            get
            {
                return m_EM_SHIPMENT_ID;
            }
            set
            {
                m_EM_SHIPMENT_ID = value;
            }
        }

        public System.String SHIPMENT_ID_NUMBER
        {
            get
            {
                return m_SHIPMENT_ID_NUMBER;
            }
            set
            {
                m_SHIPMENT_ID_NUMBER = value;
                // Keeps the flag in step with the reference: null sets it true, and any other
                // string, including an empty one, sets it false.
                if (value != null)
                {
   
                    m_SHIPMENT_ID_NUMBERIsNull = false;
                }
                else
                {
   
                    m_SHIPMENT_ID_NUMBERIsNull = true;
                }
            }
        }

        public Boolean SHIPMENT_ID_NUMBERIsNull
        {
            get
            {
                return m_SHIPMENT_ID_NUMBERIsNull;
            }
            set
            {
                m_SHIPMENT_ID_NUMBERIsNull = value;
            }
        }

        public System.Int32 ULTIMATE_DEST_ID
        {
            get
            {
                return m_ULTIMATE_DEST_ID;
            }
            set
            {
                // Any assignment, even Int32.MinValue, marks the value present; clearing it again
                // needs ULTIMATE_DEST_IDIsNull = true.
                m_ULTIMATE_DEST_ID = value;
                m_ULTIMATE_DEST_IDIsNull = false;
            }
        }

        /// <summary>
        /// Writing this flag leaves m_ULTIMATE_DEST_ID untouched, so the flag and the value can
        /// disagree; both are serialized as they stand.
        /// </summary>
        public Boolean ULTIMATE_DEST_IDIsNull
        {
            get
            {
                return m_ULTIMATE_DEST_IDIsNull;
            }
            set
            {
                m_ULTIMATE_DEST_IDIsNull = value;
            }
        }

        public System.String ULTIMATE_DEST_ALIAS
        {
            get
            {
                return m_ULTIMATE_DEST_ALIAS;
            }
            set
            {
                m_ULTIMATE_DEST_ALIAS = value;
                if (value != null)
                {
   
                    m_ULTIMATE_DEST_ALIASIsNull = false;
                }
                else
                {
   
                    m_ULTIMATE_DEST_ALIASIsNull = true;
                }
            }
        }

        public Boolean ULTIMATE_DEST_ALIASIsNull
        {
            get
            {
                return m_ULTIMATE_DEST_ALIASIsNull;
            }
            set
            {
                m_ULTIMATE_DEST_ALIASIsNull = value;
            }
        }

        public System.Int32 STOP_DETAIL_INSTANCE_ID
        {
            get
            {
                return m_STOP_DETAIL_INSTANCE_ID;
            }
            set
            {
                m_STOP_DETAIL_INSTANCE_ID = value;
                m_STOP_DETAIL_INSTANCE_IDIsNull = false;
            }
        }

        public Boolean STOP_DETAIL_INSTANCE_IDIsNull
        {
            get
            {
                return m_STOP_DETAIL_INSTANCE_IDIsNull;
            }
            set
            {
                m_STOP_DETAIL_INSTANCE_IDIsNull = value;
            }
        }

        public System.String ULTIMATE_DEST_NAME
        {
            get
            {
                return m_ULTIMATE_DEST_NAME;
            }
            set
            {
                m_ULTIMATE_DEST_NAME = value;
                if (value != null)
                {
   
                    m_ULTIMATE_DEST_NAMEIsNull = false;
                }
                else
                {
   
                    m_ULTIMATE_DEST_NAMEIsNull = true;
                }
            }
        }

        public Boolean ULTIMATE_DEST_NAMEIsNull
        {
            get
            {
                return m_ULTIMATE_DEST_NAMEIsNull;
            }
            set
            {
                m_ULTIMATE_DEST_NAMEIsNull = value;
            }
        }

        /// <summary>
        /// Unlike the flagged ints, assigning here sets no flag.
        /// </summary>
        public System.Int32 PACKAGE_ID
        {
            get
            {
                return m_PACKAGE_ID;
            }
            set
            {
                m_PACKAGE_ID = value;
            }
        }

        public System.String PACKAGE_LABEL
        {
            get
            {
                return m_PACKAGE_LABEL;
            }
            set
            {
                m_PACKAGE_LABEL = value;
                if (value != null)
                {
   
                    m_PACKAGE_LABELIsNull = false;
                }
                else
                {
   
                    m_PACKAGE_LABELIsNull = true;
                }
            }
        }

        public Boolean PACKAGE_LABELIsNull
        {
            get
            {
                return m_PACKAGE_LABELIsNull;
            }
            set
            {
                m_PACKAGE_LABELIsNull = value;
            }
        }

        public System.String MASTER_LABEL
        {
            get
            {
                return m_MASTER_LABEL;
            }
            set
            {
                m_MASTER_LABEL = value;
                if (value != null)
                {
   
                    m_MASTER_LABELIsNull = false;
                }
                else
                {
   
                    m_MASTER_LABELIsNull = true;
                }
            }
        }

        public Boolean MASTER_LABELIsNull
        {
            get
            {
                return m_MASTER_LABELIsNull;
            }
            set
            {
                m_MASTER_LABELIsNull = value;
            }
        }

        /// <summary>
        /// Passed to StringLengthException by Validate; it is not written to the binary output.
        /// </summary>
        public override System.String TypeName
        {
            get
            {
                return "ShipmentLite";
            }
        }

        /// <summary>
        /// Written as the first string of each payload. DeserializeValues reads it and discards it,
        /// so it has no effect on how the fields are read.
        /// </summary>
        public override System.String Version
        {
            get
            {
                return "1.0.0.0";
            }
        }

        /// <summary>
        /// Fills this existing instance from a record written by Serialize. It always reads a
        /// payload after the id, so the record must be a full one, and its context is private to
        /// this call.
        /// </summary>
        public void Deserialize(System.IO.BinaryReader info)
        {
   
            // Reads the outer length prefix and isolates the record, so the caller's reader ends
            // up just past it whatever DeserializeValues leaves unread.
            System.Int32 dataLength = info.ReadInt32();
            System.IO.MemoryStream stream = new System.IO.MemoryStream(info.ReadBytes(dataLength));
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream, System.Text.Encoding.GetEncoding("utf-8", new EncoderExceptionFallback(), new DecoderExceptionFallback()));
            System.UInt32 objectId = reader.ReadUInt32();
            PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext context = new PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext();
            context.AddObject(objectId, this);
            DeserializeValues(reader, context);
        }

        /// <summary>
        /// Reads one record with a context shared across a larger read. If the id is already in the
        /// context, the earlier instance is returned without reading a payload, which matches
        /// Serialize writing only the id for an instance it has met before.
        /// </summary>
        public static ShipmentLite Deserialize(System.IO.BinaryReader info, PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
        {
   
            System.Int32 dataLength = info.ReadInt32();
            System.IO.MemoryStream stream = new System.IO.MemoryStream(info.ReadBytes(dataLength));
            // Rebinding info to the sliced stream means the caller's reader has already moved past
            // the whole record, including any payload skipped by the early return.
            info = new System.IO.BinaryReader(stream, System.Text.Encoding.GetEncoding("utf-8", new EncoderExceptionFallback(), new DecoderExceptionFallback()));
            System.UInt32 objectId = info.ReadUInt32();
            System.Object deserializedObject = serializationContext.GetObjectById(objectId);
            if (deserializedObject != null)
            {
   
                return (ShipmentLite)deserializedObject;
            }
            // The new instance is added to the context before its values are read, so the id
            // resolves to this same object for the rest of the read.
            ShipmentLite deserializedDomainObject = new ShipmentLite();
            serializationContext.AddObject(objectId, deserializedDomainObject);
            deserializedDomainObject.DeserializeValues(info, serializationContext);
            return deserializedDomainObject;
        }

        /// <summary>
        /// Reads a payload laid out as [int32 length][version string][fields]. The field order and
        /// null-marker handling must match the else branch of Serialize(writer, context) byte for
        /// byte, or every later field shifts.
        /// </summary>
        public virtual void DeserializeValues(System.IO.BinaryReader reader, PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
        {
            // Resetting first means that if a read throws partway, the fields not yet reached hold
            // unset values rather than data from an earlier read.
            m_EM_SHIPMENT_ID = System.Int32.MinValue;
            m_SHIPMENT_ID_NUMBER = null;
            m_SHIPMENT_ID_NUMBERIsNull = true;
            m_ULTIMATE_DEST_ID = System.Int32.MinValue;
            m_ULTIMATE_DEST_IDIsNull = true;
            m_ULTIMATE_DEST_ALIAS = null;
            m_ULTIMATE_DEST_ALIASIsNull = true;
            m_STOP_DETAIL_INSTANCE_ID = System.Int32.MinValue;
            m_STOP_DETAIL_INSTANCE_IDIsNull = true;
            m_ULTIMATE_DEST_NAME = null;
            m_ULTIMATE_DEST_NAMEIsNull = true;
            m_PACKAGE_ID = System.Int32.MinValue;
            m_PACKAGE_LABEL = null;
            m_PACKAGE_LABELIsNull = true;
            m_MASTER_LABEL = null;
            m_MASTER_LABELIsNull = true;
            // ReadBytes returns fewer bytes if the stream ends early; the shortfall then shows up
            // as an EndOfStreamException from the field reads below.
            System.Int32 dataLength = reader.ReadInt32();
            System.IO.MemoryStream stream = new System.IO.MemoryStream(reader.ReadBytes(dataLength));
            System.IO.BinaryReader deserializedDataReader = new System.IO.BinaryReader(stream, System.Text.Encoding.GetEncoding("utf-8", new EncoderExceptionFallback(), new DecoderExceptionFallback()));
            // Discards the version string.
            deserializedDataReader.ReadString();
            System.Boolean nullCheck;
            m_EM_SHIPMENT_ID = deserializedDataReader.ReadInt32();
            // A true marker means the string was null and nothing else was written for it. False
            // means a length-prefixed UTF-8 string follows, e.g. "AB" as 0x02 followed by two
            // bytes.
            nullCheck = deserializedDataReader.ReadBoolean();
            m_SHIPMENT_ID_NUMBER = nullCheck ? null : deserializedDataReader.ReadString();
            // The IsNull flag comes from the stream, not from whether the string just read was
            // null.
            m_SHIPMENT_ID_NUMBERIsNull = deserializedDataReader.ReadBoolean();
            m_ULTIMATE_DEST_ID = deserializedDataReader.ReadInt32();
            m_ULTIMATE_DEST_IDIsNull = deserializedDataReader.ReadBoolean();
            nullCheck = deserializedDataReader.ReadBoolean();
            m_ULTIMATE_DEST_ALIAS = nullCheck ? null : deserializedDataReader.ReadString();
            m_ULTIMATE_DEST_ALIASIsNull = deserializedDataReader.ReadBoolean();
            m_STOP_DETAIL_INSTANCE_ID = deserializedDataReader.ReadInt32();
            m_STOP_DETAIL_INSTANCE_IDIsNull = deserializedDataReader.ReadBoolean();
            nullCheck = deserializedDataReader.ReadBoolean();
            m_ULTIMATE_DEST_NAME = nullCheck ? null : deserializedDataReader.ReadString();
            m_ULTIMATE_DEST_NAMEIsNull = deserializedDataReader.ReadBoolean();
            // m_PACKAGE_ID has no flag, so the next byte is already the null marker of
            // m_PACKAGE_LABEL.
            m_PACKAGE_ID = deserializedDataReader.ReadInt32();
            nullCheck = deserializedDataReader.ReadBoolean();
            m_PACKAGE_LABEL = nullCheck ? null : deserializedDataReader.ReadString();
            m_PACKAGE_LABELIsNull = deserializedDataReader.ReadBoolean();
            nullCheck = deserializedDataReader.ReadBoolean();
            m_MASTER_LABEL = nullCheck ? null : deserializedDataReader.ReadString();
            m_MASTER_LABELIsNull = deserializedDataReader.ReadBoolean();
        }

        /// <summary>
        /// Stores the same bytes that Serialize(writer) would write, length prefix included, as one
        /// byte array under "data" for the ISerializable constructor.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
   
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            // With an exception fallback, a string holding an unpaired surrogate makes the write
            // throw an EncoderFallbackException.
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream, System.Text.Encoding.GetEncoding("utf-8", new EncoderExceptionFallback(), new DecoderExceptionFallback()));
            Serialize(writer, new PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext());
            writer.Flush();
            info.AddValue("data", stream.ToArray(), typeof(byte[]));
        }

        /// <summary>
        /// Serializes with a fresh context, so the output is always a full record with a payload.
        /// Buffering first lets the record go out through Write(byte[]), which adds no further
        /// length prefix.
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
        /// Writes one record as [int32 outer length][uint32 id], plus [int32 payload
        /// length][payload] for an instance not yet in the context. Sharing one context across
        /// several calls makes a repeated instance cost only its id.
        /// </summary>
        public void Serialize(System.IO.BinaryWriter info, PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
        {
   
            System.UInt32? objectId = serializationContext.GetObjectId(this);
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream, System.Text.Encoding.GetEncoding("utf-8", new EncoderExceptionFallback(), new DecoderExceptionFallback()));
            // Already written under this context, so the record holds just the id: its outer
            // length is 4 and it takes 8 bytes in all.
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
   
                // Registered before the payload is written, so any later call with this context
                // for this instance takes the id-only branch.
                serializationContext.AddObject(serializationContext.ObjectIndex, this);
                // Post-increment writes the id it just registered and then advances the counter.
                // For example, with ObjectIndex 5, id 5 is stored and written, and the next new
                // object gets 6.
                writer.Write(serializationContext.ObjectIndex++);
                System.IO.MemoryStream serializedDataStream = new System.IO.MemoryStream();
                System.IO.BinaryWriter serializedDataWriter = new System.IO.BinaryWriter(serializedDataStream, System.Text.Encoding.GetEncoding("utf-8", new EncoderExceptionFallback(), new DecoderExceptionFallback()));
                // The payload order below must stay in step with DeserializeValues. With every
                // string null the payload is 36 bytes: 8 for the version string, 16 for the four
                // ints, and 12 for five null markers plus seven IsNull flags.
                serializedDataWriter.Write(Version);
                serializedDataWriter.Write(m_EM_SHIPMENT_ID);
                // The marker is true for null; the string itself is written only when the marker
                // is false.
                serializedDataWriter.Write(m_SHIPMENT_ID_NUMBER == null);
                if (m_SHIPMENT_ID_NUMBER != null)
                {
   
                    serializedDataWriter.Write(m_SHIPMENT_ID_NUMBER);
                }
                serializedDataWriter.Write(m_SHIPMENT_ID_NUMBERIsNull);
                serializedDataWriter.Write(m_ULTIMATE_DEST_ID);
                serializedDataWriter.Write(m_ULTIMATE_DEST_IDIsNull);
                serializedDataWriter.Write(m_ULTIMATE_DEST_ALIAS == null);
                if (m_ULTIMATE_DEST_ALIAS != null)
                {
   
                    serializedDataWriter.Write(m_ULTIMATE_DEST_ALIAS);
                }
                serializedDataWriter.Write(m_ULTIMATE_DEST_ALIASIsNull);
                serializedDataWriter.Write(m_STOP_DETAIL_INSTANCE_ID);
                serializedDataWriter.Write(m_STOP_DETAIL_INSTANCE_IDIsNull);
                serializedDataWriter.Write(m_ULTIMATE_DEST_NAME == null);
                if (m_ULTIMATE_DEST_NAME != null)
                {
   
                    serializedDataWriter.Write(m_ULTIMATE_DEST_NAME);
                }
                serializedDataWriter.Write(m_ULTIMATE_DEST_NAMEIsNull);
                serializedDataWriter.Write(m_PACKAGE_ID);
                serializedDataWriter.Write(m_PACKAGE_LABEL == null);
                if (m_PACKAGE_LABEL != null)
                {
   
                    serializedDataWriter.Write(m_PACKAGE_LABEL);
                }
                serializedDataWriter.Write(m_PACKAGE_LABELIsNull);
                serializedDataWriter.Write(m_MASTER_LABEL == null);
                if (m_MASTER_LABEL != null)
                {
   
                    serializedDataWriter.Write(m_MASTER_LABEL);
                }
                serializedDataWriter.Write(m_MASTER_LABELIsNull);
                serializedDataWriter.Flush();
                // The payload is buffered so its length can be written ahead of it, letting
                // readers slice it out exactly. For the 36-byte payload above, the outer buffer is
                // 4 + 4 + 36 = 44 bytes and the whole record is 48.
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

        /// <summary>
        /// Lists every value field but none of the IsNull flags. Null strings print as empty, so
        /// null and empty look the same, and unset ints show as -2147483648.
        /// </summary>
        public override System.String ToString()
        {
   
            System.String stringRepresentation = base.ToString() + "\n";
            stringRepresentation += ("version = " + Version + "\n");
            stringRepresentation += (("m_EM_SHIPMENT_ID = " + m_EM_SHIPMENT_ID) + "\n");
            stringRepresentation += ("m_SHIPMENT_ID_NUMBER = " + m_SHIPMENT_ID_NUMBER + "\n");
            stringRepresentation += (("m_ULTIMATE_DEST_ID = " + m_ULTIMATE_DEST_ID) + "\n");
            stringRepresentation += ("m_ULTIMATE_DEST_ALIAS = " + m_ULTIMATE_DEST_ALIAS + "\n");
            stringRepresentation += (("m_STOP_DETAIL_INSTANCE_ID = " + m_STOP_DETAIL_INSTANCE_ID) + "\n");
            stringRepresentation += ("m_ULTIMATE_DEST_NAME = " + m_ULTIMATE_DEST_NAME + "\n");
            stringRepresentation += (("m_PACKAGE_ID = " + m_PACKAGE_ID) + "\n");
            stringRepresentation += ("m_PACKAGE_LABEL = " + m_PACKAGE_LABEL + "\n");
            stringRepresentation += ("m_MASTER_LABEL = " + m_MASTER_LABEL + "\n");
            return stringRepresentation;
        }

        /// <summary>
        /// Checks each non-null string against its maximum, in order, and throws
        /// StringLengthException for the first one that is too long; null values pass. Length
        /// counts UTF-16 characters, not encoded bytes, so a 31-character SHIPMENT_ID_NUMBER throws
        /// with limit 30 and length 31.
        /// </summary>
        public override void Validate()
        {
   
            if (m_SHIPMENT_ID_NUMBER != null)
            {
   
                if (m_SHIPMENT_ID_NUMBER.Length > 30)
                {
   
                    throw new StringLengthException(TypeName, Version, "m_SHIPMENT_ID_NUMBER", 30, m_SHIPMENT_ID_NUMBER.Length);
                }
            }
            if (m_ULTIMATE_DEST_ALIAS != null)
            {
   
                if (m_ULTIMATE_DEST_ALIAS.Length > 40)
                {
   
                    throw new StringLengthException(TypeName, Version, "m_ULTIMATE_DEST_ALIAS", 40, m_ULTIMATE_DEST_ALIAS.Length);
                }
            }
            if (m_ULTIMATE_DEST_NAME != null)
            {
   
                if (m_ULTIMATE_DEST_NAME.Length > 80)
                {
   
                    throw new StringLengthException(TypeName, Version, "m_ULTIMATE_DEST_NAME", 80, m_ULTIMATE_DEST_NAME.Length);
                }
            }
            if (m_PACKAGE_LABEL != null)
            {
   
                if (m_PACKAGE_LABEL.Length > 30)
                {
   
                    throw new StringLengthException(TypeName, Version, "m_PACKAGE_LABEL", 30, m_PACKAGE_LABEL.Length);
                }
            }
            if (m_MASTER_LABEL != null)
            {
   
                if (m_MASTER_LABEL.Length > 255)
                {
   
                    throw new StringLengthException(TypeName, Version, "m_MASTER_LABEL", 255, m_MASTER_LABEL.Length);
                }
            }
        }
    }
}
