/*
 * Holds one record of ids, retry counters, a process state, a processed timestamp and an author,
 * and converts it to and from a length-prefixed binary layout. Serialize(writer, context) produces
 * that layout, and the static Deserialize with DeserializeValues reads it back. GetObjectData with
 * the SerializationInfo constructor, and the one-argument Serialize and Deserialize, wrap the same
 * layout around a fresh DomainObjectSerializationContext. The context maps ids to instances: the
 * first write of an object in a context emits its full fields under a new id, and later writes in
 * the same context emit only the id. Int32.MinValue and DateTime.MinValue act as unset defaults,
 * and two fields carry separate IsNull flags.
 */
namespace Elsazo.MatrixMobile.CF.DomainObjects {
    
    
    /// <summary>
    /// Standard core object with strongly typed members and basic functions.
    /// </summary>
    [global::System.Serializable()]
    public class EAIDocument : global::PELVAVIO.Common.CompactFramework.DomainObject, global::System.Runtime.Serialization.ISerializable, global::PELVAVIO.Common.CompactFramework.IBinarySerializable {
        
        /// <summary>
        /// Int32.MinValue here, and in the other int fields, is the unset default set by both
        /// constructors and by DeserializeValues. This field has no IsNull companion, so on the
        /// wire an unset value cannot be told apart from a stored Int32.MinValue.
        /// </summary>
        private int m_EAI_DOCUMENT_ID;

        private int m_EAI_DOCUMENT_TYPE_ID;

        private int m_MAX_RETRY_COUNT;

        /// <summary>
        /// Kept apart from m_MAX_RETRY_COUNT. The number is written and read even when this flag is
        /// true, so callers must check the flag before trusting the number.
        /// </summary>
        private bool m_MAX_RETRY_COUNTIsNull;

        private int m_RETRY_COUNT;

        private int m_PROCESS_STATE_TYPE_ID;

        private global::System.DateTime m_PROCESSED_DATETIME;

        /// <summary>
        /// Same pairing as the retry flag: PROCESSED_DATETIME is always serialized as ticks, and
        /// this flag is written right after it.
        /// </summary>
        private bool m_PROCESSED_DATETIMEIsNull;

        private string m_CREATION_AUTHOR;

        /// <summary>
        /// Initializes a new <see cref="EAIDocument"/> instance.
        /// </summary>
        public EAIDocument() {
            // These defaults are repeated in the deserialization constructor and at the start of
            // DeserializeValues, so a change here must be copied to both.
            m_EAI_DOCUMENT_ID = global::System.Int32.MinValue;
            m_EAI_DOCUMENT_TYPE_ID = global::System.Int32.MinValue;
            m_MAX_RETRY_COUNT = global::System.Int32.MinValue;
            
            m_MAX_RETRY_COUNTIsNull = true;
            m_RETRY_COUNT = global::System.Int32.MinValue;
            m_PROCESS_STATE_TYPE_ID = global::System.Int32.MinValue;
            m_PROCESSED_DATETIME = global::System.DateTime.MinValue;
            
            m_PROCESSED_DATETIMEIsNull = true;
            m_CREATION_AUTHOR = null;
            
        }

        /// <summary>
        /// Initializes a new <see cref="EAIDocument"/> instance when being deserialized.
        /// </summary>
        public EAIDocument(global::PELVAVIO.Common.CompactFramework.SerializationInfo info, global::PELVAVIO.Common.CompactFramework.StreamingContext context) {
            m_EAI_DOCUMENT_ID = global::System.Int32.MinValue;
            m_EAI_DOCUMENT_TYPE_ID = global::System.Int32.MinValue;
            m_MAX_RETRY_COUNT = global::System.Int32.MinValue;
            
            m_MAX_RETRY_COUNTIsNull = true;
            m_RETRY_COUNT = global::System.Int32.MinValue;
            m_PROCESS_STATE_TYPE_ID = global::System.Int32.MinValue;
            m_PROCESSED_DATETIME = global::System.DateTime.MinValue;
            
            m_PROCESSED_DATETIMEIsNull = true;
            m_CREATION_AUTHOR = null;
            
            // Reconstruct object
            byte[] data = (byte[]) info.GetValue("data", typeof(byte[]));
            // The stored bytes are the output of GetObjectData: an Int32 length, then a main block
            // that starts with this object's UInt32 id.
            global::System.IO.MemoryStream memStream = new global::System.IO.MemoryStream(data);
            global::System.IO.BinaryReader reader = new global::System.IO.BinaryReader(memStream, new global::System.Text.UTF8Encoding(false, true));
            // Only the first headerLength bytes after the prefix form the main block, and nothing
            // past them is read.
            int headerLength = reader.ReadInt32();
            memStream = new global::System.IO.MemoryStream(reader.ReadBytes(headerLength));
            reader = new System.IO.BinaryReader(memStream, new global::System.Text.UTF8Encoding(false, true));
            uint id = reader.ReadUInt32();
            global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext = new global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext();
            // Registering before DeserializeValues mirrors the static Deserialize, which also adds
            // the object to the context before reading its fields.
            serializationContext.AddObject(id, this);
            DeserializeValues(reader, serializationContext);
        }

        /// <summary>
        /// Get or set this class instance EAI_DOCUMENT_ID.
        /// </summary>
        public int EAI_DOCUMENT_ID {
            get {
                return m_EAI_DOCUMENT_ID;
            }
            set {
                m_EAI_DOCUMENT_ID = value;
            }
        }

        /// <summary>
        /// Get or set this class instance EAI_DOCUMENT_TYPE_ID.
        /// </summary>
        public int EAI_DOCUMENT_TYPE_ID {
            get {
                return m_EAI_DOCUMENT_TYPE_ID;
            }
            set {
                m_EAI_DOCUMENT_TYPE_ID = value;
            }
        }

        /// <summary>
        /// Get or set this class instance MAX_RETRY_COUNT.
        /// </summary>
        public int MAX_RETRY_COUNT {
            get {
                return m_MAX_RETRY_COUNT;
            }
            set {
                // Assigning a value always marks it as present. To mark it null again,
                // MAX_RETRY_COUNTIsNull must be set to true, which leaves the old number in place.
                m_MAX_RETRY_COUNT = value;
                m_MAX_RETRY_COUNTIsNull = false;
            }
        }

        /// <summary>
        /// Get whether the value of MAX_RETRY_COUNT is null.
        /// </summary>
        public bool MAX_RETRY_COUNTIsNull {
            get {
                return m_MAX_RETRY_COUNTIsNull;
            }
            set {
                m_MAX_RETRY_COUNTIsNull = value;
            }
        }

        /// <summary>
        /// Get or set this class instance RETRY_COUNT.
        /// </summary>
        public int RETRY_COUNT {
            get {
                return m_RETRY_COUNT;
            }
            set {
                m_RETRY_COUNT = value;
            }
        }

        /// <summary>
        /// Get or set this class instance PROCESS_STATE_TYPE_ID.
        /// </summary>
        public int PROCESS_STATE_TYPE_ID {
            get {
                return m_PROCESS_STATE_TYPE_ID;
            }
            set {
                m_PROCESS_STATE_TYPE_ID = value;
            }
        }

        /// <summary>
        /// Get or set this class instance PROCESSED_DATETIME.
        /// </summary>
        public global::System.DateTime PROCESSED_DATETIME {
            get {
                return m_PROCESSED_DATETIME;
            }
            set {
                m_PROCESSED_DATETIME = value;
                // As with MAX_RETRY_COUNT, any assigned date clears the null flag, even
                // DateTime.MinValue.
                m_PROCESSED_DATETIMEIsNull = false;
            }
        }

        /// <summary>
        /// Get whether the value of PROCESSED_DATETIME is null.
        /// </summary>
        public bool PROCESSED_DATETIMEIsNull {
            get {
                return m_PROCESSED_DATETIMEIsNull;
            }
            set {
                m_PROCESSED_DATETIMEIsNull = value;
            }
        }

        /// <summary>
        /// Get or set this class instance CREATION_AUTHOR.
        /// </summary>
        public string CREATION_AUTHOR {
            get {
                return m_CREATION_AUTHOR;
            }
            set {
                m_CREATION_AUTHOR = value;
            }
        }

        public override string TypeName {
            get {
                return "EAIDocument";
            }
        }

        /// <summary>
        /// Written as the first string of every full field block, and read back by
        /// DeserializeValues before the fields.
        /// </summary>
        public override string Version {
            get {
                return "1.0.0.0";
            }
        }

        /// <summary>
        /// Starts a new context, so the stream's id is mapped to this existing instance. It expects
        /// the full form that Serialize(writer) produces, not an id-only reference.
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
        /// Reads one length-prefixed main block and replaces info with a reader over that block
        /// alone. The caller's stream therefore advances by exactly 4 + headerLength bytes,
        /// whatever the block contains.
        /// </summary>
        public static global::Elsazo.MatrixMobile.CF.DomainObjects.EAIDocument Deserialize(global::System.IO.BinaryReader info, global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext) {
            int headerLength = info.ReadInt32();
            global::System.IO.MemoryStream memStream = new global::System.IO.MemoryStream(info.ReadBytes(headerLength));
            info = new global::System.IO.BinaryReader(memStream, new global::System.Text.UTF8Encoding(false, true));
            uint id = info.ReadUInt32();
            object deserializedObject = serializationContext.GetObjectById(id);
            // An id already in the context means this block is the 4-byte reference form written
            // on a repeat Serialize. The earlier instance is returned and no field data is read.
            if ((null != deserializedObject)) {
                return ((global::Elsazo.MatrixMobile.CF.DomainObjects.EAIDocument) (deserializedObject));
            }
            global::Elsazo.MatrixMobile.CF.DomainObjects.EAIDocument obj = new global::Elsazo.MatrixMobile.CF.DomainObjects.EAIDocument();
            // Added before DeserializeValues, so any later reference to the same id in this
            // context yields this instance.
            serializationContext.AddObject(id, obj);
            obj.DeserializeValues(info, serializationContext);
            return obj;
        }

        /// <summary>
        /// Expects a reader positioned just after the id inside a main block. It reads an Int32
        /// size, isolates that many bytes as the field block, and parses the fields in exactly the
        /// order Serialize wrote them.
        /// </summary>
        public virtual void DeserializeValues(global::System.IO.BinaryReader reader, global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext) {
            m_EAI_DOCUMENT_ID = global::System.Int32.MinValue;
            m_EAI_DOCUMENT_TYPE_ID = global::System.Int32.MinValue;
            m_MAX_RETRY_COUNT = global::System.Int32.MinValue;
            
            m_MAX_RETRY_COUNTIsNull = true;
            m_RETRY_COUNT = global::System.Int32.MinValue;
            m_PROCESS_STATE_TYPE_ID = global::System.Int32.MinValue;
            m_PROCESSED_DATETIME = global::System.DateTime.MinValue;
            
            m_PROCESSED_DATETIMEIsNull = true;
            m_CREATION_AUTHOR = null;
            
            int headerLength = reader.ReadInt32();
            global::System.IO.MemoryStream memStream = new global::System.IO.MemoryStream(reader.ReadBytes(headerLength));
            global::System.IO.BinaryReader subReader = new global::System.IO.BinaryReader(memStream, new global::System.Text.UTF8Encoding(false, true));
            string version = subReader.ReadString();
            bool isNull;
            m_EAI_DOCUMENT_ID = subReader.ReadInt32();
            m_EAI_DOCUMENT_TYPE_ID = subReader.ReadInt32();
            m_MAX_RETRY_COUNT = subReader.ReadInt32();
            m_MAX_RETRY_COUNTIsNull = subReader.ReadBoolean();
            m_RETRY_COUNT = subReader.ReadInt32();
            m_PROCESS_STATE_TYPE_ID = subReader.ReadInt32();
            // Only Ticks are stored, so the DateTimeKind of the original value is not kept, and a
            // value read back has Kind Unspecified.
            m_PROCESSED_DATETIME = new global::System.DateTime(subReader.ReadInt64());
            m_PROCESSED_DATETIMEIsNull = subReader.ReadBoolean();
            // A true marker means the author was null and no string follows, so the string read
            // must be skipped.
            isNull = subReader.ReadBoolean();
            m_CREATION_AUTHOR = isNull==false ? subReader.ReadString() : null;
            subReader = reader;
        }

        /// <summary>
        /// Method used during the .Net binary serialization process.
        /// </summary>
        public void GetObjectData(global::PELVAVIO.Common.CompactFramework.SerializationInfo info, global::PELVAVIO.Common.CompactFramework.StreamingContext context) {
            // Serialize object
            global::System.IO.MemoryStream memStream = new global::System.IO.MemoryStream();
            global::System.IO.BinaryWriter writer = new global::System.IO.BinaryWriter(memStream, new global::System.Text.UTF8Encoding(false, true));
            // A fresh context guarantees the full form, never an id-only reference, which is what
            // the SerializationInfo constructor needs to read fields.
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
            // BinaryWriter.Write(byte[]) adds no length of its own. The Int32 prefix already sits
            // at the start of the copied bytes, matching what Deserialize(reader) reads first.
            info.Write(memStream.ToArray());
        }

        public void Serialize(global::System.IO.BinaryWriter info, global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext) {
            global::System.Nullable<uint> key;
            key = serializationContext.GetObjectId(this);
            // Main memory block
            global::System.IO.MemoryStream memStream = new global::System.IO.MemoryStream();
            global::System.IO.BinaryWriter writer = new global::System.IO.BinaryWriter(memStream, new global::System.Text.UTF8Encoding(false, true));
            // Main binary content
            bool flag = !key.HasValue;
            // The object was already written in this context, so the main block is only the 4-byte
            // id and the caller's stream receives 8 bytes in all.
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
                // Registration comes before the fields are written, and the index is
                // post-incremented, so the next new object in this context gets the following
                // number.
                serializationContext.AddObject(serializationContext.@ObjectIndex, this);
                writer.Write((serializationContext.@ObjectIndex++));
                // Element version first
                global::System.IO.MemoryStream subMemStream = new global::System.IO.MemoryStream();
                global::System.IO.BinaryWriter subWriter = new global::System.IO.BinaryWriter(subMemStream, new global::System.Text.UTF8Encoding(false, true));
                // This order is the wire format. Reordering, adding or removing a write here must
                // be matched in DeserializeValues, or every later field is misread.
                subWriter.Write(Version);
                subWriter.Write(m_EAI_DOCUMENT_ID);
                subWriter.Write(m_EAI_DOCUMENT_TYPE_ID);
                subWriter.Write(m_MAX_RETRY_COUNT);
                subWriter.Write(m_MAX_RETRY_COUNTIsNull);
                subWriter.Write(m_RETRY_COUNT);
                subWriter.Write(m_PROCESS_STATE_TYPE_ID);
                subWriter.Write(m_PROCESSED_DATETIME.Ticks);
                subWriter.Write(m_PROCESSED_DATETIMEIsNull);
                // The marker is true for null, the reverse of a has-value flag. DeserializeValues
                // reads the string only when the marker is false.
                subWriter.Write((m_CREATION_AUTHOR == null));
                if ((m_CREATION_AUTHOR != null)) {
                    subWriter.Write(m_CREATION_AUTHOR);
                }
                subWriter.Flush();
                byte[] referenceCacheMemBlock = subMemStream.ToArray();
                // Write mem block size
                int memBlockSize = referenceCacheMemBlock.Length;
                // The size lets DeserializeValues cut out exactly the field block with ReadBytes.
                writer.Write(memBlockSize);
                writer.Write(referenceCacheMemBlock, 0, referenceCacheMemBlock.Length);
                writer.Flush();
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
            // Lists each field on its own line after the base text. The IsNull flags are not
            // shown, so the output does not reveal whether a MinValue entry is marked null.
            string s = (base.ToString() + "\n");
            s = (s + ("version = " + (Version + "\n")));
            s = s + ("m_EAI_DOCUMENT_ID = " + (m_EAI_DOCUMENT_ID + "\n"));
            s = s + ("m_EAI_DOCUMENT_TYPE_ID = " + (m_EAI_DOCUMENT_TYPE_ID + "\n"));
            s = s + ("m_MAX_RETRY_COUNT = " + (m_MAX_RETRY_COUNT + "\n"));
            s = s + ("m_RETRY_COUNT = " + (m_RETRY_COUNT + "\n"));
            s = s + ("m_PROCESS_STATE_TYPE_ID = " + (m_PROCESS_STATE_TYPE_ID + "\n"));
            s = s + ("m_PROCESSED_DATETIME = " + (m_PROCESSED_DATETIME + "\n"));
            s = s + ("m_CREATION_AUTHOR = " + (m_CREATION_AUTHOR + "\n"));
            return s;
        }

        /// <summary>
        /// Method to validate all properties on this class instance.
        /// </summary>
        public override void Validate() {
        }
    }
}
