using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;

using PELVAVIO.Common.CompactFramework;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	#pragma warning disable 1591

	[Serializable]
	public class StopSignature : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		/// <summary>
		/// Integer columns use int.MinValue as their unset value; of the integer columns, only
		/// IMAGE_TYPE_ID also has an IsNull flag.
		/// </summary>
		private int m_SIGNATURE_ID;
		private int m_STOP_DETAIL_INSTANCE_ID;
		private int m_SIGNATURE_TYPE_ID;
		private byte[] m_SIGNATURE_IMAGE;
		private DateTime m_CAPTURED_DATETIME;
		/// <summary>
		/// The IsNull flags are stored and serialized apart from the values, so the flag, not the
		/// value, tells whether the column is set.
		/// </summary>
		private bool m_CAPTURED_DATETIMEIsNull;
		private string m_PRINTED_NAME;
		private bool m_PRINTED_NAMEIsNull;
		private DateTime m_REVISION_DATETIME;
		private int m_IMAGE_TYPE_ID;
		private bool m_IMAGE_TYPE_IDIsNull;
		private string m_EMAIL_ADDRESS;
		private bool m_EMAIL_ADDRESSIsNull;

		public StopSignature()
		{
			m_SIGNATURE_ID = int.MinValue;
			m_STOP_DETAIL_INSTANCE_ID = int.MinValue;
			m_SIGNATURE_TYPE_ID = int.MinValue;
			m_SIGNATURE_IMAGE = null;

			m_CAPTURED_DATETIME = DateTime.MinValue;
			m_CAPTURED_DATETIMEIsNull = true;
			m_PRINTED_NAME = null;
			m_PRINTED_NAMEIsNull = true;
			m_REVISION_DATETIME = DateTime.MinValue;
			m_IMAGE_TYPE_ID = int.MinValue;
			m_IMAGE_TYPE_IDIsNull = true;
			m_EMAIL_ADDRESS = null;
			m_EMAIL_ADDRESSIsNull = true;
		}

		/// <summary>
		/// Rebuilds an object from the byte array that GetObjectData stored under "data". The array
		/// holds the outer length prefix, the object id, then the value record. The id is
		/// registered for this instance in a new context before the values are read.
		/// </summary>
		public StopSignature(SerializationInfo info, StreamingContext context)
		{
			m_SIGNATURE_ID = int.MinValue;
			m_STOP_DETAIL_INSTANCE_ID = int.MinValue;
			m_SIGNATURE_TYPE_ID = int.MinValue;
			m_SIGNATURE_IMAGE = null;

			m_CAPTURED_DATETIME = DateTime.MinValue;
			m_CAPTURED_DATETIMEIsNull = true;
			m_PRINTED_NAME = null;
			m_PRINTED_NAMEIsNull = true;
			m_REVISION_DATETIME = DateTime.MinValue;
			m_IMAGE_TYPE_ID = int.MinValue;
			m_IMAGE_TYPE_IDIsNull = true;
			m_EMAIL_ADDRESS = null;
			m_EMAIL_ADDRESSIsNull = true;
			byte[] data = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream ms = new MemoryStream(data);
			// UTF8Encoding(false, true) omits a byte order mark and throws on invalid byte
			// sequences, which matches the encoding used on the writing side.
			BinaryReader reader = new BinaryReader(ms, new UTF8Encoding(false, true));
			int recordLength = reader.ReadInt32();

			ms = new MemoryStream(reader.ReadBytes(recordLength));
			
			reader = new BinaryReader(ms, new UTF8Encoding(false, true));
			uint id = reader.ReadUInt32();

			DomainObjectSerializationContext context2 = new DomainObjectSerializationContext();
			context2.AddObject(id, this);
			DeserializeValues(reader, context2);
		}

		#region Columns

		public int SIGNATURE_ID
		{
			get { return m_SIGNATURE_ID; }
			set { m_SIGNATURE_ID = value; }
		}

		public int STOP_DETAIL_INSTANCE_ID
		{
			get { return m_STOP_DETAIL_INSTANCE_ID; }
			set { m_STOP_DETAIL_INSTANCE_ID = value; }
		}

		public int SIGNATURE_TYPE_ID
		{
			get { return m_SIGNATURE_TYPE_ID; }
			set { m_SIGNATURE_TYPE_ID = value; }
		}

		public byte[] SIGNATURE_IMAGE
		{
			get { return m_SIGNATURE_IMAGE; }
			set { m_SIGNATURE_IMAGE = value; }
		}

		public DateTime CAPTURED_DATETIME
		{
			get { return m_CAPTURED_DATETIME; }
			// Assigning a date also clears the IsNull flag; setting the flag back to true leaves
			// the stored date in place.
			set { m_CAPTURED_DATETIME = value; m_CAPTURED_DATETIMEIsNull = false; }
		}

		public bool CAPTURED_DATETIMEIsNull
		{
			get { return m_CAPTURED_DATETIMEIsNull; }
			set { m_CAPTURED_DATETIMEIsNull = value; }
		}

		public string PRINTED_NAME
		{
			get { return m_PRINTED_NAME; }
			set
			{
				m_PRINTED_NAME = value;
				// The string's IsNull flag follows whether the assigned value is null.
				if (value == null)
					m_PRINTED_NAMEIsNull = true;
				else
					m_PRINTED_NAMEIsNull = false;
			}
		}

		public bool PRINTED_NAMEIsNull
		{
			get { return m_PRINTED_NAMEIsNull; }
			set { m_PRINTED_NAMEIsNull = value; }
		}

		public DateTime REVISION_DATETIME
		{
			get { return m_REVISION_DATETIME; }
			set { m_REVISION_DATETIME = value; }
		}

		public int IMAGE_TYPE_ID
		{
			get { return m_IMAGE_TYPE_ID; }
			set { m_IMAGE_TYPE_ID = value; m_IMAGE_TYPE_IDIsNull = false; }
		}

		public bool IMAGE_TYPE_IDIsNull
		{
			get { return m_IMAGE_TYPE_IDIsNull; }
			set { m_IMAGE_TYPE_IDIsNull = value; }
		}

		public string EMAIL_ADDRESS
		{
			get { return m_EMAIL_ADDRESS; }
			set
			{
				m_EMAIL_ADDRESS = value;
				if (value == null)
					m_EMAIL_ADDRESSIsNull = true;
				else
					m_EMAIL_ADDRESSIsNull = false;
			}
		}

		public bool EMAIL_ADDRESSIsNull
		{
			get { return m_EMAIL_ADDRESSIsNull; }
			set { m_EMAIL_ADDRESSIsNull = value; }
		}

		#endregion

		public override string TypeName
		{
			get { return "StopSignature"; }
		}

		public override string Version
		{
			get { return "2.1.0.0"; }
		}

		/// <summary>
		/// Reads a record written by Serialize(BinaryWriter). That method always uses a fresh
		/// context, so the record always carries the full value record after the id.
		/// </summary>
		public void Deserialize(System.IO.BinaryReader info)
		{
			int recordLength = info.ReadInt32();

			MemoryStream ms = new MemoryStream(info.ReadBytes(recordLength));

			BinaryReader reader = new BinaryReader(ms, new UTF8Encoding(false, true));
			uint id = reader.ReadUInt32();

			DomainObjectSerializationContext context = new DomainObjectSerializationContext();
			context.AddObject(id, this);
			DeserializeValues(reader, context);
		}

		/// <summary>
		/// Reads objects that are shared within one stream. If the id was already seen, the earlier
		/// instance is returned and the rest of the block, which then holds only the id, is not
		/// read. Otherwise a new instance is registered under the id before its values are read.
		/// </summary>
		public static StopSignature Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int recordLength = info.ReadInt32();

			MemoryStream ms = new MemoryStream(info.ReadBytes(recordLength));

			info = new BinaryReader(ms, new UTF8Encoding(false, true));
			uint id = info.ReadUInt32();
			object o = serializationContext.GetObjectById(id);
			if (o != null)
				return (StopSignature)o;

			StopSignature instance = new StopSignature();
			serializationContext.AddObject(id, instance);
			instance.DeserializeValues(info, serializationContext);
			return instance;
		}

		public virtual void DeserializeValues(System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			#region initialize columns

			m_SIGNATURE_ID = int.MinValue;
			m_STOP_DETAIL_INSTANCE_ID = int.MinValue;
			m_SIGNATURE_TYPE_ID = int.MinValue;
			m_SIGNATURE_IMAGE = null;

			m_CAPTURED_DATETIME = DateTime.MinValue;
			m_CAPTURED_DATETIMEIsNull = true;
			m_PRINTED_NAME = null;
			m_PRINTED_NAMEIsNull = true;
			m_REVISION_DATETIME = DateTime.MinValue;
			m_IMAGE_TYPE_ID = int.MinValue;
			m_IMAGE_TYPE_IDIsNull = true;
			m_EMAIL_ADDRESS = null;
			m_EMAIL_ADDRESSIsNull = true;
			#endregion

			int recordLength = reader.ReadInt32();

			MemoryStream ms = new MemoryStream(reader.ReadBytes(recordLength));
			BinaryReader info = new BinaryReader(ms, new UTF8Encoding(false, true));
			string version = info.ReadString();
			int numRecords;
			if (version == "2.0.0.0")
			{
				m_SIGNATURE_ID = info.ReadInt32();
				m_STOP_DETAIL_INSTANCE_ID = info.ReadInt32();
				m_SIGNATURE_TYPE_ID = info.ReadInt32();
				numRecords = info.ReadInt32();
				// Images are stored as a length and then the bytes; a length of 0 leaves the image
				// null, so an empty array comes back as null.
				if (numRecords > 0)
					m_SIGNATURE_IMAGE = info.ReadBytes(numRecords);
				m_CAPTURED_DATETIME = new DateTime(info.ReadInt64());
				m_CAPTURED_DATETIMEIsNull = info.ReadBoolean();
				// Each string is preceded by a bool that is true when the string was null, in
				// which case no string bytes follow.
				bool isStringNullVariable = info.ReadBoolean();
				m_PRINTED_NAME = isStringNullVariable ? null : info.ReadString();
				m_PRINTED_NAMEIsNull = info.ReadBoolean();
				m_REVISION_DATETIME = new DateTime(info.ReadInt64());
				m_IMAGE_TYPE_ID = info.ReadInt32();
				m_IMAGE_TYPE_IDIsNull = info.ReadBoolean();
				info = reader;
			}
			else
			{
				m_SIGNATURE_ID = info.ReadInt32();
				m_STOP_DETAIL_INSTANCE_ID = info.ReadInt32();
				m_SIGNATURE_TYPE_ID = info.ReadInt32();
				numRecords = info.ReadInt32();
				if (numRecords > 0)
					m_SIGNATURE_IMAGE = info.ReadBytes(numRecords);
				m_CAPTURED_DATETIME = new DateTime(info.ReadInt64());
				m_CAPTURED_DATETIMEIsNull = info.ReadBoolean();
				bool isStringNullVariable = info.ReadBoolean();
				m_PRINTED_NAME = isStringNullVariable ? null : info.ReadString();
				m_PRINTED_NAMEIsNull = info.ReadBoolean();
				m_REVISION_DATETIME = new DateTime(info.ReadInt64());
				m_IMAGE_TYPE_ID = info.ReadInt32();
				m_IMAGE_TYPE_IDIsNull = info.ReadBoolean();
				isStringNullVariable = info.ReadBoolean();
				m_EMAIL_ADDRESS = isStringNullVariable ? null : info.ReadString();
				m_EMAIL_ADDRESSIsNull = info.ReadBoolean();
				info = reader;
			}
		}

		/// <summary>
		/// Stores the full binary form, produced with a fresh context, as one byte array under
		/// "data" for the serialization constructor to read back.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true)); 
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", ms.ToArray(), typeof(byte[]));
		}

		public void Serialize(System.IO.BinaryWriter info)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true)); 
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			// Write(byte[]) adds no extra prefix; the bytes already start with the outer length
			// written by the context-aware Serialize.
			info.Write(ms.ToArray());
		}

		/// <summary>
		/// Output layout is an int32 outer length and a uint id; on the first write of this object
		/// in the context, an int32 record length and the value record follow. With ObjectIndex at
		/// 5, a new object is stored as id 5 and ObjectIndex becomes 6; writing it again in the
		/// same context emits id 5 alone.
		/// </summary>
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			uint? objectId = serializationContext.GetObjectId(this);
			MemoryStream ms1 = new MemoryStream();
			BinaryWriter writer1 = new BinaryWriter(ms1, new UTF8Encoding(false, true));
			// An object already in the context is written as a back-reference: just its id, with
			// no value record.
			if (objectId != null)
			{
				writer1.Write(objectId.Value);

				writer1.Flush();
				byte[] data1 = ms1.ToArray();

				info.Write(data1.Length);
				info.Write(data1, 0, data1.Length);
				return;
			}

			serializationContext.AddObject(serializationContext.ObjectIndex, this);
			writer1.Write(serializationContext.ObjectIndex++);

			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true)); 

			// Field order here must match DeserializeValues exactly, and the version string
			// written first selects the reading branch there.
			writer.Write(Version);
			writer.Write((int)m_SIGNATURE_ID);
			writer.Write((int)m_STOP_DETAIL_INSTANCE_ID);
			writer.Write((int)m_SIGNATURE_TYPE_ID);
			if (m_SIGNATURE_IMAGE != null)
			{
				writer.Write(m_SIGNATURE_IMAGE.Length);
				writer.Write((byte[])m_SIGNATURE_IMAGE);
			}
			else
			{
				// A null image is written as length 0 and no bytes.
				writer.Write(0);
			}
			writer.Write((Int64)m_CAPTURED_DATETIME.Ticks);
			writer.Write(m_CAPTURED_DATETIMEIsNull);
			writer.Write(m_PRINTED_NAME == null);
			if (m_PRINTED_NAME != null)
			{
				writer.Write((string)m_PRINTED_NAME);
			}
			writer.Write(m_PRINTED_NAMEIsNull);
			writer.Write((Int64)m_REVISION_DATETIME.Ticks);
			writer.Write((int)m_IMAGE_TYPE_ID);
			writer.Write(m_IMAGE_TYPE_IDIsNull);
			writer.Write(m_EMAIL_ADDRESS == null);
			if (m_EMAIL_ADDRESS != null)
			{
				writer.Write((string)m_EMAIL_ADDRESS);
			}
			writer.Write(m_EMAIL_ADDRESSIsNull);
			writer.Flush();
			byte[] data = ms.ToArray();

			// The value record is length-prefixed inside the id block, and the id block is
			// length-prefixed again for the caller's stream.
			int recordLength = data.Length;
			writer1.Write(recordLength);
			writer1.Write(data, 0, data.Length);
			writer1.Flush();
			byte[] data2 = ms1.ToArray();

			info.Write(data2.Length);
			info.Write(data2, 0, data2.Length);
		}

		public override string ToString()
		{
			string s = base.ToString() + "\n";
			s += "version = " + Version + "\n";
			s += "m_SIGNATURE_ID = " + m_SIGNATURE_ID + "\n";
			s += "m_STOP_DETAIL_INSTANCE_ID = " + m_STOP_DETAIL_INSTANCE_ID + "\n";
			s += "m_SIGNATURE_TYPE_ID = " + m_SIGNATURE_TYPE_ID + "\n";
			// Concatenating a byte array prints its type name, not its contents, and the IsNull
			// flags are not included in this text.
			s += "m_SIGNATURE_IMAGE = " + m_SIGNATURE_IMAGE + "\n";
			s += "m_CAPTURED_DATETIME = " + m_CAPTURED_DATETIME + "\n";
			s += "m_PRINTED_NAME = " + m_PRINTED_NAME + "\n";
			s += "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n";
			s += "m_IMAGE_TYPE_ID = " + m_IMAGE_TYPE_ID + "\n";
			s += "m_EMAIL_ADDRESS = " + m_EMAIL_ADDRESS + "\n";
			return s;
		}

		/// <summary>
		/// Checks only string lengths: 100 characters for the printed name and 255 for the email.
		/// It throws StringLengthException with the type name, version, field name, limit and
		/// actual length.
		/// </summary>
		public override void Validate()
		{
			if (m_PRINTED_NAME != null && m_PRINTED_NAME.Length > 100)
			{
				throw new StringLengthException(TypeName, Version, "m_PRINTED_NAME", 100, m_PRINTED_NAME.Length);
			}
			if (m_EMAIL_ADDRESS != null && m_EMAIL_ADDRESS.Length > 255)
			{
				throw new StringLengthException(TypeName, Version, "m_EMAIL_ADDRESS", 255, m_EMAIL_ADDRESS.Length);
			}
		}
	}
}
