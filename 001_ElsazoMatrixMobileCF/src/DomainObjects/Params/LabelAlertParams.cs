/*
 * Carries a set of label-alert values (entity, two dates, business unit, label, author, device and
 * type ids) and converts them to and from a length-framed binary record. Serialize with a shared
 * context writes either a bare back-reference id or a new id followed by a length-prefixed payload
 * that opens with the Version string. The static Deserialize reads that frame and returns the
 * instance already registered for a repeated id, or builds one and hands the payload to
 * DeserializeValues. GetObjectData and the SerializationInfo constructor carry the same bytes
 * under the "data" key, and the one-argument Serialize/Deserialize pair uses a fresh context per
 * object.
 */
using System;
using System.Runtime.Serialization;
using PELVAVIO.Common.CompactFramework;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;

namespace Elsazo.MatrixMobile.CF.DomainObjects.Params
{
	[Serializable()]
	public class LabelAlertParams : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		#region Properties

		#region ENTITY_ID
		/// <summary>
		/// Every constructor and DeserializeValues start the int fields at Int32.MinValue until a
		/// value is set or read.
		/// </summary>
		private int m_ENTITY_ID;
		public int ENTITY_ID
		{
			get { return m_ENTITY_ID; }
			set { m_ENTITY_ID = value; }
		}
		#endregion

		#region DATE_1
		/// <summary>
		/// Only Ticks are stored for each date, so DateTime.Kind is not kept and a read-back value
		/// has Kind Unspecified; the DateTime.MinValue default travels as 0 ticks.
		/// </summary>
		private System.DateTime m_DATE_1;
		public System.DateTime DATE_1
		{
			get { return m_DATE_1; }
			set { m_DATE_1 = value; }
		}
		#endregion

		#region DATE_2
		private System.DateTime m_DATE_2;
		public System.DateTime DATE_2
		{
			get { return m_DATE_2; }
			set { m_DATE_2 = value; }
		}
		#endregion

		#region BUSINESS_UNIT_ID
		private int m_BUSINESS_UNIT_ID;
		public int BUSINESS_UNIT_ID
		{
			get { return m_BUSINESS_UNIT_ID; }
			set { m_BUSINESS_UNIT_ID = value; }
		}
		#endregion

		#region LABEL
		/// <summary>
		/// Null is kept apart from the empty string: the record writes a true "is null" flag and no
		/// string for null.
		/// </summary>
		private string m_LABEL;
		public string LABEL
		{
			get { return m_LABEL; }
			set { m_LABEL = value; }
		}

		#endregion

		#region IS_MASTER_LABEL
		private bool m_IS_MASTER_LABEL;
		public bool IS_MASTER_LABEL
		{
			get { return m_IS_MASTER_LABEL; }
			set { m_IS_MASTER_LABEL = value; }
		}
		#endregion

		#region AUTHOR
		private string m_AUTHOR;
		public string AUTHOR
		{
			get { return m_AUTHOR; }
			set { m_AUTHOR = value; }
		}

		#endregion

		#region HANDHELD_DEVICE_ID
		private string m_HANDHELD_DEVICE_ID;
		/// <summary>
		/// The string setter keeps this flag equal to value == null, but the flag property can be
		/// set on its own, and the string and flag are written and read as separate items, so a
		/// record can carry a non-null id with the flag true.
		/// </summary>
		private bool m_HANDHELD_DEVICE_IDIsNull;
		public string HANDHELD_DEVICE_ID
		{
			get { return m_HANDHELD_DEVICE_ID; }
			set
			{
				m_HANDHELD_DEVICE_ID = value;
				if (value == null)
				{
					m_HANDHELD_DEVICE_IDIsNull = true;
				}
				else
				{
					m_HANDHELD_DEVICE_IDIsNull = false;
				}
			}
		}

		public bool HANDHELD_DEVICE_IDIsNull
		{
			get { return m_HANDHELD_DEVICE_IDIsNull; }
			set { m_HANDHELD_DEVICE_IDIsNull = value; }
		}
		#endregion

		#region APPLICATION_FUNCTION_TYPE_ID
		private int m_APPLICATION_FUNCTION_TYPE_ID;
		public int APPLICATION_FUNCTION_TYPE_ID
		{
            get { return m_APPLICATION_FUNCTION_TYPE_ID; }
			set { m_APPLICATION_FUNCTION_TYPE_ID = value; }
		}
		#endregion

		#region LABEL_ALERT_TYPE_ID
		private int m_LABEL_ALERT_TYPE_ID;
		private bool m_LABEL_ALERT_TYPE_IDIsNull;
		/// <summary>
		/// Any assignment, Int32.MinValue included, clears the IsNull flag; only the flag property,
		/// the constructors and DeserializeValues set it back to true.
		/// </summary>
		public int LABEL_ALERT_TYPE_ID
		{
			get { return m_LABEL_ALERT_TYPE_ID; }
			set
			{
				m_LABEL_ALERT_TYPE_ID = value;
				m_LABEL_ALERT_TYPE_IDIsNull = false;
			}
		}

		public bool LABEL_ALERT_TYPE_IDIsNull
		{
			get { return m_LABEL_ALERT_TYPE_IDIsNull; }
			set { m_LABEL_ALERT_TYPE_IDIsNull = value; }
		}
		#endregion

		#endregion

		#region TypeName and Version
		public override string TypeName { get { return "LabelAlertParams"; } }
		public override string Version { get { return "1.1.0.0"; } }																			   
		#endregion

		#region Constructors
		public LabelAlertParams()
		{
			m_ENTITY_ID = Int32.MinValue;
			m_DATE_1 = DateTime.MinValue;
			m_DATE_2 = DateTime.MinValue;
			m_BUSINESS_UNIT_ID = Int32.MinValue;
			m_LABEL = null;

			m_IS_MASTER_LABEL = false;
			m_AUTHOR = null;

			m_HANDHELD_DEVICE_ID = null;
			m_HANDHELD_DEVICE_IDIsNull = true;

			m_APPLICATION_FUNCTION_TYPE_ID = Int32.MinValue;
			m_LABEL_ALERT_TYPE_ID = Int32.MinValue;
			m_LABEL_ALERT_TYPE_IDIsNull = true;

		}

		/// <summary>
		/// Rebuilds the object from the bytes GetObjectData stored under "data": it strips the
		/// Int32 frame length, reads the uint object id, registers this instance under it in a new
		/// context and lets DeserializeValues fill the fields.
		/// </summary>
		public LabelAlertParams(SerializationInfo info, StreamingContext context)
		{
			m_ENTITY_ID = Int32.MinValue;
			m_DATE_1 = DateTime.MinValue;
			m_DATE_2 = DateTime.MinValue;
			m_BUSINESS_UNIT_ID = Int32.MinValue;
			m_LABEL = null;

			m_IS_MASTER_LABEL = false;
			m_AUTHOR = null;

			m_HANDHELD_DEVICE_ID = null;
			m_HANDHELD_DEVICE_IDIsNull = true;

			m_APPLICATION_FUNCTION_TYPE_ID = Int32.MinValue;
			m_LABEL_ALERT_TYPE_ID = Int32.MinValue;
			m_LABEL_ALERT_TYPE_IDIsNull = true;

			byte[] buf = (byte[])info.GetValue("data", typeof(byte[]));

			System.IO.MemoryStream inputStream = new System.IO.MemoryStream(buf);
			// UTF8Encoding(false, true) means no byte-order mark and an exception on invalid byte
			// sequences instead of silent replacement, matching the writer side.
			System.IO.BinaryReader reader = new System.IO.BinaryReader(inputStream, new System.Text.UTF8Encoding(false, true));

			int length = reader.ReadInt32();
			inputStream = new System.IO.MemoryStream(reader.ReadBytes(length));
			reader = new System.IO.BinaryReader(inputStream, new System.Text.UTF8Encoding(false, true));

			uint objId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objId, this);

			DeserializeValues(reader, serializationContext);
		}
		#endregion

		#region IBinarySerializable Members

		/// <summary>
		/// Fills this instance from one frame using a fresh context, so the frame has to carry
		/// values rather than a bare back-reference id, as the one-argument Serialize produces.
		/// </summary>
		public void Deserialize(System.IO.BinaryReader info)
		{
			int length = info.ReadInt32();
			System.IO.MemoryStream inputStream = new System.IO.MemoryStream(info.ReadBytes(length));
			System.IO.BinaryReader reader = new System.IO.BinaryReader(inputStream, new System.Text.UTF8Encoding(false, true));

			uint objId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objId, this);

			DeserializeValues(reader, serializationContext);
		}

		/// <summary>
		/// Reads one frame against a shared context: an id already in the context returns that
		/// instance without reading the payload, so repeated references resolve to one object; a
		/// new id is registered before its payload is read.
		/// </summary>
		public static LabelAlertParams Deserialize(System.IO.BinaryReader info,
DomainObjectSerializationContext serializationContext)
		{
			int length = info.ReadInt32();
			System.IO.MemoryStream inputStream = new System.IO.MemoryStream(info.ReadBytes(length));
			// Reading from a reader over just the frame's bytes leaves the caller's reader at the
			// start of the next frame whatever the payload contains.
			info = new System.IO.BinaryReader(inputStream, new System.Text.UTF8Encoding(false, true));

			uint objId = info.ReadUInt32();
			object obj = serializationContext.GetObjectById(objId);
			if (obj != null) return (LabelAlertParams)obj;

			LabelAlertParams value = new LabelAlertParams();
			serializationContext.AddObject(objId, value);

			value.DeserializeValues(info, serializationContext);

			return value;
		}

		/// <summary>
		/// Every field is reset first, so items a payload lacks keep their defaults instead of
		/// values from earlier use of the instance; then the Int32 payload length and the payload
		/// are read, the version string first.
		/// </summary>
		public virtual void DeserializeValues(System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_ENTITY_ID = Int32.MinValue;
			m_DATE_1 = DateTime.MinValue;
			m_DATE_2 = DateTime.MinValue;
			m_BUSINESS_UNIT_ID = Int32.MinValue;
			m_LABEL = null;
			m_IS_MASTER_LABEL = false;
			m_AUTHOR = null;

			m_HANDHELD_DEVICE_ID = null;
			m_HANDHELD_DEVICE_IDIsNull = true;

			m_APPLICATION_FUNCTION_TYPE_ID = Int32.MinValue;
			m_LABEL_ALERT_TYPE_ID = Int32.MinValue;
			m_LABEL_ALERT_TYPE_IDIsNull = true;

			int length = reader.ReadInt32();
			System.IO.MemoryStream inputStream = new System.IO.MemoryStream(reader.ReadBytes(length));
			System.IO.BinaryReader sr = new System.IO.BinaryReader(inputStream, new System.Text.UTF8Encoding(false, true));

			// read the values saved
			string version = sr.ReadString();
			if (version == "1.0.0.0")
			{
				bool tempBool;
				// 1.0.0.0 - reads the values
				m_ENTITY_ID = sr.ReadInt32();
				m_DATE_1 = new DateTime(sr.ReadInt64());
				m_DATE_2 = new DateTime(sr.ReadInt64());
				m_BUSINESS_UNIT_ID = sr.ReadInt32();
				tempBool = sr.ReadBoolean();
				// Each nullable string is a bool "is null" flag followed by the string only when
				// that flag is false; ReadString expects the 7-bit-encoded length prefix that
				// BinaryWriter.Write(string) writes.
				m_LABEL = tempBool ? null : sr.ReadString();
				m_IS_MASTER_LABEL = sr.ReadBoolean();
				tempBool = sr.ReadBoolean();
				m_AUTHOR = tempBool ? null : sr.ReadString();
				tempBool = sr.ReadBoolean();
				m_HANDHELD_DEVICE_ID = tempBool ? null : sr.ReadString();
				m_HANDHELD_DEVICE_IDIsNull = sr.ReadBoolean();
				m_APPLICATION_FUNCTION_TYPE_ID = sr.ReadInt32();
			}
			else
			{
				bool tempBool;

				// 1.1.0.0 - reads the values
				m_ENTITY_ID = sr.ReadInt32();
				m_DATE_1 = new DateTime(sr.ReadInt64());
				m_DATE_2 = new DateTime(sr.ReadInt64());
				m_BUSINESS_UNIT_ID = sr.ReadInt32();
				tempBool = sr.ReadBoolean();
				m_LABEL = tempBool ? null : sr.ReadString();
				m_IS_MASTER_LABEL = sr.ReadBoolean();
				tempBool = sr.ReadBoolean();
				m_AUTHOR = tempBool ? null : sr.ReadString();
				tempBool = sr.ReadBoolean();
				m_HANDHELD_DEVICE_ID = tempBool ? null : sr.ReadString();
				m_HANDHELD_DEVICE_IDIsNull = sr.ReadBoolean();
				m_APPLICATION_FUNCTION_TYPE_ID = sr.ReadInt32();

				m_LABEL_ALERT_TYPE_ID = sr.ReadInt32();
				m_LABEL_ALERT_TYPE_IDIsNull = sr.ReadBoolean();
			}
		}

		#endregion

		#region ISerializable Members

		/// <summary>
		/// Stores under "data" the same bytes the one-argument Serialize writes, built with a fresh
		/// context, for the SerializationInfo constructor to read back.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			System.IO.MemoryStream outputStream = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(outputStream, new System.Text.UTF8Encoding(false, true));
			this.Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", outputStream.ToArray(), typeof(byte[]));
		}

		/// <summary>
		/// Write(byte[]) adds no length of its own; the inner Serialize already starts the bytes
		/// with the Int32 frame length, so the output is one complete frame.
		/// </summary>
		public void Serialize(System.IO.BinaryWriter info)
		{
			System.IO.MemoryStream outputStream = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(outputStream, new System.Text.UTF8Encoding(false, true));
			this.Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();

			info.Write(outputStream.ToArray());
		}

		/// <summary>
		/// The frame is built in memory so its length can go first: for an object already in the
		/// context the body is only its uint id (a frame of 4 + 4 = 8 bytes); otherwise it is a new
		/// id, the Int32 payload length and the payload.
		/// </summary>
		public void Serialize(System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			uint? objId = serializationContext.GetObjectId(this);

			System.IO.MemoryStream buf = new System.IO.MemoryStream();
			System.IO.BinaryWriter stream = new System.IO.BinaryWriter(buf, new System.Text.UTF8Encoding(false, true));

			if (objId != null)
			{
				// write the reference id
				stream.Write(objId.Value);
				stream.Flush();

				byte[] values = buf.ToArray();
				info.Write(values.Length);
				info.Write(values, 0, values.Length);
				return;
			}

			// The post-increment registers and writes the current index, then advances it: with
			// ObjectIndex at 0 this object gets id 0 and the next new object gets 1.
			serializationContext.AddObject(serializationContext.ObjectIndex, this);
			stream.Write(serializationContext.ObjectIndex++);

			System.IO.MemoryStream outStream = new System.IO.MemoryStream();
			System.IO.BinaryWriter sw = new System.IO.BinaryWriter(outStream, new System.Text.UTF8Encoding(false, true));
			// With every field at its default the payload is 46 bytes: 8 for the version string
			// (one length byte plus seven characters), 32 for the ints and ticks and 6 for the
			// bool flags; the id and payload length make a 54-byte body and a 58-byte frame.
			sw.Write(this.Version);

			sw.Write(m_ENTITY_ID);
			sw.Write(m_DATE_1.Ticks);
			sw.Write(m_DATE_2.Ticks);
			sw.Write(m_BUSINESS_UNIT_ID);
			// The write order must match DeserializeValues item by item; the stream carries no
			// field names, so moving one item shifts every later read.
			sw.Write(m_LABEL == null);
			if (m_LABEL != null)
			{
				sw.Write(m_LABEL);
			}

			sw.Write(m_IS_MASTER_LABEL);
			sw.Write(m_AUTHOR == null);
			if (m_AUTHOR != null)
			{
				sw.Write(m_AUTHOR);
			}

			sw.Write(m_HANDHELD_DEVICE_ID == null);
			if (m_HANDHELD_DEVICE_ID != null)
			{
				sw.Write(m_HANDHELD_DEVICE_ID);
			}
			sw.Write(m_HANDHELD_DEVICE_IDIsNull);
			sw.Write(m_APPLICATION_FUNCTION_TYPE_ID);

			sw.Write(m_LABEL_ALERT_TYPE_ID);
			sw.Write(m_LABEL_ALERT_TYPE_IDIsNull);
			sw.Flush();
			byte[] tempValues = outStream.ToArray();
			int lengthTemp = tempValues.Length;
			stream.Write(lengthTemp);
			stream.Write(tempValues, 0, tempValues.Length);
			stream.Flush();

			byte[] objValues = buf.ToArray();
			info.Write(objValues.Length);
			info.Write(objValues, 0, objValues.Length);
		}

		#endregion

		#region ToString
		/// <summary>
		/// Lists the fields one per line after the base text; the IsNull flags are left out and a
		/// null string shows as nothing after "= ".
		/// </summary>
		public override string ToString()
		{
			string s = base.ToString() + "\n";
			s = s + "version = " + this.Version + "\n";
			s = s + "m_ENTITY_ID = " + m_ENTITY_ID + "\n";
			s = s + "m_DATE_1 = " + m_DATE_1 + "\n";
			s = s + "m_DATE_2 = " + m_DATE_2 + "\n";
			s = s + "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
			s = s + "m_LABEL = " + m_LABEL + "\n";
			s = s + "m_IS_MASTER_LABEL = " + m_IS_MASTER_LABEL + "\n";
			s = s + "m_AUTHOR = " + m_AUTHOR + "\n";
			s = s + "m_HANDHELD_DEVICE_ID = " + m_HANDHELD_DEVICE_ID + "\n";
			s = s + "m_APPLICATION_FUNCTION_TYPE_ID = " + m_APPLICATION_FUNCTION_TYPE_ID + "\n";
			s = s + "m_LABEL_ALERT_TYPE_ID = " + m_LABEL_ALERT_TYPE_ID + "\n";
			return s;
		}
		#endregion

		/// <summary>
		/// Sets no limits, so every field value passes.
		/// </summary>
		public override void Validate()
		{
		}
	}
}
