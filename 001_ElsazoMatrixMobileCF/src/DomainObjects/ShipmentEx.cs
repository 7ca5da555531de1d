/*
 * Holds one shipment record whose simple values each sit beside an IsNull flag, plus arrays of
 * instructions and services and two optional address-detail objects. Validate checks text lengths
 * and then asks every nested object to validate itself. Serialize writes an object id and, the
 * first time a shared context meets this object, a length-prefixed block with the version and the
 * fields, followed by the nested members. When the context has already seen the object, only the
 * id is written. The constructor, the instance Deserialize and the static Deserialize each unwrap
 * an outer length prefix, register the id in a context and pass the rest to DeserializeValues,
 * which branches on the stored version string.
 */
namespace Elsazo.MatrixMobile.CF.DomainObjects {
	using System;
	using System.IO;
	using System.Text;
	using PELVAVIO.Common.CompactFramework;

	/// <summary>
	/// Supports two serialization routes: standard runtime serialization, which stores one byte
	/// array under the key "data", and the library's direct binary interface; both end in the same
	/// Serialize and DeserializeValues methods.
	/// </summary>
	[Serializable]
	public class ShipmentEx : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable {
		/// <summary>
		/// Unlike the other simple values, this one has no IsNull flag; int.MinValue is its
		/// default.
		/// </summary>
		private int m_EM_SHIPMENT_ID;
		private int m_MODE_TYPE_SERVICE_LEVEL_ID;
		/// <summary>
		/// Each flag is stored beside its value, not computed from it. The value setters clear it,
		/// but the flag properties can set it on their own, so value and flag may disagree, and
		/// both are written out.
		/// </summary>
		private bool m_MODE_TYPE_SERVICE_LEVEL_IDIsNull;
		private string m_MODE_TYPE_SERVICE_LEVEL_DESC;
		private bool m_MODE_TYPE_SERVICE_LEVEL_DESCIsNull;
		private bool m_HAZARDOUS_MATERIAL;
		private bool m_HAZARDOUS_MATERIALIsNull;
		private DateTime m_FPD;
		private bool m_FPDIsNull;
		private DateTime m_TPD;
		private bool m_TPDIsNull;
		private DateTime m_FDD;
		private bool m_FDDIsNull;
		private DateTime m_TDD;
		private bool m_TDDIsNull;
		private string m_ORIGIN_ADDRESS;
		private bool m_ORIGIN_ADDRESSIsNull;
		private string m_DEST_ADDRESS;
		private bool m_DEST_ADDRESSIsNull;
		/// <summary>
		/// Null and empty are different here: the writer stores -1 as the count for null and 0 for
		/// an empty array, and the reader restores each.
		/// </summary>
		private ShipmentInstruction[] m_ShipmentInstructions;
		private ServiceInstance[] m_Services;
		private ShipmentADI m_OriginADI;
		private ShipmentADI m_DestADI;
		
		/// <summary>
		/// Every value starts out flagged as null. The same defaults are repeated in the
		/// deserialization constructor and in DeserializeValues, so a new field must be reset in
		/// all three places.
		/// </summary>
		public ShipmentEx() {
			m_EM_SHIPMENT_ID = int.MinValue;
			m_MODE_TYPE_SERVICE_LEVEL_ID = int.MinValue;
			m_MODE_TYPE_SERVICE_LEVEL_IDIsNull = true;
			m_MODE_TYPE_SERVICE_LEVEL_DESC = null;
			m_MODE_TYPE_SERVICE_LEVEL_DESCIsNull = true;
			m_HAZARDOUS_MATERIAL = false;
			m_HAZARDOUS_MATERIALIsNull = true;
			m_FPD = System.DateTime.MinValue;
			m_FPDIsNull = true;
			m_TPD = System.DateTime.MinValue;
			m_TPDIsNull = true;
			m_FDD = System.DateTime.MinValue;
			m_FDDIsNull = true;
			m_TDD = System.DateTime.MinValue;
			m_TDDIsNull = true;
			m_ORIGIN_ADDRESS = null;
			m_ORIGIN_ADDRESSIsNull = true;
			m_DEST_ADDRESS = null;
			m_DEST_ADDRESSIsNull = true;
			m_ShipmentInstructions = null;
			m_Services = null;
			m_OriginADI = null;
			m_DestADI = null;
		}
		
		/// <summary>
		/// Used by runtime serialization. The "data" array holds an Int32 length, then that many
		/// bytes containing a uint object id and the value data. A new context is made for each
		/// call, so shared references are resolved only within this one graph.
		/// </summary>
		public ShipmentEx(SerializationInfo info, StreamingContext context) {
			m_EM_SHIPMENT_ID = int.MinValue;
			m_MODE_TYPE_SERVICE_LEVEL_ID = int.MinValue;
			m_MODE_TYPE_SERVICE_LEVEL_IDIsNull = true;
			m_MODE_TYPE_SERVICE_LEVEL_DESC = null;
			m_MODE_TYPE_SERVICE_LEVEL_DESCIsNull = true;
			m_HAZARDOUS_MATERIAL = false;
			m_HAZARDOUS_MATERIALIsNull = true;
			m_FPD = System.DateTime.MinValue;
			m_FPDIsNull = true;
			m_TPD = System.DateTime.MinValue;
			m_TPDIsNull = true;
			m_FDD = System.DateTime.MinValue;
			m_FDDIsNull = true;
			m_TDD = System.DateTime.MinValue;
			m_TDDIsNull = true;
			m_ORIGIN_ADDRESS = null;
			m_ORIGIN_ADDRESSIsNull = true;
			m_DEST_ADDRESS = null;
			m_DEST_ADDRESSIsNull = true;
			m_ShipmentInstructions = null;
			m_Services = null;
			m_OriginADI = null;
			m_DestADI = null;
			
			byte[] buf = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream ms = new MemoryStream(buf);
			// UTF8Encoding(false, true) writes no byte-order mark and throws on invalid byte
			// sequences, so corrupt string data fails loudly instead of turning into replacement
			// characters.
			BinaryReader 	reader = new BinaryReader(ms, new UTF8Encoding(false, true));
			int length = reader.ReadInt32();
			// The block is copied into its own stream, so every later read is confined to those
			// bytes. A short buffer makes ReadBytes return fewer bytes, and the reads that follow
			// then fail.
			ms = new MemoryStream(reader.ReadBytes(length));
			reader = new BinaryReader(ms, new UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			// This instance is registered under its id before any value is read, so a nested
			// member that refers back to the same id gets this object rather than a new one.
			serializationContext.AddObject(objectId, this);
			DeserializeValues(reader, serializationContext);
		}
		
		public int EM_SHIPMENT_ID {
			get {
				return m_EM_SHIPMENT_ID;
			}
			set {
				m_EM_SHIPMENT_ID = value;
			}
		}
		
		public int MODE_TYPE_SERVICE_LEVEL_ID {
			get {
				return m_MODE_TYPE_SERVICE_LEVEL_ID;
			}
			// For value-type fields the setter is the only way the flag clears by itself. For
			// example, assigning 0 leaves the value 0 with IsNull false, which is different from
			// the unset default.
			set {
				m_MODE_TYPE_SERVICE_LEVEL_ID = value;
				m_MODE_TYPE_SERVICE_LEVEL_IDIsNull = false;
			}
		}
		
		public bool MODE_TYPE_SERVICE_LEVEL_IDIsNull {
			get {
				return m_MODE_TYPE_SERVICE_LEVEL_IDIsNull;
			}
			// Setting the flag to true leaves the stored value in place; only the flag changes.
			set {
				m_MODE_TYPE_SERVICE_LEVEL_IDIsNull = value;
			}
		}
		
		public string MODE_TYPE_SERVICE_LEVEL_DESC {
			get {
				return m_MODE_TYPE_SERVICE_LEVEL_DESC;
			}
			// The flag follows whether the value is null, so an empty string counts as present.
			set {
				m_MODE_TYPE_SERVICE_LEVEL_DESC = value;
				if (value == null) {
					m_MODE_TYPE_SERVICE_LEVEL_DESCIsNull = true;
				}
				else {
					m_MODE_TYPE_SERVICE_LEVEL_DESCIsNull = false;
				}
			}
		}
		
		public bool MODE_TYPE_SERVICE_LEVEL_DESCIsNull {
			get {
				return m_MODE_TYPE_SERVICE_LEVEL_DESCIsNull;
			}
			set {
				m_MODE_TYPE_SERVICE_LEVEL_DESCIsNull = value;
			}
		}
		
		public bool HAZARDOUS_MATERIAL {
			get {
				return m_HAZARDOUS_MATERIAL;
			}
			set {
				m_HAZARDOUS_MATERIAL = value;
				m_HAZARDOUS_MATERIALIsNull = false;
			}
		}
		
		public bool HAZARDOUS_MATERIALIsNull {
			get {
				return m_HAZARDOUS_MATERIALIsNull;
			}
			set {
				m_HAZARDOUS_MATERIALIsNull = value;
			}
		}
		
		public DateTime FPD {
			get {
				return m_FPD;
			}
			set {
				m_FPD = value;
				m_FPDIsNull = false;
			}
		}
		
		public bool FPDIsNull {
			get {
				return m_FPDIsNull;
			}
			set {
				m_FPDIsNull = value;
			}
		}
		
		public DateTime TPD {
			get {
				return m_TPD;
			}
			set {
				m_TPD = value;
				m_TPDIsNull = false;
			}
		}
		
		public bool TPDIsNull {
			get {
				return m_TPDIsNull;
			}
			set {
				m_TPDIsNull = value;
			}
		}
		
		public DateTime FDD {
			get {
				return m_FDD;
			}
			set {
				m_FDD = value;
				m_FDDIsNull = false;
			}
		}
		
		public bool FDDIsNull {
			get {
				return m_FDDIsNull;
			}
			set {
				m_FDDIsNull = value;
			}
		}
		
		public DateTime TDD {
			get {
				return m_TDD;
			}
			set {
				m_TDD = value;
				m_TDDIsNull = false;
			}
		}
		
		public bool TDDIsNull {
			get {
				return m_TDDIsNull;
			}
			set {
				m_TDDIsNull = value;
			}
		}
		
		public string ORIGIN_ADDRESS {
			get {
				return m_ORIGIN_ADDRESS;
			}
			set {
				m_ORIGIN_ADDRESS = value;
				if (value == null) {
					m_ORIGIN_ADDRESSIsNull = true;
				}
				else {
					m_ORIGIN_ADDRESSIsNull = false;
				}
			}
		}
		
		public bool ORIGIN_ADDRESSIsNull {
			get {
				return m_ORIGIN_ADDRESSIsNull;
			}
			set {
				m_ORIGIN_ADDRESSIsNull = value;
			}
		}
		
		public string DEST_ADDRESS {
			get {
				return m_DEST_ADDRESS;
			}
			set {
				m_DEST_ADDRESS = value;
				if (value == null) {
					m_DEST_ADDRESSIsNull = true;
				}
				else {
					m_DEST_ADDRESSIsNull = false;
				}
			}
		}
		
		public bool DEST_ADDRESSIsNull {
			get {
				return m_DEST_ADDRESSIsNull;
			}
			set {
				m_DEST_ADDRESSIsNull = value;
			}
		}
		
		/// <summary>
		/// The array reference is kept as given, so later changes the caller makes to its elements
		/// show up here and in the serialized output.
		/// </summary>
		public ShipmentInstruction[] ShipmentInstructions {
			get {
				return m_ShipmentInstructions;
			}
			set {
				m_ShipmentInstructions = value;
			}
		}
		
		public ServiceInstance[] Services {
			get {
				return m_Services;
			}
			set {
				m_Services = value;
			}
		}
		
		public ShipmentADI OriginADI {
			get {
				return m_OriginADI;
			}
			set {
				m_OriginADI = value;
			}
		}
		
		public ShipmentADI DestADI {
			get {
				return m_DestADI;
			}
			set {
				m_DestADI = value;
			}
		}
		
		public override string TypeName {
			get {
				return "ShipmentEx";
			}
		}
		
		public override string Version {
			get {
				return "1.1.0.0";
			}
		}
		
		/// <summary>
		/// Reads what Serialize(BinaryWriter) writes: an Int32 length, then the id and values. It
		/// always fills this instance and uses a fresh context, so it never reuses an object from
		/// another call.
		/// </summary>
		public void Deserialize(BinaryReader info) {
			// process start
			int length = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(length));
			BinaryReader reader = new BinaryReader(ms, new UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			DeserializeValues(reader, serializationContext);
			// process end
	}
		
		/// <summary>
		/// This variant is for nested use within a shared context. If the id is already known, the
		/// existing object is returned at once, and the stream stays aligned because the whole
		/// length-prefixed block has already been consumed.
		/// </summary>
		public static ShipmentEx Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext) {
			// process start
			int length = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(length));
			// The parameter is rebound to a reader over the block only, so nothing after this
			// object in the caller's stream is touched here.
			info = new BinaryReader(ms, new UTF8Encoding(false, true));
			uint objectId = info.ReadUInt32();
			object candidateObj = serializationContext.GetObjectById(objectId);
			if (candidateObj != null) {
				return (ShipmentEx)candidateObj;
			}
			// The new object is added to the context before its values are read, so references
			// back to it from its own members resolve to this same instance.
			ShipmentEx obj = new ShipmentEx();
			serializationContext.AddObject(objectId, obj);
			obj.DeserializeValues(info, serializationContext);
			return obj;
			// process end
	}
		
		/// <summary>
		/// Every field is reset first, so fields missing from an older layout end at their defaults
		/// instead of keeping data from an earlier load into the same instance.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext) {
			// initialize
			m_EM_SHIPMENT_ID = int.MinValue;
			m_MODE_TYPE_SERVICE_LEVEL_ID = int.MinValue;
			m_MODE_TYPE_SERVICE_LEVEL_IDIsNull = true;
			m_MODE_TYPE_SERVICE_LEVEL_DESC = null;
			m_MODE_TYPE_SERVICE_LEVEL_DESCIsNull = true;
			m_HAZARDOUS_MATERIAL = false;
			m_HAZARDOUS_MATERIALIsNull = true;
			m_FPD = System.DateTime.MinValue;
			m_FPDIsNull = true;
			m_TPD = System.DateTime.MinValue;
			m_TPDIsNull = true;
			m_FDD = System.DateTime.MinValue;
			m_FDDIsNull = true;
			m_TDD = System.DateTime.MinValue;
			m_TDDIsNull = true;
			m_ORIGIN_ADDRESS = null;
			m_ORIGIN_ADDRESSIsNull = true;
			m_DEST_ADDRESS = null;
			m_DEST_ADDRESSIsNull = true;
			m_ShipmentInstructions = null;
			m_Services = null;
			m_OriginADI = null;
			m_DestADI = null;
			int length = reader.ReadInt32();
			MemoryStream ms = new MemoryStream(reader.ReadBytes(length));
			BinaryReader currentReader = new BinaryReader(ms, new UTF8Encoding(false, true));
			// ReadString expects the length-prefixed form that BinaryWriter.Write(string)
			// produces.
			string version = currentReader.ReadString();
			if (version == "1.0.0.0") {
				// read own serializable properties
				m_EM_SHIPMENT_ID = currentReader.ReadInt32();
				m_MODE_TYPE_SERVICE_LEVEL_ID = currentReader.ReadInt32();
				m_MODE_TYPE_SERVICE_LEVEL_IDIsNull = currentReader.ReadBoolean();
				// The flag read here is true when the string was absent, because the writer stores
				// "value == null". For example, true gives null and reads nothing more, while
				// false reads the string. The separate IsNull flag comes next.
				bool m_MODE_TYPE_SERVICE_LEVEL_DESCIsNotNull = currentReader.ReadBoolean();
				m_MODE_TYPE_SERVICE_LEVEL_DESC = m_MODE_TYPE_SERVICE_LEVEL_DESCIsNotNull ? null : currentReader.ReadString();
				m_MODE_TYPE_SERVICE_LEVEL_DESCIsNull = currentReader.ReadBoolean();
				m_HAZARDOUS_MATERIAL = currentReader.ReadBoolean();
				m_HAZARDOUS_MATERIALIsNull = currentReader.ReadBoolean();
				// Only the tick count is stored, so a restored date has DateTimeKind.Unspecified
				// whatever kind it had when it was written.
				m_FPD = new System.DateTime(currentReader.ReadInt64());
				m_FPDIsNull = currentReader.ReadBoolean();
				m_TPD = new System.DateTime(currentReader.ReadInt64());
				m_TPDIsNull = currentReader.ReadBoolean();
				m_FDD = new System.DateTime(currentReader.ReadInt64());
				m_FDDIsNull = currentReader.ReadBoolean();
				m_TDD = new System.DateTime(currentReader.ReadInt64());
				m_TDDIsNull = currentReader.ReadBoolean();
				bool m_ORIGIN_ADDRESSIsNotNull = currentReader.ReadBoolean();
				m_ORIGIN_ADDRESS = m_ORIGIN_ADDRESSIsNotNull ? null : currentReader.ReadString();
				m_ORIGIN_ADDRESSIsNull = currentReader.ReadBoolean();
				bool m_DEST_ADDRESSIsNotNull = currentReader.ReadBoolean();
				m_DEST_ADDRESS = m_DEST_ADDRESSIsNotNull ? null : currentReader.ReadString();
				m_DEST_ADDRESSIsNull = currentReader.ReadBoolean();
				// process members
				currentReader = reader;
				m_ShipmentInstructions = null;
				m_Services = null;
				// A count of -1 leaves the array null and 0 gives an empty array. Any other
				// negative number also leaves it null, because only counts of zero or more
				// allocate.
				int m_ShipmentInstructions_Count = CheckCount(reader.ReadInt32(), reader);
				if (m_ShipmentInstructions_Count >= 0) {
					m_ShipmentInstructions = new ShipmentInstruction[m_ShipmentInstructions_Count];
					for (int i = 0; i < m_ShipmentInstructions_Count; i++) {
						m_ShipmentInstructions[i] = ShipmentInstruction.Deserialize(reader, serializationContext);
					}
				}
				int m_Services_Count = CheckCount(reader.ReadInt32(), reader);
				if (m_Services_Count >= 0) {
					m_Services = new ServiceInstance[m_Services_Count];
					for (int i = 0; i < m_Services_Count; i++) {
						m_Services[i] = ServiceInstance.Deserialize(reader, serializationContext);
					}
				}
			}
			else {
				// read own serializable properties
				m_EM_SHIPMENT_ID = currentReader.ReadInt32();
				m_MODE_TYPE_SERVICE_LEVEL_ID = currentReader.ReadInt32();
				m_MODE_TYPE_SERVICE_LEVEL_IDIsNull = currentReader.ReadBoolean();
				bool m_MODE_TYPE_SERVICE_LEVEL_DESCIsNotNull = currentReader.ReadBoolean();
				m_MODE_TYPE_SERVICE_LEVEL_DESC = m_MODE_TYPE_SERVICE_LEVEL_DESCIsNotNull ? null : currentReader.ReadString();
				m_MODE_TYPE_SERVICE_LEVEL_DESCIsNull = currentReader.ReadBoolean();
				m_HAZARDOUS_MATERIAL = currentReader.ReadBoolean();
				m_HAZARDOUS_MATERIALIsNull = currentReader.ReadBoolean();
				m_FPD = new System.DateTime(currentReader.ReadInt64());
				m_FPDIsNull = currentReader.ReadBoolean();
				m_TPD = new System.DateTime(currentReader.ReadInt64());
				m_TPDIsNull = currentReader.ReadBoolean();
				m_FDD = new System.DateTime(currentReader.ReadInt64());
				m_FDDIsNull = currentReader.ReadBoolean();
				m_TDD = new System.DateTime(currentReader.ReadInt64());
				m_TDDIsNull = currentReader.ReadBoolean();
				bool m_ORIGIN_ADDRESSIsNotNull = currentReader.ReadBoolean();
				m_ORIGIN_ADDRESS = m_ORIGIN_ADDRESSIsNotNull ? null : currentReader.ReadString();
				m_ORIGIN_ADDRESSIsNull = currentReader.ReadBoolean();
				bool m_DEST_ADDRESSIsNotNull = currentReader.ReadBoolean();
				m_DEST_ADDRESS = m_DEST_ADDRESSIsNotNull ? null : currentReader.ReadString();
				m_DEST_ADDRESSIsNull = currentReader.ReadBoolean();
				// process members
				currentReader = reader;
				m_ShipmentInstructions = null;
				m_Services = null;
				m_OriginADI = null;
				m_DestADI = null;
				int m_ShipmentInstructions_Count = CheckCount(reader.ReadInt32(), reader);
				if (m_ShipmentInstructions_Count >= 0) {
					m_ShipmentInstructions = new ShipmentInstruction[m_ShipmentInstructions_Count];
					for (int i = 0; i < m_ShipmentInstructions_Count; i++) {
						m_ShipmentInstructions[i] = ShipmentInstruction.Deserialize(reader, serializationContext);
					}
				}
				int m_Services_Count = CheckCount(reader.ReadInt32(), reader);
				if (m_Services_Count >= 0) {
					m_Services = new ServiceInstance[m_Services_Count];
					for (int i = 0; i < m_Services_Count; i++) {
						m_Services[i] = ServiceInstance.Deserialize(reader, serializationContext);
					}
				}
				// As in the writer, true means the object is absent. False hands the stream to
				// ShipmentADI.Deserialize, which may return an instance already in the context.
				bool m_OriginADIIsNull = reader.ReadBoolean();
				if (!m_OriginADIIsNull) {
					m_OriginADI = ShipmentADI.Deserialize(reader, serializationContext);
				}
				bool m_DestADIIsNull = reader.ReadBoolean();
				if (!m_DestADIIsNull) {
					m_DestADI = ShipmentADI.Deserialize(reader, serializationContext);
				}
			}
		}
		
		/// <summary>
		/// Guards against a corrupt count allocating a huge array: each element needs at least its
		/// 4-byte length prefix, so a count cannot exceed the remaining bytes divided by 4.
		/// </summary>
		private static int CheckCount(int count, BinaryReader reader) {
			// every serialized element starts with at least a 4-byte length prefix
			Stream stream = reader.BaseStream;
			// Only positive counts are checked, so -1 (null) and 0 pass through. For example, with
			// 40 bytes left the limit is 40 / 4 = 10, so a count of 11 throws EndOfStreamException
			// and a count of 10 is accepted.
			if (count > 0 && count > (stream.Length - stream.Position) / 4) {
				throw new EndOfStreamException();
			}
			return count;
		}
		
		/// <summary>
		/// Wraps the output of the context-aware Serialize into the single "data" array that the
		/// deserialization constructor reads back.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			MemoryStream ms = new MemoryStream();
			BinaryWriter b = new BinaryWriter(ms, new UTF8Encoding(false, true));
			Serialize(b, new DomainObjectSerializationContext());
			b.Flush();
			info.AddValue("data", ms.ToArray(), typeof(byte[]));
		}
		
		/// <summary>
		/// Write(byte[]) adds no prefix of its own. The inner Serialize has already written the
		/// Int32 length that Deserialize(BinaryReader) reads first.
		/// </summary>
		public void Serialize(BinaryWriter info) {
			MemoryStream ms = new MemoryStream();
			BinaryWriter b = new BinaryWriter(ms, new UTF8Encoding(false, true));
			Serialize(b, new DomainObjectSerializationContext());
			b.Flush();
			info.Write(ms.ToArray());
		}
		
		/// <summary>
		/// Output is an Int32 length followed by a block. When this object already has an id in the
		/// context, the block holds only that id, which keeps shared or cyclic references from
		/// being written twice.
		/// </summary>
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext) {
			uint? objectId = serializationContext.GetObjectId(this);
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true));
			if (objectId != null) {
				writer.Write((uint)objectId);
				writer.Flush();
				byte[] bufferReferencedEntity = ms.ToArray();
				info.Write(bufferReferencedEntity.Length);
				info.Write(bufferReferencedEntity, 0, bufferReferencedEntity.Length);
			}
			else {
				// The object is registered before its members are written, so a member that points
				// back here is written as an id-only reference. The post-increment writes the
				// current index and then moves the context on for the next new object.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				writer.Write((uint)(serializationContext.ObjectIndex++));
				// serialize own properties
				MemoryStream currentMs = new MemoryStream();
				BinaryWriter currentWriter = new BinaryWriter(currentMs, new UTF8Encoding(false, true));
				// The version string comes first so the reader can pick the layout before touching
				// any field.
				currentWriter.Write(Version);
				currentWriter.Write(m_EM_SHIPMENT_ID);
				currentWriter.Write(m_MODE_TYPE_SERVICE_LEVEL_ID);
				currentWriter.Write(m_MODE_TYPE_SERVICE_LEVEL_IDIsNull);
				// Writes a presence flag that is true when the value is null, then the string only
				// when it is not null, then the separate IsNull flag. The same pattern is used for
				// both addresses.
				currentWriter.Write(m_MODE_TYPE_SERVICE_LEVEL_DESC == null);
				if (m_MODE_TYPE_SERVICE_LEVEL_DESC != null) {
					currentWriter.Write(m_MODE_TYPE_SERVICE_LEVEL_DESC);
				}
				currentWriter.Write(m_MODE_TYPE_SERVICE_LEVEL_DESCIsNull);
				currentWriter.Write(m_HAZARDOUS_MATERIAL);
				currentWriter.Write(m_HAZARDOUS_MATERIALIsNull);
				// Each date is stored as an Int64 tick count followed by its IsNull flag.
				currentWriter.Write(m_FPD.Ticks);
				currentWriter.Write(m_FPDIsNull);
				currentWriter.Write(m_TPD.Ticks);
				currentWriter.Write(m_TPDIsNull);
				currentWriter.Write(m_FDD.Ticks);
				currentWriter.Write(m_FDDIsNull);
				currentWriter.Write(m_TDD.Ticks);
				currentWriter.Write(m_TDDIsNull);
				currentWriter.Write(m_ORIGIN_ADDRESS == null);
				if (m_ORIGIN_ADDRESS != null) {
					currentWriter.Write(m_ORIGIN_ADDRESS);
				}
				currentWriter.Write(m_ORIGIN_ADDRESSIsNull);
				currentWriter.Write(m_DEST_ADDRESS == null);
				if (m_DEST_ADDRESS != null) {
					currentWriter.Write(m_DEST_ADDRESS);
				}
				currentWriter.Write(m_DEST_ADDRESSIsNull);
				// process members
				currentWriter.Flush();
				byte[] buffer = currentMs.ToArray();
				int length = buffer.Length;
				// The length prefix lets the reader cut out the property block. The member data
				// follows it in the same buffer.
				writer.Write(length);
				writer.Write(buffer, 0, buffer.Length);
				// The count is -1 when the array is null, otherwise its length. Each element is
				// written with the shared context, so an element already written elsewhere becomes
				// an id-only reference.
				if (m_ShipmentInstructions != null) {
					writer.Write(ShipmentInstructions.Length);
					for (int i = 0; i < m_ShipmentInstructions.Length; i++) {
						m_ShipmentInstructions[i].Serialize(writer, serializationContext);
					}
				}
				else {
					writer.Write(-1);
				}
				if (m_Services != null) {
					writer.Write(Services.Length);
					for (int i = 0; i < m_Services.Length; i++) {
						m_Services[i].Serialize(writer, serializationContext);
					}
				}
				else {
					writer.Write(-1);
				}
				// One presence flag per address-detail object, true when it is absent. These
				// follow the two arrays and are what the older layout lacks.
				writer.Write(m_OriginADI == null);
				if (m_OriginADI != null) {
					m_OriginADI.Serialize(writer, serializationContext);
				}
				writer.Write(m_DestADI == null);
				if (m_DestADI != null) {
					m_DestADI.Serialize(writer, serializationContext);
				}
				writer.Flush();
				// The id, the property block and the members are wrapped in one more length prefix
				// in the caller's writer, so a reader can skip or isolate this object as a whole.
				byte[] buffer_1 = ms.ToArray();
				info.Write(buffer_1.Length);
				info.Write(buffer_1, 0, buffer_1.Length);
			}
		}
		
		/// <summary>
		/// The IsNull flags are not printed, and a null string shows as empty text. Nested objects
		/// append their own text directly after the fields, with no separator added here.
		/// </summary>
		public override string ToString() {
			string text = base.ToString() + "\n";
			text += "version = " + Version + "\n";
			text += "m_EM_SHIPMENT_ID = " + m_EM_SHIPMENT_ID + "\n";
			text += "m_MODE_TYPE_SERVICE_LEVEL_ID = " + m_MODE_TYPE_SERVICE_LEVEL_ID + "\n";
			text += "m_MODE_TYPE_SERVICE_LEVEL_DESC = " + m_MODE_TYPE_SERVICE_LEVEL_DESC + "\n";
			text += "m_HAZARDOUS_MATERIAL = " + m_HAZARDOUS_MATERIAL + "\n";
			text += "m_FPD = " + m_FPD + "\n";
			text += "m_TPD = " + m_TPD + "\n";
			text += "m_FDD = " + m_FDD + "\n";
			text += "m_TDD = " + m_TDD + "\n";
			text += "m_ORIGIN_ADDRESS = " + m_ORIGIN_ADDRESS + "\n";
			text += "m_DEST_ADDRESS = " + m_DEST_ADDRESS + "\n";
			if (m_ShipmentInstructions != null) {
				foreach (ShipmentInstruction tempShipmentInstructions in m_ShipmentInstructions) {
					text += tempShipmentInstructions.ToString();
				}
			}
			if (m_Services != null) {
				foreach (ServiceInstance tempServices in m_Services) {
					text += tempServices.ToString();
				}
			}
			if (m_OriginADI != null) {
				text += m_OriginADI.ToString();
			}
			if (m_DestADI != null) {
				text += m_DestADI.ToString();
			}
			return text;
		}
		
		/// <summary>
		/// Limits count string characters: 255 for the description and 1024 for each address. For
		/// example, a 300-character description throws with limit 255 and actual length 300. The
		/// first failure stops the checks, and nested objects are validated only after this
		/// object's own strings pass.
		/// </summary>
		public override void Validate() {
			if ((m_MODE_TYPE_SERVICE_LEVEL_DESC != null) && (m_MODE_TYPE_SERVICE_LEVEL_DESC.Length > 255)) {
				throw new StringLengthException(TypeName, Version, "m_MODE_TYPE_SERVICE_LEVEL_DESC", 255, m_MODE_TYPE_SERVICE_LEVEL_DESC.Length);
			}
			if ((m_ORIGIN_ADDRESS != null) && (m_ORIGIN_ADDRESS.Length > 1024)) {
				throw new StringLengthException(TypeName, Version, "m_ORIGIN_ADDRESS", 1024, m_ORIGIN_ADDRESS.Length);
			}
			if ((m_DEST_ADDRESS != null) && (m_DEST_ADDRESS.Length > 1024)) {
				throw new StringLengthException(TypeName, Version, "m_DEST_ADDRESS", 1024, m_DEST_ADDRESS.Length);
			}
			if (m_ShipmentInstructions != null) {
				foreach (ShipmentInstruction tempShipmentInstructions in m_ShipmentInstructions) {
					tempShipmentInstructions.Validate();
				}
			}
			if (m_Services != null) {
				foreach (ServiceInstance tempServices in m_Services) {
					tempServices.Validate();
				}
			}
			if (m_OriginADI != null) {
				m_OriginADI.Validate();
			}
			if (m_DestADI != null) {
				m_DestADI.Validate();
			}
		}
	}
}
