/*
 * Holds a survey document tied to a business unit, a trip and a handheld device, optionally owning
 * a survey instance, and converts it to and from a length-framed binary record. Serialize(writer,
 * context) writes the object id and a length-prefixed field block. It then writes a flag and, when
 * present, the nested instance through the same writer and context. DeserializeValues reads all of
 * this back in the same order. A DomainObjectSerializationContext maps ids to objects across one
 * pass. The other entry points (the SerializationInfo constructor, GetObjectData, the one-argument
 * Serialize and Deserialize) each start a fresh context and delegate to this pair.
 */
namespace Elsazo.MatrixMobile.CF.DomainObjects {
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using PELVAVIO.Common.CompactFramework;

	[Serializable()]
	public class MBLSurveyDoc : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable {
		
		/// <summary>
		/// int.MinValue marks an unset id; the strings use null.
		/// </summary>
		private Int32 m_BUSINESS_UNIT_ID;
		private String m_HANDHELD_DEVICE_ID;
		/// <summary>
		/// Kept beside the string and sent separately. The HANDHELD_DEVICE_ID setter keeps it in
		/// step, but the HANDHELD_DEVICE_IDIsNull setter can set it independently, and that value
		/// round-trips as given.
		/// </summary>
		private bool m_HANDHELD_DEVICE_IDIsNull;
		private String m_AUTHOR;
		private Int32 m_TRIP_INSTANCE_ID;
		private MBLSurveyInstance m_SurveyInstance;
		
		public MBLSurveyDoc() {
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_HANDHELD_DEVICE_ID = null;
			m_HANDHELD_DEVICE_IDIsNull = true;
			m_AUTHOR = null;
			m_TRIP_INSTANCE_ID = int.MinValue;
			m_SurveyInstance = null;
        }

		/// <summary>
		/// Reverse of GetObjectData: skips the outer length of the "data" frame, registers this
		/// instance under its stored id in a fresh context, then reads the fields and the nested
		/// instance.
		/// </summary>
		public MBLSurveyDoc(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context) {
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_HANDHELD_DEVICE_ID = null;
			m_HANDHELD_DEVICE_IDIsNull = true;
			m_AUTHOR = null;
			m_TRIP_INSTANCE_ID = int.MinValue;
			m_SurveyInstance = null;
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
		public Int32 BUSINESS_UNIT_ID {
		get {
		return m_BUSINESS_UNIT_ID;
		}
		set {
		m_BUSINESS_UNIT_ID = value;
		}
		}
		public String HANDHELD_DEVICE_ID {
		get {
		return m_HANDHELD_DEVICE_ID;
		}
		set {
		m_HANDHELD_DEVICE_ID = value;
		if (value == null) {
			m_HANDHELD_DEVICE_IDIsNull = true;
		}
		else {
			m_HANDHELD_DEVICE_IDIsNull = false;
		}
		}
		}
		public bool HANDHELD_DEVICE_IDIsNull {
			get {return m_HANDHELD_DEVICE_IDIsNull;}
			set {m_HANDHELD_DEVICE_IDIsNull = value;}
		}
		public String AUTHOR {
		get {
		return m_AUTHOR;
		}
		set {
		m_AUTHOR = value;
		}
		}
		public Int32 TRIP_INSTANCE_ID {
		get {
		return m_TRIP_INSTANCE_ID;
		}
		set {
		m_TRIP_INSTANCE_ID = value;
		}
		}
		public MBLSurveyInstance SurveyInstance {
		get {
		return m_SurveyInstance;
		}
		set {
		m_SurveyInstance = value;
		}
		}
		
		
		public override string TypeName {
			get {return "MBLSurveyDoc";}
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
		/// An id already in the context returns that object without reading the frame further. A
		/// new object is registered before its fields are read, so any later lookup of that id in
		/// this pass finds it.
		/// </summary>
		public static MBLSurveyDoc Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext) {
			int dataLength = info.ReadInt32();
			System.IO.MemoryStream stream = new System.IO.MemoryStream(info.ReadBytes(dataLength));
			info = new System.IO.BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			UInt32 id = info.ReadUInt32();
			object target = serializationContext.GetObjectById(id);
			if (target != null) {
				return (MBLSurveyDoc)target;
			}
			else {
				MBLSurveyDoc newMBLSurveyDoc = new MBLSurveyDoc();
				serializationContext.AddObject(id, newMBLSurveyDoc);
				newMBLSurveyDoc.DeserializeValues(info, serializationContext);
				return newMBLSurveyDoc;
			}
		}
		
		
		/// <summary>
		/// Reads the field block in Serialize's order: version, business unit, device null flag and
		/// optional string, device IsNull flag, author null flag and optional string, trip id. Each
		/// optional string is present only when the flag before it is false.
		/// </summary>
		public virtual void DeserializeValues(System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext) {
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_HANDHELD_DEVICE_ID = null;
			m_HANDHELD_DEVICE_IDIsNull = true;
			m_AUTHOR = null;
			m_TRIP_INSTANCE_ID = int.MinValue;
			m_SurveyInstance = null;
			Int32 dataLen = reader.ReadInt32();
			System.IO.MemoryStream stream = new System.IO.MemoryStream(reader.ReadBytes(dataLen));
			System.IO.BinaryReader localReader = new System.IO.BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			// Read only to advance; never compared.
			string version = localReader.ReadString();
			bool isNull, tempDetailIsNull;
			bool debug=false;
			m_BUSINESS_UNIT_ID = localReader.ReadInt32();
			isNull = localReader.ReadBoolean();
			m_HANDHELD_DEVICE_ID = isNull ? null : localReader.ReadString();
			m_HANDHELD_DEVICE_IDIsNull = localReader.ReadBoolean();
			isNull = localReader.ReadBoolean();
			m_AUTHOR = isNull ? null : localReader.ReadString();
			m_TRIP_INSTANCE_ID = localReader.ReadInt32();
			localReader = reader;
			m_SurveyInstance = null;
			// This flag and the nested instance sit after the field block in the outer frame, not
			// inside it, so they are read from reader rather than localReader. A true flag means
			// no instance was written.
			tempDetailIsNull = reader.ReadBoolean();
			debug = tempDetailIsNull;
			if (!debug) {
				m_SurveyInstance = MBLSurveyInstance.Deserialize(reader, serializationContext);
			}
		}
		
		
		public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context) {
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream, new System.Text.UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", stream.ToArray(), typeof(byte[]));
		}
		
		
		public void Serialize(System.IO.BinaryWriter info) {
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream, new System.Text.UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.Write(stream.ToArray());
		}
		
		
		/// <summary>
		/// Example with device "AB", author null and no instance. The block is 8 (version) + 4 + 1
		/// + 3 ("AB" with its length byte) + 1 + 1 + 4 = 22 bytes. One byte for the instance flag
		/// follows it, so the content is 4 (id) + 4 (block length) + 22 + 1 = 31 and the frame is
		/// 35. An object already in the context is written as just its id, 8 bytes in all.
		/// </summary>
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
				// Registering before any nested write means a later Serialize of this same object
				// in the pass is written as just its id. That holds for this caller or any other
				// caller sharing the context.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				writer.Write(serializationContext.ObjectIndex++);
				System.IO.MemoryStream stream_1 = new System.IO.MemoryStream();
				System.IO.BinaryWriter writer_1 = new System.IO.BinaryWriter(stream_1, new System.Text.UTF8Encoding(false, true));
				writer_1.Write(this.Version);
				writer_1.Write(m_BUSINESS_UNIT_ID);
				writer_1.Write(m_HANDHELD_DEVICE_ID == null);
				if (m_HANDHELD_DEVICE_ID != null) {
				 writer_1.Write(m_HANDHELD_DEVICE_ID);
				}
				writer_1.Write(m_HANDHELD_DEVICE_IDIsNull);
				writer_1.Write(m_AUTHOR == null);
				if (m_AUTHOR != null) {
				 writer_1.Write(m_AUTHOR);
				}
				writer_1.Write(m_TRIP_INSTANCE_ID);
				writer_1.Flush();
				byte[] buff_1 = stream_1.ToArray();
                Int32 dataLength_1 = buff_1.Length;
				writer.Write(dataLength_1);
				writer.Write(buff_1, 0, buff_1.Length);
				writer.Write(m_SurveyInstance == null);
				if (m_SurveyInstance != null) {
					m_SurveyInstance.Serialize(writer, serializationContext);
				}
				writer.Flush();
				byte[] buff = stream.ToArray();
				info.Write(buff.Length);
				info.Write(buff, 0, buff.Length);
			}
		}
		
		
		/// <summary>
		/// Includes the nested instance's text when present. Null strings appear empty, unset ids
		/// appear as -2147483648, and the device IsNull flag is not shown.
		/// </summary>
		public override String ToString() {
			string outString = base.ToString() + "\n";
			outString = outString + "version = " + this.Version + "\n";
			outString = outString + "m_BUSINESS_UNIT_ID = " + this.m_BUSINESS_UNIT_ID + "\n";
			outString = outString + "m_HANDHELD_DEVICE_ID = " + this.m_HANDHELD_DEVICE_ID + "\n";
			outString = outString + "m_AUTHOR = " + this.m_AUTHOR + "\n";
			outString = outString + "m_TRIP_INSTANCE_ID = " + this.m_TRIP_INSTANCE_ID + "\n";
			if (m_SurveyInstance != null) {
				outString = outString + m_SurveyInstance.ToString();
			}
			return outString;
		}
		
		
		/// <summary>
		/// Only the nested instance is validated; this object's own fields are not checked.
		/// </summary>
		public override void Validate() {
			if (m_SurveyInstance != null) {
				m_SurveyInstance.Validate();
			}
		}
	}
}
