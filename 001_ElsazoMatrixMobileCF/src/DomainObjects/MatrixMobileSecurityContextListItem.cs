/*
 * Holds one security context entry with ids, business unit name and description, cost center code
 * and creation timestamp, plus an array of CustomerName children. It converts the whole graph to
 * and from a length-prefixed binary layout. Serialize(writer, context) writes a field block, then
 * a customer count and each child using the same context. DeserializeValues reads the field block
 * from an isolated sub-stream, then switches back to the main-block reader for the children. The
 * context numbers objects, so an object written again becomes an id-only reference. Validate
 * enforces string length limits and then validates every customer.
 */
namespace Elsazo.MatrixMobile.CF.DomainObjects {
    
    
    /// <summary>
    /// Standard core object with strongly typed members and basic functions.
    /// </summary>
    [global::System.Serializable()]
    public class MatrixMobileSecurityContextListItem : global::PELVAVIO.Common.CompactFramework.DomainObject, global::System.Runtime.Serialization.ISerializable, global::PELVAVIO.Common.CompactFramework.IBinarySerializable {
        
        private int m_MATRIX_SECURITY_CONTEXT_ID;

        /// <summary>
        /// Paired with m_BUSINESS_UNIT_NAMEIsNull. Both are serialized: the string behind its own
        /// null marker, and the flag separately, so the two can disagree once the flag is set
        /// directly.
        /// </summary>
        private string m_BUSINESS_UNIT_NAME;

        private bool m_BUSINESS_UNIT_NAMEIsNull;

        private int m_BUSINESS_UNIT_ID;

        private int m_CUSTOMER_ID;

        /// <summary>
        /// Has no IsNull companion; null is carried only by the marker boolean written before the
        /// string.
        /// </summary>
        private string m_COST_CENTER_CODE;

        private int m_LANE_SET_ID;

        /// <summary>
        /// Has no null flag. DateTime.MinValue is the unset default and is written like any other
        /// value.
        /// </summary>
        private global::System.DateTime m_CREATION_DATETIME;

        private string m_BUSINESS_UNIT_DESCRIPTION;

        private bool m_BUSINESS_UNIT_DESCRIPTIONIsNull;

        /// <summary>
        /// Null and empty are distinct: null is written as count -1 and read back as null, while an
        /// empty array is written as count 0 and read back as an empty array. Elements are expected
        /// to be non-null, since Serialize, ToString and Validate call members on each one.
        /// </summary>
        private global::Elsazo.MatrixMobile.CF.DomainObjects.CustomerName[] m_Customers;

        /// <summary>
        /// Initializes a new <see cref="MatrixMobileSecurityContextListItem"/> instance.
        /// </summary>
        public MatrixMobileSecurityContextListItem() {
            // These defaults are repeated in the deserialization constructor and at the top of
            // DeserializeValues, so a change must be made in all three places.
            m_MATRIX_SECURITY_CONTEXT_ID = global::System.Int32.MinValue;
            m_BUSINESS_UNIT_NAME = null;
            
            m_BUSINESS_UNIT_NAMEIsNull = true;
            m_BUSINESS_UNIT_ID = global::System.Int32.MinValue;
            m_CUSTOMER_ID = global::System.Int32.MinValue;
            m_COST_CENTER_CODE = null;
            
            m_LANE_SET_ID = global::System.Int32.MinValue;
            m_CREATION_DATETIME = global::System.DateTime.MinValue;
            m_BUSINESS_UNIT_DESCRIPTION = null;
            
            m_BUSINESS_UNIT_DESCRIPTIONIsNull = true;
            m_Customers = null;
            
        }

        /// <summary>
        /// Initializes a new <see cref="MatrixMobileSecurityContextListItem"/> instance when being deserialized.
        /// </summary>
        public MatrixMobileSecurityContextListItem(global::PELVAVIO.Common.CompactFramework.SerializationInfo info, global::PELVAVIO.Common.CompactFramework.StreamingContext context) {
            m_MATRIX_SECURITY_CONTEXT_ID = global::System.Int32.MinValue;
            m_BUSINESS_UNIT_NAME = null;
            
            m_BUSINESS_UNIT_NAMEIsNull = true;
            m_BUSINESS_UNIT_ID = global::System.Int32.MinValue;
            m_CUSTOMER_ID = global::System.Int32.MinValue;
            m_COST_CENTER_CODE = null;
            
            m_LANE_SET_ID = global::System.Int32.MinValue;
            m_CREATION_DATETIME = global::System.DateTime.MinValue;
            m_BUSINESS_UNIT_DESCRIPTION = null;
            
            m_BUSINESS_UNIT_DESCRIPTIONIsNull = true;
            m_Customers = null;
            
            // Reconstruct object
            byte[] data = (byte[]) info.GetValue("data", typeof(byte[]));
            global::System.IO.MemoryStream memStream = new global::System.IO.MemoryStream(data);
            global::System.IO.BinaryReader reader = new global::System.IO.BinaryReader(memStream, new global::System.Text.UTF8Encoding(false, true));
            // data holds an Int32 length and a main block, as produced by GetObjectData; the inner
            // reader starts at the UInt32 id.
            int headerLength = reader.ReadInt32();
            memStream = new global::System.IO.MemoryStream(reader.ReadBytes(headerLength));
            reader = new System.IO.BinaryReader(memStream, new global::System.Text.UTF8Encoding(false, true));
            uint id = reader.ReadUInt32();
            global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext = new global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext();
            // Registered before DeserializeValues, so a lookup of this id in the context while the
            // children are read returns this instance.
            serializationContext.AddObject(id, this);
            DeserializeValues(reader, serializationContext);
        }

        /// <summary>
        /// Get or set this class instance MATRIX_SECURITY_CONTEXT_ID.
        /// </summary>
        public int MATRIX_SECURITY_CONTEXT_ID {
            get {
                return m_MATRIX_SECURITY_CONTEXT_ID;
            }
            set {
                m_MATRIX_SECURITY_CONTEXT_ID = value;
            }
        }

        /// <summary>
        /// Get or set this class instance BUSINESS_UNIT_NAME.
        /// </summary>
        public string BUSINESS_UNIT_NAME {
            get {
                return m_BUSINESS_UNIT_NAME;
            }
            set {
                m_BUSINESS_UNIT_NAME = value;
                // Keeps the flag in step with the string on every assignment. An empty string
                // counts as present; only null marks it null.
                if ((value == null)) {
                    m_BUSINESS_UNIT_NAMEIsNull = true;
                }
                else {
                    m_BUSINESS_UNIT_NAMEIsNull = false;
                }
            }
        }

        /// <summary>
        /// Get whether the value of BUSINESS_UNIT_NAME is null.
        /// </summary>
        public bool BUSINESS_UNIT_NAMEIsNull {
            get {
                return m_BUSINESS_UNIT_NAMEIsNull;
            }
            set {
                // Sets the flag alone. The string keeps its value, and both are serialized as they
                // stand.
                m_BUSINESS_UNIT_NAMEIsNull = value;
            }
        }

        /// <summary>
        /// Get or set this class instance BUSINESS_UNIT_ID.
        /// </summary>
        public int BUSINESS_UNIT_ID {
            get {
                return m_BUSINESS_UNIT_ID;
            }
            set {
                m_BUSINESS_UNIT_ID = value;
            }
        }

        /// <summary>
        /// Get or set this class instance CUSTOMER_ID.
        /// </summary>
        public int CUSTOMER_ID {
            get {
                return m_CUSTOMER_ID;
            }
            set {
                m_CUSTOMER_ID = value;
            }
        }

        /// <summary>
        /// Get or set this class instance COST_CENTER_CODE.
        /// </summary>
        public string COST_CENTER_CODE {
            get {
                return m_COST_CENTER_CODE;
            }
            set {
                m_COST_CENTER_CODE = value;
            }
        }

        /// <summary>
        /// Get or set this class instance LANE_SET_ID.
        /// </summary>
        public int LANE_SET_ID {
            get {
                return m_LANE_SET_ID;
            }
            set {
                m_LANE_SET_ID = value;
            }
        }

        /// <summary>
        /// Get or set this class instance CREATION_DATETIME.
        /// </summary>
        public global::System.DateTime CREATION_DATETIME {
            get {
                return m_CREATION_DATETIME;
            }
            set {
                m_CREATION_DATETIME = value;
            }
        }

        /// <summary>
        /// Get or set this class instance BUSINESS_UNIT_DESCRIPTION.
        /// </summary>
        public string BUSINESS_UNIT_DESCRIPTION {
            get {
                return m_BUSINESS_UNIT_DESCRIPTION;
            }
            set {
                m_BUSINESS_UNIT_DESCRIPTION = value;
                if ((value == null)) {
                    m_BUSINESS_UNIT_DESCRIPTIONIsNull = true;
                }
                else {
                    m_BUSINESS_UNIT_DESCRIPTIONIsNull = false;
                }
            }
        }

        /// <summary>
        /// Get whether the value of BUSINESS_UNIT_DESCRIPTION is null.
        /// </summary>
        public bool BUSINESS_UNIT_DESCRIPTIONIsNull {
            get {
                return m_BUSINESS_UNIT_DESCRIPTIONIsNull;
            }
            set {
                m_BUSINESS_UNIT_DESCRIPTIONIsNull = value;
            }
        }

        /// <summary>
        /// Get or set the array containing this class instance Customers.
        /// </summary>
        public global::Elsazo.MatrixMobile.CF.DomainObjects.CustomerName[] Customers {
            get {
                return m_Customers;
            }
            set {
                // Stores the given array reference as is, so later changes to the caller's array
                // show up here and in the next Serialize.
                m_Customers = value;
            }
        }

        /// <summary>
        /// Passed by Validate to StringLengthException to identify the failing type.
        /// </summary>
        public override string TypeName {
            get {
                return "MatrixMobileSecurityContextListItem";
            }
        }

        /// <summary>
        /// Written as the first string of every field block and read first by DeserializeValues.
        /// </summary>
        public override string Version {
            get {
                return "1.0.0.0";
            }
        }

        /// <summary>
        /// Creates a new context holding only this instance, so the customers are read against a
        /// table that contains just this object.
        /// </summary>
        public void Deserialize(global::System.IO.BinaryReader info) {
            int headerLength = info.ReadInt32();
            global::System.IO.MemoryStream memStream = new global::System.IO.MemoryStream(info.ReadBytes(headerLength));
            global::System.IO.BinaryReader reader = new global::System.IO.BinaryReader(memStream, new global::System.Text.UTF8Encoding(false, true));
            uint id = reader.ReadUInt32();
            global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext = new global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext();
            serializationContext.AddObject(id, this);
            DeserializeValues(reader, serializationContext);
        }

        /// <summary>
        /// Consumes exactly one Int32 length plus that many bytes from the caller's stream.
        /// Everything, the children included, is then read from the isolated block.
        /// </summary>
        public static global::Elsazo.MatrixMobile.CF.DomainObjects.MatrixMobileSecurityContextListItem Deserialize(global::System.IO.BinaryReader info, global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext) {
            int headerLength = info.ReadInt32();
            global::System.IO.MemoryStream memStream = new global::System.IO.MemoryStream(info.ReadBytes(headerLength));
            info = new global::System.IO.BinaryReader(memStream, new global::System.Text.UTF8Encoding(false, true));
            uint id = info.ReadUInt32();
            // A known id marks the id-only reference form. The instance built earlier in this
            // context is returned, and its customers are not read again.
            object deserializedObject = serializationContext.GetObjectById(id);
            if ((null != deserializedObject)) {
                return ((global::Elsazo.MatrixMobile.CF.DomainObjects.MatrixMobileSecurityContextListItem) (deserializedObject));
            }
            global::Elsazo.MatrixMobile.CF.DomainObjects.MatrixMobileSecurityContextListItem obj = new global::Elsazo.MatrixMobile.CF.DomainObjects.MatrixMobileSecurityContextListItem();
            // Added before DeserializeValues, so lookups of this id made while the customers are
            // read find this object.
            serializationContext.AddObject(id, obj);
            obj.DeserializeValues(info, serializationContext);
            return obj;
        }

        /// <summary>
        /// The reader must be inside a main block, just after the id. It reads an Int32 size and a
        /// field block of that size, then, still in the main block, an Int32 customer count and
        /// each customer.
        /// </summary>
        public virtual void DeserializeValues(global::System.IO.BinaryReader reader, global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext) {
            m_MATRIX_SECURITY_CONTEXT_ID = global::System.Int32.MinValue;
            m_BUSINESS_UNIT_NAME = null;
            
            m_BUSINESS_UNIT_NAMEIsNull = true;
            m_BUSINESS_UNIT_ID = global::System.Int32.MinValue;
            m_CUSTOMER_ID = global::System.Int32.MinValue;
            m_COST_CENTER_CODE = null;
            
            m_LANE_SET_ID = global::System.Int32.MinValue;
            m_CREATION_DATETIME = global::System.DateTime.MinValue;
            m_BUSINESS_UNIT_DESCRIPTION = null;
            
            m_BUSINESS_UNIT_DESCRIPTIONIsNull = true;
            m_Customers = null;
            
            // Only the field block goes to subReader; the customer data after it stays on reader.
            int headerLength = reader.ReadInt32();
            global::System.IO.MemoryStream memStream = new global::System.IO.MemoryStream(reader.ReadBytes(headerLength));
            global::System.IO.BinaryReader subReader = new global::System.IO.BinaryReader(memStream, new global::System.Text.UTF8Encoding(false, true));
            string version = subReader.ReadString();
            bool isNull;
            int count;
            int i;
            bool flag = false;
            m_MATRIX_SECURITY_CONTEXT_ID = subReader.ReadInt32();
            // Each string is preceded by a marker that is true when the string was null. A false
            // marker means a length-prefixed string follows.
            isNull = subReader.ReadBoolean();
            m_BUSINESS_UNIT_NAME = isNull==false ? subReader.ReadString() : null;
            // The IsNull flag is stored separately from the string's own marker, so it is restored
            // exactly as written even if it disagrees with the string.
            m_BUSINESS_UNIT_NAMEIsNull = subReader.ReadBoolean();
            m_BUSINESS_UNIT_ID = subReader.ReadInt32();
            m_CUSTOMER_ID = subReader.ReadInt32();
            isNull = subReader.ReadBoolean();
            m_COST_CENTER_CODE = isNull==false ? subReader.ReadString() : null;
            m_LANE_SET_ID = subReader.ReadInt32();
            // Only ticks are stored, so the original DateTimeKind is not restored.
            m_CREATION_DATETIME = new global::System.DateTime(subReader.ReadInt64());
            isNull = subReader.ReadBoolean();
            m_BUSINESS_UNIT_DESCRIPTION = isNull==false ? subReader.ReadString() : null;
            m_BUSINESS_UNIT_DESCRIPTIONIsNull = subReader.ReadBoolean();
            // From here on, reads come from the main block, because Serialize writes the customer
            // count and elements after the field block, not inside it.
            subReader = reader;
            m_Customers = null;
            count = subReader.ReadInt32();
            // Any negative count leaves m_Customers null; Serialize writes -1 for this case. A
            // count of zero gives an empty array.
            flag = (count < 0);
            if ( !flag) {
                m_Customers = new global::Elsazo.MatrixMobile.CF.DomainObjects.CustomerName[count];
                for (i = 0; (i < count); i = (i + 1)) {
                    // Each element is read from the same main-block reader with the same context
                    // that Serialize used, which keeps object ids in one numbering.
                    m_Customers[i] = global::Elsazo.MatrixMobile.CF.DomainObjects.CustomerName.Deserialize(subReader, serializationContext);
                }
            }
        }

        /// <summary>
        /// Method used during the .Net binary serialization process.
        /// </summary>
        public void GetObjectData(global::PELVAVIO.Common.CompactFramework.SerializationInfo info, global::PELVAVIO.Common.CompactFramework.StreamingContext context) {
            // Serialize object
            global::System.IO.MemoryStream memStream = new global::System.IO.MemoryStream();
            global::System.IO.BinaryWriter writer = new global::System.IO.BinaryWriter(memStream, new global::System.Text.UTF8Encoding(false, true));
            // A fresh context means this object is always stored in full form, which the
            // SerializationInfo constructor needs.
            Serialize(writer, new global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext());
            writer.Flush();
            info.AddValue("data", memStream.ToArray(), typeof(byte[]));
        }

        public void Serialize(global::System.IO.BinaryWriter info) {
            // Serialize object
            global::System.IO.MemoryStream memStream = new global::System.IO.MemoryStream();
            global::System.IO.BinaryWriter writer = new global::System.IO.BinaryWriter(memStream, new global::System.Text.UTF8Encoding(false, true));
            Serialize(writer, new global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext());
            writer.Flush();
            // Write(byte[]) adds no prefix of its own. The bytes already start with the Int32
            // length that Deserialize(reader) reads first.
            info.Write(memStream.ToArray());
        }

        /// <summary>
        /// For an object with one customer, the main block holds the id, the field block size, the
        /// field block, the count 1, and then that customer's own length-prefixed output. The
        /// caller's stream receives an Int32 length of that main block followed by the block.
        /// </summary>
        public void Serialize(global::System.IO.BinaryWriter info, global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext) {
            global::System.Nullable<uint> key;
            key = serializationContext.GetObjectId(this);
            // Main memory block
            global::System.IO.MemoryStream memStream = new global::System.IO.MemoryStream();
            global::System.IO.BinaryWriter writer = new global::System.IO.BinaryWriter(memStream, new global::System.Text.UTF8Encoding(false, true));
            // Main binary content
            bool flag = !key.HasValue;
            // The object is already registered, so only the 4-byte id is written: the caller gets
            // 8 bytes, and no fields or customers are repeated.
            if ( !flag) {
                writer.Write(key.Value);
                writer.Flush();
                byte[] referenceCacheMemBlock = memStream.ToArray();
                // Write main memory block size
                info.Write(referenceCacheMemBlock.Length);
                // Write main memory block
                info.Write(referenceCacheMemBlock, 0, referenceCacheMemBlock.Length);
            }
            else {
                // Registering before the customers are written means any later Serialize of this
                // object in the same context emits only the id.
                serializationContext.AddObject(serializationContext.@ObjectIndex, this);
                writer.Write((serializationContext.@ObjectIndex++));
                // Element version first
                global::System.IO.MemoryStream subMemStream = new global::System.IO.MemoryStream();
                global::System.IO.BinaryWriter subWriter = new global::System.IO.BinaryWriter(subMemStream, new global::System.Text.UTF8Encoding(false, true));
                subWriter.Write(Version);
                subWriter.Write(m_MATRIX_SECURITY_CONTEXT_ID);
                // True means null and no string follows; DeserializeValues reads the string only
                // when the marker is false.
                subWriter.Write((m_BUSINESS_UNIT_NAME == null));
                if ((m_BUSINESS_UNIT_NAME != null)) {
                    subWriter.Write(m_BUSINESS_UNIT_NAME);
                }
                subWriter.Write(m_BUSINESS_UNIT_NAMEIsNull);
                subWriter.Write(m_BUSINESS_UNIT_ID);
                subWriter.Write(m_CUSTOMER_ID);
                subWriter.Write((m_COST_CENTER_CODE == null));
                if ((m_COST_CENTER_CODE != null)) {
                    subWriter.Write(m_COST_CENTER_CODE);
                }
                subWriter.Write(m_LANE_SET_ID);
                subWriter.Write(m_CREATION_DATETIME.Ticks);
                subWriter.Write((m_BUSINESS_UNIT_DESCRIPTION == null));
                if ((m_BUSINESS_UNIT_DESCRIPTION != null)) {
                    subWriter.Write(m_BUSINESS_UNIT_DESCRIPTION);
                }
                subWriter.Write(m_BUSINESS_UNIT_DESCRIPTIONIsNull);
                subWriter.Flush();
                byte[] referenceCacheMemBlock = subMemStream.ToArray();
                // Write mem block size
                int memBlockSize = referenceCacheMemBlock.Length;
                writer.Write(memBlockSize);
                // The customers go after the field block, directly into the main block, which is
                // why DeserializeValues switches back to the outer reader for them.
                writer.Write(referenceCacheMemBlock, 0, referenceCacheMemBlock.Length);
                if ((m_Customers != null)) {
                    // The count comes first so the reader can size its array before reading the
                    // elements.
                    writer.Write(Customers.Length);
                    for (int i = 0; (i < m_Customers.Length); i = (i + 1)) {
                        m_Customers[i].Serialize(writer, serializationContext);
                    }
                }
                else {
                    // -1 records a null array, distinct from 0 for an empty one.
                    writer.Write(-1);
                }
                writer.Flush();
                // Taken after all customers are written, so the length prefix sent to info covers
                // the children too.
                byte[] mainMemBlock = memStream.ToArray();
                // Write main memory block size
                info.Write(mainMemBlock.Length);
                // Write main memory block
                info.Write(mainMemBlock, 0, mainMemBlock.Length);
            }
        }

        /// <summary>
        /// Returns a <see cref="String"/> that describes the type.
        /// </summary>
        public override string ToString() {
            // Appends each customer's ToString after the fields. The IsNull flags are not shown.
            string s = (base.ToString() + "\n");
            s = (s + ("version = " + (Version + "\n")));
            global::Elsazo.MatrixMobile.CF.DomainObjects.CustomerName o;
            s = s + ("m_MATRIX_SECURITY_CONTEXT_ID = " + (m_MATRIX_SECURITY_CONTEXT_ID + "\n"));
            s = s + ("m_BUSINESS_UNIT_NAME = " + (m_BUSINESS_UNIT_NAME + "\n"));
            s = s + ("m_BUSINESS_UNIT_ID = " + (m_BUSINESS_UNIT_ID + "\n"));
            s = s + ("m_CUSTOMER_ID = " + (m_CUSTOMER_ID + "\n"));
            s = s + ("m_COST_CENTER_CODE = " + (m_COST_CENTER_CODE + "\n"));
            s = s + ("m_LANE_SET_ID = " + (m_LANE_SET_ID + "\n"));
            s = s + ("m_CREATION_DATETIME = " + (m_CREATION_DATETIME + "\n"));
            s = s + ("m_BUSINESS_UNIT_DESCRIPTION = " + (m_BUSINESS_UNIT_DESCRIPTION + "\n"));
            if ( (m_Customers != null)) {
                global::Elsazo.MatrixMobile.CF.DomainObjects.CustomerName[] arrayref = m_Customers;
                int elementcount = arrayref.Length;
                for (int index = 0; index < elementcount; index++) {
                    o = arrayref[index];
                    s = (s + o.ToString());
                }
            }
            return s;
        }

        /// <summary>
        /// Method to validate all properties on this class instance.
        /// </summary>
        public override void Validate() {
            // Limits are 50 characters for the name, 12 for the cost center code and 30 for the
            // description, and null strings pass. For example, a 13-character cost center code
            // throws StringLengthException with limit 12 and length 13. The checks run in this
            // order and stop at the first failure.
            if ((( (m_BUSINESS_UNIT_NAME != null) 
                        && (m_BUSINESS_UNIT_NAME.Length > 50)) 
                        == true)) {
                throw new global::PELVAVIO.Common.CompactFramework.StringLengthException(TypeName, Version, "m_BUSINESS_UNIT_NAME", 50, m_BUSINESS_UNIT_NAME.Length);
            }
            if ((( (m_COST_CENTER_CODE != null) 
                        && (m_COST_CENTER_CODE.Length > 12)) 
                        == true)) {
                throw new global::PELVAVIO.Common.CompactFramework.StringLengthException(TypeName, Version, "m_COST_CENTER_CODE", 12, m_COST_CENTER_CODE.Length);
            }
            if ((( (m_BUSINESS_UNIT_DESCRIPTION != null) 
                        && (m_BUSINESS_UNIT_DESCRIPTION.Length > 30)) 
                        == true)) {
                throw new global::PELVAVIO.Common.CompactFramework.StringLengthException(TypeName, Version, "m_BUSINESS_UNIT_DESCRIPTION", 30, m_BUSINESS_UNIT_DESCRIPTION.Length);
            }
            // Customers are validated only after this object's own fields pass, and the first
            // failing customer throws. A null array is skipped.
            if ((m_Customers != null)) {
                global::Elsazo.MatrixMobile.CF.DomainObjects.CustomerName[] arrayref = m_Customers;
                int elementcount = arrayref.Length;
                for (int index = 0; index < elementcount; index++) {
                    global::Elsazo.MatrixMobile.CF.DomainObjects.CustomerName item = arrayref[index];
                    item.Validate();
                }
            }
        }
    }
}
