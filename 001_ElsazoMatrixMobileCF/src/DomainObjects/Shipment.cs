/*
 * Holds one shipment as paired value and IsNull fields plus four child arrays, checks string
 * lengths, and converts itself to and from a length-framed binary layout. Serialize writes an
 * object index from a shared DomainObjectSerializationContext, a length-prefixed scalar block
 * starting with the Version string, then each child array as a count followed by the children's
 * own frames. An object the context has already seen is written as its index only. Deserialize
 * reuses an instance registered under that index, or creates, registers and fills one through
 * DeserializeValues, which picks the field layout from the stored version string.
 */
using System;
using System.IO;
using System.Text;
using System.Globalization;
using System.Runtime.Serialization;
using PELVAVIO.Common.CompactFramework;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
    /// <summary>
    /// Each nullable scalar is kept as a value plus a separate IsNull flag, and both are written to
    /// the stream. The flag, not the value, says whether the field is set. Unset values hold
    /// sentinels (int.MinValue, decimal.MinValue, DateTime.MinValue, null).
    /// </summary>
    [Serializable]
    public class Shipment : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
    {
        /// <summary>
        /// Value and flag are independent fields: the value setter clears the flag, but setting the
        /// flag to true leaves the old value in place. Serialize writes whatever value is stored,
        /// set or not.
        /// </summary>
        int m_EM_SHIPMENT_ID;
        bool m_EM_SHIPMENT_IDIsNull;

        int m_BUSINESS_UNIT_ID;
        bool m_BUSINESS_UNIT_IDIsNull;

        int m_CUSTOMER_ID;
        bool m_CUSTOMER_IDIsNull;

        /// <summary>
        /// For strings the flag normally matches whether the value is null, because the setter
        /// derives it. The flag can still be set on its own, so a non-null string may be marked
        /// null or the reverse, and both states survive a round trip.
        /// </summary>
        string m_SHIPFROM_ALIAS;
        bool m_SHIPFROM_ALIASIsNull;

        string m_SHIPTO_ALIAS;
        bool m_SHIPTO_ALIASIsNull;

        DateTime m_PICKUP_DATETIME;
        bool m_PICKUP_DATETIMEIsNull;

        DateTime m_DELIVERY_DATETIME;
        bool m_DELIVERY_DATETIMEIsNull;

        string m_SHIPMENT_ID_NUMBER;
        bool m_SHIPMENT_ID_NUMBERIsNull;

        /// <summary>
        /// Decimals travel as invariant-culture text rather than binary, so WEIGHT, CUBE,
        /// ACTUAL_WEIGHT and ACTUAL_CUBE are parsed back with decimal.Parse on every read.
        /// </summary>
        decimal m_WEIGHT;
        bool m_WEIGHTIsNull;

        int m_PIECES;
        bool m_PIECESIsNull;

        decimal m_CUBE;
        bool m_CUBEIsNull;

        DateTime m_SHIPMENT_SCANNED_DATETIME;
        bool m_SHIPMENT_SCANNED_DATETIMEIsNull;

        string m_MANUAL_ENTRY;
        bool m_MANUAL_ENTRYIsNull;

        int m_ACTUAL_PIECES;
        bool m_ACTUAL_PIECESIsNull;

        decimal m_ACTUAL_WEIGHT;
        bool m_ACTUAL_WEIGHTIsNull;

        decimal m_ACTUAL_CUBE;
        bool m_ACTUAL_CUBEIsNull;

        /// <summary>
        /// A null array and an empty array are distinct on the wire: null is written as count -1
        /// and read back as null, while empty is written as 0 and read back as a zero-length array.
        /// </summary>
        ShipmentReference[] m_References;
        ShipmentDetail[] m_Details;
        ShipmentPackage[] m_Packages;
        /// <summary>
        /// Only the current layout carries this array. Every older-version branch of
        /// DeserializeValues leaves it null.
        /// </summary>
        MBLShipmentGC[] m_ShipmentGC;

        /// <summary>
        /// Starts every field in the unset state: the sentinel value with IsNull true, and null
        /// arrays.
        /// </summary>
        public Shipment()
        {
            m_EM_SHIPMENT_ID = int.MinValue;
            m_EM_SHIPMENT_IDIsNull = true;

            m_BUSINESS_UNIT_ID = int.MinValue;
            m_BUSINESS_UNIT_IDIsNull = true;

            m_CUSTOMER_ID = int.MinValue;
            m_CUSTOMER_IDIsNull = true;

            m_SHIPFROM_ALIAS = null;
            m_SHIPFROM_ALIASIsNull = true;

            m_SHIPTO_ALIAS = null;
            m_SHIPTO_ALIASIsNull = true;

            m_PICKUP_DATETIME = DateTime.MinValue;
            m_PICKUP_DATETIMEIsNull = true;

            m_DELIVERY_DATETIME = DateTime.MinValue;
            m_DELIVERY_DATETIMEIsNull = true;

            m_SHIPMENT_ID_NUMBER = null;
            m_SHIPMENT_ID_NUMBERIsNull = true;

            m_WEIGHT = decimal.MinValue;
            m_WEIGHTIsNull = true;

            m_PIECES = int.MinValue;
            m_PIECESIsNull = true;

            m_CUBE = decimal.MinValue;
            m_CUBEIsNull = true;

            m_SHIPMENT_SCANNED_DATETIME = DateTime.MinValue;
            m_SHIPMENT_SCANNED_DATETIMEIsNull = true;

            m_MANUAL_ENTRY = null;
            m_MANUAL_ENTRYIsNull = true;

            m_ACTUAL_PIECES = int.MinValue;
            m_ACTUAL_PIECESIsNull = true;

            m_ACTUAL_WEIGHT = decimal.MinValue;
            m_ACTUAL_WEIGHTIsNull = true;

            m_ACTUAL_CUBE = decimal.MinValue;
            m_ACTUAL_CUBEIsNull = true;

            m_References = null;
            m_Details = null;
            m_Packages = null;
            m_ShipmentGC = null;
        }

        /// <summary>
        /// Rebuilds a shipment from the single "data" entry that GetObjectData stores. The reset
        /// below matters only for readability, because DeserializeValues resets every field again
        /// before reading.
        /// </summary>
        public Shipment(SerializationInfo info, StreamingContext context)
            : base()
        {
            m_EM_SHIPMENT_ID = int.MinValue;
            m_EM_SHIPMENT_IDIsNull = true;

            m_BUSINESS_UNIT_ID = int.MinValue;
            m_BUSINESS_UNIT_IDIsNull = true;

            m_CUSTOMER_ID = int.MinValue;
            m_CUSTOMER_IDIsNull = true;

            m_SHIPFROM_ALIAS = null;
            m_SHIPFROM_ALIASIsNull = true;

            m_SHIPTO_ALIAS = null;
            m_SHIPTO_ALIASIsNull = true;

            m_PICKUP_DATETIME = DateTime.MinValue;
            m_PICKUP_DATETIMEIsNull = true;

            m_DELIVERY_DATETIME = DateTime.MinValue;
            m_DELIVERY_DATETIMEIsNull = true;

            m_SHIPMENT_ID_NUMBER = null;
            m_SHIPMENT_ID_NUMBERIsNull = true;

            m_WEIGHT = decimal.MinValue;
            m_WEIGHTIsNull = true;

            m_PIECES = int.MinValue;
            m_PIECESIsNull = true;

            m_CUBE = decimal.MinValue;
            m_CUBEIsNull = true;

            m_SHIPMENT_SCANNED_DATETIME = DateTime.MinValue;
            m_SHIPMENT_SCANNED_DATETIMEIsNull = true;

            m_MANUAL_ENTRY = null;
            m_MANUAL_ENTRYIsNull = true;

            m_ACTUAL_PIECES = int.MinValue;
            m_ACTUAL_PIECESIsNull = true;

            m_ACTUAL_WEIGHT = decimal.MinValue;
            m_ACTUAL_WEIGHTIsNull = true;

            m_ACTUAL_CUBE = decimal.MinValue;
            m_ACTUAL_CUBEIsNull = true;

            m_References = null;
            m_Details = null;
            m_Packages = null;
            m_ShipmentGC = null;
            
            // The entry holds exactly what Serialize(writer, context) produced: an Int32 frame
            // length followed by that many bytes.
            byte[] info1 = (byte[])info.GetValue("data", typeof(byte[]));
            MemoryStream stream = new MemoryStream(info1);
            // UTF8Encoding(false, true) writes no byte-order mark and throws on invalid byte
            // sequences, so corrupt string bytes fail the read instead of decoding to replacement
            // characters.
            BinaryReader reader = new BinaryReader(stream, new UTF8Encoding(false, true));
            int length = reader.ReadInt32();
            // The inner reader covers only the framed bytes, so every following read stays inside
            // this shipment's frame.
            stream = new MemoryStream(reader.ReadBytes(length));
            reader = new BinaryReader(stream, new UTF8Encoding(false, true));
            uint objIdx = reader.ReadUInt32();
            // A fresh context is used, and this instance is registered under its index before any
            // field is read. A child whose frame holds only that index therefore resolves to this
            // same object instead of a copy.
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(objIdx, this);
            DeserializeValues(reader, serializationContext);
        }

        /// <summary>
        /// Assigning a value always clears the null flag. Reading the value when IsNullIs true
        /// returns the sentinel, int.MinValue here.
        /// </summary>
        public int EM_SHIPMENT_ID
        {
            get { return m_EM_SHIPMENT_ID; }
            set { m_EM_SHIPMENT_ID = value; m_EM_SHIPMENT_IDIsNull = false; }
        }
        /// <summary>
        /// Setting this flag never touches the stored value. Setting it to false on an unset field
        /// exposes int.MinValue as if it were real.
        /// </summary>
        public bool EM_SHIPMENT_IDIsNull
        {
            get { return m_EM_SHIPMENT_IDIsNull; }
            set { m_EM_SHIPMENT_IDIsNull = value; }
        }

        public int BUSINESS_UNIT_ID
        {
            get { return m_BUSINESS_UNIT_ID; }
            set { m_BUSINESS_UNIT_ID = value; m_BUSINESS_UNIT_IDIsNull = false; }
        }
        public bool BUSINESS_UNIT_IDIsNull
        {
            get { return m_BUSINESS_UNIT_IDIsNull; }
            set { m_BUSINESS_UNIT_IDIsNull = value; }
        }

        public int CUSTOMER_ID
        {
            get { return m_CUSTOMER_ID; }
            set { m_CUSTOMER_ID = value; m_CUSTOMER_IDIsNull = false; }
        }
        public bool CUSTOMER_IDIsNull
        {
            get { return m_CUSTOMER_IDIsNull; }
            set { m_CUSTOMER_IDIsNull = value; }
        }

        /// <summary>
        /// The flag follows the assignment: null sets it to true and any other string, including an
        /// empty one, sets it to false.
        /// </summary>
        public string SHIPFROM_ALIAS
        {
            get { return m_SHIPFROM_ALIAS; }
            set
            {
                m_SHIPFROM_ALIAS = value;
                if (value == null)
                    m_SHIPFROM_ALIASIsNull = true;
                else
                    m_SHIPFROM_ALIASIsNull = false;
            }
        }
        public bool SHIPFROM_ALIASIsNull
        {
            get { return m_SHIPFROM_ALIASIsNull; }
            set { m_SHIPFROM_ALIASIsNull = value; }
        }

        public string SHIPTO_ALIAS
        {
            get { return m_SHIPTO_ALIAS; }
            set
            {
                m_SHIPTO_ALIAS = value;
                if (value == null)
                    m_SHIPTO_ALIASIsNull = true;
                else
                    m_SHIPTO_ALIASIsNull = false;
            }
        }
        public bool SHIPTO_ALIASIsNull
        {
            get { return m_SHIPTO_ALIASIsNull; }
            set { m_SHIPTO_ALIASIsNull = value; }
        }

        public DateTime PICKUP_DATETIME
        {
            get { return m_PICKUP_DATETIME; }
            set { m_PICKUP_DATETIME = value; m_PICKUP_DATETIMEIsNull = false; }
        }
        public bool PICKUP_DATETIMEIsNull
        {
            get { return m_PICKUP_DATETIMEIsNull; }
            set { m_PICKUP_DATETIMEIsNull = value; }
        }

        public DateTime DELIVERY_DATETIME
        {
            get { return m_DELIVERY_DATETIME; }
            set { m_DELIVERY_DATETIME = value; m_DELIVERY_DATETIMEIsNull = false; }
        }
        public bool DELIVERY_DATETIMEIsNull
        {
            get { return m_DELIVERY_DATETIMEIsNull; }
            set { m_DELIVERY_DATETIMEIsNull = value; }
        }

        public string SHIPMENT_ID_NUMBER
        {
            get { return m_SHIPMENT_ID_NUMBER; }
            set
            {

                m_SHIPMENT_ID_NUMBER = value;
                if (value == null)
                    m_SHIPMENT_ID_NUMBERIsNull = true;
                else
                    m_SHIPMENT_ID_NUMBERIsNull = false;
            }
        }
        public bool SHIPMENT_ID_NUMBERIsNull
        {
            get { return m_SHIPMENT_ID_NUMBERIsNull; }
            set { m_SHIPMENT_ID_NUMBERIsNull = value; }
        }

        public decimal WEIGHT
        {
            get { return m_WEIGHT; }
            set { m_WEIGHT = value; m_WEIGHTIsNull = false; }
        }
        public bool WEIGHTIsNull
        {
            get { return m_WEIGHTIsNull; }
            set { m_WEIGHTIsNull = value; }
        }

        public int PIECES
        {
            get { return m_PIECES; }
            set { m_PIECES = value; m_PIECESIsNull = false; }
        }
        public bool PIECESIsNull
        {
            get { return m_PIECESIsNull; }
            set { m_PIECESIsNull = value; }
        }

        public decimal CUBE
        {
            get { return m_CUBE; }
            set { m_CUBE = value; m_CUBEIsNull = false; }
        }
        public bool CUBEIsNull
        {
            get { return m_CUBEIsNull; }
            set { m_CUBEIsNull = value; }
        }

        public DateTime SHIPMENT_SCANNED_DATETIME
        {
            get { return m_SHIPMENT_SCANNED_DATETIME; }
            set { m_SHIPMENT_SCANNED_DATETIME = value; m_SHIPMENT_SCANNED_DATETIMEIsNull = false; }
        }
        public bool SHIPMENT_SCANNED_DATETIMEIsNull
        {
            get { return m_SHIPMENT_SCANNED_DATETIMEIsNull; }
            set { m_SHIPMENT_SCANNED_DATETIMEIsNull = value; }
        }

        public string MANUAL_ENTRY
        {
            get { return m_MANUAL_ENTRY; }
            set
            {
                m_MANUAL_ENTRY = value;
                if (value == null)
                    m_MANUAL_ENTRYIsNull = true;
                else
                    m_MANUAL_ENTRYIsNull = false;
            }
        }
        public bool MANUAL_ENTRYIsNull
        {
            get { return m_MANUAL_ENTRYIsNull; }
            set { m_MANUAL_ENTRYIsNull = value; }
        }

        public int ACTUAL_PIECES
        {
            get { return m_ACTUAL_PIECES; }
            set { m_ACTUAL_PIECES = value; m_ACTUAL_PIECESIsNull = false; }
        }
        public bool ACTUAL_PIECESIsNull
        {
            get { return m_ACTUAL_PIECESIsNull; }
            set { m_ACTUAL_PIECESIsNull = value; }
        }

        public decimal ACTUAL_WEIGHT
        {
            get { return m_ACTUAL_WEIGHT; }
            set { m_ACTUAL_WEIGHT = value; m_ACTUAL_WEIGHTIsNull = false; }
        }
        public bool ACTUAL_WEIGHTIsNull
        {
            get { return m_ACTUAL_WEIGHTIsNull; }
            set { m_ACTUAL_WEIGHTIsNull = value; }
        }

        public decimal ACTUAL_CUBE
        {
            get { return m_ACTUAL_CUBE; }
            set { m_ACTUAL_CUBE = value; m_ACTUAL_CUBEIsNull = false; }
        }
        public bool ACTUAL_CUBEIsNull
        {
            get { return m_ACTUAL_CUBEIsNull; }
            set { m_ACTUAL_CUBEIsNull = value; }
        }

        /// <summary>
        /// The setter keeps the caller's array reference, so later changes to that array are seen
        /// here and written by Serialize.
        /// </summary>
        public ShipmentReference[] References
        {
            get { return m_References; }
            set { m_References = value; }
        }
        public ShipmentDetail[] Details
        {
            get { return m_Details; }
            set { m_Details = value; }
        }
        public ShipmentPackage[] Packages
        {
            get { return m_Packages; }
            set { m_Packages = value; }
        }
        public MBLShipmentGC[] ShipmentGC
        {
            get { return m_ShipmentGC; }
            set { m_ShipmentGC = value; }
        }

        /// <summary>
        /// Passed to StringLengthException in Validate to name the failing type.
        /// </summary>
        public override string TypeName
        {
            get { return "Shipment"; }
        }

        /// <summary>
        /// Written as the first string of every scalar block and matched by DeserializeValues. A
        /// new value with a changed field list needs a matching read branch, because unknown
        /// strings fall through to the current layout.
        /// </summary>
        public override string Version
        {
            get { return "2.3.0.0"; }
        }

        /// <summary>
        /// Fills this existing instance from a frame with a fresh context. It assumes the frame
        /// holds a full object; a frame that holds only an index would leave DeserializeValues
        /// reading past the end of the stream.
        /// </summary>
        public void Deserialize(BinaryReader info)
        {
            int length = info.ReadInt32();
            MemoryStream stream = new MemoryStream(info.ReadBytes(length));
            BinaryReader reader = new BinaryReader(stream, new UTF8Encoding(false, true));
            uint objIdx = reader.ReadUInt32();
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(objIdx, this);
            DeserializeValues(reader, serializationContext);
        }

        /// <summary>
        /// Reads one framed shipment within a larger graph. The context is shared across the graph
        /// so that objects written once and referenced again come back as the same instance.
        /// </summary>
        public static Shipment Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
        {
            int length = info.ReadInt32();
            MemoryStream stream = new MemoryStream(info.ReadBytes(length));
            info = new BinaryReader(stream, new UTF8Encoding(false, true));
            uint objIdx = info.ReadUInt32();
            // When the index is already known, Serialize wrote only the index into this frame, so
            // the existing object is returned and nothing else is read.
            object obj = serializationContext.GetObjectById(objIdx);
            if (obj != null)
                return (Shipment)obj;
            
            Shipment retVal = new Shipment();
            // Registered before its values are read, so children that point back to this shipment
            // resolve to it even though it is only partly filled.
            serializationContext.AddObject(objIdx, retVal);
            retVal.DeserializeValues(info, serializationContext);
            return retVal;
        }

        /// <summary>
        /// Reads the length-prefixed scalar block from reader, then the child arrays from reader
        /// itself, in exactly the order Serialize writes them. Every field is reset first, so
        /// anything a layout lacks ends up unset rather than keeping a previous value.
        /// </summary>
        public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
        {
            m_EM_SHIPMENT_ID = int.MinValue;
            m_EM_SHIPMENT_IDIsNull = true;

            m_BUSINESS_UNIT_ID = int.MinValue;
            m_BUSINESS_UNIT_IDIsNull = true;

            m_CUSTOMER_ID = int.MinValue;
            m_CUSTOMER_IDIsNull = true;

            m_SHIPFROM_ALIAS = null;
            m_SHIPFROM_ALIASIsNull = true;

            m_SHIPTO_ALIAS = null;
            m_SHIPTO_ALIASIsNull = true;

            m_PICKUP_DATETIME = DateTime.MinValue;
            m_PICKUP_DATETIMEIsNull = true;

            m_DELIVERY_DATETIME = DateTime.MinValue;
            m_DELIVERY_DATETIMEIsNull = true;

            m_SHIPMENT_ID_NUMBER = null;
            m_SHIPMENT_ID_NUMBERIsNull = true;

            m_WEIGHT = decimal.MinValue;
            m_WEIGHTIsNull = true;

            m_PIECES = int.MinValue;
            m_PIECESIsNull = true;

            m_CUBE = decimal.MinValue;
            m_CUBEIsNull = true;

            m_SHIPMENT_SCANNED_DATETIME = DateTime.MinValue;
            m_SHIPMENT_SCANNED_DATETIMEIsNull = true;

            m_MANUAL_ENTRY = null;
            m_MANUAL_ENTRYIsNull = true;

            m_ACTUAL_PIECES = int.MinValue;
            m_ACTUAL_PIECESIsNull = true;

            m_ACTUAL_WEIGHT = decimal.MinValue;
            m_ACTUAL_WEIGHTIsNull = true;

            m_ACTUAL_CUBE = decimal.MinValue;
            m_ACTUAL_CUBEIsNull = true;

            m_References = null;
            m_Details = null;
            m_Packages = null;
            m_ShipmentGC = null;
            
            // The scalar block has its own length prefix, so fields are read from a separate
            // stream and cannot run into the array data that follows.
            int length = reader.ReadInt32();
            MemoryStream stream = new MemoryStream(reader.ReadBytes(length));
            BinaryReader info = new BinaryReader(stream, new UTF8Encoding(false, true));
            string version = info.ReadString();
            if (version == "2.0.0.0")
            {
                // Deserialize m_EM_SHIPMENT_ID
                m_EM_SHIPMENT_ID = info.ReadInt32();
                m_EM_SHIPMENT_IDIsNull = info.ReadBoolean();

                // Deserialize m_BUSINESS_UNIT_ID
                m_BUSINESS_UNIT_ID = info.ReadInt32();
                m_BUSINESS_UNIT_IDIsNull = info.ReadBoolean();

                // Deserialize m_CUSTOMER_ID
                m_CUSTOMER_ID = info.ReadInt32();
                m_CUSTOMER_IDIsNull = info.ReadBoolean();

                // Deserialize m_SHIPFROM_ALIAS
                m_SHIPFROM_ALIAS = info.ReadBoolean() ? null : info.ReadString();
                // Each string uses two booleans: the first says whether a string follows at all,
                // and the second is the stored IsNull flag.
                m_SHIPFROM_ALIASIsNull = info.ReadBoolean();

                // Deserialize m_SHIPTO_ALIAS
                m_SHIPTO_ALIAS = info.ReadBoolean() ? null : info.ReadString();
                m_SHIPTO_ALIASIsNull = info.ReadBoolean();

                // Deserialize m_PICKUP_DATETIME
					 m_PICKUP_DATETIME = new System.DateTime(info.ReadInt64());
                // Dates are stored as Ticks only, so the rebuilt DateTime has Unspecified kind
                // whatever kind it was written with.
                m_PICKUP_DATETIMEIsNull = info.ReadBoolean();

                // Deserialize m_DELIVERY_DATETIME
					 m_DELIVERY_DATETIME = new System.DateTime(info.ReadInt64());
                m_DELIVERY_DATETIMEIsNull = info.ReadBoolean();

                // Deserialize m_SHIPMENT_ID_NUMBER
                m_SHIPMENT_ID_NUMBER = info.ReadBoolean() ? null : info.ReadString();
                m_SHIPMENT_ID_NUMBERIsNull = info.ReadBoolean();

                // Deserialize m_WEIGHT
                m_WEIGHT = decimal.Parse(info.ReadString(), NumberFormatInfo.InvariantInfo);
                // Parsing with InvariantInfo matches the invariant format used when writing, so a
                // value such as "12.5" reads the same whatever the device culture is.
                m_WEIGHTIsNull = info.ReadBoolean();

                // Deserialize m_PIECES
                m_PIECES = info.ReadInt32();
                m_PIECESIsNull = info.ReadBoolean();

                // Deserialize m_CUBE
                m_CUBE = decimal.Parse(info.ReadString(), NumberFormatInfo.InvariantInfo);
                m_CUBEIsNull = info.ReadBoolean();

                // The scalar block ends here. Child arrays sit after it in the outer frame, so
                // reading switches back to the caller's reader.
                info = reader;

                // Deserialize m_References
                {
                    m_References = null;
                    int __From = 0;
                    int __To = info.ReadInt32();
                    // A count of -1 (or any negative) leaves the array null, and 0 gives an empty
                    // array. For example, a count of 3 allocates three slots and reads three child
                    // frames in sequence.
                    if (__To >= 0)
                    {
                        m_References = new ShipmentReference[__To - __From];
                        for (int __i = __From; __i < __To; __i++)
                            m_References[__i - __From] = ShipmentReference.Deserialize(info, serializationContext);
                    }
                }

                // Deserialize m_Details
                {
                    m_Details = null;
                    int __From = 0;
                    int __To = info.ReadInt32();
                    if (__To >= 0)
                    {
                        m_Details = new ShipmentDetail[__To - __From];
                        for (int __i = __From; __i < __To; __i++)
                            m_Details[__i - __From] = ShipmentDetail.Deserialize(info, serializationContext);
                    }
                }

                // Deserialize m_Packages
                {
                    m_Packages = null;
                    int __From = 0;
                    int __To = info.ReadInt32();
                    if (__To >= 0)
                    {
                        m_Packages = new ShipmentPackage[__To - __From];
                        for (int __i = __From; __i < __To; __i++)
                            m_Packages[__i - __From] = ShipmentPackage.Deserialize(info, serializationContext);
                    }
                }
            }
            else if (version == "2.1.0.0")
            {
                // Deserialize m_EM_SHIPMENT_ID
                m_EM_SHIPMENT_ID = info.ReadInt32();
                m_EM_SHIPMENT_IDIsNull = info.ReadBoolean();

                // Deserialize m_BUSINESS_UNIT_ID
                m_BUSINESS_UNIT_ID = info.ReadInt32();
                m_BUSINESS_UNIT_IDIsNull = info.ReadBoolean();

                // Deserialize m_CUSTOMER_ID
                m_CUSTOMER_ID = info.ReadInt32();
                m_CUSTOMER_IDIsNull = info.ReadBoolean();

                // Deserialize m_SHIPFROM_ALIAS
                m_SHIPFROM_ALIAS = info.ReadBoolean() ? null : info.ReadString();
                m_SHIPFROM_ALIASIsNull = info.ReadBoolean();

                // Deserialize m_SHIPTO_ALIAS
                m_SHIPTO_ALIAS = info.ReadBoolean() ? null : info.ReadString();
                m_SHIPTO_ALIASIsNull = info.ReadBoolean();

                // Deserialize m_PICKUP_DATETIME
					 m_PICKUP_DATETIME = new System.DateTime(info.ReadInt64());
                m_PICKUP_DATETIMEIsNull = info.ReadBoolean();

                // Deserialize m_DELIVERY_DATETIME
					 m_DELIVERY_DATETIME = new System.DateTime(info.ReadInt64());
                m_DELIVERY_DATETIMEIsNull = info.ReadBoolean();

                // Deserialize m_SHIPMENT_ID_NUMBER
                m_SHIPMENT_ID_NUMBER = info.ReadBoolean() ? null : info.ReadString();
                m_SHIPMENT_ID_NUMBERIsNull = info.ReadBoolean();

                // Deserialize m_WEIGHT
                m_WEIGHT = decimal.Parse(info.ReadString(), NumberFormatInfo.InvariantInfo);
                m_WEIGHTIsNull = info.ReadBoolean();

                // Deserialize m_PIECES
                m_PIECES = info.ReadInt32();
                m_PIECESIsNull = info.ReadBoolean();

                // Deserialize m_CUBE
                m_CUBE = decimal.Parse(info.ReadString(), NumberFormatInfo.InvariantInfo);
                m_CUBEIsNull = info.ReadBoolean();

                // Deserialize m_SHIPMENT_SCANNED_DATETIME
					 m_SHIPMENT_SCANNED_DATETIME = new System.DateTime(info.ReadInt64());
                m_SHIPMENT_SCANNED_DATETIMEIsNull = info.ReadBoolean();

                // Deserialize m_MANUAL_ENTRY
                m_MANUAL_ENTRY = info.ReadBoolean() ? null : info.ReadString();
                m_MANUAL_ENTRYIsNull = info.ReadBoolean();

                // This layout stops after MANUAL_ENTRY. The ACTUAL_* fields keep their reset
                // defaults, and ShipmentGC stays null because no count for it is read.
                info = reader;

                // Deserialize m_References
                {
                    m_References = null;
                    int __From = 0;
                    int __To = info.ReadInt32();
                    if (__To >= 0)
                    {
                        m_References = new ShipmentReference[__To - __From];
                        for (int __i = __From; __i < __To; __i++)
                            m_References[__i - __From] = ShipmentReference.Deserialize(info, serializationContext);
                    }
                }

                // Deserialize m_Details
                {
                    m_Details = null;
                    int __From = 0;
                    int __To = info.ReadInt32();
                    if (__To >= 0)
                    {
                        m_Details = new ShipmentDetail[__To - __From];
                        for (int __i = __From; __i < __To; __i++)
                            m_Details[__i - __From] = ShipmentDetail.Deserialize(info, serializationContext);
                    }
                }

                // Deserialize m_Packages
                {
                    m_Packages = null;
                    int __From = 0;
                    int __To = info.ReadInt32();
                    if (__To >= 0)
                    {
                        m_Packages = new ShipmentPackage[__To - __From];
                        for (int __i = __From; __i < __To; __i++)
                            m_Packages[__i - __From] = ShipmentPackage.Deserialize(info, serializationContext);
                    }
                }
            }
            else if (version == "2.2.0.0")
            {
                // Deserialize m_EM_SHIPMENT_ID
                m_EM_SHIPMENT_ID = info.ReadInt32();
                m_EM_SHIPMENT_IDIsNull = info.ReadBoolean();

                // Deserialize m_BUSINESS_UNIT_ID
                m_BUSINESS_UNIT_ID = info.ReadInt32();
                m_BUSINESS_UNIT_IDIsNull = info.ReadBoolean();

                // Deserialize m_CUSTOMER_ID
                m_CUSTOMER_ID = info.ReadInt32();
                m_CUSTOMER_IDIsNull = info.ReadBoolean();

                // Deserialize m_SHIPFROM_ALIAS
                m_SHIPFROM_ALIAS = info.ReadBoolean() ? null : info.ReadString();
                m_SHIPFROM_ALIASIsNull = info.ReadBoolean();

                // Deserialize m_SHIPTO_ALIAS
                m_SHIPTO_ALIAS = info.ReadBoolean() ? null : info.ReadString();
                m_SHIPTO_ALIASIsNull = info.ReadBoolean();

                // Deserialize m_PICKUP_DATETIME
					 m_PICKUP_DATETIME = new System.DateTime(info.ReadInt64());
                m_PICKUP_DATETIMEIsNull = info.ReadBoolean();

                // Deserialize m_DELIVERY_DATETIME
					 m_DELIVERY_DATETIME = new System.DateTime(info.ReadInt64());
                m_DELIVERY_DATETIMEIsNull = info.ReadBoolean();

                // Deserialize m_SHIPMENT_ID_NUMBER
                m_SHIPMENT_ID_NUMBER = info.ReadBoolean() ? null : info.ReadString();
                m_SHIPMENT_ID_NUMBERIsNull = info.ReadBoolean();

                // Deserialize m_WEIGHT
                m_WEIGHT = decimal.Parse(info.ReadString(), NumberFormatInfo.InvariantInfo);
                m_WEIGHTIsNull = info.ReadBoolean();

                // Deserialize m_PIECES
                m_PIECES = info.ReadInt32();
                m_PIECESIsNull = info.ReadBoolean();

                // Deserialize m_CUBE
                m_CUBE = decimal.Parse(info.ReadString(), NumberFormatInfo.InvariantInfo);
                m_CUBEIsNull = info.ReadBoolean();

                // Deserialize m_SHIPMENT_SCANNED_DATETIME
					 m_SHIPMENT_SCANNED_DATETIME = new System.DateTime(info.ReadInt64());
                m_SHIPMENT_SCANNED_DATETIMEIsNull = info.ReadBoolean();

                // Deserialize m_MANUAL_ENTRY
                m_MANUAL_ENTRY = info.ReadBoolean() ? null : info.ReadString();
                m_MANUAL_ENTRYIsNull = info.ReadBoolean();

                // Deserialize m_ACTUAL_PIECES
                m_ACTUAL_PIECES = info.ReadInt32();
                m_ACTUAL_PIECESIsNull = info.ReadBoolean();

                // Deserialize m_ACTUAL_WEIGHT
                m_ACTUAL_WEIGHT = decimal.Parse(info.ReadString(), NumberFormatInfo.InvariantInfo);
                m_ACTUAL_WEIGHTIsNull = info.ReadBoolean();

                // Deserialize m_ACTUAL_CUBE
                m_ACTUAL_CUBE = decimal.Parse(info.ReadString(), NumberFormatInfo.InvariantInfo);
                m_ACTUAL_CUBEIsNull = info.ReadBoolean();

                info = reader;

                // Deserialize m_References
                {
                    m_References = null;
                    int __From = 0;
                    int __To = info.ReadInt32();
                    if (__To >= 0)
                    {
                        m_References = new ShipmentReference[__To - __From];
                        for (int __i = __From; __i < __To; __i++)
                            m_References[__i - __From] = ShipmentReference.Deserialize(info, serializationContext);
                    }
                }

                // Deserialize m_Details
                {
                    m_Details = null;
                    int __From = 0;
                    int __To = info.ReadInt32();
                    if (__To >= 0)
                    {
                        m_Details = new ShipmentDetail[__To - __From];
                        for (int __i = __From; __i < __To; __i++)
                            m_Details[__i - __From] = ShipmentDetail.Deserialize(info, serializationContext);
                    }
                }

                // Deserialize m_Packages
                {
                    m_Packages = null;
                    int __From = 0;
                    int __To = info.ReadInt32();
                    if (__To >= 0)
                    {
                        m_Packages = new ShipmentPackage[__To - __From];
                        for (int __i = __From; __i < __To; __i++)
                            m_Packages[__i - __From] = ShipmentPackage.Deserialize(info, serializationContext);
                    }
                }
            }
            else
            {
            // Deserialize m_EM_SHIPMENT_ID
            m_EM_SHIPMENT_ID = info.ReadInt32();
            // The current layout reads every scalar field the writer emits, in the writer's order.
            // A stream with an unrecognised version string is read this way too.
            m_EM_SHIPMENT_IDIsNull = info.ReadBoolean();

            // Deserialize m_BUSINESS_UNIT_ID
            m_BUSINESS_UNIT_ID = info.ReadInt32();
            m_BUSINESS_UNIT_IDIsNull = info.ReadBoolean();

            // Deserialize m_CUSTOMER_ID
            m_CUSTOMER_ID = info.ReadInt32();
            m_CUSTOMER_IDIsNull = info.ReadBoolean();

            // Deserialize m_SHIPFROM_ALIAS
            m_SHIPFROM_ALIAS = info.ReadBoolean() ? null : info.ReadString();
            m_SHIPFROM_ALIASIsNull = info.ReadBoolean();

            // Deserialize m_SHIPTO_ALIAS
            m_SHIPTO_ALIAS = info.ReadBoolean() ? null : info.ReadString();
            m_SHIPTO_ALIASIsNull = info.ReadBoolean();

            // Deserialize m_PICKUP_DATETIME
					 m_PICKUP_DATETIME = new System.DateTime(info.ReadInt64());
            m_PICKUP_DATETIMEIsNull = info.ReadBoolean();

            // Deserialize m_DELIVERY_DATETIME
					 m_DELIVERY_DATETIME = new System.DateTime(info.ReadInt64());
            m_DELIVERY_DATETIMEIsNull = info.ReadBoolean();

            // Deserialize m_SHIPMENT_ID_NUMBER
            m_SHIPMENT_ID_NUMBER = info.ReadBoolean() ? null : info.ReadString();
            m_SHIPMENT_ID_NUMBERIsNull = info.ReadBoolean();

            // Deserialize m_WEIGHT
            m_WEIGHT = decimal.Parse(info.ReadString(), NumberFormatInfo.InvariantInfo);
            m_WEIGHTIsNull = info.ReadBoolean();

            // Deserialize m_PIECES
            m_PIECES = info.ReadInt32();
            m_PIECESIsNull = info.ReadBoolean();

            // Deserialize m_CUBE
            m_CUBE = decimal.Parse(info.ReadString(), NumberFormatInfo.InvariantInfo);
            m_CUBEIsNull = info.ReadBoolean();

            // Deserialize m_SHIPMENT_SCANNED_DATETIME
					 m_SHIPMENT_SCANNED_DATETIME = new System.DateTime(info.ReadInt64());
            m_SHIPMENT_SCANNED_DATETIMEIsNull = info.ReadBoolean();

            // Deserialize m_MANUAL_ENTRY
            m_MANUAL_ENTRY = info.ReadBoolean() ? null : info.ReadString();
            m_MANUAL_ENTRYIsNull = info.ReadBoolean();

            // Deserialize m_ACTUAL_PIECES
            m_ACTUAL_PIECES = info.ReadInt32();
            m_ACTUAL_PIECESIsNull = info.ReadBoolean();

            // Deserialize m_ACTUAL_WEIGHT
            m_ACTUAL_WEIGHT = decimal.Parse(info.ReadString(), NumberFormatInfo.InvariantInfo);
            m_ACTUAL_WEIGHTIsNull = info.ReadBoolean();

            // Deserialize m_ACTUAL_CUBE
            m_ACTUAL_CUBE = decimal.Parse(info.ReadString(), NumberFormatInfo.InvariantInfo);
            m_ACTUAL_CUBEIsNull = info.ReadBoolean();

            // After the scalars come four arrays in writer order: References, Details, Packages,
            // ShipmentGC.
            info = reader;

            // Deserialize m_References
            {
                m_References = null;

                int __From = 0;
                int __To = info.ReadInt32();
                if(__To >= 0)
                {
                    m_References = new ShipmentReference[__To - __From];

                    for(int __i = __From; __i < __To; __i++)
                        m_References[__i - __From] = ShipmentReference.Deserialize(info, serializationContext);
                }
            }

            // Deserialize m_Details
            {
                m_Details = null;

                int __From = 0;
                int __To = info.ReadInt32();
                if(__To >= 0)
                {
                    m_Details = new ShipmentDetail[__To - __From];

                    for(int __i = __From; __i < __To; __i++)
                        m_Details[__i - __From] = ShipmentDetail.Deserialize(info, serializationContext);
                }
            }

            // Deserialize m_Packages
            {
                m_Packages = null;

                int __From = 0;
                int __To = info.ReadInt32();
                if(__To >= 0)
                {
                    m_Packages = new ShipmentPackage[__To - __From];

                    for(int __i = __From; __i < __To; __i++)
                        m_Packages[__i - __From] = ShipmentPackage.Deserialize(info, serializationContext);
                }
            }

            // Deserialize m_ShipmentGC
            {
                m_ShipmentGC = null;

                int __From = 0;
                // Only the current layout has this count. Serialize always writes it, which is why
                // freshly written data is always read by this branch.
                int __To = info.ReadInt32();
                if(__To >= 0)
                {
                    m_ShipmentGC = new MBLShipmentGC[__To - __From];

                    for(int __i = __From; __i < __To; __i++)
                        m_ShipmentGC[__i - __From] = MBLShipmentGC.Deserialize(info, serializationContext);
                }
            }
            }

        }

		  /// <summary>
		  /// Uses a fresh context, so the graph reached from this shipment is indexed from scratch.
		  /// The framed bytes are stored under "data", which the deserialization constructor reads
		  /// back.
		  /// </summary>
		  public void GetObjectData(SerializationInfo info, StreamingContext context)
		  {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true));
            Serialize(writer, new DomainObjectSerializationContext());
            writer.Flush();
            info.AddValue("data", stream.ToArray(), typeof(byte[]));
        }

        /// <summary>
        /// BinaryWriter.Write(byte[]) copies the bytes without adding its own prefix. The output is
        /// therefore the same Int32 length and frame as the context overload, written with a fresh
        /// context, and Deserialize(BinaryReader) reads it back.
        /// </summary>
        public void Serialize(BinaryWriter info)
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true));
            Serialize(writer, new DomainObjectSerializationContext());
            writer.Flush();
            info.Write(stream.ToArray());
        }

        public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
        {
            // A non-null index means this shipment was already written within the same context, so
            // only its index is framed.
            uint? objIdx = serializationContext.GetObjectId(this);
            MemoryStream refStream = new MemoryStream();
            BinaryWriter refWriter = new BinaryWriter(refStream, new UTF8Encoding(false, true));
            if(objIdx != null)
            {
                refWriter.Write((uint)objIdx);
                refWriter.Flush();
                byte[] buffer = refStream.ToArray();
                info.Write(buffer.Length);
                info.Write(buffer, 0, buffer.Length);
            }
            else
            {
                // The shipment is registered before its fields and children are written, so any
                // child that refers back to it writes just the index. The postfix ++ writes the
                // current index and then advances it: the first object gets 0 and the next new
                // object gets 1.
                serializationContext.AddObject(serializationContext.ObjectIndex, this);
                refWriter.Write(serializationContext.ObjectIndex++);

                MemoryStream stream = new MemoryStream();
                BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true));
                // The version string comes first so the reader can choose a layout before reading
                // any field.
                writer.Write(Version);
                // Serialize m_EM_SHIPMENT_ID
                writer.Write(m_EM_SHIPMENT_ID);
                writer.Write(m_EM_SHIPMENT_IDIsNull);

                // Serialize m_BUSINESS_UNIT_ID
                writer.Write(m_BUSINESS_UNIT_ID);
                writer.Write(m_BUSINESS_UNIT_IDIsNull);

                // Serialize m_CUSTOMER_ID
                writer.Write(m_CUSTOMER_ID);
                writer.Write(m_CUSTOMER_IDIsNull);

                // Serialize m_SHIPFROM_ALIAS
                writer.Write(m_SHIPFROM_ALIAS == null);
                // The null marker is always written, and the string follows only when it is not
                // null. This mirrors ReadBoolean() ? null : ReadString() on the read side.
                if(m_SHIPFROM_ALIAS != null)
                    writer.Write(m_SHIPFROM_ALIAS);
                writer.Write(m_SHIPFROM_ALIASIsNull);

                // Serialize m_SHIPTO_ALIAS
                writer.Write(m_SHIPTO_ALIAS == null);
                if(m_SHIPTO_ALIAS != null)
                    writer.Write(m_SHIPTO_ALIAS);
                writer.Write(m_SHIPTO_ALIASIsNull);

                // Serialize m_PICKUP_DATETIME
                writer.Write(m_PICKUP_DATETIME.Ticks);
                // DateTimes are written as their Ticks count, so the kind is not stored.
                writer.Write(m_PICKUP_DATETIMEIsNull);

                // Serialize m_DELIVERY_DATETIME
                writer.Write(m_DELIVERY_DATETIME.Ticks);
                writer.Write(m_DELIVERY_DATETIMEIsNull);

                // Serialize m_SHIPMENT_ID_NUMBER
                writer.Write(m_SHIPMENT_ID_NUMBER == null);
                if(m_SHIPMENT_ID_NUMBER != null)
                    writer.Write(m_SHIPMENT_ID_NUMBER);
                writer.Write(m_SHIPMENT_ID_NUMBERIsNull);

                // Serialize m_WEIGHT
                writer.Write(m_WEIGHT.ToString("0.################", NumberFormatInfo.InvariantInfo));
                // Format "0.################" keeps up to 16 fractional digits and drops trailing
                // zeros, so 12.50 is written as "12.5" and comes back as 12.5. The sentinel
                // decimal.MinValue is written as "-79228162514264337593543950335" and parses back
                // unchanged. Values with more than 16 fractional digits come back rounded.
                writer.Write(m_WEIGHTIsNull);

                // Serialize m_PIECES
                writer.Write(m_PIECES);
                writer.Write(m_PIECESIsNull);

                // Serialize m_CUBE
                writer.Write(m_CUBE.ToString("0.################", NumberFormatInfo.InvariantInfo));
                writer.Write(m_CUBEIsNull);

                // Serialize m_SHIPMENT_SCANNED_DATETIME
                writer.Write(m_SHIPMENT_SCANNED_DATETIME.Ticks);
                writer.Write(m_SHIPMENT_SCANNED_DATETIMEIsNull);

                // Serialize m_MANUAL_ENTRY
                writer.Write(m_MANUAL_ENTRY == null);
                if(m_MANUAL_ENTRY != null)
                    writer.Write(m_MANUAL_ENTRY);
                writer.Write(m_MANUAL_ENTRYIsNull);

                // Serialize m_ACTUAL_PIECES
                writer.Write(m_ACTUAL_PIECES);
                writer.Write(m_ACTUAL_PIECESIsNull);

                // Serialize m_ACTUAL_WEIGHT
                writer.Write(m_ACTUAL_WEIGHT.ToString("0.################", NumberFormatInfo.InvariantInfo));
                writer.Write(m_ACTUAL_WEIGHTIsNull);

                // Serialize m_ACTUAL_CUBE
                writer.Write(m_ACTUAL_CUBE.ToString("0.################", NumberFormatInfo.InvariantInfo));
                writer.Write(m_ACTUAL_CUBEIsNull);

                // The scalar block is finished and then copied into the outer frame after its own
                // Int32 length. That length is what lets DeserializeValues read it as a separate
                // stream.
                writer.Flush();
                byte[] msGenBuffer = stream.ToArray();
                int ObjLen = msGenBuffer.Length;
                refWriter.Write(ObjLen);
                refWriter.Write(msGenBuffer, 0, msGenBuffer.Length);

                // Serialize m_References
                if(m_References != null)
                {
                    // The element count is followed by each reference's own frame. A null array
                    // writes -1 instead, which the reader turns back into null.
                    refWriter.Write(this.References.Length);
                    for(int i = 0; i < m_References.Length; i++)
                    {
                        // Children share this context, so a child reachable from several places is
                        // written in full once and as an index afterwards.
                        m_References[i].Serialize(refWriter, serializationContext);
                    }
                }
		  		  else
                    refWriter.Write(-1);

                // Serialize m_Details
                if(m_Details != null)
                {
                    refWriter.Write(this.Details.Length);
                    for(int i = 0; i < m_Details.Length; i++)
                    {
                        m_Details[i].Serialize(refWriter, serializationContext);
                    }
                }
		  		  else
                    refWriter.Write(-1);

                // Serialize m_Packages
                if(m_Packages != null)
                {
                    refWriter.Write(this.Packages.Length);
                    for(int i = 0; i < m_Packages.Length; i++)
                    {
                        m_Packages[i].Serialize(refWriter, serializationContext);
                    }
                }
		  		  else
                    refWriter.Write(-1);

                // Serialize m_ShipmentGC
                if(m_ShipmentGC != null)
                {
                    // ShipmentGC is always written, so every frame produced here matches the
                    // current layout read by the final branch of DeserializeValues.
                    refWriter.Write(this.ShipmentGC.Length);
                    for(int i = 0; i < m_ShipmentGC.Length; i++)
                    {
                        m_ShipmentGC[i].Serialize(refWriter, serializationContext);
                    }
                }
		  		  else
                    refWriter.Write(-1);

                // The outer frame holds the object index, the framed scalar block and all four
                // arrays, and it is written after its total length. Readers take exactly that many
                // bytes, so the next object in the parent stream starts right after.
                refWriter.Flush();
                byte[] buffer = refStream.ToArray();
                info.Write(buffer.Length);
                info.Write(buffer, 0, buffer.Length);
            }
        }

        /// <summary>
        /// Prints the raw stored values without checking the IsNull flags, so unset fields show
        /// their sentinels, such as -2147483648 for an unset id. Numbers and dates use the current
        /// culture here, unlike the invariant format used on the wire.
        /// </summary>
        public override string ToString()
        {
            string retVal = base.ToString()+"\n";
            retVal += "version = "+this.Version+"\n";
            retVal += "m_EM_SHIPMENT_ID = " + m_EM_SHIPMENT_ID+"\n";
            retVal += "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID+"\n";
            retVal += "m_CUSTOMER_ID = " + m_CUSTOMER_ID+"\n";
            retVal += "m_SHIPFROM_ALIAS = " + m_SHIPFROM_ALIAS+"\n";
            retVal += "m_SHIPTO_ALIAS = " + m_SHIPTO_ALIAS+"\n";
            retVal += "m_PICKUP_DATETIME = " + m_PICKUP_DATETIME+"\n";
            retVal += "m_DELIVERY_DATETIME = " + m_DELIVERY_DATETIME+"\n";
            retVal += "m_SHIPMENT_ID_NUMBER = " + m_SHIPMENT_ID_NUMBER+"\n";
            retVal += "m_WEIGHT = " + m_WEIGHT+"\n";
            retVal += "m_PIECES = " + m_PIECES+"\n";
            retVal += "m_CUBE = " + m_CUBE+"\n";
            retVal += "m_SHIPMENT_SCANNED_DATETIME = " + m_SHIPMENT_SCANNED_DATETIME+"\n";
            retVal += "m_MANUAL_ENTRY = " + m_MANUAL_ENTRY+"\n";
            retVal += "m_ACTUAL_PIECES = " + m_ACTUAL_PIECES+"\n";
            retVal += "m_ACTUAL_WEIGHT = " + m_ACTUAL_WEIGHT+"\n";
            retVal += "m_ACTUAL_CUBE = " + m_ACTUAL_CUBE+"\n";

            // Child text is appended directly, with no separator added between items.
            if(m_References != null)
            {
                foreach(ShipmentReference item in m_References)
                    retVal += item.ToString();
            }

            if(m_Details != null)
            {
                foreach(ShipmentDetail item in m_Details)
                    retVal += item.ToString();
            }

            if(m_Packages != null)
            {
                foreach(ShipmentPackage item in m_Packages)
                    retVal += item.ToString();
            }

            if(m_ShipmentGC != null)
            {
                foreach(MBLShipmentGC item in m_ShipmentGC)
                    retVal += item.ToString();
            }

            return retVal;
        }

        /// <summary>
        /// Checks this shipment's strings against fixed maximum lengths and throws on the first
        /// field over its limit. For example, a 31-character SHIPTO_ALIAS throws
        /// StringLengthException carrying limit 30 and length 31. Null strings always pass, and
        /// Serialize does not call this method.
        /// </summary>
        public override void Validate()
        {
            if(m_SHIPFROM_ALIAS != null && m_SHIPFROM_ALIAS.Length > 20)
                throw new PELVAVIO.Common.CompactFramework.StringLengthException(this.TypeName, this.Version, "m_SHIPFROM_ALIAS", 20, m_SHIPFROM_ALIAS.Length);

            if(m_SHIPTO_ALIAS != null && m_SHIPTO_ALIAS.Length > 30)
                throw new PELVAVIO.Common.CompactFramework.StringLengthException(this.TypeName, this.Version, "m_SHIPTO_ALIAS", 30, m_SHIPTO_ALIAS.Length);

            if(m_SHIPMENT_ID_NUMBER != null && m_SHIPMENT_ID_NUMBER.Length > 30)
                throw new PELVAVIO.Common.CompactFramework.StringLengthException(this.TypeName, this.Version, "m_SHIPMENT_ID_NUMBER", 30, m_SHIPMENT_ID_NUMBER.Length);

            // MANUAL_ENTRY may hold at most one character. Empty and null both pass.
            if(m_MANUAL_ENTRY != null && m_MANUAL_ENTRY.Length > 1)
                throw new PELVAVIO.Common.CompactFramework.StringLengthException(this.TypeName, this.Version, "m_MANUAL_ENTRY", 1, m_MANUAL_ENTRY.Length);

            // Children are checked only after every one of this shipment's own strings has passed,
            // so an error here comes from a child.
            if(m_References != null)
            {
                foreach(ShipmentReference item in m_References)
                    item.Validate();
            }

            if(m_Details != null)
            {
                foreach(ShipmentDetail item in m_Details)
                    item.Validate();
            }

            if(m_Packages != null)
            {
                foreach(ShipmentPackage item in m_Packages)
                    item.Validate();
            }

            if(m_ShipmentGC != null)
            {
                foreach(MBLShipmentGC item in m_ShipmentGC)
                    item.Validate();
            }
        }
    }
} 
