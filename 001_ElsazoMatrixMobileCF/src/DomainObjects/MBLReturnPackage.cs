/*
 * Describes one returned package (label, containment type, weight, piece count, scan time and
 * container type) and converts it to and from a length-framed binary record. Each optional field
 * pairs a value with an IsNull flag. Both travel in the record, so the receiving side sees exactly
 * the flag the sender held. Serialize(writer, context) writes the object id and a length-prefixed
 * field block, and DeserializeValues reads the block back in the same order. A
 * DomainObjectSerializationContext maps ids to objects within one pass, so a repeated object
 * becomes a short id-only reference.
 */
namespace Elsazo.MatrixMobile.CF.DomainObjects {
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using PELVAVIO.Common.CompactFramework;

	[Serializable()]
	public class MBLReturnPackage : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable {
		
		/// <summary>
		/// The label is the only field with no IsNull flag; null is its unset state.
		/// </summary>
		private String m_PACKAGE_LABEL;
		/// <summary>
		/// Unset defaults are int.MinValue, double.MinValue, DateTime.MinValue or null, each with
		/// its IsNull flag true.
		/// </summary>
		private Int32 m_CONTAINMENT_TYPE_ID;
		private bool m_CONTAINMENT_TYPE_IDIsNull;
		private Double m_WEIGHT;
		private bool m_WEIGHTIsNull;
		private Int32 m_PIECES;
		private bool m_PIECESIsNull;
		private DateTime m_PACKAGE_SCANNED_DATETIME;
		private bool m_PACKAGE_SCANNED_DATETIMEIsNull;
		private String m_CONTAINER_TYPE;
		private bool m_CONTAINER_TYPEIsNull;
		
		public MBLReturnPackage() {
			m_PACKAGE_LABEL = null;
			m_CONTAINMENT_TYPE_ID = int.MinValue;
			m_CONTAINMENT_TYPE_IDIsNull = true;
			m_WEIGHT = double.MinValue;
			m_WEIGHTIsNull = true;
			m_PIECES = int.MinValue;
			m_PIECESIsNull = true;
			m_PACKAGE_SCANNED_DATETIME = DateTime.MinValue;
			m_PACKAGE_SCANNED_DATETIMEIsNull = true;
			m_CONTAINER_TYPE = null;
			m_CONTAINER_TYPEIsNull = true;
        }

		/// <summary>
		/// Reverse of GetObjectData: skips the outer length of the "data" frame, registers this
		/// instance under the stored id in a fresh context, then reads the field block.
		/// </summary>
		public MBLReturnPackage(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context) {
			m_PACKAGE_LABEL = null;
			m_CONTAINMENT_TYPE_ID = int.MinValue;
			m_CONTAINMENT_TYPE_IDIsNull = true;
			m_WEIGHT = double.MinValue;
			m_WEIGHTIsNull = true;
			m_PIECES = int.MinValue;
			m_PIECESIsNull = true;
			m_PACKAGE_SCANNED_DATETIME = DateTime.MinValue;
			m_PACKAGE_SCANNED_DATETIMEIsNull = true;
			m_CONTAINER_TYPE = null;
			m_CONTAINER_TYPEIsNull = true;
			byte[] data = (byte[])info.GetValue("data", typeof(byte[]));
			System.IO.MemoryStream stream = new System.IO.MemoryStream(data);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
            Int32 dataLength = reader.ReadInt32();
			stream = new System.IO.MemoryStream(reader.ReadBytes(dataLength));
            reader = new System.IO.BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
            UInt32 objectIndex = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectIndex, this);
			DeserializeValues(reader, serializationContext);
		}
		
		//properties
		public String PACKAGE_LABEL {
		get {
		return m_PACKAGE_LABEL;
		}
		set {
		m_PACKAGE_LABEL = value;
		}
		}
		public Int32 CONTAINMENT_TYPE_ID {
		get {
		return m_CONTAINMENT_TYPE_ID;
		}
		// Any assignment, int.MinValue included, clears the flag; set CONTAINMENT_TYPE_IDIsNull
		// afterwards to mark the value absent again. WEIGHT, PIECES and PACKAGE_SCANNED_DATETIME
		// behave the same way.
		set {
		m_CONTAINMENT_TYPE_ID = value;
		m_CONTAINMENT_TYPE_IDIsNull = false;
		}
		}
		public bool CONTAINMENT_TYPE_IDIsNull {
			get {return m_CONTAINMENT_TYPE_IDIsNull;}
			set {m_CONTAINMENT_TYPE_IDIsNull = value;}
		}
		public Double WEIGHT {
		get {
		return m_WEIGHT;
		}
		set {
		m_WEIGHT = value;
		m_WEIGHTIsNull = false;
		}
		}
		public bool WEIGHTIsNull {
			get {return m_WEIGHTIsNull;}
			set {m_WEIGHTIsNull = value;}
		}
		public Int32 PIECES {
		get {
		return m_PIECES;
		}
		set {
		m_PIECES = value;
		m_PIECESIsNull = false;
		}
		}
		public bool PIECESIsNull {
			get {return m_PIECESIsNull;}
			set {m_PIECESIsNull = value;}
		}
		public DateTime PACKAGE_SCANNED_DATETIME {
		get {
		return m_PACKAGE_SCANNED_DATETIME;
		}
		set {
		m_PACKAGE_SCANNED_DATETIME = value;
		m_PACKAGE_SCANNED_DATETIMEIsNull = false;
		}
		}
		public bool PACKAGE_SCANNED_DATETIMEIsNull {
			get {return m_PACKAGE_SCANNED_DATETIMEIsNull;}
			set {m_PACKAGE_SCANNED_DATETIMEIsNull = value;}
		}
		public String CONTAINER_TYPE {
		get {
		return m_CONTAINER_TYPE;
		}
		// Unlike the numeric setters, here the flag follows the value: null sets it and anything
		// else clears it.
		set {
		m_CONTAINER_TYPE = value;
		if (value == null) {
			m_CONTAINER_TYPEIsNull = true;
		}
		else {
			m_CONTAINER_TYPEIsNull = false;
		}
		}
		}
		public bool CONTAINER_TYPEIsNull {
			get {return m_CONTAINER_TYPEIsNull;}
			set {m_CONTAINER_TYPEIsNull = value;}
		}
		
		
		public override string TypeName {
			get {return "MBLReturnPackage";}
		}

		public override string Version {
			get {return "1.0.0.0";}
		}


		public void Deserialize(System.IO.BinaryReader info) {
			int dataLength = info.ReadInt32();
			System.IO.MemoryStream stream = new System.IO.MemoryStream(info.ReadBytes(dataLength));
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			UInt32 objectIndex = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectIndex, this);
			DeserializeValues(reader, serializationContext);
		}
		
		
		/// <summary>
		/// Returns the context's object when the id is already known; otherwise it registers a new
		/// instance before reading its fields. The frame was sliced off by its length first, so the
		/// caller's reader ends past it in both cases.
		/// </summary>
		public static MBLReturnPackage Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext) {
			int dataLength = info.ReadInt32();
			System.IO.MemoryStream stream = new System.IO.MemoryStream(info.ReadBytes(dataLength));
			info = new System.IO.BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			UInt32 id = info.ReadUInt32();
			object target = serializationContext.GetObjectById(id);
			if (target != null) {
				return (MBLReturnPackage)target;
			}
			else {
				MBLReturnPackage newMBLReturnPackage = new MBLReturnPackage();
				serializationContext.AddObject(id, newMBLReturnPackage);
				newMBLReturnPackage.DeserializeValues(info, serializationContext);
				return newMBLReturnPackage;
			}
		}
		
		
		/// <summary>
		/// After resetting every field to its unset default, reads in Serialize's exact order.
		/// First come the version, the label null flag and the optional label. Then come value and
		/// flag for containment type, weight, pieces and scan ticks. Last come the container null
		/// flag, the optional string and the container IsNull flag. A label or container string is
		/// present only when its null flag is false.
		/// </summary>
		public virtual void DeserializeValues(System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext) {
			m_PACKAGE_LABEL = null;
			m_CONTAINMENT_TYPE_ID = int.MinValue;
			m_CONTAINMENT_TYPE_IDIsNull = true;
			m_WEIGHT = double.MinValue;
			m_WEIGHTIsNull = true;
			m_PIECES = int.MinValue;
			m_PIECESIsNull = true;
			m_PACKAGE_SCANNED_DATETIME = DateTime.MinValue;
			m_PACKAGE_SCANNED_DATETIMEIsNull = true;
			m_CONTAINER_TYPE = null;
			m_CONTAINER_TYPEIsNull = true;
			Int32 dataLen = reader.ReadInt32();
			System.IO.MemoryStream stream = new System.IO.MemoryStream(reader.ReadBytes(dataLen));
			System.IO.BinaryReader localReader = new System.IO.BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			// Read only to advance; never compared.
			string version = localReader.ReadString();
			bool isNull;
			isNull = localReader.ReadBoolean();
			m_PACKAGE_LABEL = isNull ? null : localReader.ReadString();
			m_CONTAINMENT_TYPE_ID = localReader.ReadInt32();
			m_CONTAINMENT_TYPE_IDIsNull = localReader.ReadBoolean();
			m_WEIGHT = localReader.ReadDouble();
			m_WEIGHTIsNull = localReader.ReadBoolean();
			m_PIECES = localReader.ReadInt32();
			m_PIECESIsNull = localReader.ReadBoolean();
			// Only the tick count is stored, so the DateTime comes back with Unspecified kind,
			// whatever kind it was written with.
			m_PACKAGE_SCANNED_DATETIME = new DateTime(localReader.ReadInt64());
			m_PACKAGE_SCANNED_DATETIMEIsNull = localReader.ReadBoolean();
			isNull = localReader.ReadBoolean();
			m_CONTAINER_TYPE = isNull ? null : localReader.ReadString();
			// Read separately from the null flag above, so a container type can arrive null with
			// its IsNull flag false if the sender set the flag directly.
			m_CONTAINER_TYPEIsNull = localReader.ReadBoolean();
			localReader = reader;
		}
		
		
		/// <summary>
		/// Stores the whole frame, outer length included, under "data", the key the
		/// SerializationInfo constructor reads.
		/// </summary>
		public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context) {
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream, new System.Text.UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", stream.ToArray(), typeof(byte[]));
		}
		
		
		/// <summary>
		/// Write(byte[]) adds no length prefix, so this produces the same bytes as Serialize(info,
		/// new context), read back by Deserialize(BinaryReader).
		/// </summary>
		public void Serialize(System.IO.BinaryWriter info) {
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream, new System.Text.UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.Write(stream.ToArray());
		}
		
		
		public void Serialize(System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext) {
			System.Nullable<uint> objectIndex = serializationContext.GetObjectId(this);
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream, new System.Text.UTF8Encoding(false, true));
			if (objectIndex.HasValue) {
				writer.Write(objectIndex.Value);
				writer.Flush();
				byte[] buff = stream.ToArray();
				info.Write(buff.Length);
				info.Write(buff, 0, buff.Length);
			}
			else {
				// The object is registered under the current id before that id is written, and the
				// counter then advances. A second Serialize of this object with the same context
				// therefore yields only an Int32 of 4 and the id.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				writer.Write(serializationContext.ObjectIndex++);
				System.IO.MemoryStream stream_1 = new System.IO.MemoryStream();
				System.IO.BinaryWriter writer_1 = new System.IO.BinaryWriter(stream_1, new System.Text.UTF8Encoding(false, true));
				writer_1.Write(this.Version);
				writer_1.Write(m_PACKAGE_LABEL == null);
				if (m_PACKAGE_LABEL != null) {
				 writer_1.Write(m_PACKAGE_LABEL);
				}
				writer_1.Write(m_CONTAINMENT_TYPE_ID);
				writer_1.Write(m_CONTAINMENT_TYPE_IDIsNull);
				writer_1.Write(m_WEIGHT);
				writer_1.Write(m_WEIGHTIsNull);
				writer_1.Write(m_PIECES);
				writer_1.Write(m_PIECESIsNull);
				writer_1.Write(m_PACKAGE_SCANNED_DATETIME.Ticks);
				writer_1.Write(m_PACKAGE_SCANNED_DATETIMEIsNull);
				writer_1.Write(m_CONTAINER_TYPE == null);
				if (m_CONTAINER_TYPE != null) {
				 writer_1.Write(m_CONTAINER_TYPE);
				}
				writer_1.Write(m_CONTAINER_TYPEIsNull);
				writer_1.Flush();
				byte[] buff_1 = stream_1.ToArray();
                Int32 dataLength_1 = buff_1.Length;
				writer.Write(dataLength_1);
				writer.Write(buff_1, 0, buff_1.Length);
				writer.Flush();
				byte[] buff = stream.ToArray();
				info.Write(buff.Length);
				info.Write(buff, 0, buff.Length);
			}
		}
		
		
		/// <summary>
		/// IsNull flags are not printed, so unset fields show their sentinels, such as -2147483648
		/// for pieces, and null strings show empty.
		/// </summary>
		public override String ToString() {
			string outString = base.ToString() + "\n";
			outString = outString + "version = " + this.Version + "\n";
			outString = outString + "m_PACKAGE_LABEL = " + this.m_PACKAGE_LABEL + "\n";
			outString = outString + "m_CONTAINMENT_TYPE_ID = " + this.m_CONTAINMENT_TYPE_ID + "\n";
			outString = outString + "m_WEIGHT = " + this.m_WEIGHT + "\n";
			outString = outString + "m_PIECES = " + this.m_PIECES + "\n";
			outString = outString + "m_PACKAGE_SCANNED_DATETIME = " + this.m_PACKAGE_SCANNED_DATETIME + "\n";
			outString = outString + "m_CONTAINER_TYPE = " + this.m_CONTAINER_TYPE + "\n";
			return outString;
		}
		
		
		/// <summary>
		/// No checks are made; every combination of values and flags passes.
		/// </summary>
		public override void Validate() {
		}
	}
}
