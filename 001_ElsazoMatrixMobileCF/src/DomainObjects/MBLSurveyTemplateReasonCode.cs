/*
 * Carries one pairing of a survey template id with a reason code id, and converts it to and from a
 * length-framed binary record. All writing goes through Serialize(writer, context). That method
 * emits either a back-reference holding only an object id, or a full record with the id, the
 * version string and both ids. All reading slices the same frame and passes the field block to
 * DeserializeValues. A DomainObjectSerializationContext maps ids to objects for one pass, so the
 * writer and the reader must meet objects in the same order for ids to match.
 */
namespace Elsazo.MatrixMobile.CF.DomainObjects {
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using PELVAVIO.Common.CompactFramework;

	[Serializable()]
	public class MBLSurveyTemplateReasonCode : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable {
		
		/// <summary>
		/// Both ids use int.MinValue to mean not set. This type keeps no separate null flags, so
		/// the sentinel itself travels in the record.
		/// </summary>
		private Int32 m_SCM_SURVEY_TEMPLATE_ID;
		private Int32 m_REASON_CODE_ID;
		
		public MBLSurveyTemplateReasonCode() {
			m_SCM_SURVEY_TEMPLATE_ID = int.MinValue;
			m_REASON_CODE_ID = int.MinValue;
        }

		/// <summary>
		/// Reverse of GetObjectData: reads the "data" bytes, skips the outer length, registers this
		/// instance under the stored id in a fresh context, then reads the fields.
		/// </summary>
		public MBLSurveyTemplateReasonCode(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context) {
			m_SCM_SURVEY_TEMPLATE_ID = int.MinValue;
			m_REASON_CODE_ID = int.MinValue;
			byte[] data = (byte[])info.GetValue("data", typeof(byte[]));
			System.IO.MemoryStream stream = new System.IO.MemoryStream(data);
            // UTF8Encoding(false, true) emits no byte-order mark and throws on invalid bytes;
            // every reader and writer here uses the same settings.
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
		public Int32 SCM_SURVEY_TEMPLATE_ID {
		get {
		return m_SCM_SURVEY_TEMPLATE_ID;
		}
		set {
		m_SCM_SURVEY_TEMPLATE_ID = value;
		}
		}
		public Int32 REASON_CODE_ID {
		get {
		return m_REASON_CODE_ID;
		}
		set {
		m_REASON_CODE_ID = value;
		}
		}
		
		
		public override string TypeName {
			get {return "MBLSurveyTemplateReasonCode";}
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
		/// If the context already holds an object for the id, that object is returned as is;
		/// otherwise the new object is registered before its fields are read. Either way the
		/// caller's reader has already moved past the whole frame, since the frame was sliced off
		/// by its length.
		/// </summary>
		public static MBLSurveyTemplateReasonCode Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext) {
			int dataLength = info.ReadInt32();
			System.IO.MemoryStream stream = new System.IO.MemoryStream(info.ReadBytes(dataLength));
			info = new System.IO.BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			UInt32 id = info.ReadUInt32();
			object target = serializationContext.GetObjectById(id);
			if (target != null) {
				return (MBLSurveyTemplateReasonCode)target;
			}
			else {
				MBLSurveyTemplateReasonCode newMBLSurveyTemplateReasonCode = new MBLSurveyTemplateReasonCode();
				serializationContext.AddObject(id, newMBLSurveyTemplateReasonCode);
				newMBLSurveyTemplateReasonCode.DeserializeValues(info, serializationContext);
				return newMBLSurveyTemplateReasonCode;
			}
		}
		
		
		/// <summary>
		/// Resets the fields, then reads the field block in exactly Serialize's order: version
		/// string, template id, reason code id. Changing one side alone shifts every later read.
		/// </summary>
		public virtual void DeserializeValues(System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext) {
			m_SCM_SURVEY_TEMPLATE_ID = int.MinValue;
			m_REASON_CODE_ID = int.MinValue;
			Int32 dataLen = reader.ReadInt32();
			System.IO.MemoryStream stream = new System.IO.MemoryStream(reader.ReadBytes(dataLen));
			System.IO.BinaryReader localReader = new System.IO.BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			// Read only to move past it; the value is never compared.
			string version = localReader.ReadString();
			m_SCM_SURVEY_TEMPLATE_ID = localReader.ReadInt32();
			m_REASON_CODE_ID = localReader.ReadInt32();
			localReader = reader;
		}
		
		
		public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context) {
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream, new System.Text.UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", stream.ToArray(), typeof(byte[]));
		}
		
		
		/// <summary>
		/// Write(byte[]) adds no length prefix, so this emits the same bytes as Serialize(info, new
		/// context), to be read back by Deserialize(BinaryReader).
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
				// Registers this object under the current counter and only then increments it, so
				// the next new object in the same pass gets the following id.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				writer.Write(serializationContext.ObjectIndex++);
				System.IO.MemoryStream stream_1 = new System.IO.MemoryStream();
				System.IO.BinaryWriter writer_1 = new System.IO.BinaryWriter(stream_1, new System.Text.UTF8Encoding(false, true));
				writer_1.Write(this.Version);
				writer_1.Write(m_SCM_SURVEY_TEMPLATE_ID);
				writer_1.Write(m_REASON_CODE_ID);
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
		/// Unset ids print as -2147483648.
		/// </summary>
		public override String ToString() {
			string outString = base.ToString() + "\n";
			outString = outString + "version = " + this.Version + "\n";
			outString = outString + "m_SCM_SURVEY_TEMPLATE_ID = " + this.m_SCM_SURVEY_TEMPLATE_ID + "\n";
			outString = outString + "m_REASON_CODE_ID = " + this.m_REASON_CODE_ID + "\n";
			return outString;
		}
		
		
		public override void Validate() {
		}
	}
}
