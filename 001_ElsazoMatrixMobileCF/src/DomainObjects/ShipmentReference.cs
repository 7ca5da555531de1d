/*
 * Holds one shipment reference record and turns it into, and back from, a nested length-prefixed
 * binary layout. An outer block carries a uint object id. For a first occurrence, that id is
 * followed by a second length-prefixed block that starts with a version string and then lists
 * every field. Serialize and the static Deserialize share a DomainObjectSerializationContext, so
 * an object met twice is written once and later only by id. GetObjectData, the info constructor
 * and the one-argument Serialize/Deserialize pair each wrap the same layout with a fresh context.
 * Validate only checks the reference number's length.
 */
namespace Elsazo.MatrixMobile.CF.DomainObjects
{
    using System;
    using System.Runtime.Serialization;
    using System.Globalization;
    using System.Text;
    using System.IO;
    using System.Security;
    using Microsoft.Win32;
    using PELVAVIO.Common.CompactFramework;

    /// <summary>
    /// Convert a ShipmentReference object to and from binary data. This can be
    /// used to serialize a ShipmentReference object and send it to a web service.
    /// </summary>    
    [Serializable()]
    public class ShipmentReference : PELVAVIO.Common.CompactFramework.DomainObject, System.Runtime.Serialization.ISerializable, PELVAVIO.Common.CompactFramework.IBinarySerializable
    {
        /// <summary>
        /// Int32.MinValue in the id fields marks "not set"; unlike the fields below, these have no
        /// separate null flag.
        /// </summary>
        private int m_EM_SHIPMENT_REFERENCE_ID;
        private int m_EM_SHIPMENT_ID;
        private int m_REFERENCE_TYPE_ID;
        private string m_REFERENCE_NUMBER;
        private int m_PIECES;
        /// <summary>
        /// Each IsNull flag travels with its value field and is written beside it, so a stored
        /// value and "null" can both be kept; the value is still written when the flag is true.
        /// </summary>
        private bool m_PIECESIsNull;
        private decimal m_WEIGHT;
        private bool m_WEIGHTIsNull;
        private bool m_UPDATED;
        private bool m_UPDATEDIsNull;
        
        public ShipmentReference() : base()
        {
            // These defaults match the ones DeserializeValues restores first, so a fresh object
            // and one read from an empty record start alike.
            m_EM_SHIPMENT_REFERENCE_ID = Int32.MinValue;
            m_EM_SHIPMENT_ID = Int32.MinValue;
            m_REFERENCE_TYPE_ID = Int32.MinValue;
            m_REFERENCE_NUMBER = null;
            m_PIECES = Int32.MinValue;
            m_PIECESIsNull = true;
            m_WEIGHT = Decimal.MinValue;
            m_WEIGHTIsNull = true;
            m_UPDATED = false;
            m_UPDATEDIsNull = true;
        }
        
        /// <summary>
        /// Does a deserialize from a serialization info object.
        /// </summary>        
        public ShipmentReference(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context) : base()
        {
            m_EM_SHIPMENT_REFERENCE_ID = Int32.MinValue;
            m_EM_SHIPMENT_ID = Int32.MinValue;
            m_REFERENCE_TYPE_ID = Int32.MinValue;
            m_REFERENCE_NUMBER = null;
            m_PIECES = Int32.MinValue;
            m_PIECESIsNull = true;
            m_WEIGHT = Decimal.MinValue;
            m_WEIGHTIsNull = true;
            m_UPDATED = false;
            m_UPDATEDIsNull = true;
            // The "data" entry holds exactly what GetObjectData stored: an int32 length followed
            // by that many payload bytes.
            byte[] data = (byte[])info.GetValue("data", typeof(byte[]));
            MemoryStream ms = new MemoryStream(data);
            // UTF8Encoding(false, true) writes no byte order mark and throws on invalid byte
            // sequences instead of replacing them.
            System.IO.BinaryReader reader = new System.IO.BinaryReader(ms, new UTF8Encoding(false, true));
            int dataSize = reader.ReadInt32();
            // The payload is copied into its own stream, so reads below can never run past this
            // record's bytes.
            ms = new MemoryStream(reader.ReadBytes(dataSize));
            reader = new System.IO.BinaryReader(ms, new UTF8Encoding(false, true));
            uint domainObjectId = reader.ReadUInt32();
            DomainObjectSerializationContext dosc = new DomainObjectSerializationContext();
            // This object is registered under its id before its values are read, so an id met
            // again inside the record maps back to this instance.
            dosc.AddObject(domainObjectId, this);
            this.DeserializeValues(reader, dosc);
        }
        
        #region "Properties"

        public int EM_SHIPMENT_REFERENCE_ID
        {
            get
            {
                return this.m_EM_SHIPMENT_REFERENCE_ID;
            }
            set
            {
                this.m_EM_SHIPMENT_REFERENCE_ID = value;
            }
        }

        public int EM_SHIPMENT_ID
        {
            get
            {
                return this.m_EM_SHIPMENT_ID;
            }
            set
            {
                this.m_EM_SHIPMENT_ID = value;
            }
        }

        public int REFERENCE_TYPE_ID
        {
            get
            {
                return this.m_REFERENCE_TYPE_ID;
            }
            set
            {
                this.m_REFERENCE_TYPE_ID = value;
            }
        }

        public string REFERENCE_NUMBER
        {
            get
            {
                return this.m_REFERENCE_NUMBER;
            }
            set
            {
                this.m_REFERENCE_NUMBER = value;
            }
        }

        /// <summary>
        /// Get the Pieces value.
        /// </summary>
        public int PIECES
        {
            get
            {
                return this.m_PIECES;
            }
            set
            {
                // Assigning a value also clears the null flag; setting PIECESIsNull to true later
                // leaves the old number in place.
                this.m_PIECES = value;
                this.m_PIECESIsNull = false;
            }
        }

        /// <summary>
        /// Gets whether the field has a null value.
        /// </summary>
        public bool PIECESIsNull
        {
            get
            {
                return this.m_PIECESIsNull;
            }
            set
            {
                this.m_PIECESIsNull = value;
            }
        }

        public decimal WEIGHT
        {
            get
            {
                return this.m_WEIGHT;
            }
            set
            {
                // Same pairing as PIECES: a write here makes WEIGHTIsNull false.
                this.m_WEIGHT = value;
                this.m_WEIGHTIsNull = false;
            }
        }

        /// <summary>
        /// Gets whether the field has a null value.
        /// </summary>
        public bool WEIGHTIsNull
        {
            get
            {
                return this.m_WEIGHTIsNull;
            }
            set
            {
                this.m_WEIGHTIsNull = value;
            }
        }

        public bool UPDATED
        {
            get
            {
                return this.m_UPDATED;
            }
            set
            {
                // Assigning UPDATED, even to false, marks it as present.
                this.m_UPDATED = value;
                this.m_UPDATEDIsNull = false;
            }
        }

        /// <summary>
        /// Gets whether the field has a null value.
        /// </summary>
        public bool UPDATEDIsNull
        {
            get
            {
                return this.m_UPDATEDIsNull;
            }
            set
            {
                this.m_UPDATEDIsNull = value;
            }
        }
        #endregion // end properties

        /// <summary>
        /// Gets the name of the type.
        /// </summary>        
        public override string TypeName
        {
            get
            {
                return "ShipmentReference";
            }
        }

        /// <summary>
        /// Gets the version of the domain object.
        /// </summary>        
        public override string Version
        {
            get
            {
                // Serialize writes this string first in the inner block, and DeserializeValues
                // compares it to choose the field layout.
                return "2.1.0.0";
            }
        }

        /// <summary>
        /// Does a deserialize from a binary reader.
        /// </summary>
        /// <param name="info">The BinaryReader.</param>
        public void Deserialize(System.IO.BinaryReader info)
        {           
            // Reads the layout written by the one-argument Serialize: an int32 length, then a uint
            // id and the values. It fills this instance rather than creating one.
            int dataSize = info.ReadInt32();
            MemoryStream ms = new MemoryStream(info.ReadBytes(dataSize));
            System.IO.BinaryReader reader = new System.IO.BinaryReader(ms, new UTF8Encoding(false, true));
            uint domainObjectId = reader.ReadUInt32();
            // A new context is used, so ids are only matched within this one call.
            DomainObjectSerializationContext dosc = new DomainObjectSerializationContext();
            dosc.AddObject(domainObjectId, this);
            this.DeserializeValues(reader, dosc);
        }

        /// <summary>
        /// Does a deserialize from a stream.
        /// </summary>
        /// <param name="info">The BinaryReader.</param>
        public static ShipmentReference Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext)
        {
            // Reads one length-prefixed payload and keeps the shared context, so nested references
            // from the same stream resolve to one instance.
            int dataSize = info.ReadInt32();
            MemoryStream ms = new MemoryStream(info.ReadBytes(dataSize));
            info = new System.IO.BinaryReader(ms, new UTF8Encoding(false, true));
            uint domainObjectId = info.ReadUInt32();
            object refDomainObject = serializationContext.GetObjectById(domainObjectId);
            // When the id is already known, the payload was written as a bare id. The existing
            // object is returned, and the rest of the block is not read.
            if (refDomainObject != null)
                return (ShipmentReference) refDomainObject;

            ShipmentReference o = new ShipmentReference();
            // The new object is added before its values are read, the same order Serialize uses
            // when writing.
            serializationContext.AddObject(domainObjectId, o);
            o.DeserializeValues(info, serializationContext);
            return o;
        }

        /// <summary>
        /// Reads the inner block written by Serialize: an int32 length, then a version string and
        /// the fields in the order they were written.
        /// </summary>
        public virtual void DeserializeValues(System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext)
        {
            // All fields are reset first, so values left from an earlier load never survive into
            // this one.
            m_EM_SHIPMENT_REFERENCE_ID = Int32.MinValue;
            m_EM_SHIPMENT_ID = Int32.MinValue;
            m_REFERENCE_TYPE_ID = Int32.MinValue;
            m_REFERENCE_NUMBER = null;
            m_PIECES = Int32.MinValue;
            m_PIECESIsNull = true;
            m_WEIGHT = Decimal.MinValue;
            m_WEIGHTIsNull = true;
            m_UPDATED = false;
            m_UPDATEDIsNull = true;
            int dataSize1 = reader.ReadInt32();
            MemoryStream ms1 = new MemoryStream(reader.ReadBytes(dataSize1));
            // A separate reader over just this block keeps the version-dependent reads from
            // touching bytes that belong to the caller's stream.
            System.IO.BinaryReader reader1 = new System.IO.BinaryReader(ms1, new UTF8Encoding(false, true));
            string dataVersion = reader1.ReadString();
            if (dataVersion == "2.0.0.0")
            {
                this.m_EM_SHIPMENT_REFERENCE_ID = reader1.ReadInt32();
                this.m_EM_SHIPMENT_ID = reader1.ReadInt32();
                this.m_REFERENCE_TYPE_ID = reader1.ReadInt32();
                // A leading bool tells whether the string follows. For example, true means the
                // value is null and no string bytes were written.
                bool m_REFERENCE_NUMBERIsNull = reader1.ReadBoolean();
                this.m_REFERENCE_NUMBER = m_REFERENCE_NUMBERIsNull ? null : reader1.ReadString();
                this.m_PIECES = reader1.ReadInt32();
                this.m_PIECESIsNull = reader1.ReadBoolean();
                // Weight is stored as invariant-culture text, so a device with a comma decimal
                // separator still reads "12.5" as twelve and a half.
                this.m_WEIGHT = Decimal.Parse(reader1.ReadString(), CultureInfo.InvariantCulture.NumberFormat);
                this.m_WEIGHTIsNull = reader1.ReadBoolean();
                BinaryReader reader2 = reader1;
                reader1 = reader;
                reader = reader2;
            }
            else
            {
                this.m_EM_SHIPMENT_REFERENCE_ID = reader1.ReadInt32();
                this.m_EM_SHIPMENT_ID = reader1.ReadInt32();
                this.m_REFERENCE_TYPE_ID = reader1.ReadInt32();
                bool m_REFERENCE_NUMBERIsNull = reader1.ReadBoolean();
                this.m_REFERENCE_NUMBER = m_REFERENCE_NUMBERIsNull ? null : reader1.ReadString();
                this.m_PIECES = reader1.ReadInt32();
                this.m_PIECESIsNull = reader1.ReadBoolean();
                this.m_WEIGHT = Decimal.Parse(reader1.ReadString(), CultureInfo.InvariantCulture.NumberFormat);
                this.m_WEIGHTIsNull = reader1.ReadBoolean();
                // In this layout the last two bools are UPDATED and its null flag, matching the
                // order Serialize writes.
                this.m_UPDATED = reader1.ReadBoolean();
                this.m_UPDATEDIsNull = reader1.ReadBoolean();
                BinaryReader reader2 = reader1;
                reader1 = reader;
                reader = reader2;
            }
        }
        /// <summary>
        /// Gets the object data for serialization.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The serialization context.</param>
        public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
        {
            // Stores the output of the two-argument Serialize, length prefix included, which is
            // the form the info constructor expects.
            MemoryStream ms = new MemoryStream();
            System.IO.BinaryWriter stream = new System.IO.BinaryWriter(ms, new UTF8Encoding(false, true));
            this.Serialize(stream, new DomainObjectSerializationContext());
            stream.Flush();
            info.AddValue("data", ms.ToArray(), typeof(byte[]));
        }

        /// <summary>
        /// Serializes to a binary stream.
        /// </summary>
        /// <param name="info">The stream to serialize to.</param>
        public void Serialize(System.IO.BinaryWriter info)
        {         
            MemoryStream ms = new MemoryStream();
            System.IO.BinaryWriter stream = new System.IO.BinaryWriter(ms, new UTF8Encoding(false, true));
            this.Serialize(stream, new DomainObjectSerializationContext());
            stream.Flush();
            // Write(byte[]) adds no prefix of its own; the bytes already begin with the int32
            // length the one-argument Deserialize reads first.
            info.Write(ms.ToArray());
        }

        /// <summary>
        /// Serializes to a binary stream.
        /// </summary>
        /// <param name="info">The stream to serialize to.</param>
        public void Serialize(System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext)
        {
            // A value here means this instance was already written earlier with the same context.
            uint? objectId = serializationContext.GetObjectId(this);
            MemoryStream ms = new MemoryStream();
            System.IO.BinaryWriter stream = new System.IO.BinaryWriter(ms, new UTF8Encoding(false, true));
            if (objectId.HasValue)
            {
                // A repeat is written as just its id inside a length-prefixed block. For example,
                // the outer length is 4, followed by the 4-byte id.
                stream.Write(objectId.Value);
                stream.Flush();
                byte[] refData = ms.ToArray();
                info.Write(refData.Length);
                info.Write(refData, 0, refData.Length);
            }
            else
            {
                // The object is registered under the current index, and that same index is written
                // next. The post-increment then leaves the following object with the next number,
                // so ids stay unique within one context.
                serializationContext.AddObject(serializationContext.ObjectIndex, this);
                stream.Write(serializationContext.ObjectIndex++);
                MemoryStream ms1 = new MemoryStream();
                System.IO.BinaryWriter stream1 = new System.IO.BinaryWriter(ms1, new UTF8Encoding(false, true));
                // The version string comes first, so readers can pick the matching field layout.
                stream1.Write(this.Version);
                stream1.Write(m_EM_SHIPMENT_REFERENCE_ID);
                stream1.Write(m_EM_SHIPMENT_ID);
                stream1.Write(m_REFERENCE_TYPE_ID);
                // The null marker for the reference number is true when it is null; the string
                // itself is only written when it is not null.
                stream1.Write(m_REFERENCE_NUMBER == null);
                if (m_REFERENCE_NUMBER != null) stream1.Write(m_REFERENCE_NUMBER);
                stream1.Write(m_PIECES);
                stream1.Write(m_PIECESIsNull);
                // The format keeps up to sixteen decimal places and drops trailing zeros. For
                // example, 12.50 gives "12.5", and the default Decimal.MinValue gives
                // "-79228162514264337593543950335", which Decimal.Parse reads back unchanged.
                stream1.Write(m_WEIGHT.ToString("0.################", CultureInfo.InvariantCulture.NumberFormat));
                stream1.Write(m_WEIGHTIsNull);
                stream1.Write(m_UPDATED);
                stream1.Write(m_UPDATEDIsNull);
                stream1.Flush();
                byte[] data1 = ms1.ToArray();
                int dataSize1 = data1.Length;
                // Inner block length comes before its bytes, the int32 DeserializeValues reads
                // first.
                stream.Write(dataSize1);
                stream.Write(data1, 0, data1.Length);
                stream.Flush();
                byte[] refData2 = ms.ToArray();
                // The outer length covers the id, the inner length and the inner block together.
                info.Write(refData2.Length);
                info.Write(refData2, 0, refData2.Length);
            }
        }

        public override String ToString()
        {
            // The null flags are not shown, so a null field appears with its stored value, such as
            // -2147483648 for unset pieces; a null reference number appears as empty text.
            String result = base.ToString() + "\n";
            result += "version = " + this.Version + "\n";
            result += "m_EM_SHIPMENT_REFERENCE_ID = " + m_EM_SHIPMENT_REFERENCE_ID + "\n";
            result += "m_EM_SHIPMENT_ID = " + m_EM_SHIPMENT_ID + "\n";
            result += "m_REFERENCE_TYPE_ID = " + m_REFERENCE_TYPE_ID + "\n";
            result += "m_REFERENCE_NUMBER = " + m_REFERENCE_NUMBER + "\n";
            result += "m_PIECES = " + m_PIECES + "\n";
            result += "m_WEIGHT = " + m_WEIGHT + "\n";
            result += "m_UPDATED = " + m_UPDATED + "\n";
            return result;
        }

        public override void Validate()
        {
            // A null reference number passes. A length of 256 throws, passing the type name,
            // version, field name, the limit 255 and the actual length 256.
            if (this.m_REFERENCE_NUMBER != null && this.m_REFERENCE_NUMBER.Length > 255)
            {
                throw new StringLengthException(this.TypeName, this.Version, "m_REFERENCE_NUMBER", 255, this.m_REFERENCE_NUMBER.Length);
            }
        }

    }
}
