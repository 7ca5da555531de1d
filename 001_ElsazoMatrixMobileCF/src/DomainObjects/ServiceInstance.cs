/*
 * Holds one service-instance record as flat fields, most paired with an IsNull flag, and turns it
 * into and out of a nested, length-prefixed binary form. Writing always goes through
 * Serialize(writer, context). It emits an object id and, the first time a context sees the object,
 * a version-tagged field payload. GetObjectData and the one-argument Serialize wrap that call with
 * a fresh context. Reading runs the other way: the serialization constructor and both Deserialize
 * methods unwrap the outer length and id, and DeserializeValues resets every field and reads them
 * back in the order Serialize wrote them. Validate checks maximum string lengths on its own.
 */
using System;
using PELVAVIO.Common.CompactFramework;
using System.Globalization;
using System.Runtime.Serialization;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;
using System.IO;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
    
    /// <summary>
    /// Nullable values are held as a value field plus a separate bool flag. Value-type fields start
    /// at their type's MinValue and every flag starts true, so a fresh record reads as all-null.
    /// SERVICE_INSTANCE_ID, SERVICE_ID and CURRENT_STATE_TYPE_ID have no flag; they are written and
    /// read unconditionally.
    /// </summary>
    [Serializable()]
    public class ServiceInstance : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
    {
        
        private int m_SERVICE_INSTANCE_ID;
        private int m_SERVICE_ID;
        /// <summary>
        /// For value-type fields the flag is the only null marker. The number itself keeps whatever
        /// was last stored, which is Int32.MinValue until the first set.
        /// </summary>
        private int m_SERVICE_STATUS_TYPE_ID;
        private bool m_SERVICE_STATUS_TYPE_IDIsNull;
        /// <summary>
        /// String fields have two null markers: the reference itself and the flag below it. The
        /// property setter keeps them in step, but the flag's own public setter can change the flag
        /// alone, and Serialize writes both.
        /// </summary>
        private string m_DESCRIPTION;
        private bool m_DESCRIPTIONIsNull;
        private decimal m_AMOUNT;
        private bool m_AMOUNTIsNull;
        private decimal m_UNITS;
        private bool m_UNITSIsNull;
        private int m_UNITS_UOM_TYPE_ID;
        private bool m_UNITS_UOM_TYPE_IDIsNull;
        private int m_CURRENCY_TYPE_ID;
        private bool m_CURRENCY_TYPE_IDIsNull;
        private int m_REASON_CODE_ID;
        private bool m_REASON_CODE_IDIsNull;
        private string m_COMMENTS;
        private bool m_COMMENTSIsNull;
        private int m_CURRENT_STATE_TYPE_ID;
        private string m_AUTHOR;
        private bool m_AUTHORIsNull;
        private string m_UOM_SYMBOL;
        private bool m_UOM_SYMBOLIsNull;
        private string m_CURRENCY_CODE;
        private bool m_CURRENCY_CODEIsNull;
        private string m_CURRENCY_SYMBOL;
        private bool m_CURRENCY_SYMBOLIsNull;
        private int m_SERVICE_ENTITY_TYPE_ID;
        private bool m_SERVICE_ENTITY_TYPE_IDIsNull;
        private string m_MANUAL_ENTRY;
        private bool m_MANUAL_ENTRYIsNull;
        private int m_SERVICE_ENTITY_ID;
        private bool m_SERVICE_ENTITY_IDIsNull;
        
        /// <summary>
        /// Sets every field to its unset state: ids and numbers to their type's MinValue, strings
        /// to null, and every flag to true. The serialization constructor and DeserializeValues
        /// repeat the same reset, so a changed default must be changed in all three places to keep
        /// them alike.
        /// </summary>
        public ServiceInstance() : 
                base()
        {
            m_SERVICE_INSTANCE_ID = System.Int32.MinValue;
            m_SERVICE_ID = System.Int32.MinValue;
            m_SERVICE_STATUS_TYPE_ID = System.Int32.MinValue;
            m_SERVICE_STATUS_TYPE_IDIsNull = true;
            m_DESCRIPTION = null;
            m_DESCRIPTIONIsNull = true;
            m_AMOUNT = System.Decimal.MinValue;
            m_AMOUNTIsNull = true;
            m_UNITS = System.Decimal.MinValue;
            m_UNITSIsNull = true;
            m_UNITS_UOM_TYPE_ID = System.Int32.MinValue;
            m_UNITS_UOM_TYPE_IDIsNull = true;
            m_CURRENCY_TYPE_ID = System.Int32.MinValue;
            m_CURRENCY_TYPE_IDIsNull = true;
            m_REASON_CODE_ID = System.Int32.MinValue;
            m_REASON_CODE_IDIsNull = true;
            m_COMMENTS = null;
            m_COMMENTSIsNull = true;
            m_CURRENT_STATE_TYPE_ID = System.Int32.MinValue;
            m_AUTHOR = null;
            m_AUTHORIsNull = true;
            m_UOM_SYMBOL = null;
            m_UOM_SYMBOLIsNull = true;
            m_CURRENCY_CODE = null;
            m_CURRENCY_CODEIsNull = true;
            m_CURRENCY_SYMBOL = null;
            m_CURRENCY_SYMBOLIsNull = true;
            m_SERVICE_ENTITY_TYPE_ID = System.Int32.MinValue;
            m_SERVICE_ENTITY_TYPE_IDIsNull = true;
            m_MANUAL_ENTRY = null;
            m_MANUAL_ENTRYIsNull = true;
            m_SERVICE_ENTITY_ID = System.Int32.MinValue;
            m_SERVICE_ENTITY_IDIsNull = true;
        }
        
        /// <summary>
        /// Rebuilds an object from the "data" array that GetObjectData stores. The array holds an
        /// int record length and that many record bytes. Inside the record are a uint object id and
        /// then the length-prefixed field payload that DeserializeValues reads.
        /// </summary>
        public ServiceInstance(SerializationInfo info, StreamingContext context) : 
                base()
        {
            m_SERVICE_INSTANCE_ID = System.Int32.MinValue;
            m_SERVICE_ID = System.Int32.MinValue;
            m_SERVICE_STATUS_TYPE_ID = System.Int32.MinValue;
            m_SERVICE_STATUS_TYPE_IDIsNull = true;
            m_DESCRIPTION = null;
            m_DESCRIPTIONIsNull = true;
            m_AMOUNT = System.Decimal.MinValue;
            m_AMOUNTIsNull = true;
            m_UNITS = System.Decimal.MinValue;
            m_UNITSIsNull = true;
            m_UNITS_UOM_TYPE_ID = System.Int32.MinValue;
            m_UNITS_UOM_TYPE_IDIsNull = true;
            m_CURRENCY_TYPE_ID = System.Int32.MinValue;
            m_CURRENCY_TYPE_IDIsNull = true;
            m_REASON_CODE_ID = System.Int32.MinValue;
            m_REASON_CODE_IDIsNull = true;
            m_COMMENTS = null;
            m_COMMENTSIsNull = true;
            m_CURRENT_STATE_TYPE_ID = System.Int32.MinValue;
            m_AUTHOR = null;
            m_AUTHORIsNull = true;
            m_UOM_SYMBOL = null;
            m_UOM_SYMBOLIsNull = true;
            m_CURRENCY_CODE = null;
            m_CURRENCY_CODEIsNull = true;
            m_CURRENCY_SYMBOL = null;
            m_CURRENCY_SYMBOLIsNull = true;
            m_SERVICE_ENTITY_TYPE_ID = System.Int32.MinValue;
            m_SERVICE_ENTITY_TYPE_IDIsNull = true;
            m_MANUAL_ENTRY = null;
            m_MANUAL_ENTRYIsNull = true;
            m_SERVICE_ENTITY_ID = System.Int32.MinValue;
            m_SERVICE_ENTITY_IDIsNull = true;

            // serialized object will pass a byte array to us
            System.Byte[] data = (System.Byte[])info.GetValue("data", typeof(System.Byte[]));
                
            // Two readers are used because the first int is the length of the whole record written
            // by Serialize. Copying exactly that many bytes into a second stream keeps every later
            // read inside this record. UTF8Encoding(false, true) matches the writers and throws on
            // invalid byte sequences when strings are decoded.
            MemoryStream stream = new MemoryStream(data);
            BinaryReader reader = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
            int length = reader.ReadInt32();
            stream = new MemoryStream(reader.ReadBytes(length));
            reader = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
                
            // The id comes first in the record; the field payload and its own length follow and
            // are left for DeserializeValues.
            uint objectId = reader.ReadUInt32();
                
            // A fresh context means the id only has to be unique within this one array.
            // Registering this instance before DeserializeValues runs makes the id resolve to this
            // object for any lookup through the same context.
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(objectId, this);
                
            DeserializeValues(reader, serializationContext);
        }
        
        /// <summary>
        /// No IsNull flag backs this id, so an object whose id was never set is serialized with
        /// Int32.MinValue as an ordinary value.
        /// </summary>
        public System.Int32 SERVICE_INSTANCE_ID
        {
            get
            {
                return this.m_SERVICE_INSTANCE_ID;
            }
            set
            {
                this.m_SERVICE_INSTANCE_ID = value;
            }
        }
        
        /// <summary>
        /// Like SERVICE_INSTANCE_ID, this has no flag and travels as a plain Int32, with
        /// Int32.MinValue when unset.
        /// </summary>
        public System.Int32 SERVICE_ID
        {
            get
            {
                return this.m_SERVICE_ID;
            }
            set
            {
                this.m_SERVICE_ID = value;
            }
        }
        
        public System.Int32 SERVICE_STATUS_TYPE_ID
        {
            get
            {
                return this.m_SERVICE_STATUS_TYPE_ID;
            }
            // Storing any value, Int32.MinValue included, clears the null flag. To mark the field
            // null, set SERVICE_STATUS_TYPE_IDIsNull to true after this setter; the reverse order
            // leaves the flag false.
            set
            {
                this.m_SERVICE_STATUS_TYPE_ID = value;
                this.m_SERVICE_STATUS_TYPE_IDIsNull = false;
            }
        }
        
        public bool SERVICE_STATUS_TYPE_IDIsNull
        {
            get
            {
                return this.m_SERVICE_STATUS_TYPE_IDIsNull;
            }
            // Setting the flag leaves the stored number untouched. With the flag set true, the old
            // value stays in place, and Serialize still writes both.
            set
            {
                this.m_SERVICE_STATUS_TYPE_IDIsNull = value;
            }
        }
        
        public string DESCRIPTION
        {
            get
            {
                return this.m_DESCRIPTION;
            }
            // The flag follows the reference: a null assignment sets it true, and any non-null
            // string sets it false.
            set
            {
                this.m_DESCRIPTION = value;
                if ((m_DESCRIPTION == null))
                {
                    m_DESCRIPTIONIsNull = true;
                }
                else
                {
                    m_DESCRIPTIONIsNull = false;
                }
            }
        }
        
        public bool DESCRIPTIONIsNull
        {
            get
            {
                return this.m_DESCRIPTIONIsNull;
            }
            // Changing the flag alone can make it disagree with the reference, for example
            // non-null text with the flag true. Serialize writes the reference's null state and
            // this flag as separate items, and DeserializeValues restores both, so the
            // disagreement survives a round trip.
            set
            {
                this.m_DESCRIPTIONIsNull = value;
            }
        }
        
        /// <summary>
        /// Serialize stores this value as invariant-culture text with at most 16 fractional digits.
        /// So 12.50m comes back as 12.5, and digits past the sixteenth fractional place are rounded
        /// away.
        /// </summary>
        public System.Decimal AMOUNT
        {
            get
            {
                return this.m_AMOUNT;
            }
            set
            {
                this.m_AMOUNT = value;
                this.m_AMOUNTIsNull = false;
            }
        }
        
        public bool AMOUNTIsNull
        {
            get
            {
                return this.m_AMOUNTIsNull;
            }
            set
            {
                this.m_AMOUNTIsNull = value;
            }
        }
        
        /// <summary>
        /// Travels as invariant text in the same format as AMOUNT, with the same limit of 16
        /// fractional digits.
        /// </summary>
        public System.Decimal UNITS
        {
            get
            {
                return this.m_UNITS;
            }
            set
            {
                this.m_UNITS = value;
                this.m_UNITSIsNull = false;
            }
        }
        
        public bool UNITSIsNull
        {
            get
            {
                return this.m_UNITSIsNull;
            }
            set
            {
                this.m_UNITSIsNull = value;
            }
        }
        
        /// <summary>
        /// Like every Int32 field with a flag, this is written as four bytes followed by its flag,
        /// whether or not the flag is set.
        /// </summary>
        public System.Int32 UNITS_UOM_TYPE_ID
        {
            get
            {
                return this.m_UNITS_UOM_TYPE_ID;
            }
            set
            {
                this.m_UNITS_UOM_TYPE_ID = value;
                this.m_UNITS_UOM_TYPE_IDIsNull = false;
            }
        }
        
        public bool UNITS_UOM_TYPE_IDIsNull
        {
            get
            {
                return this.m_UNITS_UOM_TYPE_IDIsNull;
            }
            set
            {
                this.m_UNITS_UOM_TYPE_IDIsNull = value;
            }
        }
        
        public System.Int32 CURRENCY_TYPE_ID
        {
            get
            {
                return this.m_CURRENCY_TYPE_ID;
            }
            set
            {
                this.m_CURRENCY_TYPE_ID = value;
                this.m_CURRENCY_TYPE_IDIsNull = false;
            }
        }
        
        public bool CURRENCY_TYPE_IDIsNull
        {
            get
            {
                return this.m_CURRENCY_TYPE_IDIsNull;
            }
            set
            {
                this.m_CURRENCY_TYPE_IDIsNull = value;
            }
        }
        
        public System.Int32 REASON_CODE_ID
        {
            get
            {
                return this.m_REASON_CODE_ID;
            }
            set
            {
                this.m_REASON_CODE_ID = value;
                this.m_REASON_CODE_IDIsNull = false;
            }
        }
        
        public bool REASON_CODE_IDIsNull
        {
            get
            {
                return this.m_REASON_CODE_IDIsNull;
            }
            set
            {
                this.m_REASON_CODE_IDIsNull = value;
            }
        }
        
        /// <summary>
        /// Validate rejects COMMENTS longer than 255 characters; null always passes.
        /// </summary>
        public string COMMENTS
        {
            get
            {
                return this.m_COMMENTS;
            }
            set
            {
                this.m_COMMENTS = value;
                if ((m_COMMENTS == null))
                {
                    m_COMMENTSIsNull = true;
                }
                else
                {
                    m_COMMENTSIsNull = false;
                }
            }
        }
        
        public bool COMMENTSIsNull
        {
            get
            {
                return this.m_COMMENTSIsNull;
            }
            set
            {
                this.m_COMMENTSIsNull = value;
            }
        }
        
        /// <summary>
        /// Has no IsNull flag; it is written between COMMENTSIsNull and the AUTHOR fields in both
        /// layouts.
        /// </summary>
        public System.Int32 CURRENT_STATE_TYPE_ID
        {
            get
            {
                return this.m_CURRENT_STATE_TYPE_ID;
            }
            set
            {
                this.m_CURRENT_STATE_TYPE_ID = value;
            }
        }
        
        /// <summary>
        /// Validate caps AUTHOR at 30 characters, far below the 255 allowed for the other free-text
        /// fields.
        /// </summary>
        public string AUTHOR
        {
            get
            {
                return this.m_AUTHOR;
            }
            set
            {
                this.m_AUTHOR = value;
                if ((m_AUTHOR == null))
                {
                    m_AUTHORIsNull = true;
                }
                else
                {
                    m_AUTHORIsNull = false;
                }
            }
        }
        
        public bool AUTHORIsNull
        {
            get
            {
                return this.m_AUTHORIsNull;
            }
            set
            {
                this.m_AUTHORIsNull = value;
            }
        }
        
        /// <summary>
        /// Validate allows up to 255 characters here.
        /// </summary>
        public string UOM_SYMBOL
        {
            get
            {
                return this.m_UOM_SYMBOL;
            }
            set
            {
                this.m_UOM_SYMBOL = value;
                if ((m_UOM_SYMBOL == null))
                {
                    m_UOM_SYMBOLIsNull = true;
                }
                else
                {
                    m_UOM_SYMBOLIsNull = false;
                }
            }
        }
        
        public bool UOM_SYMBOLIsNull
        {
            get
            {
                return this.m_UOM_SYMBOLIsNull;
            }
            set
            {
                this.m_UOM_SYMBOLIsNull = value;
            }
        }
        
        /// <summary>
        /// Validate allows at most 3 characters, so a four-letter code fails there.
        /// </summary>
        public string CURRENCY_CODE
        {
            get
            {
                return this.m_CURRENCY_CODE;
            }
            set
            {
                this.m_CURRENCY_CODE = value;
                if ((m_CURRENCY_CODE == null))
                {
                    m_CURRENCY_CODEIsNull = true;
                }
                else
                {
                    m_CURRENCY_CODEIsNull = false;
                }
            }
        }
        
        public bool CURRENCY_CODEIsNull
        {
            get
            {
                return this.m_CURRENCY_CODEIsNull;
            }
            set
            {
                this.m_CURRENCY_CODEIsNull = value;
            }
        }
        
        /// <summary>
        /// Validate allows up to 255 characters here, independent of the 3-character limit on
        /// CURRENCY_CODE.
        /// </summary>
        public string CURRENCY_SYMBOL
        {
            get
            {
                return this.m_CURRENCY_SYMBOL;
            }
            set
            {
                this.m_CURRENCY_SYMBOL = value;
                if ((m_CURRENCY_SYMBOL == null))
                {
                    m_CURRENCY_SYMBOLIsNull = true;
                }
                else
                {
                    m_CURRENCY_SYMBOLIsNull = false;
                }
            }
        }
        
        public bool CURRENCY_SYMBOLIsNull
        {
            get
            {
                return this.m_CURRENCY_SYMBOLIsNull;
            }
            set
            {
                this.m_CURRENCY_SYMBOLIsNull = value;
            }
        }
        
        /// <summary>
        /// Written after CURRENCY_SYMBOLIsNull and before MANUAL_ENTRY in both layouts.
        /// </summary>
        public System.Int32 SERVICE_ENTITY_TYPE_ID
        {
            get
            {
                return this.m_SERVICE_ENTITY_TYPE_ID;
            }
            set
            {
                this.m_SERVICE_ENTITY_TYPE_ID = value;
                this.m_SERVICE_ENTITY_TYPE_IDIsNull = false;
            }
        }
        
        public bool SERVICE_ENTITY_TYPE_IDIsNull
        {
            get
            {
                return this.m_SERVICE_ENTITY_TYPE_IDIsNull;
            }
            set
            {
                this.m_SERVICE_ENTITY_TYPE_IDIsNull = value;
            }
        }
        
        /// <summary>
        /// Validate allows at most one character, so any two-character text fails there.
        /// </summary>
        public string MANUAL_ENTRY
        {
            get
            {
                return this.m_MANUAL_ENTRY;
            }
            set
            {
                this.m_MANUAL_ENTRY = value;
                if ((m_MANUAL_ENTRY == null))
                {
                    m_MANUAL_ENTRYIsNull = true;
                }
                else
                {
                    m_MANUAL_ENTRYIsNull = false;
                }
            }
        }
        
        public bool MANUAL_ENTRYIsNull
        {
            get
            {
                return this.m_MANUAL_ENTRYIsNull;
            }
            set
            {
                this.m_MANUAL_ENTRYIsNull = value;
            }
        }
        
        public System.Int32 SERVICE_ENTITY_ID
        {
            get
            {
                return this.m_SERVICE_ENTITY_ID;
            }
            set
            {
                this.m_SERVICE_ENTITY_ID = value;
                this.m_SERVICE_ENTITY_IDIsNull = false;
            }
        }
        
        public bool SERVICE_ENTITY_IDIsNull
        {
            get
            {
                return this.m_SERVICE_ENTITY_IDIsNull;
            }
            set
            {
                this.m_SERVICE_ENTITY_IDIsNull = value;
            }
        }
        /// <summary>
        /// Gets the type name of this class.
        /// It is used in serialization and validation code.
        /// </summary>
        public override string TypeName
        {
            // Validate passes this name together with Version into each StringLengthException it
            // throws.
            get
            {
                return "ServiceInstance";
            }
        }
        
        /// <summary>
        /// Gets the version of this class.
        /// It's used in serialization and validation code.
        /// </summary>
        public override string Version
        {
            get
            {
                return "2.1.0.0";
            }
        }
        
        /// <summary>
        /// Reads one record written by the one-argument Serialize into this existing instance: the
        /// outer length, then the object id, which is registered for this instance in a fresh
        /// context, then the field payload. Unlike the static overload, it never looks the id up.
        /// An id-only record would end the copied stream before the payload length, and the read
        /// would throw EndOfStreamException.
        /// </summary>
        public void Deserialize(System.IO.BinaryReader info)
        {
            // Reading exactly length bytes moves the caller's reader past the whole record,
            // however much DeserializeValues takes from the copy.
            int length = info.ReadInt32();
            MemoryStream stream = new MemoryStream(info.ReadBytes(length));
            BinaryReader reader = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
                
            uint objectId = reader.ReadUInt32();
                
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(objectId, this);
                
            DeserializeValues(reader, serializationContext);
        }
        
        /// <summary>
        /// Reads one record through a shared context, so an object already read through that
        /// context is reused rather than duplicated. For example, if an earlier record had id 3, a
        /// later id-only record with id 3 returns that same instance and reads no field data.
        /// </summary>
        public static ServiceInstance Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext)
        {
            int length = info.ReadInt32();
            MemoryStream stream = new MemoryStream(info.ReadBytes(length));
            // The parameter is rebound to a reader over the copied record. The caller's own reader
            // has already moved past the record's bytes.
            info = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
                
            uint objectId = info.ReadUInt32();
                
            // A null lookup result means the id is new. The cast throws InvalidCastException if
            // the id was registered for an object of another type.
            ServiceInstance obj = ((ServiceInstance)(serializationContext.GetObjectById(objectId)));
            if ((obj != null))
            {
                return obj;
            }
            else
            {
                // The new instance is registered before its values are read, just as Serialize
                // registers an object before writing it, so ids match on both sides of a shared
                // context.
                obj = new ServiceInstance();
                serializationContext.AddObject(objectId, obj);
                obj.DeserializeValues(info, serializationContext);
                return obj;
            }
        }
        
        /// <summary>
        /// Reads the payload that Serialize writes after the object id: an int length, then a
        /// version string and the fields in write order. Resetting first means any field the chosen
        /// layout does not read keeps its unset state rather than an older value from this
        /// instance.
        /// </summary>
        public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
        {
            m_SERVICE_INSTANCE_ID = System.Int32.MinValue;
            m_SERVICE_ID = System.Int32.MinValue;
            m_SERVICE_STATUS_TYPE_ID = System.Int32.MinValue;
            m_SERVICE_STATUS_TYPE_IDIsNull = true;
            m_DESCRIPTION = null;
            m_DESCRIPTIONIsNull = true;
            m_AMOUNT = System.Decimal.MinValue;
            m_AMOUNTIsNull = true;
            m_UNITS = System.Decimal.MinValue;
            m_UNITSIsNull = true;
            m_UNITS_UOM_TYPE_ID = System.Int32.MinValue;
            m_UNITS_UOM_TYPE_IDIsNull = true;
            m_CURRENCY_TYPE_ID = System.Int32.MinValue;
            m_CURRENCY_TYPE_IDIsNull = true;
            m_REASON_CODE_ID = System.Int32.MinValue;
            m_REASON_CODE_IDIsNull = true;
            m_COMMENTS = null;
            m_COMMENTSIsNull = true;
            m_CURRENT_STATE_TYPE_ID = System.Int32.MinValue;
            m_AUTHOR = null;
            m_AUTHORIsNull = true;
            m_UOM_SYMBOL = null;
            m_UOM_SYMBOLIsNull = true;
            m_CURRENCY_CODE = null;
            m_CURRENCY_CODEIsNull = true;
            m_CURRENCY_SYMBOL = null;
            m_CURRENCY_SYMBOLIsNull = true;
            m_SERVICE_ENTITY_TYPE_ID = System.Int32.MinValue;
            m_SERVICE_ENTITY_TYPE_IDIsNull = true;
            m_MANUAL_ENTRY = null;
            m_MANUAL_ENTRYIsNull = true;
            m_SERVICE_ENTITY_ID = System.Int32.MinValue;
            m_SERVICE_ENTITY_IDIsNull = true;
                
            // The payload is copied into its own stream, so reads stop at its length. Bytes after
            // the last field the chosen layout reads are left unread without harm.
            int length = reader.ReadInt32();
            MemoryStream stream = new MemoryStream(reader.ReadBytes(length));
            BinaryReader info = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
                
            // first read the version, so we can handle it properly
            string version = info.ReadString();
            if ((version == "2.0.0.0"))
            {
                m_SERVICE_INSTANCE_ID = info.ReadInt32();
                m_SERVICE_ID = info.ReadInt32();
                m_SERVICE_STATUS_TYPE_ID = info.ReadInt32();
                m_SERVICE_STATUS_TYPE_IDIsNull = info.ReadBoolean();
                // Each string field is stored as a bool that is true when the reference was null,
                // then the text only when that bool is false, then the separate IsNull flag. All
                // three reads are needed to stay in step with the writer.
                if ((info.ReadBoolean() == true))
                {
                    m_DESCRIPTION = null;
                }
                else
                {
                    m_DESCRIPTION = info.ReadString();
                }
                m_DESCRIPTIONIsNull = info.ReadBoolean();
                // The text was written with the invariant culture, so parsing must use the same
                // format. A culture whose decimal separator is not '.' would misread it.
                m_AMOUNT = decimal.Parse(info.ReadString(), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                m_AMOUNTIsNull = info.ReadBoolean();
                m_UNITS = decimal.Parse(info.ReadString(), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                m_UNITSIsNull = info.ReadBoolean();
                m_UNITS_UOM_TYPE_ID = info.ReadInt32();
                m_UNITS_UOM_TYPE_IDIsNull = info.ReadBoolean();
                m_CURRENCY_TYPE_ID = info.ReadInt32();
                m_CURRENCY_TYPE_IDIsNull = info.ReadBoolean();
                m_REASON_CODE_ID = info.ReadInt32();
                m_REASON_CODE_IDIsNull = info.ReadBoolean();
                if ((info.ReadBoolean() == true))
                {
                    m_COMMENTS = null;
                }
                else
                {
                    m_COMMENTS = info.ReadString();
                }
                m_COMMENTSIsNull = info.ReadBoolean();
                m_CURRENT_STATE_TYPE_ID = info.ReadInt32();
                if ((info.ReadBoolean() == true))
                {
                    m_AUTHOR = null;
                }
                else
                {
                    m_AUTHOR = info.ReadString();
                }
                m_AUTHORIsNull = info.ReadBoolean();
                if ((info.ReadBoolean() == true))
                {
                    m_UOM_SYMBOL = null;
                }
                else
                {
                    m_UOM_SYMBOL = info.ReadString();
                }
                m_UOM_SYMBOLIsNull = info.ReadBoolean();
                if ((info.ReadBoolean() == true))
                {
                    m_CURRENCY_CODE = null;
                }
                else
                {
                    m_CURRENCY_CODE = info.ReadString();
                }
                m_CURRENCY_CODEIsNull = info.ReadBoolean();
                if ((info.ReadBoolean() == true))
                {
                    m_CURRENCY_SYMBOL = null;
                }
                else
                {
                    m_CURRENCY_SYMBOL = info.ReadString();
                }
                m_CURRENCY_SYMBOLIsNull = info.ReadBoolean();
                m_SERVICE_ENTITY_TYPE_ID = info.ReadInt32();
                m_SERVICE_ENTITY_TYPE_IDIsNull = info.ReadBoolean();
                if ((info.ReadBoolean() == true))
                {
                    m_MANUAL_ENTRY = null;
                }
                else
                {
                    m_MANUAL_ENTRY = info.ReadString();
                }
                m_MANUAL_ENTRYIsNull = info.ReadBoolean();
            }
            else
            {
                m_SERVICE_INSTANCE_ID = info.ReadInt32();
                m_SERVICE_ID = info.ReadInt32();
                m_SERVICE_STATUS_TYPE_ID = info.ReadInt32();
                m_SERVICE_STATUS_TYPE_IDIsNull = info.ReadBoolean();
                if ((info.ReadBoolean() == true))
                {
                    m_DESCRIPTION = null;
                }
                else
                {
                    m_DESCRIPTION = info.ReadString();
                }
                m_DESCRIPTIONIsNull = info.ReadBoolean();
                m_AMOUNT = decimal.Parse(info.ReadString(), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                m_AMOUNTIsNull = info.ReadBoolean();
                m_UNITS = decimal.Parse(info.ReadString(), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                m_UNITSIsNull = info.ReadBoolean();
                m_UNITS_UOM_TYPE_ID = info.ReadInt32();
                m_UNITS_UOM_TYPE_IDIsNull = info.ReadBoolean();
                m_CURRENCY_TYPE_ID = info.ReadInt32();
                m_CURRENCY_TYPE_IDIsNull = info.ReadBoolean();
                m_REASON_CODE_ID = info.ReadInt32();
                m_REASON_CODE_IDIsNull = info.ReadBoolean();
                if ((info.ReadBoolean() == true))
                {
                    m_COMMENTS = null;
                }
                else
                {
                    m_COMMENTS = info.ReadString();
                }
                m_COMMENTSIsNull = info.ReadBoolean();
                m_CURRENT_STATE_TYPE_ID = info.ReadInt32();
                if ((info.ReadBoolean() == true))
                {
                    m_AUTHOR = null;
                }
                else
                {
                    m_AUTHOR = info.ReadString();
                }
                m_AUTHORIsNull = info.ReadBoolean();
                if ((info.ReadBoolean() == true))
                {
                    m_UOM_SYMBOL = null;
                }
                else
                {
                    m_UOM_SYMBOL = info.ReadString();
                }
                m_UOM_SYMBOLIsNull = info.ReadBoolean();
                if ((info.ReadBoolean() == true))
                {
                    m_CURRENCY_CODE = null;
                }
                else
                {
                    m_CURRENCY_CODE = info.ReadString();
                }
                m_CURRENCY_CODEIsNull = info.ReadBoolean();
                if ((info.ReadBoolean() == true))
                {
                    m_CURRENCY_SYMBOL = null;
                }
                else
                {
                    m_CURRENCY_SYMBOL = info.ReadString();
                }
                m_CURRENCY_SYMBOLIsNull = info.ReadBoolean();
                m_SERVICE_ENTITY_TYPE_ID = info.ReadInt32();
                m_SERVICE_ENTITY_TYPE_IDIsNull = info.ReadBoolean();
                if ((info.ReadBoolean() == true))
                {
                    m_MANUAL_ENTRY = null;
                }
                else
                {
                    m_MANUAL_ENTRY = info.ReadString();
                }
                m_MANUAL_ENTRYIsNull = info.ReadBoolean();
                m_SERVICE_ENTITY_ID = info.ReadInt32();
                m_SERVICE_ENTITY_IDIsNull = info.ReadBoolean();
            }
        }
        
        /// <summary>
        /// Runs the context-based Serialize with a fresh context and stores the bytes under "data",
        /// the key the serialization constructor reads. The stored array therefore begins with the
        /// record length, not with the payload.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream, new System.Text.UTF8Encoding(false, true));
            Serialize(writer, new DomainObjectSerializationContext());
            writer.Flush();
            info.AddValue("data", stream.ToArray(), typeof(System.Byte[]));
        }
        
        /// <summary>
        /// Writes this object as a standalone record using a fresh context. Write(byte[]) adds no
        /// length of its own, so the bytes on info are exactly what the instance Deserialize reads:
        /// outer length, id, payload length, payload.
        /// </summary>
        public void Serialize(System.IO.BinaryWriter info)
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream, new System.Text.UTF8Encoding(false, true));
            Serialize(writer, new DomainObjectSerializationContext());
            writer.Flush();
            info.Write(stream.ToArray());
        }
        
        /// <summary>
        /// Core writer shared by both wrappers. An object this context has already written is
        /// emitted as its id alone; a new one is registered under the context's next index and
        /// followed by its full payload. Every record is prefixed on info with its byte length, so
        /// readers can copy it out exactly.
        /// </summary>
        public void Serialize(System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext)
        {
            uint? objectId = serializationContext.GetObjectId(this);
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream, new System.Text.UTF8Encoding(false, true));
                
            // This is the id-only back-reference case. The static Deserialize resolves it from its
            // context without reading any fields.
            if ((objectId.HasValue == true))
            {
                writer.Write(objectId.Value);
                
                writer.Flush();
                byte[] bytes = stream.ToArray();
                info.Write(bytes.Length);
                info.Write(bytes, 0, bytes.Length);
            }
            else
            {
                // Registers this object, writes the index, then advances it; the post-increment
                // writes the old value. For example, with ObjectIndex at 5, this object is
                // registered as 5, 5 is written, and the next new object gets 6. Readers take this
                // id as a UInt32.
                serializationContext.AddObject(serializationContext.ObjectIndex, this);
                writer.Write(serializationContext.ObjectIndex++);
                
                // The payload is built in its own buffer first because its length must be written
                // before it; DeserializeValues reads that length.
                MemoryStream tmpStream = new MemoryStream();
                BinaryWriter tmpWriter = new BinaryWriter(tmpStream, new System.Text.UTF8Encoding(false, true));
                
                // The version leads the payload, and DeserializeValues reads it first to choose
                // the field layout.
                tmpWriter.Write(Version);
                tmpWriter.Write(m_SERVICE_INSTANCE_ID);
                tmpWriter.Write(m_SERVICE_ID);
                tmpWriter.Write(m_SERVICE_STATUS_TYPE_ID);
                tmpWriter.Write(m_SERVICE_STATUS_TYPE_IDIsNull);
                // A null string is written as true with no text, because
                // BinaryWriter.Write(string) rejects a null reference. The IsNull flag after it is
                // written separately.
                tmpWriter.Write((m_DESCRIPTION == null));
                if ((m_DESCRIPTION != null))
                {
                    tmpWriter.Write(m_DESCRIPTION);
                }
                tmpWriter.Write(m_DESCRIPTIONIsNull);
                // The format keeps up to 16 fractional digits and drops trailing zeros, so
                // 1234.5000m becomes "1234.5". The unset value Decimal.MinValue has no fraction,
                // so it becomes its full integer text and parses back unchanged.
                tmpWriter.Write(m_AMOUNT.ToString("0.################", System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                tmpWriter.Write(m_AMOUNTIsNull);
                tmpWriter.Write(m_UNITS.ToString("0.################", System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                tmpWriter.Write(m_UNITSIsNull);
                tmpWriter.Write(m_UNITS_UOM_TYPE_ID);
                tmpWriter.Write(m_UNITS_UOM_TYPE_IDIsNull);
                tmpWriter.Write(m_CURRENCY_TYPE_ID);
                tmpWriter.Write(m_CURRENCY_TYPE_IDIsNull);
                tmpWriter.Write(m_REASON_CODE_ID);
                tmpWriter.Write(m_REASON_CODE_IDIsNull);
                tmpWriter.Write((m_COMMENTS == null));
                if ((m_COMMENTS != null))
                {
                    tmpWriter.Write(m_COMMENTS);
                }
                tmpWriter.Write(m_COMMENTSIsNull);
                // CURRENT_STATE_TYPE_ID has no flag, so only its four bytes are written here.
                tmpWriter.Write(m_CURRENT_STATE_TYPE_ID);
                tmpWriter.Write((m_AUTHOR == null));
                if ((m_AUTHOR != null))
                {
                    tmpWriter.Write(m_AUTHOR);
                }
                tmpWriter.Write(m_AUTHORIsNull);
                tmpWriter.Write((m_UOM_SYMBOL == null));
                if ((m_UOM_SYMBOL != null))
                {
                    tmpWriter.Write(m_UOM_SYMBOL);
                }
                tmpWriter.Write(m_UOM_SYMBOLIsNull);
                tmpWriter.Write((m_CURRENCY_CODE == null));
                if ((m_CURRENCY_CODE != null))
                {
                    tmpWriter.Write(m_CURRENCY_CODE);
                }
                tmpWriter.Write(m_CURRENCY_CODEIsNull);
                tmpWriter.Write((m_CURRENCY_SYMBOL == null));
                if ((m_CURRENCY_SYMBOL != null))
                {
                    tmpWriter.Write(m_CURRENCY_SYMBOL);
                }
                tmpWriter.Write(m_CURRENCY_SYMBOLIsNull);
                tmpWriter.Write(m_SERVICE_ENTITY_TYPE_ID);
                tmpWriter.Write(m_SERVICE_ENTITY_TYPE_IDIsNull);
                tmpWriter.Write((m_MANUAL_ENTRY == null));
                if ((m_MANUAL_ENTRY != null))
                {
                    tmpWriter.Write(m_MANUAL_ENTRY);
                }
                tmpWriter.Write(m_MANUAL_ENTRYIsNull);
                tmpWriter.Write(m_SERVICE_ENTITY_ID);
                tmpWriter.Write(m_SERVICE_ENTITY_IDIsNull);
                
                tmpWriter.Flush();
                
                byte[] bytes = tmpStream.ToArray();
                int length = bytes.Length;
                writer.Write(length);
                writer.Write(bytes, 0, bytes.Length);
                
                writer.Flush();
                // The outer buffer now holds the id, the payload length and the payload. Its total
                // length goes onto info first.
                bytes = stream.ToArray();
                info.Write(bytes.Length);
                info.Write(bytes, 0, bytes.Length);
            }
        }
        
        /// <summary>
        /// Lists the base text, the Version and each field value, one per line. IsNull flags are
        /// not shown, so an unset number prints as its MinValue and a null string as empty text.
        /// Numbers here use the current culture, unlike the invariant text Serialize writes.
        /// </summary>
        public override string ToString()
        {
            string result = base.ToString() + "\n";
            result = result + "version = " + Version + "\n";
            result = result + "m_SERVICE_INSTANCE_ID = " + m_SERVICE_INSTANCE_ID + "\n";
            result = result + "m_SERVICE_ID = " + m_SERVICE_ID + "\n";
            result = result + "m_SERVICE_STATUS_TYPE_ID = " + m_SERVICE_STATUS_TYPE_ID + "\n";
            result = result + "m_DESCRIPTION = " + m_DESCRIPTION + "\n";
            result = result + "m_AMOUNT = " + m_AMOUNT + "\n";
            result = result + "m_UNITS = " + m_UNITS + "\n";
            result = result + "m_UNITS_UOM_TYPE_ID = " + m_UNITS_UOM_TYPE_ID + "\n";
            result = result + "m_CURRENCY_TYPE_ID = " + m_CURRENCY_TYPE_ID + "\n";
            result = result + "m_REASON_CODE_ID = " + m_REASON_CODE_ID + "\n";
            result = result + "m_COMMENTS = " + m_COMMENTS + "\n";
            result = result + "m_CURRENT_STATE_TYPE_ID = " + m_CURRENT_STATE_TYPE_ID + "\n";
            result = result + "m_AUTHOR = " + m_AUTHOR + "\n";
            result = result + "m_UOM_SYMBOL = " + m_UOM_SYMBOL + "\n";
            result = result + "m_CURRENCY_CODE = " + m_CURRENCY_CODE + "\n";
            result = result + "m_CURRENCY_SYMBOL = " + m_CURRENCY_SYMBOL + "\n";
            result = result + "m_SERVICE_ENTITY_TYPE_ID = " + m_SERVICE_ENTITY_TYPE_ID + "\n";
            result = result + "m_MANUAL_ENTRY = " + m_MANUAL_ENTRY + "\n";
            result = result + "m_SERVICE_ENTITY_ID = " + m_SERVICE_ENTITY_ID + "\n";
            return result;
        }
        
        /// <summary>
        /// Checks string lengths, counted in UTF-16 characters, against fixed limits in the order
        /// below, and throws StringLengthException at the first field over its limit. Null strings
        /// always pass. For example, a CURRENCY_CODE of "EURO" has length 4, above the limit of 3,
        /// so the exception carries "m_CURRENCY_CODE", 3 and 4.
        /// </summary>
        public override void Validate()
        {
            if (((m_DESCRIPTION != null) 
                        && (m_DESCRIPTION.Length > 255)))
            {
                throw new StringLengthException(TypeName, Version, "m_DESCRIPTION", 255, m_DESCRIPTION.Length);
            }
            if (((m_COMMENTS != null) 
                        && (m_COMMENTS.Length > 255)))
            {
                throw new StringLengthException(TypeName, Version, "m_COMMENTS", 255, m_COMMENTS.Length);
            }
            if (((m_AUTHOR != null) 
                        && (m_AUTHOR.Length > 30)))
            {
                throw new StringLengthException(TypeName, Version, "m_AUTHOR", 30, m_AUTHOR.Length);
            }
            if (((m_UOM_SYMBOL != null) 
                        && (m_UOM_SYMBOL.Length > 255)))
            {
                throw new StringLengthException(TypeName, Version, "m_UOM_SYMBOL", 255, m_UOM_SYMBOL.Length);
            }
            if (((m_CURRENCY_CODE != null) 
                        && (m_CURRENCY_CODE.Length > 3)))
            {
                throw new StringLengthException(TypeName, Version, "m_CURRENCY_CODE", 3, m_CURRENCY_CODE.Length);
            }
            if (((m_CURRENCY_SYMBOL != null) 
                        && (m_CURRENCY_SYMBOL.Length > 255)))
            {
                throw new StringLengthException(TypeName, Version, "m_CURRENCY_SYMBOL", 255, m_CURRENCY_SYMBOL.Length);
            }
            // MANUAL_ENTRY is the last check, so it is reached only when every earlier string is
            // within its limit.
            if (((m_MANUAL_ENTRY != null) 
                        && (m_MANUAL_ENTRY.Length > 1)))
            {
                throw new StringLengthException(TypeName, Version, "m_MANUAL_ENTRY", 1, m_MANUAL_ENTRY.Length);
            }
        }
    }
}
