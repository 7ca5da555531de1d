/*
 * Carries a shipment address detail (an id plus name, two address lines, city, state and postal
 * code) and converts it to and from a length-framed binary record. Each string has a companion
 * IsNull flag that its setter keeps in step, though the string and flag are written and read as
 * separate items. Serialize with a shared context writes either a bare back-reference id or a new
 * id with a length-prefixed payload headed by the Version string, and the static Deserialize
 * resolves repeated ids to one instance. GetObjectData and the SerializationInfo constructor carry
 * the same bytes under "data", and Validate caps the string lengths.
 */
using System;
using System.Runtime.Serialization;
using PELVAVIO.Common.CompactFramework;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	public class ShipmentADI : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		#region Properties

		#region ADDRESS_DETAIL_ID
		/// <summary>
		/// Every constructor and DeserializeValues start this at Int32.MinValue, and Validate does
		/// not check it.
		/// </summary>
		private int m_ADDRESS_DETAIL_ID;
		public int ADDRESS_DETAIL_ID
		{
			get { return m_ADDRESS_DETAIL_ID; }
			set { m_ADDRESS_DETAIL_ID = value; }
		}
		#endregion

		#region NAME
		private string m_NAME;
		private bool m_NAMEIsNull;
		/// <summary>
		/// The setter keeps NAMEIsNull equal to value == null; setting the flag property
		/// afterwards, for example NAME = "X" then NAMEIsNull = true, leaves both as set, and both
		/// are serialized that way.
		/// </summary>
		public string NAME
		{
			get { return m_NAME; }
			set
			{
				m_NAME = value;
				if (value == null)
				{
					m_NAMEIsNull = true;
				}
				else
				{
					m_NAMEIsNull = false;
				}
			}
		}

		public bool NAMEIsNull
		{
			get { return m_NAMEIsNull; }
			set { m_NAMEIsNull = value; }
		}
		#endregion

		#region ADDRESS
		private string m_ADDRESS;
		private bool m_ADDRESSIsNull;
		public string ADDRESS
		{
			get { return m_ADDRESS; }
			set
			{
				m_ADDRESS = value;
				if (value == null)
				{
					m_ADDRESSIsNull = true;
				}
				else
				{
					m_ADDRESSIsNull = false;
				}
			}
		}

		public bool ADDRESSIsNull
		{
			get { return m_ADDRESSIsNull; }
			set { m_ADDRESSIsNull = value; }
		}
		#endregion

		#region ADDRESS2
		private string m_ADDRESS2;
		private bool m_ADDRESS2IsNull;
		public string ADDRESS2
		{
			get { return m_ADDRESS2; }
			set
			{
				m_ADDRESS2 = value;
				if (value == null)
				{
					m_ADDRESS2IsNull = true;
				}
				else
				{
					m_ADDRESS2IsNull = false;
				}
			}
		}

		public bool ADDRESS2IsNull
		{
			get { return m_ADDRESS2IsNull; }
			set { m_ADDRESS2IsNull = value; }
		}
		#endregion

		#region CITY
		private string m_CITY;
		private bool m_CITYIsNull;
		public string CITY
		{
			get { return m_CITY; }
			set
			{
				m_CITY = value;
				if (value == null)
				{
					m_CITYIsNull = true;
				}
				else
				{
					m_CITYIsNull = false;
				}
			}
		}

		public bool CITYIsNull
		{
			get { return m_CITYIsNull; }
			set { m_CITYIsNull = value; }
		}
		#endregion

		#region STATE
		private string m_STATE;
		private bool m_STATEIsNull;
		public string STATE
		{
			get { return m_STATE; }
			set
			{
				m_STATE = value;
				if (value == null)
				{
					m_STATEIsNull = true;
				}
				else
				{
					m_STATEIsNull = false;
				}
			}
		}

		public bool STATEIsNull
		{
			get { return m_STATEIsNull; }
			set { m_STATEIsNull = value; }
		}
		#endregion

		#region POSTAL_CODE
		private string m_POSTAL_CODE;
		private bool m_POSTAL_CODEIsNull;
		public string POSTAL_CODE
		{
			get { return m_POSTAL_CODE; }
			set
			{
				m_POSTAL_CODE = value;
				if (value == null)
				{
					m_POSTAL_CODEIsNull = true;
				}
				else
				{
					m_POSTAL_CODEIsNull = false;
				}
			}
		}

		public bool POSTAL_CODEIsNull
		{
			get { return m_POSTAL_CODEIsNull; }
			set { m_POSTAL_CODEIsNull = value; }
		}
		#endregion

		#endregion

		#region TypeName and Version
		public override string TypeName { get { return "ShipmentADI"; } }
		/// <summary>
		/// Written at the head of every payload; DeserializeValues reads it and then the one field
		/// layout regardless of its value.
		/// </summary>
		public override string Version { get { return "1.0.0.0"; } }
		#endregion

		#region Constructors
		/// <summary>
		/// Every string starts null with its IsNull flag true, matching what the string setters
		/// would produce for null.
		/// </summary>
		public ShipmentADI()
		{
			m_ADDRESS_DETAIL_ID = Int32.MinValue;
			m_NAME = null;
			m_NAMEIsNull = true;

			m_ADDRESS = null;
			m_ADDRESSIsNull = true;

			m_ADDRESS2 = null;
			m_ADDRESS2IsNull = true;

			m_CITY = null;
			m_CITYIsNull = true;

			m_STATE = null;
			m_STATEIsNull = true;

			m_POSTAL_CODE = null;
			m_POSTAL_CODEIsNull = true;

		}

		/// <summary>
		/// Rebuilds the object from the bytes GetObjectData stored under "data": it strips the
		/// Int32 frame length, reads the uint object id, registers this instance under it in a new
		/// context and lets DeserializeValues fill the fields.
		/// </summary>
		public ShipmentADI(SerializationInfo info, StreamingContext context)
		{
			m_ADDRESS_DETAIL_ID = Int32.MinValue;
			m_NAME = null;
			m_NAMEIsNull = true;

			m_ADDRESS = null;
			m_ADDRESSIsNull = true;

			m_ADDRESS2 = null;
			m_ADDRESS2IsNull = true;

			m_CITY = null;
			m_CITYIsNull = true;

			m_STATE = null;
			m_STATEIsNull = true;

			m_POSTAL_CODE = null;
			m_POSTAL_CODEIsNull = true;

			byte[] buf = (byte[])info.GetValue("data", typeof(byte[]));

			System.IO.MemoryStream inputStream = new System.IO.MemoryStream(buf);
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
		public static ShipmentADI Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int length = info.ReadInt32();
			System.IO.MemoryStream inputStream = new System.IO.MemoryStream(info.ReadBytes(length));
			// Reading from a reader over just the frame's bytes leaves the caller's reader at the
			// start of the next frame whatever the payload contains.
			info = new System.IO.BinaryReader(inputStream, new System.Text.UTF8Encoding(false, true));

			uint objId = info.ReadUInt32();
			object obj = serializationContext.GetObjectById(objId);
			if (obj != null) return (ShipmentADI)obj;

			ShipmentADI value = new ShipmentADI();

			serializationContext.AddObject(objId, value);

			value.DeserializeValues(info, serializationContext);

			return value;
		}

		/// <summary>
		/// Every field is reset first so nothing from earlier use of the instance survives a read;
		/// then the Int32 payload length and the payload are read with the same strict UTF-8
		/// encoding the writer uses.
		/// </summary>
		public virtual void DeserializeValues(System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_ADDRESS_DETAIL_ID = Int32.MinValue;
			m_NAME = null;
			m_NAMEIsNull = true;

			m_ADDRESS = null;
			m_ADDRESSIsNull = true;

			m_ADDRESS2 = null;
			m_ADDRESS2IsNull = true;

			m_CITY = null;
			m_CITYIsNull = true;

			m_STATE = null;
			m_STATEIsNull = true;

			m_POSTAL_CODE = null;
			m_POSTAL_CODEIsNull = true;
			int length = reader.ReadInt32();
			System.IO.MemoryStream inputStream = new System.IO.MemoryStream(reader.ReadBytes(length));
			System.IO.BinaryReader sr = new System.IO.BinaryReader(inputStream, new System.Text.UTF8Encoding(false, true));

			// read the saved version
			string version = sr.ReadString();
			// The version string is read only to step past it; no branch below depends on its
			// value.
			bool tempBool;
			// read the values
			m_ADDRESS_DETAIL_ID = sr.ReadInt32();
			// Each string takes three items: the "is null" bool, the string only when that bool is
			// false, and the separate IsNull flag, in the order Serialize writes them.
			tempBool = sr.ReadBoolean();
			m_NAME = tempBool ? null : sr.ReadString();
			m_NAMEIsNull = sr.ReadBoolean();
			tempBool = sr.ReadBoolean();
			m_ADDRESS = tempBool ? null : sr.ReadString();
			m_ADDRESSIsNull = sr.ReadBoolean();
			tempBool = sr.ReadBoolean();
			m_ADDRESS2 = tempBool ? null : sr.ReadString();
			m_ADDRESS2IsNull = sr.ReadBoolean();
			tempBool = sr.ReadBoolean();
			m_CITY = tempBool ? null : sr.ReadString();
			m_CITYIsNull = sr.ReadBoolean();
			tempBool = sr.ReadBoolean();
			m_STATE = tempBool ? null : sr.ReadString();
			m_STATEIsNull = sr.ReadBoolean();
			tempBool = sr.ReadBoolean();
			m_POSTAL_CODE = tempBool ? null : sr.ReadString();
			m_POSTAL_CODEIsNull = sr.ReadBoolean();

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
		/// context the body is only its uint id (a frame of 8 bytes); otherwise it is a new id, the
		/// Int32 payload length and the payload.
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
			// ObjectIndex at 3 this object gets id 3 and the next new object gets 4.
			serializationContext.AddObject(serializationContext.ObjectIndex, this);
			stream.Write(serializationContext.ObjectIndex++);

			System.IO.MemoryStream outStream = new System.IO.MemoryStream();
			System.IO.BinaryWriter sw = new System.IO.BinaryWriter(outStream, new System.Text.UTF8Encoding(false, true));
			// With every field at its default the payload is 24 bytes: 8 for the version string, 4
			// for ADDRESS_DETAIL_ID and two flag bytes for each of the six strings; the id and
			// payload length make a 32-byte body and a 36-byte frame.
			sw.Write(this.Version);

			sw.Write(m_ADDRESS_DETAIL_ID);
			// The write order must match DeserializeValues item by item; the stream carries no
			// field names, so moving one item shifts every later read.
			sw.Write(m_NAME == null);
			if (m_NAME != null)
			{
				sw.Write(m_NAME);
			}

			sw.Write(m_NAMEIsNull);
			sw.Write(m_ADDRESS == null);
			if (m_ADDRESS != null)
			{
				sw.Write(m_ADDRESS);
			}

			sw.Write(m_ADDRESSIsNull);
			sw.Write(m_ADDRESS2 == null);
			if (m_ADDRESS2 != null)
			{
				sw.Write(m_ADDRESS2);
			}

			sw.Write(m_ADDRESS2IsNull);
			sw.Write(m_CITY == null);
			if (m_CITY != null)
			{
				sw.Write(m_CITY);
			}

			sw.Write(m_CITYIsNull);
			sw.Write(m_STATE == null);
			if (m_STATE != null)
			{
				sw.Write(m_STATE);
			}

			sw.Write(m_STATEIsNull);
			sw.Write(m_POSTAL_CODE == null);
			if (m_POSTAL_CODE != null)
			{
				sw.Write(m_POSTAL_CODE);
			}

			sw.Write(m_POSTAL_CODEIsNull);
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
			s = s + "m_ADDRESS_DETAIL_ID = " + m_ADDRESS_DETAIL_ID + "\n";
			s = s + "m_NAME = " + m_NAME + "\n";
			s = s + "m_ADDRESS = " + m_ADDRESS + "\n";
			s = s + "m_ADDRESS2 = " + m_ADDRESS2 + "\n";
			s = s + "m_CITY = " + m_CITY + "\n";
			s = s + "m_STATE = " + m_STATE + "\n";
			s = s + "m_POSTAL_CODE = " + m_POSTAL_CODE + "\n";
			return s;
		}
		#endregion

		#region Validate
		/// <summary>
		/// Checks the strings in field order and throws StringLengthException for the first one
		/// over its limit, passing type name, version, field name, limit and actual length; null
		/// strings pass, and Length counts UTF-16 characters.
		/// </summary>
		public override void Validate()
		{
			if (m_NAME != null && m_NAME.Length > 80)
			{
				throw new StringLengthException(this.TypeName, this.Version, "m_NAME", 80, m_NAME.Length);
			}
			if (m_ADDRESS != null && m_ADDRESS.Length > 255)
			{
				throw new StringLengthException(this.TypeName, this.Version, "m_ADDRESS", 255, m_ADDRESS.Length);
			}
			if (m_ADDRESS2 != null && m_ADDRESS2.Length > 255)
			{
				throw new StringLengthException(this.TypeName, this.Version, "m_ADDRESS2", 255, m_ADDRESS2.Length);
			}
			if (m_CITY != null && m_CITY.Length > 255)
			{
				throw new StringLengthException(this.TypeName, this.Version, "m_CITY", 255, m_CITY.Length);
			}
			if (m_STATE != null && m_STATE.Length > 255)
			{
				throw new StringLengthException(this.TypeName, this.Version, "m_STATE", 255, m_STATE.Length);
			}
			// For example, a 21-character postal code throws with limit 20 and length 21, while
			// exactly 20 characters pass.
			if (m_POSTAL_CODE != null && m_POSTAL_CODE.Length > 20)
			{
				throw new StringLengthException(this.TypeName, this.Version, "m_POSTAL_CODE", 20, m_POSTAL_CODE.Length);
			}

		}
		#endregion
	}
}
