/*
 * Holds one return order with its IsNull flags and an array of return shipments, and converts it
 * to and from a binary record. Serialize builds the whole body in a memory buffer and writes it
 * after a 32-bit byte count. Deserialize reads that count, takes exactly that many bytes and
 * parses the fields from them in the same order. Each shipment is written and read inside the
 * parent's body, so the count covers the shipments too. The string setters keep their IsNull flags
 * in step, and the flags are stored with the record so a null string can still be told apart from
 * an empty one after a round trip.
 */
using System;
using System.IO;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	public class MBLReturnOrderDoc : DomainObject, IBinarySerializable
	{
		/// <summary>
		/// Int32.MinValue marks an unset integer, both in the constructor and in Deserialize; only
		/// CUSTOMER_ID also has a flag.
		/// </summary>
		private int m_BUSINESS_UNIT_ID;
		private int m_CUSTOMER_ID;
		private bool m_CUSTOMER_IDIsNull;
		private int m_TRIP_INSTANCE_ID;
		private int m_STOP_DETAIL_INSTANCE_ID;
		private string m_SHIP_FROM_ALIAS;
		private bool m_SHIP_FROM_ALIASIsNull;
		private string m_SHIP_TO_ALIAS;
		private bool m_SHIP_TO_ALIASIsNull;
		private string m_HANDHELD_DEVICE_ID;
		private bool m_HANDHELD_DEVICE_IDIsNull;
		private string m_AUTHOR;
		private bool m_AUTHORIsNull;
		/// <summary>
		/// Null and empty are written differently: null as the count Int32.MinValue, empty as the
		/// count 0.
		/// </summary>
		private MBLReturnShipment[] m_MBLReturnShipments;

		/// <summary>
		/// Sets every field to the same defaults that Deserialize restores before it reads.
		/// </summary>
		public MBLReturnOrderDoc() : base()
		{
			m_BUSINESS_UNIT_ID = System.Int32.MinValue;
			m_CUSTOMER_ID = System.Int32.MinValue;
			m_CUSTOMER_IDIsNull = true;
			m_TRIP_INSTANCE_ID = System.Int32.MinValue;
			m_STOP_DETAIL_INSTANCE_ID = System.Int32.MinValue;
			m_SHIP_FROM_ALIAS = null;
			m_SHIP_FROM_ALIASIsNull = true;
			m_SHIP_TO_ALIAS = null;
			m_SHIP_TO_ALIASIsNull = true;
			m_HANDHELD_DEVICE_ID = null;
			m_HANDHELD_DEVICE_IDIsNull = true;
			m_AUTHOR = null;
			m_AUTHORIsNull = true;
			m_MBLReturnShipments = null;
		}

		public int BUSINESS_UNIT_ID
		{
			get
			{
				return m_BUSINESS_UNIT_ID;
			}
			set
			{
				m_BUSINESS_UNIT_ID = value;
			}
		}

		public int CUSTOMER_ID
		{
			get
			{
				return m_CUSTOMER_ID;
			}
			// Assigning any value, even Int32.MinValue, marks the customer as present; to mark it
			// absent, set CUSTOMER_IDIsNull to true after the value.
			set
			{
				m_CUSTOMER_ID = value;
				m_CUSTOMER_IDIsNull = false;
			}
		}

		public bool CUSTOMER_IDIsNull
		{
			get
			{
				return m_CUSTOMER_IDIsNull;
			}
			// Setting the flag leaves the stored number alone, so CUSTOMER_ID still returns the
			// last value after it is flagged null.
			set
			{
				m_CUSTOMER_IDIsNull = value;
			}
		}

		public int TRIP_INSTANCE_ID
		{
			get
			{
				return m_TRIP_INSTANCE_ID;
			}
			set
			{
				m_TRIP_INSTANCE_ID = value;
			}
		}

		public int STOP_DETAIL_INSTANCE_ID
		{
			get
			{
				return m_STOP_DETAIL_INSTANCE_ID;
			}
			set
			{
				m_STOP_DETAIL_INSTANCE_ID = value;
			}
		}

		public string SHIP_FROM_ALIAS
		{
			get
			{
				return m_SHIP_FROM_ALIAS;
			}
			set
			{
				// Null sets the flag; any other string, including an empty one, clears it.
				m_SHIP_FROM_ALIAS = value;

				if (value == null)
					m_SHIP_FROM_ALIASIsNull = true;
				else
					m_SHIP_FROM_ALIASIsNull = false;
			}
		}

		public bool SHIP_FROM_ALIASIsNull
		{
			get
			{
				return m_SHIP_FROM_ALIASIsNull;
			}
			set
			{
				m_SHIP_FROM_ALIASIsNull = value;
			}
		}

		public string SHIP_TO_ALIAS
		{
			get
			{
				return m_SHIP_TO_ALIAS;
			}
			set
			{
				m_SHIP_TO_ALIAS = value;

				if (value == null)
					m_SHIP_TO_ALIASIsNull = true;
				else
					m_SHIP_TO_ALIASIsNull = false;
			}
		}

		public bool SHIP_TO_ALIASIsNull
		{
			get
			{
				return m_SHIP_TO_ALIASIsNull;
			}
			set
			{
				m_SHIP_TO_ALIASIsNull = value;
			}
		}

		public string HANDHELD_DEVICE_ID
		{
			get
			{
				return m_HANDHELD_DEVICE_ID;
			}
			set
			{
				m_HANDHELD_DEVICE_ID = value;

				if (value == null)
					m_HANDHELD_DEVICE_IDIsNull = true;
				else
					m_HANDHELD_DEVICE_IDIsNull = false;
			}
		}

		public bool HANDHELD_DEVICE_IDIsNull
		{
			get
			{
				return m_HANDHELD_DEVICE_IDIsNull;
			}
			set
			{
				m_HANDHELD_DEVICE_IDIsNull = value;
			}
		}

		public string AUTHOR
		{
			get
			{
				return m_AUTHOR;
			}
			set
			{
				m_AUTHOR = value;

				if (value == null)
					m_AUTHORIsNull = true;
				else
					m_AUTHORIsNull = false;
			}
		}

		public bool AUTHORIsNull
		{
			get
			{
				return m_AUTHORIsNull;
			}
			set
			{
				m_AUTHORIsNull = value;
			}
		}

		public MBLReturnShipment[] MBLReturnShipments
		{
			get { return m_MBLReturnShipments; }
			set { m_MBLReturnShipments = value; }
		}

		public override string TypeName
		{
			get
			{
				return "MBLReturnOrderDoc";
			}
		}

		public override string Version
		{
			get
			{
				return "1.0.0.0";
			}
		}

		/// <summary>
		/// Resets every field first, so any field that a failed read never reaches keeps its
		/// default.
		/// </summary>
		public virtual void Deserialize(System.IO.BinaryReader info)
		{
			m_BUSINESS_UNIT_ID = System.Int32.MinValue;
			m_CUSTOMER_ID = System.Int32.MinValue;
			m_CUSTOMER_IDIsNull = true;
			m_TRIP_INSTANCE_ID = System.Int32.MinValue;
			m_STOP_DETAIL_INSTANCE_ID = System.Int32.MinValue;
			m_SHIP_FROM_ALIAS = null;
			m_SHIP_FROM_ALIASIsNull = true;
			m_SHIP_TO_ALIAS = null;
			m_SHIP_TO_ALIASIsNull = true;
			m_HANDHELD_DEVICE_ID = null;
			m_HANDHELD_DEVICE_IDIsNull = true;
			m_AUTHOR = null;
			m_AUTHORIsNull = true;
			m_MBLReturnShipments = null;

			int declaredSize = info.ReadInt32();
			// Reads only the declared bytes into a private buffer, so the caller's reader ends up
			// just past this record however many bytes the fields below use. If the stream holds
			// fewer bytes, ReadBytes returns a short array and the reads below throw when they
			// reach its end.
			System.IO.MemoryStream ms = new System.IO.MemoryStream(info.ReadBytes(declaredSize));
			info = new System.IO.BinaryReader(ms);

			// Read only to move past the version string; its value is not checked.
			string version = info.ReadString();

			m_BUSINESS_UNIT_ID = info.ReadInt32();
			m_CUSTOMER_ID = info.ReadInt32();
			m_CUSTOMER_IDIsNull = info.ReadBoolean();
			m_TRIP_INSTANCE_ID = info.ReadInt32();
			m_STOP_DETAIL_INSTANCE_ID = info.ReadInt32();
			// A null alias was written as an empty string, so it comes back as "" with its IsNull
			// flag true; test the flag, not the string.
			m_SHIP_FROM_ALIAS = info.ReadString();
			m_SHIP_FROM_ALIASIsNull = info.ReadBoolean();
			m_SHIP_TO_ALIAS = info.ReadString();
			m_SHIP_TO_ALIASIsNull = info.ReadBoolean();
			m_HANDHELD_DEVICE_ID = info.ReadString();
			m_HANDHELD_DEVICE_IDIsNull = info.ReadBoolean();
			m_AUTHOR = info.ReadString();
			m_AUTHORIsNull = info.ReadBoolean();
			m_MBLReturnShipments = null;
			// A count of Int32.MinValue fails both tests below and leaves the array null; a count
			// of 0 gives an empty array.
			int arrayLength = info.ReadInt32();

			if (arrayLength > 0)
			{
				DomainObjectCollection returnValues = new DomainObjectCollection(typeof(MBLReturnShipment));

				for (int i = 0; i < arrayLength; i++)
				{
					MBLReturnShipment val = new MBLReturnShipment();
					// Each shipment reads from the same inner reader, so its bytes lie inside this
					// record's declared size, after the count.
					val.Deserialize(info);
					returnValues.Add(val);
				}
				m_MBLReturnShipments = returnValues.ToArray() as MBLReturnShipment[];
			}
			else if (arrayLength == 0)
				m_MBLReturnShipments = new MBLReturnShipment[0];
		}

		/// <summary>
		/// The body goes to a memory buffer first because its byte count must come before it. For
		/// example, a 60-byte body is written as a 4-byte value 60 followed by the 60 bytes, 64
		/// bytes in all.
		/// </summary>
		public void Serialize(System.IO.BinaryWriter info)
		{
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms);

			bw.Write(this.Version);
			// The order of the writes must match Deserialize exactly, because the record holds no
			// field names.
			bw.Write(m_BUSINESS_UNIT_ID);
			bw.Write(m_CUSTOMER_ID);
			bw.Write(m_CUSTOMER_IDIsNull);
			bw.Write(m_TRIP_INSTANCE_ID);
			bw.Write(m_STOP_DETAIL_INSTANCE_ID);
			// A null string is written as empty, and the flag that follows keeps the difference.
			bw.Write(m_SHIP_FROM_ALIAS != null ? m_SHIP_FROM_ALIAS : String.Empty);
			bw.Write(m_SHIP_FROM_ALIASIsNull);
			bw.Write(m_SHIP_TO_ALIAS != null ? m_SHIP_TO_ALIAS : String.Empty);
			bw.Write(m_SHIP_TO_ALIASIsNull);
			bw.Write(m_HANDHELD_DEVICE_ID != null ? m_HANDHELD_DEVICE_ID : String.Empty);
			bw.Write(m_HANDHELD_DEVICE_IDIsNull);
			bw.Write(m_AUTHOR != null ? m_AUTHOR : String.Empty);
			bw.Write(m_AUTHORIsNull);
			// A null array is written as the count Int32.MinValue with no entries, which
			// Deserialize turns back into null.
			if (m_MBLReturnShipments != null)
			{
				bw.Write(this.MBLReturnShipments.Length);
				for (int i = 0; i < m_MBLReturnShipments.Length; i++)
					m_MBLReturnShipments[i].Serialize(bw);
			}
			else
				bw.Write(System.Int32.MinValue);
			// Write to info
			byte[] b = ms.ToArray();
			info.Write(b.Length);
			info.Write(b, 0, b.Length);
		}

		/// <summary>
		/// Lists the fields and then the text of each shipment. The IsNull flags are not shown, so
		/// an unset customer prints as -2147483648.
		/// </summary>
		public override string ToString()
		{
			string buffer = base.ToString() + "\n";
			buffer = buffer + "version = " + Version + "\n";
			MBLReturnShipment returnShipments;
			buffer = buffer + "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
			buffer = buffer + "m_CUSTOMER_ID = " + m_CUSTOMER_ID + "\n";
			buffer = buffer + "m_TRIP_INSTANCE_ID = " + m_TRIP_INSTANCE_ID + "\n";
			buffer = buffer + "m_STOP_DETAIL_INSTANCE_ID = " + m_STOP_DETAIL_INSTANCE_ID + "\n";
			buffer = buffer + "m_SHIP_FROM_ALIAS = " + m_SHIP_FROM_ALIAS + "\n";
			buffer = buffer + "m_SHIP_TO_ALIAS = " + m_SHIP_TO_ALIAS + "\n";
			buffer = buffer + "m_HANDHELD_DEVICE_ID = " + m_HANDHELD_DEVICE_ID + "\n";
			buffer = buffer + "m_AUTHOR = " + m_AUTHOR + "\n";
			if (m_MBLReturnShipments != null)
				foreach (MBLReturnShipment returnShipments_loopVariable in m_MBLReturnShipments)
				{
					returnShipments = returnShipments_loopVariable;
					buffer += returnShipments.ToString();
				}
			return buffer;
		}
	}
}
