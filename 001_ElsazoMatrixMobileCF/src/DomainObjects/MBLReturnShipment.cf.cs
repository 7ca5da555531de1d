/*
 * Holds a return shipment whose value fields each pair with an IsNull flag and a MinValue
 * sentinel. It writes the shipment as one length-prefixed block that Deserialize reads back field
 * by field. Serialize writes the version and every field and flag in a fixed order, then the
 * packages, each serialized inside the same block. Deserialize resets the instance and reads
 * exactly that order, so a change to one method must be matched in the other. There are no object
 * ids here: every array element is written in full.
 */
using System;
using System.IO;
using PELVAVIO.Common.CompactFramework;
using Elsazo.MatrixMobile.CF.DomainObjects;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	public class MBLReturnShipment : DomainObject, IBinarySerializable
	{
		#region Fields

		private String m_RETURN_ORDER_NUMBER;
		private Int32 m_ORDER_TYPE_ID;
		/// <summary>
		/// Value fields start at MinValue with their flag true; the value setter clears the flag,
		/// while the flag setter changes only the flag.
		/// </summary>
		private bool m_ORDER_TYPE_IDIsNull;
		private System.DateTime m_PICKUP_DATETIME;
		private bool m_PICKUP_DATETIMEIsNull;
		private Double m_WEIGHT;
		private bool m_WEIGHTIsNull;
		private Int32 m_PIECES;
		private bool m_PIECESIsNull;
		private System.DateTime m_DELIVERY_DATETIME;
		private bool m_DELIVERY_DATETIMEIsNull;
		private Int32 m_CUSTOMER_ID;
		private bool m_CUSTOMER_IDIsNull;
		private String m_SHIP_FROM_ALIAS;
		/// <summary>
		/// Alias strings keep a flag that their setters derive from null, unlike
		/// RETURN_ORDER_NUMBER, which has none.
		/// </summary>
		private bool m_SHIP_FROM_ALIASIsNull;
		private String m_SHIP_TO_ALIAS;
		private bool m_SHIP_TO_ALIASIsNull;
		private Int32 m_ORIGIN_STOP_DETAIL_INSTANCE_ID;
		private bool m_ORIGIN_STOP_DETAIL_INSTANCE_IDIsNull;
		private Elsazo.MatrixMobile.CF.DomainObjects.MBLReturnPackage[] m_MBLReturnPackages;

		#endregion

		#region Constructor

		public MBLReturnShipment()
		{
			m_RETURN_ORDER_NUMBER = null;
			m_ORDER_TYPE_ID = Int32.MinValue;
			m_ORDER_TYPE_IDIsNull = true;
			m_PICKUP_DATETIME = System.DateTime.MinValue;
			m_PICKUP_DATETIMEIsNull = true;
			m_WEIGHT = Double.MinValue;
			m_WEIGHTIsNull = true;
			m_PIECES = Int32.MinValue;
			m_PIECESIsNull = true;
			m_DELIVERY_DATETIME = System.DateTime.MinValue;
			m_DELIVERY_DATETIMEIsNull = true;
			m_CUSTOMER_ID = Int32.MinValue;
			m_CUSTOMER_IDIsNull = true;
			m_SHIP_FROM_ALIAS = null;
			m_SHIP_FROM_ALIASIsNull = true;
			m_SHIP_TO_ALIAS = null;
			m_SHIP_TO_ALIASIsNull = true;
			m_ORIGIN_STOP_DETAIL_INSTANCE_ID = Int32.MinValue;
			m_ORIGIN_STOP_DETAIL_INSTANCE_IDIsNull = true;
			m_MBLReturnPackages = null;
		}
		#endregion

		#region Properties
		public String RETURN_ORDER_NUMBER
		{
 			get { return m_RETURN_ORDER_NUMBER; }
 			set { m_RETURN_ORDER_NUMBER = value; }
		}

		public Int32 ORDER_TYPE_ID
		{
 			get { return m_ORDER_TYPE_ID; }
 			set { m_ORDER_TYPE_ID = value; m_ORDER_TYPE_IDIsNull = false;}
		}
		public bool ORDER_TYPE_IDIsNull
		{
 			get { return m_ORDER_TYPE_IDIsNull; }
 			set { m_ORDER_TYPE_IDIsNull = value; }
		}

		public System.DateTime PICKUP_DATETIME
		{
 			get { return m_PICKUP_DATETIME; }
 			set { m_PICKUP_DATETIME = value; m_PICKUP_DATETIMEIsNull = false;}
		}
		public bool PICKUP_DATETIMEIsNull
		{
 			get { return m_PICKUP_DATETIMEIsNull; }
 			set { m_PICKUP_DATETIMEIsNull = value; }
		}

		public Double WEIGHT
		{
 			get { return m_WEIGHT; }
 			set { m_WEIGHT = value; m_WEIGHTIsNull = false;}
		}
		public bool WEIGHTIsNull
		{
 			get { return m_WEIGHTIsNull; }
 			set { m_WEIGHTIsNull = value; }
		}

		public Int32 PIECES
		{
 			get { return m_PIECES; }
 			set { m_PIECES = value; m_PIECESIsNull = false;}
		}
		public bool PIECESIsNull
		{
 			get { return m_PIECESIsNull; }
 			set { m_PIECESIsNull = value; }
		}

		public System.DateTime DELIVERY_DATETIME
		{
 			get { return m_DELIVERY_DATETIME; }
 			set { m_DELIVERY_DATETIME = value; m_DELIVERY_DATETIMEIsNull = false;}
		}
		public bool DELIVERY_DATETIMEIsNull
		{
 			get { return m_DELIVERY_DATETIMEIsNull; }
 			set { m_DELIVERY_DATETIMEIsNull = value; }
		}

		public Int32 CUSTOMER_ID
		{
 			get { return m_CUSTOMER_ID; }
 			set { m_CUSTOMER_ID = value; m_CUSTOMER_IDIsNull = false;}
		}
		public bool CUSTOMER_IDIsNull
		{
 			get { return m_CUSTOMER_IDIsNull; }
 			set { m_CUSTOMER_IDIsNull = value; }
		}

		public String SHIP_FROM_ALIAS
		{
 			get { return m_SHIP_FROM_ALIAS; }
 			set { m_SHIP_FROM_ALIAS = value;
				// Assigning null sets the flag true; any other string, including an empty one,
				// sets it false.
				if(value == null)
					m_SHIP_FROM_ALIASIsNull = true;
 				else
					m_SHIP_FROM_ALIASIsNull = false;
				}
		}
		public bool SHIP_FROM_ALIASIsNull
		{
 			get { return m_SHIP_FROM_ALIASIsNull; }
 			set { m_SHIP_FROM_ALIASIsNull = value; }
		}

		public String SHIP_TO_ALIAS
		{
 			get { return m_SHIP_TO_ALIAS; }
 			set { m_SHIP_TO_ALIAS = value;
				if(value == null)
					m_SHIP_TO_ALIASIsNull = true;
 				else
					m_SHIP_TO_ALIASIsNull = false;
				}
		}
		public bool SHIP_TO_ALIASIsNull
		{
 			get { return m_SHIP_TO_ALIASIsNull; }
 			set { m_SHIP_TO_ALIASIsNull = value; }
		}

		public Int32 ORIGIN_STOP_DETAIL_INSTANCE_ID
		{
 			get { return m_ORIGIN_STOP_DETAIL_INSTANCE_ID; }
 			set { m_ORIGIN_STOP_DETAIL_INSTANCE_ID = value; m_ORIGIN_STOP_DETAIL_INSTANCE_IDIsNull = false;}
		}
		public bool ORIGIN_STOP_DETAIL_INSTANCE_IDIsNull
		{
 			get { return m_ORIGIN_STOP_DETAIL_INSTANCE_IDIsNull; }
 			set { m_ORIGIN_STOP_DETAIL_INSTANCE_IDIsNull = value; }
		}

		public Elsazo.MatrixMobile.CF.DomainObjects.MBLReturnPackage[] MBLReturnPackages
		{
 			get { return m_MBLReturnPackages; }
 			set { m_MBLReturnPackages = value; }
		}

		#endregion

		#region DomainObject overrides

		public override String TypeName
		{
			get { return "MBLReturnShipment";}
		}

		public override String Version
		{
			get { return "1.0.0.0";}
		}
		
		#endregion
		
		
		/// <summary>
		/// Resets every field, then reads an Int32 length and copies that many bytes, so nested
		/// package reads cannot run past this shipment's block.
		/// </summary>
		public virtual void Deserialize (BinaryReader info)
		{
			// Re-initialize the instance
			m_RETURN_ORDER_NUMBER = null;
			m_ORDER_TYPE_ID = Int32.MinValue;
			m_ORDER_TYPE_IDIsNull = true;
			m_PICKUP_DATETIME = System.DateTime.MinValue;
			m_PICKUP_DATETIMEIsNull = true;
			m_WEIGHT = Double.MinValue;
			m_WEIGHTIsNull = true;
			m_PIECES = Int32.MinValue;
			m_PIECESIsNull = true;
			m_DELIVERY_DATETIME = System.DateTime.MinValue;
			m_DELIVERY_DATETIMEIsNull = true;
			m_CUSTOMER_ID = Int32.MinValue;
			m_CUSTOMER_IDIsNull = true;
			m_SHIP_FROM_ALIAS = null;
			m_SHIP_FROM_ALIASIsNull = true;
			m_SHIP_TO_ALIAS = null;
			m_SHIP_TO_ALIASIsNull = true;
			m_ORIGIN_STOP_DETAIL_INSTANCE_ID = Int32.MinValue;
			m_ORIGIN_STOP_DETAIL_INSTANCE_IDIsNull = true;
			m_MBLReturnPackages = null;
			
			int length = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(length));
			// The default UTF8 encoding here matches the default BinaryWriter used in Serialize.
			info = new BinaryReader(ms);
			
			// read the version number
			String localVersion = info.ReadString();

		// No null flag is stored for the order number, so a null written as empty comes back as an
		// empty string.
		m_RETURN_ORDER_NUMBER = info.ReadString();
		m_ORDER_TYPE_ID = info.ReadInt32();
		m_ORDER_TYPE_IDIsNull = info.ReadBoolean();
		// Dates travel as ticks: an unset DateTime.MinValue has 0 ticks and reads back as
		// DateTime.MinValue, but the Kind is not stored and comes back Unspecified.
		m_PICKUP_DATETIME = new DateTime(info.ReadInt64());
		m_PICKUP_DATETIMEIsNull = info.ReadBoolean();
		m_WEIGHT = info.ReadDouble();
		m_WEIGHTIsNull = info.ReadBoolean();
		m_PIECES = info.ReadInt32();
		m_PIECESIsNull = info.ReadBoolean();
		m_DELIVERY_DATETIME = new DateTime(info.ReadInt64());
		m_DELIVERY_DATETIMEIsNull = info.ReadBoolean();
		m_CUSTOMER_ID = info.ReadInt32();
		m_CUSTOMER_IDIsNull = info.ReadBoolean();
			// An alias written as empty for null reads back as empty text while its flag, read
			// next, stays true, so the flag is what tells null apart.
			m_SHIP_FROM_ALIAS = info.ReadString();
		m_SHIP_FROM_ALIASIsNull = info.ReadBoolean();
			m_SHIP_TO_ALIAS = info.ReadString();
		m_SHIP_TO_ALIASIsNull = info.ReadBoolean();
		m_ORIGIN_STOP_DETAIL_INSTANCE_ID = info.ReadInt32();
		m_ORIGIN_STOP_DETAIL_INSTANCE_IDIsNull = info.ReadBoolean();
			m_MBLReturnPackages = null;
			// A positive count reads that many packages, 0 gives an empty array, and the
			// Int32.MinValue written for null, like any negative count, leaves the array null.
			int count = info.ReadInt32();
			if (count > 0) 
			{
				// Packages are gathered in a DomainObjectCollection and turned into a typed array;
				// each reads its own bytes from the same inner reader, in order.
				DomainObjectCollection doc = new PELVAVIO.Common.CompactFramework.DomainObjectCollection(typeof(Elsazo.MatrixMobile.CF.DomainObjects.MBLReturnPackage));
				for (int i = 0; i < count; i++)
				{
						Elsazo.MatrixMobile.CF.DomainObjects.MBLReturnPackage PArrayItem = new Elsazo.MatrixMobile.CF.DomainObjects.MBLReturnPackage();
						PArrayItem.Deserialize(info);
						doc.Add(PArrayItem);
				}
				m_MBLReturnPackages = doc.ToArray() as
					Elsazo.MatrixMobile.CF.DomainObjects.MBLReturnPackage[];
			}
			else if (count == 0)
			{
				m_MBLReturnPackages = new Elsazo.MatrixMobile.CF.DomainObjects.MBLReturnPackage[0];
			}
		}

		
		#region Serialization code
		
		/// <summary>
		/// Writes the version and fields into a buffer, then the buffer length and bytes to info,
		/// so a reader can isolate this shipment.
		/// </summary>
		public void Serialize (BinaryWriter info)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms);
			writer.Write(Version);
			// Null strings become empty because BinaryWriter.Write(string) does not accept null.
			writer.Write(m_RETURN_ORDER_NUMBER == null ? string.Empty : m_RETURN_ORDER_NUMBER);
		writer.Write(m_ORDER_TYPE_ID);
		writer.Write(m_ORDER_TYPE_IDIsNull);
		writer.Write(((DateTime) m_PICKUP_DATETIME).Ticks);
		writer.Write(m_PICKUP_DATETIMEIsNull);
		writer.Write(m_WEIGHT);
		writer.Write(m_WEIGHTIsNull);
		writer.Write(m_PIECES);
		writer.Write(m_PIECESIsNull);
		writer.Write(((DateTime) m_DELIVERY_DATETIME).Ticks);
		writer.Write(m_DELIVERY_DATETIMEIsNull);
		writer.Write(m_CUSTOMER_ID);
		writer.Write(m_CUSTOMER_IDIsNull);
		writer.Write(m_SHIP_FROM_ALIAS == null ? string.Empty : m_SHIP_FROM_ALIAS);
		writer.Write(m_SHIP_FROM_ALIASIsNull);
		writer.Write(m_SHIP_TO_ALIAS == null ? string.Empty : m_SHIP_TO_ALIAS);
		writer.Write(m_SHIP_TO_ALIASIsNull);
		writer.Write(m_ORIGIN_STOP_DETAIL_INSTANCE_ID);
		writer.Write(m_ORIGIN_STOP_DETAIL_INSTANCE_IDIsNull);
			// Packages go inside this block after the fields, so the outer length covers them;
			// with 2 packages the block ends with count 2 followed by each package's own bytes.
			if (m_MBLReturnPackages != null) 
			{
				writer.Write(MBLReturnPackages.Length);
				for (int i = 0; i < m_MBLReturnPackages.Length; i++)
				{
					m_MBLReturnPackages[i].Serialize(writer);
				}
			}
			else
			{
				// Int32.MinValue marks a null array for Deserialize.
				writer.Write(Int32.MinValue);
			}
			byte[] buff = ms.ToArray();
			info.Write(buff.Length);
			info.Write(buff, 0, buff.Length);
		}

		#endregion
		
		/// <summary>
		/// Field dump for diagnostics; the IsNull flags are not printed, so unset values appear as
		/// their MinValue sentinels.
		/// </summary>
		public override String ToString()
		{
			string s = base.ToString() + "\n";
			s += ("version = " + Version + "\n");
			s += ("m_RETURN_ORDER_NUMBER = " + m_RETURN_ORDER_NUMBER + "\n");
			s += ("m_ORDER_TYPE_ID = " + m_ORDER_TYPE_ID + "\n");
			s += ("m_PICKUP_DATETIME = " + m_PICKUP_DATETIME + "\n");
			s += ("m_WEIGHT = " + m_WEIGHT + "\n");
			s += ("m_PIECES = " + m_PIECES + "\n");
			s += ("m_DELIVERY_DATETIME = " + m_DELIVERY_DATETIME + "\n");
			s += ("m_CUSTOMER_ID = " + m_CUSTOMER_ID + "\n");
			s += ("m_SHIP_FROM_ALIAS = " + m_SHIP_FROM_ALIAS + "\n");
			s += ("m_SHIP_TO_ALIAS = " + m_SHIP_TO_ALIAS + "\n");
			s += ("m_ORIGIN_STOP_DETAIL_INSTANCE_ID = " + m_ORIGIN_STOP_DETAIL_INSTANCE_ID + "\n");
			if (m_MBLReturnPackages != null)
			{
				foreach(Elsazo.MatrixMobile.CF.DomainObjects.MBLReturnPackage arrayItem in m_MBLReturnPackages)
					s += arrayItem;
			}
			return s;
		}
	}
}
