/*
 * Holds a consolidation document record with a list of shipment consolidations, and converts it to
 * and from a length-prefixed binary form. Most fields come in pairs: a value and a separate IsNull
 * flag, which are stored and sent independently. Serialize writes an object index, then a
 * versioned record of the scalar fields, then the child array. DeserializeValues reads the same
 * layout back in the same order. A DomainObjectSerializationContext maps indexes to objects, so an
 * object met a second time in one pass is written, and read back, as a bare index rather than a
 * full copy.
 */
namespace Elsazo.MatrixMobile.CF.DomainObjects {
    using System;
    using PELVAVIO.Common.CompactFramework;
    
    
    /// <summary>
    /// Supports two serialization routes. The SerializationInfo constructor and GetObjectData store
    /// the whole binary block under the key "data". The Serialize and Deserialize overloads that
    /// take only a writer or reader stream the same block directly.
    /// </summary>
    [System.Serializable]
    public class ShipmentConsolDoc : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable {
        
        /// <summary>
        /// Nullable fields pair a value with an IsNull flag. The flag is kept and serialized
        /// separately from the value, so a caller that sets the flag directly can make it disagree
        /// with whether the value is actually null.
        /// </summary>
        private string m_HANDHELD_EQUIPMENT_ID;
        
        private bool m_HANDHELD_EQUIPMENT_IDIsNull;
        
        /// <summary>
        /// AUTHOR has no IsNull companion; only the null marker written before the string records
        /// whether it is absent.
        /// </summary>
        private string m_AUTHOR;
        
        private string m_COMMENTS;
        
        private bool m_COMMENTSIsNull;
        
        /// <summary>
        /// The consolidation time, procedure type and location entity have no IsNull flag, so an
        /// unset value can only be recognised by its MinValue sentinel.
        /// </summary>
        private System.DateTime m_CONSOLIDATION_DATETIME;
        
        private int m_CONSOLIDATION_PROCEDURE_TYPE_ID;
        
        private int m_MTI;
        
        private bool m_MTIIsNull;
        
        private int m_LOCATION_ENTITY_ID;
        
        private int m_SOURCE_TYPE_ID;
        
        private bool m_SOURCE_TYPE_IDIsNull;
        
        private string m_CONVEYANCE_ID_NUMBER;

        private bool m_CONVEYANCE_ID_NUMBERIsNull;

        private string m_CONVEYANCE_SCAC;

        private bool m_CONVEYANCE_SCACIsNull;

        private string m_SEAL_NUMBER;
        
        private bool m_SEAL_NUMBERIsNull;
        
        private int m_TOTAL_PIECES;
        
        private bool m_TOTAL_PIECESIsNull;
        
        private double m_TOTAL_WEIGHT;
        
        private bool m_TOTAL_WEIGHTIsNull;
        
        private int m_CONVEYANCE_TYPE_ID;

        private bool m_CONVEYANCE_TYPE_IDIsNull;

        private double m_CONVEYANCE_CUBE;
        
        private bool m_CONVEYANCE_CUBEIsNull;
        
        private string m_CARRIER_SCAC;

        private bool m_CARRIER_SCACIsNull;

        /// <summary>
        /// Child records, serialized after the scalar record and outside it. A null array and an
        /// empty array survive a round trip as distinct states (count -1 versus 0).
        /// </summary>
        private ShipmentConsolidation[] m_SHIPMENT_CONSOLIDATIONS;
        
        /// <summary>
        /// Starts every field at its "empty" state: null strings, MinValue for numbers and dates,
        /// and every IsNull flag true. Both constructors and DeserializeValues repeat this same
        /// reset.
        /// </summary>
        public ShipmentConsolDoc() {
            this.m_HANDHELD_EQUIPMENT_ID = null;
            this.m_HANDHELD_EQUIPMENT_IDIsNull = true;
            this.m_AUTHOR = null;
            this.m_COMMENTS = null;
            this.m_COMMENTSIsNull = true;
            this.m_CONSOLIDATION_DATETIME = System.DateTime.MinValue;
            // Int32.MinValue (-2147483648) and Double.MinValue serve as sentinels for "no value".
            // For fields without an IsNull flag, this sentinel is the only empty marker.
            this.m_CONSOLIDATION_PROCEDURE_TYPE_ID = System.Int32.MinValue;
            this.m_MTI = System.Int32.MinValue;
            this.m_MTIIsNull = true;
            this.m_LOCATION_ENTITY_ID = System.Int32.MinValue;
            this.m_SOURCE_TYPE_ID = System.Int32.MinValue;
            this.m_SOURCE_TYPE_IDIsNull = true;
            this.m_CONVEYANCE_ID_NUMBER = null;
            this.m_CONVEYANCE_ID_NUMBERIsNull = true;
            this.m_CONVEYANCE_SCAC = null;
            this.m_CONVEYANCE_SCACIsNull = true;
            this.m_SEAL_NUMBER = null;
            this.m_SEAL_NUMBERIsNull = true;
            this.m_TOTAL_PIECES = System.Int32.MinValue;
            this.m_TOTAL_PIECESIsNull = true;
            this.m_TOTAL_WEIGHT = System.Double.MinValue;
            this.m_TOTAL_WEIGHTIsNull = true;
            this.m_CONVEYANCE_TYPE_ID = System.Int32.MinValue;
            this.m_CONVEYANCE_TYPE_IDIsNull = true;
            this.m_CONVEYANCE_CUBE = System.Double.MinValue;
            this.m_CONVEYANCE_CUBEIsNull = true;
            this.m_CARRIER_SCAC = null;
            this.m_CARRIER_SCACIsNull = true;
            this.m_SHIPMENT_CONSOLIDATIONS = null;
        }
        
		/// <summary>
		/// Rebuilds the object from the byte block that GetObjectData stored. It expects the same
		/// framing Serialize writes: an int32 length, then that many bytes holding a uint32 object
		/// index followed by the record.
		/// </summary>
		public ShipmentConsolDoc(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context) {
            this.m_HANDHELD_EQUIPMENT_ID = null;
            this.m_HANDHELD_EQUIPMENT_IDIsNull = true;
            this.m_AUTHOR = null;
            this.m_COMMENTS = null;
            this.m_COMMENTSIsNull = true;
            this.m_CONSOLIDATION_DATETIME = System.DateTime.MinValue;
            this.m_CONSOLIDATION_PROCEDURE_TYPE_ID = System.Int32.MinValue;
            this.m_MTI = System.Int32.MinValue;
            this.m_MTIIsNull = true;
            this.m_LOCATION_ENTITY_ID = System.Int32.MinValue;
            this.m_SOURCE_TYPE_ID = System.Int32.MinValue;
            this.m_SOURCE_TYPE_IDIsNull = true;
            this.m_CONVEYANCE_ID_NUMBER = null;
            this.m_CONVEYANCE_ID_NUMBERIsNull = true;
            this.m_CONVEYANCE_SCAC = null;
            this.m_CONVEYANCE_SCACIsNull = true;
            this.m_SEAL_NUMBER = null;
            this.m_SEAL_NUMBERIsNull = true;
            this.m_TOTAL_PIECES = System.Int32.MinValue;
            this.m_TOTAL_PIECESIsNull = true;
            this.m_TOTAL_WEIGHT = System.Double.MinValue;
            this.m_TOTAL_WEIGHTIsNull = true;
            this.m_CONVEYANCE_TYPE_ID = System.Int32.MinValue;
            this.m_CONVEYANCE_TYPE_IDIsNull = true;
            this.m_CONVEYANCE_CUBE = System.Double.MinValue;
            this.m_CONVEYANCE_CUBEIsNull = true;
            this.m_CARRIER_SCAC = null;
            this.m_CARRIER_SCACIsNull = true;
            this.m_SHIPMENT_CONSOLIDATIONS = null;
            // A missing or non-byte "data" entry fails here, in the cast or the lookup, before any
            // field is read.
            byte[] tempArray = ((byte[])(info.GetValue("data", typeof(byte[]))));
            System.IO.MemoryStream m = new System.IO.MemoryStream(tempArray);
            // UTF8Encoding(false, true) omits a byte-order mark and throws on invalid byte
            // sequences, so corrupt string data raises an exception instead of being silently
            // replaced.
            System.IO.BinaryReader reader = new System.IO.BinaryReader(m, new System.Text.UTF8Encoding(false, true));
            int length = reader.ReadInt32();
            // Re-wraps only the length-prefixed payload, so later reads cannot run past this
            // object's block into whatever follows it.
            m = new System.IO.MemoryStream(reader.ReadBytes(length));
            reader = new System.IO.BinaryReader(m, new System.Text.UTF8Encoding(false, true));
            uint objectIndex = reader.ReadUInt32();
            // A fresh context is created and this instance is registered under its own index, so a
            // child that refers back to that index resolves to this object. Objects from other
            // deserialization passes are not shared.
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(objectIndex, this);
            this.DeserializeValues(reader, serializationContext);
        }
        
        public string HANDHELD_EQUIPMENT_ID {
            get {
                return this.m_HANDHELD_EQUIPMENT_ID;
            }
            // Setting a string derives the IsNull flag from the value: null sets it true, and
            // anything else (including an empty string) sets it false.
            set {
                this.m_HANDHELD_EQUIPMENT_ID = value;
				if (value == null) {
					this.m_HANDHELD_EQUIPMENT_IDIsNull = true;
				} else {
					this.m_HANDHELD_EQUIPMENT_IDIsNull = false;
				}
				
            }
        }
        
        /// <summary>
        /// Writes the flag alone without touching the stored string. Setting it true leaves the old
        /// value in place, and both are serialized as they stand.
        /// </summary>
        public bool HANDHELD_EQUIPMENT_IDIsNull {
            get {
                return this.m_HANDHELD_EQUIPMENT_IDIsNull;
            }
            set {
                this.m_HANDHELD_EQUIPMENT_IDIsNull = value;
            }
        }
        
        public string AUTHOR {
            get {
                return this.m_AUTHOR;
            }
            set {
                this.m_AUTHOR = value;
            }
        }
        
        public string COMMENTS {
            get {
                return this.m_COMMENTS;
            }
            set {
                this.m_COMMENTS = value;
				if (value == null) {
					this.m_COMMENTSIsNull = true;
				} else {
					this.m_COMMENTSIsNull = false;
				}
				
            }
        }
        
        public bool COMMENTSIsNull {
            get {
                return this.m_COMMENTSIsNull;
            }
            set {
                this.m_COMMENTSIsNull = value;
            }
        }
        
        public System.DateTime CONSOLIDATION_DATETIME {
            get {
                return this.m_CONSOLIDATION_DATETIME;
            }
            set {
                this.m_CONSOLIDATION_DATETIME = value;
            }
        }
        
        public int CONSOLIDATION_PROCEDURE_TYPE_ID {
            get {
                return this.m_CONSOLIDATION_PROCEDURE_TYPE_ID;
            }
            set {
                this.m_CONSOLIDATION_PROCEDURE_TYPE_ID = value;
            }
        }
        
        public int MTI {
            get {
                return this.m_MTI;
            }
            // For value-typed fields, any assignment marks the value present, even if it equals
            // the MinValue sentinel. Only setting MTIIsNull back to true marks it absent again.
            set {
                this.m_MTI = value;
                this.m_MTIIsNull = false;
            }
        }
        
        public bool MTIIsNull {
            get {
                return this.m_MTIIsNull;
            }
            set {
                this.m_MTIIsNull = value;
            }
        }
        
        public int LOCATION_ENTITY_ID {
            get {
                return this.m_LOCATION_ENTITY_ID;
            }
            set {
                this.m_LOCATION_ENTITY_ID = value;
            }
        }
        
        public int SOURCE_TYPE_ID {
            get {
                return this.m_SOURCE_TYPE_ID;
            }
            set {
                this.m_SOURCE_TYPE_ID = value;
                this.m_SOURCE_TYPE_IDIsNull = false;
            }
        }
        
        public bool SOURCE_TYPE_IDIsNull {
            get {
                return this.m_SOURCE_TYPE_IDIsNull;
            }
            set {
                this.m_SOURCE_TYPE_IDIsNull = value;
            }
        }
        
        public string CONVEYANCE_ID_NUMBER {
            get {
                return this.m_CONVEYANCE_ID_NUMBER;
            }
            set {
                this.m_CONVEYANCE_ID_NUMBER = value;
				if (value == null) {
					this.m_CONVEYANCE_ID_NUMBERIsNull = true;
				} else {
					this.m_CONVEYANCE_ID_NUMBERIsNull = false;
				}
				
            }
        }
        
        public bool CONVEYANCE_ID_NUMBERIsNull {
            get {
                return this.m_CONVEYANCE_ID_NUMBERIsNull;
            }
            set {
                this.m_CONVEYANCE_ID_NUMBERIsNull = value;
            }
        }
        
        public string CONVEYANCE_SCAC {
            get {
                return this.m_CONVEYANCE_SCAC;
            }
            set {
                this.m_CONVEYANCE_SCAC = value;
				if (value == null) {
					this.m_CONVEYANCE_SCACIsNull = true;
				} else {
					this.m_CONVEYANCE_SCACIsNull = false;
				}
				
            }
        }
        
        public bool CONVEYANCE_SCACIsNull {
            get {
                return this.m_CONVEYANCE_SCACIsNull;
            }
            set {
                this.m_CONVEYANCE_SCACIsNull = value;
            }
        }
        
        public string SEAL_NUMBER {
            get {
                return this.m_SEAL_NUMBER;
            }
            set {
                this.m_SEAL_NUMBER = value;
				if (value == null) {
					this.m_SEAL_NUMBERIsNull = true;
				} else {
					this.m_SEAL_NUMBERIsNull = false;
				}
				
            }
        }
        
        public bool SEAL_NUMBERIsNull {
            get {
                return this.m_SEAL_NUMBERIsNull;
            }
            set {
                this.m_SEAL_NUMBERIsNull = value;
            }
        }
        
        public int TOTAL_PIECES {
            get {
                return this.m_TOTAL_PIECES;
            }
            set {
                this.m_TOTAL_PIECES = value;
                this.m_TOTAL_PIECESIsNull = false;
            }
        }
        
        public bool TOTAL_PIECESIsNull {
            get {
                return this.m_TOTAL_PIECESIsNull;
            }
            set {
                this.m_TOTAL_PIECESIsNull = value;
            }
        }
        
        public double TOTAL_WEIGHT {
            get {
                return this.m_TOTAL_WEIGHT;
            }
            set {
                this.m_TOTAL_WEIGHT = value;
                this.m_TOTAL_WEIGHTIsNull = false;
            }
        }
        
        public bool TOTAL_WEIGHTIsNull {
            get {
                return this.m_TOTAL_WEIGHTIsNull;
            }
            set {
                this.m_TOTAL_WEIGHTIsNull = value;
            }
        }
        
        public int CONVEYANCE_TYPE_ID {
            get {
                return this.m_CONVEYANCE_TYPE_ID;
            }
            set {
                this.m_CONVEYANCE_TYPE_ID = value;
                this.m_CONVEYANCE_TYPE_IDIsNull = false;
            }
        }
        
        public bool CONVEYANCE_TYPE_IDIsNull {
            get {
                return this.m_CONVEYANCE_TYPE_IDIsNull;
            }
            set {
                this.m_CONVEYANCE_TYPE_IDIsNull = value;
            }
        }
        
        public double CONVEYANCE_CUBE {
            get {
                return this.m_CONVEYANCE_CUBE;
            }
            set {
                this.m_CONVEYANCE_CUBE = value;
                this.m_CONVEYANCE_CUBEIsNull = false;
            }
        }
        
        public bool CONVEYANCE_CUBEIsNull {
            get {
                return this.m_CONVEYANCE_CUBEIsNull;
            }
            set {
                this.m_CONVEYANCE_CUBEIsNull = value;
            }
        }
        
        public string CARRIER_SCAC {
            get {
                return this.m_CARRIER_SCAC;
            }
            set {
                this.m_CARRIER_SCAC = value;
				if (value == null) {
					this.m_CARRIER_SCACIsNull = true;
				} else {
					this.m_CARRIER_SCACIsNull = false;
				}
				
            }
        }
        
        public bool CARRIER_SCACIsNull {
            get {
                return this.m_CARRIER_SCACIsNull;
            }
            set {
                this.m_CARRIER_SCACIsNull = value;
            }
        }
        
        public ShipmentConsolidation[] SHIPMENT_CONSOLIDATIONS {
            get {
                return this.m_SHIPMENT_CONSOLIDATIONS;
            }
            set {
                this.m_SHIPMENT_CONSOLIDATIONS = value;
            }
        }
        
        /// <summary>
        /// Fixed type name returned to DomainObject, independent of the runtime class name, so a
        /// subclass still reports "ShipmentConsolDoc" unless it overrides this.
        /// </summary>
        public override string TypeName {
            get {
                return "ShipmentConsolDoc";
            }
        }
        
        /// <summary>
        /// This string is written as the first item of every serialized record; DeserializeValues
        /// reads it back but does not branch on it.
        /// </summary>
        public override string Version {
            get {
                return "2.0.0.0";
            }
        }
        
        /// <summary>
        /// Instance form of deserialization for data produced by Serialize(BinaryWriter). It fills
        /// this existing object rather than creating one, using its own new context.
        /// </summary>
        public void Deserialize(System.IO.BinaryReader info) {
            int length = info.ReadInt32();
            System.IO.MemoryStream m = new System.IO.MemoryStream(info.ReadBytes(length));
            System.IO.BinaryReader reader = new System.IO.BinaryReader(m, new System.Text.UTF8Encoding(false, true));
            uint objectIndex = reader.ReadUInt32();
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(objectIndex, this);
            this.DeserializeValues(reader, serializationContext);
        }
        
        /// <summary>
        /// Static reader used when this document is nested inside another graph. If the index is
        /// already known to the shared context, it returns that instance; otherwise it creates,
        /// registers and fills a new one.
        /// </summary>
        public static ShipmentConsolDoc Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext) {
            int length = info.ReadInt32();
            System.IO.MemoryStream m = new System.IO.MemoryStream(info.ReadBytes(length));
            info = new System.IO.BinaryReader(m, new System.Text.UTF8Encoding(false, true));
            uint objIndex = info.ReadUInt32();
            // When the index was seen before, the writer emitted only the 4-byte index: the outer
            // length is 4, for 8 bytes in total. That means no record follows, and the inner
            // stream is simply left empty.
            object o = serializationContext.GetObjectById(objIndex);
            if ((o != null)) {
                return ((ShipmentConsolDoc)(o));
            }
            // The new object is registered before its values are read, so a child that refers back
            // to this document's index gets this same instance.
            ShipmentConsolDoc obj = new ShipmentConsolDoc();
            serializationContext.AddObject(objIndex, obj);
            obj.DeserializeValues(info, serializationContext);
            return obj;
        }

        /// <summary>
        /// Reads one object's contents. It first resets every field, then reads the scalar record
        /// from a length-prefixed sub-block. Only after that does it read the child array from the
        /// outer reader, which continues after the record block. The read order must match
        /// Serialize exactly; one out-of-place read shifts every later field.
        /// </summary>
        public virtual void DeserializeValues(System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext) {
            this.m_HANDHELD_EQUIPMENT_ID = null;
            this.m_HANDHELD_EQUIPMENT_IDIsNull = true;
            this.m_AUTHOR = null;
            this.m_COMMENTS = null;
            this.m_COMMENTSIsNull = true;
            this.m_CONSOLIDATION_DATETIME = System.DateTime.MinValue;
            this.m_CONSOLIDATION_PROCEDURE_TYPE_ID = System.Int32.MinValue;
            this.m_MTI = System.Int32.MinValue;
            this.m_MTIIsNull = true;
            this.m_LOCATION_ENTITY_ID = System.Int32.MinValue;
            this.m_SOURCE_TYPE_ID = System.Int32.MinValue;
            this.m_SOURCE_TYPE_IDIsNull = true;
            this.m_CONVEYANCE_ID_NUMBER = null;
            this.m_CONVEYANCE_ID_NUMBERIsNull = true;
            this.m_CONVEYANCE_SCAC = null;
            this.m_CONVEYANCE_SCACIsNull = true;
            this.m_SEAL_NUMBER = null;
            this.m_SEAL_NUMBERIsNull = true;
            this.m_TOTAL_PIECES = System.Int32.MinValue;
            this.m_TOTAL_PIECESIsNull = true;
            this.m_TOTAL_WEIGHT = System.Double.MinValue;
            this.m_TOTAL_WEIGHTIsNull = true;
            this.m_CONVEYANCE_TYPE_ID = System.Int32.MinValue;
            this.m_CONVEYANCE_TYPE_IDIsNull = true;
            this.m_CONVEYANCE_CUBE = System.Double.MinValue;
            this.m_CONVEYANCE_CUBEIsNull = true;
            this.m_CARRIER_SCAC = null;
            this.m_CARRIER_SCACIsNull = true;
            this.m_SHIPMENT_CONSOLIDATIONS = null;
            // The record length lets the whole scalar block be consumed in one read. Scalar fields
            // therefore come from reader2, while the children come from the original reader that
            // now sits just past the record.
            int length = reader.ReadInt32();
            System.IO.MemoryStream m = new System.IO.MemoryStream(reader.ReadBytes(length));
            System.IO.BinaryReader reader2 = new System.IO.BinaryReader(m, new System.Text.UTF8Encoding(false, true));
            // The version string is read first only to step past it, so the field reads that
            // follow line up.
            string _version = reader2.ReadString();
            bool isNull;
            int size;
            bool recordIsNull = false;
            // Each string is preceded by a one-byte null marker. For example, null is stored as
            // the single byte 1, while "AB" is stored as 0, then the length prefix 2, then the two
            // characters. The IsNull flag follows as its own byte.
            isNull = reader2.ReadBoolean();
            this.m_HANDHELD_EQUIPMENT_ID = (isNull ? null : reader2.ReadString());
            // The stored IsNull flag is applied as read, rather than recomputed from the string,
            // so any disagreement written by Serialize comes back unchanged.
            this.m_HANDHELD_EQUIPMENT_IDIsNull = reader2.ReadBoolean();
            isNull = reader2.ReadBoolean();
            this.m_AUTHOR = (isNull ? null : reader2.ReadString());
            isNull = reader2.ReadBoolean();
            this.m_COMMENTS = (isNull ? null : reader2.ReadString());
            this.m_COMMENTSIsNull = reader2.ReadBoolean();
            // The date is restored from its tick count. The DateTimeKind is not stored, so the
            // value comes back as Unspecified whatever kind it had before.
            this.m_CONSOLIDATION_DATETIME = new System.DateTime(reader2.ReadInt64());
            this.m_CONSOLIDATION_PROCEDURE_TYPE_ID = reader2.ReadInt32();
            this.m_MTI = reader2.ReadInt32();
            this.m_MTIIsNull = reader2.ReadBoolean();
            this.m_LOCATION_ENTITY_ID = reader2.ReadInt32();
            this.m_SOURCE_TYPE_ID = reader2.ReadInt32();
            this.m_SOURCE_TYPE_IDIsNull = reader2.ReadBoolean();
            isNull = reader2.ReadBoolean();
            this.m_CONVEYANCE_ID_NUMBER = (isNull ? null : reader2.ReadString());
            this.m_CONVEYANCE_ID_NUMBERIsNull = reader2.ReadBoolean();
            isNull = reader2.ReadBoolean();
            this.m_CONVEYANCE_SCAC = (isNull ? null : reader2.ReadString());
            this.m_CONVEYANCE_SCACIsNull = reader2.ReadBoolean();
            isNull = reader2.ReadBoolean();
            this.m_SEAL_NUMBER = (isNull ? null : reader2.ReadString());
            this.m_SEAL_NUMBERIsNull = reader2.ReadBoolean();
            this.m_TOTAL_PIECES = reader2.ReadInt32();
            this.m_TOTAL_PIECESIsNull = reader2.ReadBoolean();
            this.m_TOTAL_WEIGHT = reader2.ReadDouble();
            this.m_TOTAL_WEIGHTIsNull = reader2.ReadBoolean();
            this.m_CONVEYANCE_TYPE_ID = reader2.ReadInt32();
            this.m_CONVEYANCE_TYPE_IDIsNull = reader2.ReadBoolean();
            this.m_CONVEYANCE_CUBE = reader2.ReadDouble();
            this.m_CONVEYANCE_CUBEIsNull = reader2.ReadBoolean();
            isNull = reader2.ReadBoolean();
            this.m_CARRIER_SCAC = (isNull ? null : reader2.ReadString());
            this.m_CARRIER_SCACIsNull = reader2.ReadBoolean();
            System.IO.BinaryReader r = reader;
            this.m_SHIPMENT_CONSOLIDATIONS = null;
            // A negative count means the array was null when written (Serialize writes -1). A
            // count of 0 yields an empty array, not null.
            size = r.ReadInt32();
            recordIsNull = (size < 0);
            if ((recordIsNull == false)) {
                this.m_SHIPMENT_CONSOLIDATIONS = new ShipmentConsolidation[size];
                for (int i = 0; (i < size); i = (i + 1)) {
                    // Each element is read through the same shared context, so repeated or
                    // back-referenced children resolve to one instance.
                    this.m_SHIPMENT_CONSOLIDATIONS[i] = ShipmentConsolidation.Deserialize(r, serializationContext);
                }
            }
        }
        
        /// <summary>
        /// Serializes the object into one byte array and stores it under "data", using a new
        /// context. This is the layout the SerializationInfo constructor expects.
        /// </summary>
        public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context) {
            System.IO.MemoryStream m = new System.IO.MemoryStream();
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(m, new System.Text.UTF8Encoding(false, true));
            this.Serialize(writer, new DomainObjectSerializationContext());
            writer.Flush();
            info.AddValue("data", m.ToArray(), typeof(byte[]));
        }
        
        /// <summary>
        /// Writes this object on its own, with a fresh context, in the framing that the instance
        /// Deserialize(BinaryReader) reads back.
        /// </summary>
        public void Serialize(System.IO.BinaryWriter info) {
            System.IO.MemoryStream m = new System.IO.MemoryStream();
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(m, new System.Text.UTF8Encoding(false, true));
            this.Serialize(writer, new DomainObjectSerializationContext());
            writer.Flush();
            // Write(byte[]) adds no length of its own. The length prefix is already the first four
            // bytes of the buffer, written by the overload below.
            info.Write(m.ToArray());
        }
        
        /// <summary>
        /// Writes one framed block: an int32 byte count, then the object index. For a newly seen
        /// object, the record length and record follow, then the child count and each child. An
        /// object already registered in the context is written as its index only.
        /// </summary>
        public void Serialize(System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext) {
            uint? objectIndex = serializationContext.GetObjectId(this);
            System.IO.MemoryStream m = new System.IO.MemoryStream();
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(m, new System.Text.UTF8Encoding(false, true));
            // Repeat reference: the payload is just the uint32 index, so the block is 4 plus 4
            // bytes, and the reader returns the instance it already built.
            if ((objectIndex.HasValue == true)) {
                writer.Write(objectIndex.Value);
                writer.Flush();
                byte[] indexBuffer = m.ToArray();
                info.Write(indexBuffer.Length);
                info.Write(indexBuffer, 0, indexBuffer.Length);
                return ;
            }
            // Registration happens before the fields and children are written. If the counter is
            // n, this document is stored as n and the counter moves to n+1 before any child is
            // visited, so a child that points back here is written as index n.
            serializationContext.AddObject(serializationContext.ObjectIndex, this);
            writer.Write(serializationContext.ObjectIndex++);
            System.IO.MemoryStream record = new System.IO.MemoryStream();
            System.IO.BinaryWriter w = new System.IO.BinaryWriter(record, new System.Text.UTF8Encoding(false, true));
            // Field order from here down to the final IsNull flag is the wire format. It must stay
            // in step with DeserializeValues; adding, removing or reordering a field changes what
            // every later read returns.
            w.Write(this.Version);
            // The marker true means the string is absent and nothing else is written for it.
            // Otherwise BinaryWriter writes the string with a length prefix.
            w.Write((m_HANDHELD_EQUIPMENT_ID == null));
            if ((m_HANDHELD_EQUIPMENT_ID != null)) {
                w.Write(m_HANDHELD_EQUIPMENT_ID);
            }
            w.Write(m_HANDHELD_EQUIPMENT_IDIsNull);
            w.Write((m_AUTHOR == null));
            if ((m_AUTHOR != null)) {
                w.Write(m_AUTHOR);
            }
            w.Write((m_COMMENTS == null));
            if ((m_COMMENTS != null)) {
                w.Write(m_COMMENTS);
            }
            w.Write(m_COMMENTSIsNull);
            // Only the tick count is written, so the DateTimeKind is dropped.
            w.Write(m_CONSOLIDATION_DATETIME.Ticks);
            w.Write(m_CONSOLIDATION_PROCEDURE_TYPE_ID);
            w.Write(m_MTI);
            w.Write(m_MTIIsNull);
            w.Write(m_LOCATION_ENTITY_ID);
            w.Write(m_SOURCE_TYPE_ID);
            w.Write(m_SOURCE_TYPE_IDIsNull);
            w.Write((m_CONVEYANCE_ID_NUMBER == null));
            if ((m_CONVEYANCE_ID_NUMBER != null)) {
                w.Write(m_CONVEYANCE_ID_NUMBER);
            }
            w.Write(m_CONVEYANCE_ID_NUMBERIsNull);
            w.Write((m_CONVEYANCE_SCAC == null));
            if ((m_CONVEYANCE_SCAC != null)) {
                w.Write(m_CONVEYANCE_SCAC);
            }
            w.Write(m_CONVEYANCE_SCACIsNull);
            w.Write((m_SEAL_NUMBER == null));
            if ((m_SEAL_NUMBER != null)) {
                w.Write(m_SEAL_NUMBER);
            }
            w.Write(m_SEAL_NUMBERIsNull);
            w.Write(m_TOTAL_PIECES);
            w.Write(m_TOTAL_PIECESIsNull);
            w.Write(m_TOTAL_WEIGHT);
            w.Write(m_TOTAL_WEIGHTIsNull);
            w.Write(m_CONVEYANCE_TYPE_ID);
            w.Write(m_CONVEYANCE_TYPE_IDIsNull);
            w.Write(m_CONVEYANCE_CUBE);
            w.Write(m_CONVEYANCE_CUBEIsNull);
            w.Write((m_CARRIER_SCAC == null));
            if ((m_CARRIER_SCAC != null)) {
                w.Write(m_CARRIER_SCAC);
            }
            w.Write(m_CARRIER_SCACIsNull);
            w.Flush();
            // The scalar record is buffered separately so its exact size can be written ahead of
            // it. The reader uses that size to pull the whole record into its own sub-stream.
            byte[] recordBuffer = record.ToArray();
            int recordSize = recordBuffer.Length;
            writer.Write(recordSize);
            writer.Write(recordBuffer, 0, recordBuffer.Length);
            // Children are written to the outer payload after the record, not inside it. Each
            // child uses the same context, so shared instances are written once.
            if ((m_SHIPMENT_CONSOLIDATIONS != null)) {
                writer.Write(m_SHIPMENT_CONSOLIDATIONS.Length);
                for (int i = 0; (i < m_SHIPMENT_CONSOLIDATIONS.Length); i = (i + 1)) {
                    this.m_SHIPMENT_CONSOLIDATIONS[i].Serialize(writer, serializationContext);
                }
            }
            else {
                // -1 marks a null array, distinct from 0 for an empty one, and DeserializeValues
                // tests for a negative count to restore null.
                writer.Write(-1);
            }
            writer.Flush();
            // The complete payload (index, record and children) is framed with its byte length, so
            // a reader can take the whole block before parsing it.
            byte[] buffer = m.ToArray();
            info.Write(buffer.Length);
            info.Write(buffer, 0, buffer.Length);
        }
        
        /// <summary>
        /// Builds a multi-line dump of the version and the field values, followed by each child's
        /// own text. IsNull flags are not shown, so unset numbers print their sentinel, e.g. MTI
        /// shows -2147483648.
        /// </summary>
        public override string ToString() {
            string reply = base.ToString()+"\n";
            reply = reply+"version = "+Version+"\n";
            reply = reply+"m_HANDHELD_EQUIPMENT_ID = "+m_HANDHELD_EQUIPMENT_ID+"\n";
            reply = reply+"m_AUTHOR = "+m_AUTHOR+"\n";
            reply = reply+"m_COMMENTS = "+m_COMMENTS+"\n";
            reply = reply+"m_CONSOLIDATION_DATETIME = "+m_CONSOLIDATION_DATETIME+"\n";
            reply = reply+"m_CONSOLIDATION_PROCEDURE_TYPE_ID = "+m_CONSOLIDATION_PROCEDURE_TYPE_ID+"\n";
            reply = reply+"m_MTI = "+m_MTI+"\n";
            reply = reply+"m_LOCATION_ENTITY_ID = "+m_LOCATION_ENTITY_ID+"\n";
            reply = reply+"m_SOURCE_TYPE_ID = "+m_SOURCE_TYPE_ID+"\n";
            reply = reply+"m_CONVEYANCE_ID_NUMBER = "+m_CONVEYANCE_ID_NUMBER+"\n";
            reply = reply+"m_CONVEYANCE_SCAC = "+m_CONVEYANCE_SCAC+"\n";
            reply = reply+"m_SEAL_NUMBER = "+m_SEAL_NUMBER+"\n";
            reply = reply+"m_TOTAL_PIECES = "+m_TOTAL_PIECES+"\n";
            reply = reply+"m_TOTAL_WEIGHT = "+m_TOTAL_WEIGHT+"\n";
            reply = reply+"m_CONVEYANCE_TYPE_ID = "+m_CONVEYANCE_TYPE_ID+"\n";
            reply = reply+"m_CONVEYANCE_CUBE = "+m_CONVEYANCE_CUBE+"\n";
            reply = reply+"m_CARRIER_SCAC = "+m_CARRIER_SCAC+"\n";
            if ((m_SHIPMENT_CONSOLIDATIONS != null)) {
                foreach (ShipmentConsolidation o in m_SHIPMENT_CONSOLIDATIONS) {
                    reply += o.ToString();
                }
            }
            return reply;
        }
        
        /// <summary>
        /// Does no checks on this object's own fields. It asks each child consolidation to validate
        /// itself and lets any exception from a child propagate to the caller.
        /// </summary>
        public override void Validate() {
            if ((m_SHIPMENT_CONSOLIDATIONS != null)) {
                foreach (ShipmentConsolidation o in m_SHIPMENT_CONSOLIDATIONS) {
                    o.Validate();
                }
            }
        }
    }
}
