using System;
using System.IO;
using System.Text;
using System.Globalization;
using System.Runtime.Serialization;
using PELVAVIO.Common.CompactFramework;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	/// <summary>
	/// The ShipmentPackage class is a class representing a single row
	/// in the ShipmentPackage persistent data store.
	/// </summary>
	[Serializable]
	public class ShipmentPackage : DomainObject, ISerializable, IBinarySerializable
	{
		private int m_EM_SHIPMENT_PACKAGE_ID;
		private int m_EM_SHIPMENT_ID;
		private int m_PARENT_EM_SHIPMENT_PACKAGE_ID;
		private bool m_PARENT_EM_SHIPMENT_PACKAGE_IDIsNull;
		private int m_CONTAINMENT_TYPE_ID;
		private bool m_CONTAINMENT_TYPE_IDIsNull;
		private int m_CONTAINER_ID;
		private bool m_CONTAINER_IDIsNull;
		private string m_PACKAGE_ID_NUMBER;
		private bool m_PACKAGE_ID_NUMBERIsNull;
		private string m_PACKAGE_DESC;
		private bool m_PACKAGE_DESCIsNull;
		private string m_PACKAGE_LABEL;
		private bool m_PACKAGE_LABELIsNull;
		private decimal m_PACKAGE_WEIGHT;
		private bool m_PACKAGE_WEIGHTIsNull;
		private decimal m_PACKAGE_CUBE;
		private bool m_PACKAGE_CUBEIsNull;
		private DateTime m_LABEL_PRINTED_DATETIME;
		private bool m_LABEL_PRINTED_DATETIMEIsNull;
		private DateTime m_REVISION_DATETIME;
		private decimal m_NET_WEIGHT;
		private bool m_NET_WEIGHTIsNull;
		private int m_GOODS_CONDITION_GROUP_ID;
		private bool m_GOODS_CONDITION_GROUP_IDIsNull;
		private string m_COMMENTS;
		private bool m_COMMENTSIsNull;
		private int m_FREIGHT_CLASS_TYPE_ID;
		private bool m_FREIGHT_CLASS_TYPE_IDIsNull;
		private string m_PARENT_PACKAGE_LABEL;
		private bool m_PARENT_PACKAGE_LABELIsNull;
		private DateTime m_PACKAGE_SCANNED_DATETIME;
		private bool m_PACKAGE_SCANNED_DATETIMEIsNull;
		private string m_MANUAL_ENTRY;
		private bool m_MANUAL_ENTRYIsNull;
		private decimal m_PIECES_QUANTITY;
		private bool m_PIECES_QUANTITYIsNull;
		private int m_ACTUAL_PIECES;
		private bool m_ACTUAL_PIECESIsNull;
		private decimal m_ACTUAL_WEIGHT;
		private bool m_ACTUAL_WEIGHTIsNull;
		private decimal m_ACTUAL_CUBE;
		private bool m_ACTUAL_CUBEIsNull;
		private ShipmentPackageReference[] m_References;
		private ShipmentPackageDateTime[] m_DateTimes;
		private ShipmentPackageDetail[] m_Details;
		private MBLPackageGC[] m_GoodsConditions;

		/// <summary>
		/// Empty constructor. Initializes all class associated fields to 
		/// their minimum values.
		/// </summary>
		public ShipmentPackage()
            : base()
		{
			// Int32.MinValue, Decimal.MinValue and DateTime.MinValue are placeholders for no
			// value. Whether a field is really empty is decided by its IsNull flag, not by the
			// value.
			m_EM_SHIPMENT_PACKAGE_ID = Int32.MinValue;
			m_EM_SHIPMENT_ID = Int32.MinValue;
			// EM_SHIPMENT_PACKAGE_ID, EM_SHIPMENT_ID and REVISION_DATETIME have no IsNull flag and
			// are treated as always present.
			m_PARENT_EM_SHIPMENT_PACKAGE_ID = Int32.MinValue;
			m_PARENT_EM_SHIPMENT_PACKAGE_IDIsNull = true;
			m_CONTAINMENT_TYPE_ID = Int32.MinValue;
			m_CONTAINMENT_TYPE_IDIsNull = true;
			m_CONTAINER_ID = Int32.MinValue;
			m_CONTAINER_IDIsNull = true;
			m_PACKAGE_ID_NUMBER = null;
			m_PACKAGE_ID_NUMBERIsNull = true;
			m_PACKAGE_DESC = null;
			m_PACKAGE_DESCIsNull = true;
			m_PACKAGE_LABEL = null;
			m_PACKAGE_LABELIsNull = true;
			m_PACKAGE_WEIGHT = Decimal.MinValue;
			m_PACKAGE_WEIGHTIsNull = true;
			m_PACKAGE_CUBE = Decimal.MinValue;
			m_PACKAGE_CUBEIsNull = true;
			m_LABEL_PRINTED_DATETIME = DateTime.MinValue;
			m_LABEL_PRINTED_DATETIMEIsNull = true;
			m_REVISION_DATETIME = DateTime.MinValue;
			m_NET_WEIGHT = Decimal.MinValue;
			m_NET_WEIGHTIsNull = true;
			m_GOODS_CONDITION_GROUP_ID = Int32.MinValue;
			m_GOODS_CONDITION_GROUP_IDIsNull = true;
			m_COMMENTS = null;
			m_COMMENTSIsNull = true;
			m_FREIGHT_CLASS_TYPE_ID = Int32.MinValue;
			m_FREIGHT_CLASS_TYPE_IDIsNull = true;
			m_PARENT_PACKAGE_LABEL = null;
			m_PARENT_PACKAGE_LABELIsNull = true;
			m_PACKAGE_SCANNED_DATETIME = DateTime.MinValue;
			m_PACKAGE_SCANNED_DATETIMEIsNull = true;
			m_MANUAL_ENTRY = null;
			m_MANUAL_ENTRYIsNull = true;
			m_PIECES_QUANTITY = Decimal.MinValue;
			m_PIECES_QUANTITYIsNull = true;
			m_ACTUAL_PIECES = Int32.MinValue;
			m_ACTUAL_PIECESIsNull = true;
			m_ACTUAL_WEIGHT = Decimal.MinValue;
			m_ACTUAL_WEIGHTIsNull = true;
			m_ACTUAL_CUBE = Decimal.MinValue;
			m_ACTUAL_CUBEIsNull = true;
			m_References = null;
			m_DateTimes = null;
			m_Details = null;
			m_GoodsConditions = null;
		}

		/// <summary>
		/// This constructor rebuilds a class from a serialization stream (used for serializing .NET
		/// remote objects.
		/// </summary>
		public ShipmentPackage(SerializationInfo info, StreamingContext context) : base()
		{
			// Fields get the same defaults as in the empty constructor before the stream is read,
			// because DeserializeValues runs only after the base object and the context are set
			// up.
			m_EM_SHIPMENT_PACKAGE_ID = Int32.MinValue;
			m_EM_SHIPMENT_ID = Int32.MinValue;
			m_PARENT_EM_SHIPMENT_PACKAGE_ID = Int32.MinValue;
			m_PARENT_EM_SHIPMENT_PACKAGE_IDIsNull = true;
			m_CONTAINMENT_TYPE_ID = Int32.MinValue;
			m_CONTAINMENT_TYPE_IDIsNull = true;
			m_CONTAINER_ID = Int32.MinValue;
			m_CONTAINER_IDIsNull = true;
			m_PACKAGE_ID_NUMBER = null;
			m_PACKAGE_ID_NUMBERIsNull = true;
			m_PACKAGE_DESC = null;
			m_PACKAGE_DESCIsNull = true;
			m_PACKAGE_LABEL = null;
			m_PACKAGE_LABELIsNull = true;
			m_PACKAGE_WEIGHT = Decimal.MinValue;
			m_PACKAGE_WEIGHTIsNull = true;
			m_PACKAGE_CUBE = Decimal.MinValue;
			m_PACKAGE_CUBEIsNull = true;
			m_LABEL_PRINTED_DATETIME = DateTime.MinValue;
			m_LABEL_PRINTED_DATETIMEIsNull = true;
			m_REVISION_DATETIME = DateTime.MinValue;
			m_NET_WEIGHT = Decimal.MinValue;
			m_NET_WEIGHTIsNull = true;
			m_GOODS_CONDITION_GROUP_ID = Int32.MinValue;
			m_GOODS_CONDITION_GROUP_IDIsNull = true;
			m_COMMENTS = null;
			m_COMMENTSIsNull = true;
			m_FREIGHT_CLASS_TYPE_ID = Int32.MinValue;
			m_FREIGHT_CLASS_TYPE_IDIsNull = true;
			m_PARENT_PACKAGE_LABEL = null;
			m_PARENT_PACKAGE_LABELIsNull = true;
			m_PACKAGE_SCANNED_DATETIME = DateTime.MinValue;
			m_PACKAGE_SCANNED_DATETIMEIsNull = true;
			m_MANUAL_ENTRY = null;
			m_MANUAL_ENTRYIsNull = true;
			m_PIECES_QUANTITY = Decimal.MinValue;
			m_PIECES_QUANTITYIsNull = true;
			m_ACTUAL_PIECES = Int32.MinValue;
			m_ACTUAL_PIECESIsNull = true;
			m_ACTUAL_WEIGHT = Decimal.MinValue;
			m_ACTUAL_WEIGHTIsNull = true;
			m_ACTUAL_CUBE = Decimal.MinValue;
			m_ACTUAL_CUBEIsNull = true;
			m_References = null;
			m_DateTimes = null;
			m_Details = null;
			m_GoodsConditions = null;

			// The outer Int32 is the length written by Serialize. The object id follows inside
			// that block, and the remaining bytes are handed to DeserializeValues.
			byte[] serializedBytes = (byte[]) info.GetValue("data", typeof(byte[]));
			MemoryStream m = new MemoryStream(serializedBytes);
			BinaryReader r = new BinaryReader(m, new UTF8Encoding(false, true));
			int count = r.ReadInt32();

			m = new MemoryStream(r.ReadBytes(count));
			r = new BinaryReader(m, new UTF8Encoding(false, true));
			uint objectId = r.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			// This instance is registered under its stored id before its values are read, so
			// children that refer back to it resolve to this object and are not rebuilt as a copy.
			serializationContext.AddObject(objectId, this);
			DeserializeValues(r, serializationContext);
		}

		/// <summary>
		/// Gets or sets the EM_SHIPMENT_PACKAGE_ID field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public int EM_SHIPMENT_PACKAGE_ID
		{
			get
			{
				return m_EM_SHIPMENT_PACKAGE_ID;
			}
			set
			{
				m_EM_SHIPMENT_PACKAGE_ID = value;
			}
		}

		/// <summary>
		/// Gets or sets the EM_SHIPMENT_ID field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public int EM_SHIPMENT_ID
		{
			get
			{
				return m_EM_SHIPMENT_ID;
			}
			set
			{
				m_EM_SHIPMENT_ID = value;
			}
		}

		/// <summary>
		/// Gets or sets the PARENT_EM_SHIPMENT_PACKAGE_ID field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public int PARENT_EM_SHIPMENT_PACKAGE_ID
		{
			get
			{
				return m_PARENT_EM_SHIPMENT_PACKAGE_ID;
			}
			// Setting any value marks the field as not null. To clear it, set the IsNull property
			// to true afterwards. Writing the value first and then the flag keeps the value while
			// reporting null.
			set
			{
				m_PARENT_EM_SHIPMENT_PACKAGE_ID = value;
				m_PARENT_EM_SHIPMENT_PACKAGE_IDIsNull = false;
			}
		}

		/// <summary>
		/// Gets or sets the PARENT_EM_SHIPMENT_PACKAGE_IDIsNull field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public bool PARENT_EM_SHIPMENT_PACKAGE_IDIsNull
		{
			get
			{
				return m_PARENT_EM_SHIPMENT_PACKAGE_IDIsNull;
			}
			set
			{
				m_PARENT_EM_SHIPMENT_PACKAGE_IDIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the CONTAINMENT_TYPE_ID field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public int CONTAINMENT_TYPE_ID
		{
			get
			{
				return m_CONTAINMENT_TYPE_ID;
			}
			set
			{
				m_CONTAINMENT_TYPE_ID = value;
				m_CONTAINMENT_TYPE_IDIsNull = false;
			}
		}

		/// <summary>
		/// Gets or sets the CONTAINMENT_TYPE_IDIsNull field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public bool CONTAINMENT_TYPE_IDIsNull
		{
			get
			{
				return m_CONTAINMENT_TYPE_IDIsNull;
			}
			set
			{
				m_CONTAINMENT_TYPE_IDIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the CONTAINER_ID field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public int CONTAINER_ID
		{
			get
			{
				return m_CONTAINER_ID;
			}
			set
			{
				m_CONTAINER_ID = value;
				m_CONTAINER_IDIsNull = false;
			}
		}

		/// <summary>
		/// Gets or sets the CONTAINER_IDIsNull field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public bool CONTAINER_IDIsNull
		{
			get
			{
				return m_CONTAINER_IDIsNull;
			}
			set
			{
				m_CONTAINER_IDIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the PACKAGE_ID_NUMBER field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public string PACKAGE_ID_NUMBER
		{
			get
			{
				return m_PACKAGE_ID_NUMBER;
			}
			// A null string sets its IsNull flag to true and any other string sets it to false. An
			// empty string therefore counts as present.
			set
			{
				m_PACKAGE_ID_NUMBER = value;
				if ( value == null )
				{
					m_PACKAGE_ID_NUMBERIsNull = true;
				}
				else
				{
					m_PACKAGE_ID_NUMBERIsNull = false;
				}
			}
		}

		/// <summary>
		/// Gets or sets the PACKAGE_ID_NUMBERIsNull field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public bool PACKAGE_ID_NUMBERIsNull
		{
			get
			{
				return m_PACKAGE_ID_NUMBERIsNull;
			}
			set
			{
				m_PACKAGE_ID_NUMBERIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the PACKAGE_DESC field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public string PACKAGE_DESC
		{
			get
			{
				return m_PACKAGE_DESC;
			}
			set
			{
				m_PACKAGE_DESC = value;
				if ( value == null )
				{
					m_PACKAGE_DESCIsNull = true;
				}
				else
				{
					m_PACKAGE_DESCIsNull = false;
				}
			}
		}

		/// <summary>
		/// Gets or sets the PACKAGE_DESCIsNull field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public bool PACKAGE_DESCIsNull
		{
			get
			{
				return m_PACKAGE_DESCIsNull;
			}
			set
			{
				m_PACKAGE_DESCIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the PACKAGE_LABEL field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public string PACKAGE_LABEL
		{
			get
			{
				return m_PACKAGE_LABEL;
			}
			set
			{
				m_PACKAGE_LABEL = value;
				if ( value == null )
				{
					m_PACKAGE_LABELIsNull = true;
				}
				else
				{
					m_PACKAGE_LABELIsNull = false;
				}
			}
		}

		/// <summary>
		/// Gets or sets the PACKAGE_LABELIsNull field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public bool PACKAGE_LABELIsNull
		{
			get
			{
				return m_PACKAGE_LABELIsNull;
			}
			set
			{
				m_PACKAGE_LABELIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the PACKAGE_WEIGHT field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public decimal PACKAGE_WEIGHT
		{
			get
			{
				return m_PACKAGE_WEIGHT;
			}
			set
			{
				m_PACKAGE_WEIGHT = value;
				m_PACKAGE_WEIGHTIsNull = false;
			}
		}

		/// <summary>
		/// Gets or sets the PACKAGE_WEIGHTIsNull field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public bool PACKAGE_WEIGHTIsNull
		{
			get
			{
				return m_PACKAGE_WEIGHTIsNull;
			}
			set
			{
				m_PACKAGE_WEIGHTIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the PACKAGE_CUBE field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public decimal PACKAGE_CUBE
		{
			get
			{
				return m_PACKAGE_CUBE;
			}
			set
			{
				m_PACKAGE_CUBE = value;
				m_PACKAGE_CUBEIsNull = false;
			}
		}

		/// <summary>
		/// Gets or sets the PACKAGE_CUBEIsNull field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public bool PACKAGE_CUBEIsNull
		{
			get
			{
				return m_PACKAGE_CUBEIsNull;
			}
			set
			{
				m_PACKAGE_CUBEIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the LABEL_PRINTED_DATETIME field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public DateTime LABEL_PRINTED_DATETIME
		{
			get
			{
				return m_LABEL_PRINTED_DATETIME;
			}
			set
			{
				m_LABEL_PRINTED_DATETIME = value;
				m_LABEL_PRINTED_DATETIMEIsNull = false;
			}
		}

		/// <summary>
		/// Gets or sets the LABEL_PRINTED_DATETIMEIsNull field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public bool LABEL_PRINTED_DATETIMEIsNull
		{
			get
			{
				return m_LABEL_PRINTED_DATETIMEIsNull;
			}
			set
			{
				m_LABEL_PRINTED_DATETIMEIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the REVISION_DATETIME field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public DateTime REVISION_DATETIME
		{
			get
			{
				return m_REVISION_DATETIME;
			}
			set
			{
				m_REVISION_DATETIME = value;
			}
		}

		/// <summary>
		/// Gets or sets the NET_WEIGHT field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public decimal NET_WEIGHT
		{
			get
			{
				return m_NET_WEIGHT;
			}
			set
			{
				m_NET_WEIGHT = value;
				m_NET_WEIGHTIsNull = false;
			}
		}

		/// <summary>
		/// Gets or sets the NET_WEIGHTIsNull field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public bool NET_WEIGHTIsNull
		{
			get
			{
				return m_NET_WEIGHTIsNull;
			}
			set
			{
				m_NET_WEIGHTIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the GOODS_CONDITION_GROUP_ID field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public int GOODS_CONDITION_GROUP_ID
		{
			get
			{
				return m_GOODS_CONDITION_GROUP_ID;
			}
			set
			{
				m_GOODS_CONDITION_GROUP_ID = value;
				m_GOODS_CONDITION_GROUP_IDIsNull = false;
			}
		}

		/// <summary>
		/// Gets or sets the GOODS_CONDITION_GROUP_IDIsNull field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public bool GOODS_CONDITION_GROUP_IDIsNull
		{
			get
			{
				return m_GOODS_CONDITION_GROUP_IDIsNull;
			}
			set
			{
				m_GOODS_CONDITION_GROUP_IDIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the COMMENTS field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public string COMMENTS
		{
			get
			{
				return m_COMMENTS;
			}
			set
			{
				m_COMMENTS = value;
				if ( value == null )
				{
					m_COMMENTSIsNull = true;
				}
				else
				{
					m_COMMENTSIsNull = false;
				}
			}
		}

		/// <summary>
		/// Gets or sets the COMMENTSIsNull field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public bool COMMENTSIsNull
		{
			get
			{
				return m_COMMENTSIsNull;
			}
			set
			{
				m_COMMENTSIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the FREIGHT_CLASS_TYPE_ID field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public int FREIGHT_CLASS_TYPE_ID
		{
			get
			{
				return m_FREIGHT_CLASS_TYPE_ID;
			}
			set
			{
				m_FREIGHT_CLASS_TYPE_ID = value;
				m_FREIGHT_CLASS_TYPE_IDIsNull = false;
			}
		}

		/// <summary>
		/// Gets or sets the FREIGHT_CLASS_TYPE_IDIsNull field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public bool FREIGHT_CLASS_TYPE_IDIsNull
		{
			get
			{
				return m_FREIGHT_CLASS_TYPE_IDIsNull;
			}
			set
			{
				m_FREIGHT_CLASS_TYPE_IDIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the PARENT_PACKAGE_LABEL field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public string PARENT_PACKAGE_LABEL
		{
			get
			{
				return m_PARENT_PACKAGE_LABEL;
			}
			set
			{
				m_PARENT_PACKAGE_LABEL = value;
				if ( value == null )
				{
					m_PARENT_PACKAGE_LABELIsNull = true;
				}
				else
				{
					m_PARENT_PACKAGE_LABELIsNull = false;
				}
			}
		}

		/// <summary>
		/// Gets or sets the PARENT_PACKAGE_LABELIsNull field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public bool PARENT_PACKAGE_LABELIsNull
		{
			get
			{
				return m_PARENT_PACKAGE_LABELIsNull;
			}
			set
			{
				m_PARENT_PACKAGE_LABELIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the PACKAGE_SCANNED_DATETIME field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public DateTime PACKAGE_SCANNED_DATETIME
		{
			get
			{
				return m_PACKAGE_SCANNED_DATETIME;
			}
			set
			{
				m_PACKAGE_SCANNED_DATETIME = value;
				m_PACKAGE_SCANNED_DATETIMEIsNull = false;
			}
		}

		/// <summary>
		/// Gets or sets the PACKAGE_SCANNED_DATETIMEIsNull field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public bool PACKAGE_SCANNED_DATETIMEIsNull
		{
			get
			{
				return m_PACKAGE_SCANNED_DATETIMEIsNull;
			}
			set
			{
				m_PACKAGE_SCANNED_DATETIMEIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the MANUAL_ENTRY field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public string MANUAL_ENTRY
		{
			get
			{
				return m_MANUAL_ENTRY;
			}
			set
			{
				m_MANUAL_ENTRY = value;
				if ( value == null )
				{
					m_MANUAL_ENTRYIsNull = true;
				}
				else
				{
					m_MANUAL_ENTRYIsNull = false;
				}
			}
		}

		/// <summary>
		/// Gets or sets the MANUAL_ENTRYIsNull field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public bool MANUAL_ENTRYIsNull
		{
			get
			{
				return m_MANUAL_ENTRYIsNull;
			}
			set
			{
				m_MANUAL_ENTRYIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the PIECES_QUANTITY field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public decimal PIECES_QUANTITY
		{
			get
			{
				return m_PIECES_QUANTITY;
			}
			set
			{
				m_PIECES_QUANTITY = value;
				m_PIECES_QUANTITYIsNull = false;
			}
		}

		/// <summary>
		/// Gets or sets the PIECES_QUANTITYIsNull field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public bool PIECES_QUANTITYIsNull
		{
			get
			{
				return m_PIECES_QUANTITYIsNull;
			}
			set
			{
				m_PIECES_QUANTITYIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the ACTUAL_PIECES field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public int ACTUAL_PIECES
		{
			get
			{
				return m_ACTUAL_PIECES;
			}
			set
			{
				m_ACTUAL_PIECES = value;
				m_ACTUAL_PIECESIsNull = false;
			}
		}

		/// <summary>
		/// Gets or sets the ACTUAL_PIECESIsNull field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public bool ACTUAL_PIECESIsNull
		{
			get
			{
				return m_ACTUAL_PIECESIsNull;
			}
			set
			{
				m_ACTUAL_PIECESIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the ACTUAL_WEIGHT field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public decimal ACTUAL_WEIGHT
		{
			get
			{
				return m_ACTUAL_WEIGHT;
			}
			set
			{
				m_ACTUAL_WEIGHT = value;
				m_ACTUAL_WEIGHTIsNull = false;
			}
		}

		/// <summary>
		/// Gets or sets the ACTUAL_WEIGHTIsNull field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public bool ACTUAL_WEIGHTIsNull
		{
			get
			{
				return m_ACTUAL_WEIGHTIsNull;
			}
			set
			{
				m_ACTUAL_WEIGHTIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the ACTUAL_CUBE field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public decimal ACTUAL_CUBE
		{
			get
			{
				return m_ACTUAL_CUBE;
			}
			set
			{
				m_ACTUAL_CUBE = value;
				m_ACTUAL_CUBEIsNull = false;
			}
		}

		/// <summary>
		/// Gets or sets the ACTUAL_CUBEIsNull field from the ShipmentPackage table. See the related
		/// table schema documentation for full detailed descriptions of all fields.
		/// </summary>
		public bool ACTUAL_CUBEIsNull
		{
			get
			{
				return m_ACTUAL_CUBEIsNull;
			}
			set
			{
				m_ACTUAL_CUBEIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the ShipmentPackageReference domain object. 
		/// </summary>
		public ShipmentPackageReference[] References
		{
			get
			{
				return m_References;
			}
			set
			{
				m_References = value;
			}
		}

		/// <summary>
		/// Gets or sets the ShipmentPackageDateTime domain object. 
		/// </summary>
		public ShipmentPackageDateTime[] DateTimes
		{
			get
			{
				return m_DateTimes;
			}
			set
			{
				m_DateTimes = value;
			}
		}

		/// <summary>
		/// Gets or sets the ShipmentPackageDetail domain object. 
		/// </summary>
		public ShipmentPackageDetail[] Details
		{
			get
			{
				return m_Details;
			}
			set
			{
				m_Details = value;
			}
		}

		/// <summary>
		/// Gets or sets the MBLPackageGC domain object. 
		/// </summary>
		public MBLPackageGC[] GoodsConditions
		{
			get
			{
                return m_GoodsConditions;
			}
			set
			{
			    m_GoodsConditions = value;
			}
		}

		public override string TypeName
		{
			get
			{
				return "ShipmentPackage";
			}
		}

		/// <summary>
		/// Readers compare this string exactly. Changing what Serialize writes without changing
		/// this string and adding a matching branch in DeserializeValues breaks reading of stored
		/// data.
		/// </summary>
		public override string Version
		{
			get
			{
				// UPDATE THIS STRING IF YOU MODIFY THE SERIALIZATION PROCESS!!!
				return "2.2.0.0";
			}
		}

		/// <summary>
		/// Serialization for .NET formatters, stored as a single "data" byte array. That array
		/// holds the same length-prefixed format that Serialize writes, and the SerializationInfo
		/// constructor reads it back.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream m = new MemoryStream();
			BinaryWriter w = new BinaryWriter(m, new UTF8Encoding(false, true));
			Serialize(w, new DomainObjectSerializationContext());
			w.Flush();
			info.AddValue("data", m.ToArray(), typeof(byte[]));
		}

		/// <summary>
		/// Writes with a fresh context. Repeated objects are de-duplicated only within this one
		/// call, never across separate calls.
		/// </summary>
		public void Serialize(BinaryWriter info)
		{
			MemoryStream m = new MemoryStream();
			BinaryWriter w = new BinaryWriter(m, new UTF8Encoding(false, true));
			Serialize(w, new DomainObjectSerializationContext());
			w.Flush();
			// BinaryWriter.Write(byte[]) adds no length of its own, so the only framing is the
			// Int32 length already at the start of the inner bytes.
			info.Write(m.ToArray());
		}

		/// <summary>
		/// Writes this object as an Int32 byte length followed by that many bytes. Inside are a
		/// UInt32 object id, a length-prefixed scalar block that starts with Version, and then four
		/// child arrays, each given as a count (-1 for null) followed by that many children. If the
		/// context has already seen this instance, only the id is written, so shared or cyclic
		/// references are emitted once.
		/// </summary>
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			uint? objectId = serializationContext.GetObjectId(this);
			if (objectId != null)
			{
				MemoryStream m = new MemoryStream();
				BinaryWriter w = new BinaryWriter(m, new UTF8Encoding(false, true));
				w.Write(objectId.Value);
				w.Flush();
				byte[] idBytes = m.ToArray();
				info.Write(idBytes.Length);
				info.Write(idBytes, 0, idBytes.Length);
				return;
			}

			// The object is registered before its children are written, so a child that points
			// back to this package is written as an id reference instead of recursing without end.
			serializationContext.AddObject(serializationContext.ObjectIndex, this);

			MemoryStream m1 = new MemoryStream();
			BinaryWriter w1 = new BinaryWriter(m1, new UTF8Encoding(false, true));
			// ObjectIndex is post-incremented here. The id written is the same one passed to
			// AddObject just above, and the next object gets the following index.
			w1.Write(serializationContext.ObjectIndex++);
			MemoryStream m2 = new MemoryStream();
			BinaryWriter w2 = new BinaryWriter(m2, new UTF8Encoding(false, true));
			w2.Write(Version);
			w2.Write(m_EM_SHIPMENT_PACKAGE_ID);
			w2.Write(m_EM_SHIPMENT_ID);
			w2.Write(m_PARENT_EM_SHIPMENT_PACKAGE_ID);
			w2.Write(m_PARENT_EM_SHIPMENT_PACKAGE_IDIsNull);
			w2.Write(m_CONTAINMENT_TYPE_ID);
			w2.Write(m_CONTAINMENT_TYPE_IDIsNull);
			w2.Write(m_CONTAINER_ID);
			w2.Write(m_CONTAINER_IDIsNull);
			// Each string is preceded by a flag that is true when the string is null, because
			// BinaryWriter.Write(string) cannot write null. The separate IsNull flag is written as
			// well and may differ from that flag, since either can be set on its own through the
			// properties.
			w2.Write(m_PACKAGE_ID_NUMBER == null);
			if (m_PACKAGE_ID_NUMBER != null)
			{
				w2.Write(m_PACKAGE_ID_NUMBER);
			}
			w2.Write(m_PACKAGE_ID_NUMBERIsNull);
			w2.Write(m_PACKAGE_DESC == null);
			if (m_PACKAGE_DESC != null)
			{
				w2.Write(m_PACKAGE_DESC);
			}
			w2.Write(m_PACKAGE_DESCIsNull);
			w2.Write(m_PACKAGE_LABEL == null);
			if (m_PACKAGE_LABEL != null)
			{
				w2.Write(m_PACKAGE_LABEL);
			}
			w2.Write(m_PACKAGE_LABELIsNull);
			// Decimals are stored as invariant-culture text so that a device in a culture with a
			// comma decimal separator writes the same bytes. The format keeps up to 16 fractional
			// digits, so 12.5m becomes "12.5" and 0m becomes "0".
			w2.Write(m_PACKAGE_WEIGHT.ToString("0.################", CultureInfo.InvariantCulture.NumberFormat));
			w2.Write(m_PACKAGE_WEIGHTIsNull);
			w2.Write(m_PACKAGE_CUBE.ToString("0.################", CultureInfo.InvariantCulture.NumberFormat));
			w2.Write(m_PACKAGE_CUBEIsNull);
			// DateTime is stored as raw ticks only, so DateTimeKind is not kept. A value read back
			// has Unspecified kind.
			w2.Write(m_LABEL_PRINTED_DATETIME.Ticks);
			w2.Write(m_LABEL_PRINTED_DATETIMEIsNull);
			w2.Write(m_REVISION_DATETIME.Ticks);
			w2.Write(m_NET_WEIGHT.ToString("0.################", CultureInfo.InvariantCulture.NumberFormat));
			w2.Write(m_NET_WEIGHTIsNull);
			w2.Write(m_GOODS_CONDITION_GROUP_ID);
			w2.Write(m_GOODS_CONDITION_GROUP_IDIsNull);
			w2.Write(m_COMMENTS == null);
			if (m_COMMENTS != null)
			{
				w2.Write(m_COMMENTS);
			}
			w2.Write(m_COMMENTSIsNull);
			w2.Write(m_FREIGHT_CLASS_TYPE_ID);
			w2.Write(m_FREIGHT_CLASS_TYPE_IDIsNull);
			w2.Write(m_PARENT_PACKAGE_LABEL == null);
			if (m_PARENT_PACKAGE_LABEL != null)
			{
				w2.Write(m_PARENT_PACKAGE_LABEL);
			}
			w2.Write(m_PARENT_PACKAGE_LABELIsNull);
			w2.Write(m_PACKAGE_SCANNED_DATETIME.Ticks);
			w2.Write(m_PACKAGE_SCANNED_DATETIMEIsNull);
			w2.Write(m_MANUAL_ENTRY == null);
			if (m_MANUAL_ENTRY != null)
			{
				w2.Write(m_MANUAL_ENTRY);
			}
			w2.Write(m_MANUAL_ENTRYIsNull);
			w2.Write(m_PIECES_QUANTITY.ToString("0.################", CultureInfo.InvariantCulture.NumberFormat));
			w2.Write(m_PIECES_QUANTITYIsNull);
			w2.Write(m_ACTUAL_PIECES);
			w2.Write(m_ACTUAL_PIECESIsNull);
			w2.Write(m_ACTUAL_WEIGHT.ToString("0.################", CultureInfo.InvariantCulture.NumberFormat));
			w2.Write(m_ACTUAL_WEIGHTIsNull);
			w2.Write(m_ACTUAL_CUBE.ToString("0.################", CultureInfo.InvariantCulture.NumberFormat));
			w2.Write(m_ACTUAL_CUBEIsNull);
			w2.Flush();
			byte[] bytes = m2.ToArray();
			int bytesLength = bytes.Length;
			w1.Write(bytesLength);
			w1.Write(bytes, 0, bytes.Length);
			// The public References getter is used for the length here. It returns the same field
			// as the loop, so the count and the number of written children always match.
			if (m_References != null)
			{
				w1.Write(References.Length);
				for (int i = 0; i < m_References.Length; i++)
				{
					m_References[i].Serialize(w1, serializationContext);
				}
			}
			else
			{
				w1.Write((int)-1);
			}
			if (m_DateTimes != null)
			{
				w1.Write(DateTimes.Length);
				for (int i = 0; i < m_DateTimes.Length; i++)
				{
					m_DateTimes[i].Serialize(w1, serializationContext);
				}
			}
			else
			{
				w1.Write((int)-1);
			}
			if (m_Details != null)
			{
				w1.Write(Details.Length);
				for (int i = 0; i < m_Details.Length; i++)
				{
					m_Details[i].Serialize(w1, serializationContext);
				}
			}
			else
			{
				w1.Write((int)-1);
			}
			if (m_GoodsConditions != null)
			{
				w1.Write(GoodsConditions.Length);
				for (int i = 0; i < m_GoodsConditions.Length; i++)
				{
					m_GoodsConditions[i].Serialize(w1, serializationContext);
				}
			}
			else
			{
				w1.Write((int)-1);
			}
			w1.Flush();
			byte[] serializedBytes = m1.ToArray();
			info.Write(serializedBytes.Length);
			info.Write(serializedBytes, 0, serializedBytes.Length);
		}

		/// <summary>
		/// Reads into this existing instance using a new context, which mirrors
		/// Serialize(BinaryWriter). Its ids are unrelated to those of any other stream.
		/// </summary>
		public void Deserialize(BinaryReader info)
		{
			int count = info.ReadInt32();
			MemoryStream m = new MemoryStream(info.ReadBytes(count));
			BinaryReader r = new BinaryReader(m, new UTF8Encoding(false, true));
			uint objectId = r.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			DeserializeValues(r, serializationContext);
		}

		/// <summary>
		/// Returns the instance already registered under the stored id when there is one, so an
		/// id-only record written for a repeated object gives back the same reference. In that case
		/// the id-only block has been consumed and no values follow.
		/// </summary>
		public static ShipmentPackage Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int count = info.ReadInt32();
			MemoryStream m = new MemoryStream(info.ReadBytes(count));
			info = new BinaryReader(m, new UTF8Encoding(false, true));
			uint objectId = info.ReadUInt32();
			object ret = serializationContext.GetObjectById(objectId);
			if (ret != null)
			{
				return (ShipmentPackage)ret;
			}
			// The new object is added to the context before its values are read, so a cycle back
			// to it finds this instance.
			ShipmentPackage tobj = new ShipmentPackage();
			serializationContext.AddObject(objectId, tobj);
			tobj.DeserializeValues(info, serializationContext);
			return tobj;
		}

		/// <summary>
		/// Reads one ShipmentPackage body whose layout is chosen by the leading version string.
		/// Every field is reset first, so anything a given version does not carry keeps its default
		/// instead of a value left over from a reused instance.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_EM_SHIPMENT_PACKAGE_ID = Int32.MinValue;
			m_EM_SHIPMENT_ID = Int32.MinValue;
			m_PARENT_EM_SHIPMENT_PACKAGE_ID = Int32.MinValue;
			m_PARENT_EM_SHIPMENT_PACKAGE_IDIsNull = true;
			m_CONTAINMENT_TYPE_ID = Int32.MinValue;
			m_CONTAINMENT_TYPE_IDIsNull = true;
			m_CONTAINER_ID = Int32.MinValue;
			m_CONTAINER_IDIsNull = true;
			m_PACKAGE_ID_NUMBER = null;
			m_PACKAGE_ID_NUMBERIsNull = true;
			m_PACKAGE_DESC = null;
			m_PACKAGE_DESCIsNull = true;
			m_PACKAGE_LABEL = null;
			m_PACKAGE_LABELIsNull = true;
			m_PACKAGE_WEIGHT = Decimal.MinValue;
			m_PACKAGE_WEIGHTIsNull = true;
			m_PACKAGE_CUBE = Decimal.MinValue;
			m_PACKAGE_CUBEIsNull = true;
			m_LABEL_PRINTED_DATETIME = DateTime.MinValue;
			m_LABEL_PRINTED_DATETIMEIsNull = true;
			m_REVISION_DATETIME = DateTime.MinValue;
			m_NET_WEIGHT = Decimal.MinValue;
			m_NET_WEIGHTIsNull = true;
			m_GOODS_CONDITION_GROUP_ID = Int32.MinValue;
			m_GOODS_CONDITION_GROUP_IDIsNull = true;
			m_COMMENTS = null;
			m_COMMENTSIsNull = true;
			m_FREIGHT_CLASS_TYPE_ID = Int32.MinValue;
			m_FREIGHT_CLASS_TYPE_IDIsNull = true;
			m_PARENT_PACKAGE_LABEL = null;
			m_PARENT_PACKAGE_LABELIsNull = true;
			m_PACKAGE_SCANNED_DATETIME = DateTime.MinValue;
			m_PACKAGE_SCANNED_DATETIMEIsNull = true;
			m_MANUAL_ENTRY = null;
			m_MANUAL_ENTRYIsNull = true;
			m_PIECES_QUANTITY = Decimal.MinValue;
			m_PIECES_QUANTITYIsNull = true;
			m_ACTUAL_PIECES = Int32.MinValue;
			m_ACTUAL_PIECESIsNull = true;
			m_ACTUAL_WEIGHT = Decimal.MinValue;
			m_ACTUAL_WEIGHTIsNull = true;
			m_ACTUAL_CUBE = Decimal.MinValue;
			m_ACTUAL_CUBEIsNull = true;
			m_References = null;
			m_DateTimes = null;
			m_Details = null;
			m_GoodsConditions = null;

			// The scalar fields sit in their own length-prefixed block. Reading exactly count
			// bytes into a separate stream keeps a version that has more or fewer scalar fields
			// from shifting the position of the child collections that follow in the outer stream.
			int count = reader.ReadInt32();
			MemoryStream m = new MemoryStream(reader.ReadBytes(count));
			BinaryReader r = new BinaryReader(m, new UTF8Encoding(false, true));
			// This string is the value written by Version at serialization time. It must be the
			// first item in the block, and each branch below must read fields in exactly the order
			// Serialize writes them for that version.
			string versionString = r.ReadString();

			if (versionString == "2.0.0.0")
			{
				m_EM_SHIPMENT_PACKAGE_ID = r.ReadInt32();
				m_EM_SHIPMENT_ID = r.ReadInt32();
				m_PARENT_EM_SHIPMENT_PACKAGE_ID = r.ReadInt32();
				m_PARENT_EM_SHIPMENT_PACKAGE_IDIsNull = r.ReadBoolean();
				m_CONTAINMENT_TYPE_ID = r.ReadInt32();
				m_CONTAINMENT_TYPE_IDIsNull = r.ReadBoolean();
				m_CONTAINER_ID = r.ReadInt32();
				m_CONTAINER_IDIsNull = r.ReadBoolean();
				if (r.ReadBoolean())
				{
					m_PACKAGE_ID_NUMBER = null;
				}
				else
				{
					m_PACKAGE_ID_NUMBER = r.ReadString();
				}
				m_PACKAGE_ID_NUMBERIsNull = r.ReadBoolean();
				if (r.ReadBoolean())
				{
					m_PACKAGE_DESC = null;
				}
				else
				{
					m_PACKAGE_DESC = r.ReadString();
				}
				m_PACKAGE_DESCIsNull = r.ReadBoolean();
				if (r.ReadBoolean())
				{
					m_PACKAGE_LABEL = null;
				}
				else
				{
					m_PACKAGE_LABEL = r.ReadString();
				}
				m_PACKAGE_LABELIsNull = r.ReadBoolean();
				m_PACKAGE_WEIGHT = decimal.Parse(r.ReadString(), CultureInfo.InvariantCulture.NumberFormat);
				m_PACKAGE_WEIGHTIsNull = r.ReadBoolean();
				m_PACKAGE_CUBE = decimal.Parse(r.ReadString(), CultureInfo.InvariantCulture.NumberFormat);
				m_PACKAGE_CUBEIsNull = r.ReadBoolean();
				m_LABEL_PRINTED_DATETIME = new DateTime(r.ReadInt64());
				m_LABEL_PRINTED_DATETIMEIsNull = r.ReadBoolean();
				m_REVISION_DATETIME = new DateTime(r.ReadInt64());
				m_NET_WEIGHT = decimal.Parse(r.ReadString(), CultureInfo.InvariantCulture.NumberFormat);
				m_NET_WEIGHTIsNull = r.ReadBoolean();
				m_GOODS_CONDITION_GROUP_ID = r.ReadInt32();
				m_GOODS_CONDITION_GROUP_IDIsNull = r.ReadBoolean();
				if (r.ReadBoolean())
				{
					m_COMMENTS = null;
				}
				else
				{
					m_COMMENTS = r.ReadString();
				}
				m_COMMENTSIsNull = r.ReadBoolean();
				m_FREIGHT_CLASS_TYPE_ID = r.ReadInt32();
				m_FREIGHT_CLASS_TYPE_IDIsNull = r.ReadBoolean();
				if (r.ReadBoolean())
				{
					m_PARENT_PACKAGE_LABEL = null;
				}
				else
				{
					m_PARENT_PACKAGE_LABEL = r.ReadString();
				}
				m_PARENT_PACKAGE_LABELIsNull = r.ReadBoolean();
				m_PACKAGE_SCANNED_DATETIME = new DateTime(r.ReadInt64());
				m_PACKAGE_SCANNED_DATETIMEIsNull = r.ReadBoolean();
				if (r.ReadBoolean())
				{
					m_MANUAL_ENTRY = null;
				}
				else
				{
					m_MANUAL_ENTRY = r.ReadString();
				}
				m_MANUAL_ENTRYIsNull = r.ReadBoolean();

				// The children are read from the outer reader, not from the scalar block, because
				// Serialize writes them after the length-prefixed block rather than inside it.
				r = reader;
				m_References = null;
				m_DateTimes = null;
				m_Details = null;
				// A count of -1 marks a null array and leaves the field null. A count of 0
				// produces an empty array, so null and empty survive a round trip as different
				// states.
				int countReferences = r.ReadInt32();
				if (countReferences >= 0)
				{
					m_References = new ShipmentPackageReference[countReferences];
					for (int i = 0; i < countReferences; i++)
					{
						m_References[i] = ShipmentPackageReference.Deserialize(r, serializationContext);
					}
				}
				int countDateTimes = r.ReadInt32();
				if (countDateTimes >= 0)
				{
					m_DateTimes = new ShipmentPackageDateTime[countDateTimes];
					for (int i = 0; i < countDateTimes; i++)
					{
						m_DateTimes[i] = ShipmentPackageDateTime.Deserialize(r, serializationContext);
					}
				}
				int countDetails = r.ReadInt32();
				if (countDetails >= 0)
				{
					m_Details = new ShipmentPackageDetail[countDetails];
					for (int i = 0; i < countDetails; i++)
					{
						m_Details[i] = ShipmentPackageDetail.Deserialize(r, serializationContext);
					}
				}
			}
			else if (versionString == "2.1.0.0")
			{
				m_EM_SHIPMENT_PACKAGE_ID = r.ReadInt32();
				m_EM_SHIPMENT_ID = r.ReadInt32();
				m_PARENT_EM_SHIPMENT_PACKAGE_ID = r.ReadInt32();
				m_PARENT_EM_SHIPMENT_PACKAGE_IDIsNull = r.ReadBoolean();
				m_CONTAINMENT_TYPE_ID = r.ReadInt32();
				m_CONTAINMENT_TYPE_IDIsNull = r.ReadBoolean();
				m_CONTAINER_ID = r.ReadInt32();
				m_CONTAINER_IDIsNull = r.ReadBoolean();
				if (r.ReadBoolean())
				{
					m_PACKAGE_ID_NUMBER = null;
				}
				else
				{
					m_PACKAGE_ID_NUMBER = r.ReadString();
				}
				m_PACKAGE_ID_NUMBERIsNull = r.ReadBoolean();
				if (r.ReadBoolean())
				{
					m_PACKAGE_DESC = null;
				}
				else
				{
					m_PACKAGE_DESC = r.ReadString();
				}
				m_PACKAGE_DESCIsNull = r.ReadBoolean();
				if (r.ReadBoolean())
				{
					m_PACKAGE_LABEL = null;
				}
				else
				{
					m_PACKAGE_LABEL = r.ReadString();
				}
				m_PACKAGE_LABELIsNull = r.ReadBoolean();
				m_PACKAGE_WEIGHT = decimal.Parse(r.ReadString(), CultureInfo.InvariantCulture.NumberFormat);
				m_PACKAGE_WEIGHTIsNull = r.ReadBoolean();
				m_PACKAGE_CUBE = decimal.Parse(r.ReadString(), CultureInfo.InvariantCulture.NumberFormat);
				m_PACKAGE_CUBEIsNull = r.ReadBoolean();
				m_LABEL_PRINTED_DATETIME = new DateTime(r.ReadInt64());
				m_LABEL_PRINTED_DATETIMEIsNull = r.ReadBoolean();
				m_REVISION_DATETIME = new DateTime(r.ReadInt64());
				m_NET_WEIGHT = decimal.Parse(r.ReadString(), CultureInfo.InvariantCulture.NumberFormat);
				m_NET_WEIGHTIsNull = r.ReadBoolean();
				m_GOODS_CONDITION_GROUP_ID = r.ReadInt32();
				m_GOODS_CONDITION_GROUP_IDIsNull = r.ReadBoolean();
				if (r.ReadBoolean())
				{
					m_COMMENTS = null;
				}
				else
				{
					m_COMMENTS = r.ReadString();
				}
				m_COMMENTSIsNull = r.ReadBoolean();
				m_FREIGHT_CLASS_TYPE_ID = r.ReadInt32();
				m_FREIGHT_CLASS_TYPE_IDIsNull = r.ReadBoolean();
				if (r.ReadBoolean())
				{
					m_PARENT_PACKAGE_LABEL = null;
				}
				else
				{
					m_PARENT_PACKAGE_LABEL = r.ReadString();
				}
				m_PARENT_PACKAGE_LABELIsNull = r.ReadBoolean();
				m_PACKAGE_SCANNED_DATETIME = new DateTime(r.ReadInt64());
				m_PACKAGE_SCANNED_DATETIMEIsNull = r.ReadBoolean();
				if (r.ReadBoolean())
				{
					m_MANUAL_ENTRY = null;
				}
				else
				{
					m_MANUAL_ENTRY = r.ReadString();
				}
				m_MANUAL_ENTRYIsNull = r.ReadBoolean();
				m_PIECES_QUANTITY = decimal.Parse(r.ReadString(), CultureInfo.InvariantCulture.NumberFormat);
				m_PIECES_QUANTITYIsNull = r.ReadBoolean();
				m_ACTUAL_PIECES = r.ReadInt32();
				m_ACTUAL_PIECESIsNull = r.ReadBoolean();
				m_ACTUAL_WEIGHT = decimal.Parse(r.ReadString(), CultureInfo.InvariantCulture.NumberFormat);
				m_ACTUAL_WEIGHTIsNull = r.ReadBoolean();
				m_ACTUAL_CUBE = decimal.Parse(r.ReadString(), CultureInfo.InvariantCulture.NumberFormat);
				m_ACTUAL_CUBEIsNull = r.ReadBoolean();

				r = reader;
				m_References = null;
				m_DateTimes = null;
				m_Details = null;
				int countReferences = r.ReadInt32();
				if (countReferences >= 0)
				{
					m_References = new ShipmentPackageReference[countReferences];
					for (int i = 0; i < countReferences; i++)
					{
						m_References[i] = ShipmentPackageReference.Deserialize(r, serializationContext);
					}
				}
				int countDateTimes = r.ReadInt32();
				if (countDateTimes >= 0)
				{
					m_DateTimes = new ShipmentPackageDateTime[countDateTimes];
					for (int i = 0; i < countDateTimes; i++)
					{
						m_DateTimes[i] = ShipmentPackageDateTime.Deserialize(r, serializationContext);
					}
				}
				int countDetails = r.ReadInt32();
				if (countDetails >= 0)
				{
					m_Details = new ShipmentPackageDetail[countDetails];
					for (int i = 0; i < countDetails; i++)
					{
						m_Details[i] = ShipmentPackageDetail.Deserialize(r, serializationContext);
					}
				}
			}
			else
			{
                m_EM_SHIPMENT_PACKAGE_ID = r.ReadInt32();
                m_EM_SHIPMENT_ID = r.ReadInt32();
                m_PARENT_EM_SHIPMENT_PACKAGE_ID = r.ReadInt32();
                m_PARENT_EM_SHIPMENT_PACKAGE_IDIsNull = r.ReadBoolean();
                m_CONTAINMENT_TYPE_ID = r.ReadInt32();
                m_CONTAINMENT_TYPE_IDIsNull = r.ReadBoolean();
                m_CONTAINER_ID = r.ReadInt32();
                m_CONTAINER_IDIsNull = r.ReadBoolean();
                if (r.ReadBoolean())
                {
                    m_PACKAGE_ID_NUMBER = null;
                }
                else
                {
                    m_PACKAGE_ID_NUMBER = r.ReadString();
                }
                m_PACKAGE_ID_NUMBERIsNull = r.ReadBoolean();
                if (r.ReadBoolean())
                {
                    m_PACKAGE_DESC = null;
                }
                else
                {
                    m_PACKAGE_DESC = r.ReadString();
                }
                m_PACKAGE_DESCIsNull = r.ReadBoolean();
                if (r.ReadBoolean())
                {
                    m_PACKAGE_LABEL = null;
                }
                else
                {
                    m_PACKAGE_LABEL = r.ReadString();
                }
                m_PACKAGE_LABELIsNull = r.ReadBoolean();
                m_PACKAGE_WEIGHT = decimal.Parse(r.ReadString(), CultureInfo.InvariantCulture.NumberFormat);
                m_PACKAGE_WEIGHTIsNull = r.ReadBoolean();
                m_PACKAGE_CUBE = decimal.Parse(r.ReadString(), CultureInfo.InvariantCulture.NumberFormat);
                m_PACKAGE_CUBEIsNull = r.ReadBoolean();
                m_LABEL_PRINTED_DATETIME = new DateTime(r.ReadInt64());
                m_LABEL_PRINTED_DATETIMEIsNull = r.ReadBoolean();
                m_REVISION_DATETIME = new DateTime(r.ReadInt64());
                m_NET_WEIGHT = decimal.Parse(r.ReadString(), CultureInfo.InvariantCulture.NumberFormat);
                m_NET_WEIGHTIsNull = r.ReadBoolean();
                m_GOODS_CONDITION_GROUP_ID = r.ReadInt32();
                m_GOODS_CONDITION_GROUP_IDIsNull = r.ReadBoolean();
                if (r.ReadBoolean())
                {
                    m_COMMENTS = null;
                }
                else
                {
                    m_COMMENTS = r.ReadString();
                }
                m_COMMENTSIsNull = r.ReadBoolean();
                m_FREIGHT_CLASS_TYPE_ID = r.ReadInt32();
                m_FREIGHT_CLASS_TYPE_IDIsNull = r.ReadBoolean();
                if (r.ReadBoolean())
                {
                    m_PARENT_PACKAGE_LABEL = null;
                }
                else
                {
                    m_PARENT_PACKAGE_LABEL = r.ReadString();
                }
                m_PARENT_PACKAGE_LABELIsNull = r.ReadBoolean();
                m_PACKAGE_SCANNED_DATETIME = new DateTime(r.ReadInt64());
                m_PACKAGE_SCANNED_DATETIMEIsNull = r.ReadBoolean();
                if (r.ReadBoolean())
                {
                    m_MANUAL_ENTRY = null;
                }
                else
                {
                    m_MANUAL_ENTRY = r.ReadString();
                }
                m_MANUAL_ENTRYIsNull = r.ReadBoolean();
                m_PIECES_QUANTITY = decimal.Parse(r.ReadString(), CultureInfo.InvariantCulture.NumberFormat);
                m_PIECES_QUANTITYIsNull = r.ReadBoolean();
                m_ACTUAL_PIECES = r.ReadInt32();
                m_ACTUAL_PIECESIsNull = r.ReadBoolean();
                m_ACTUAL_WEIGHT = decimal.Parse(r.ReadString(), CultureInfo.InvariantCulture.NumberFormat);
                m_ACTUAL_WEIGHTIsNull = r.ReadBoolean();
                m_ACTUAL_CUBE = decimal.Parse(r.ReadString(), CultureInfo.InvariantCulture.NumberFormat);
                m_ACTUAL_CUBEIsNull = r.ReadBoolean();

                r = reader;
                m_References = null;
                m_DateTimes = null;
                m_Details = null;
                m_GoodsConditions = null;
                int countReferences = r.ReadInt32();
                if (countReferences >= 0)
                {
                    m_References = new ShipmentPackageReference[countReferences];
                    for (int i = 0; i < countReferences; i++)
                    {
                        m_References[i] = ShipmentPackageReference.Deserialize(r, serializationContext);
                    }
                }
                int countDateTimes = r.ReadInt32();
                if (countDateTimes >= 0)
                {
                    m_DateTimes = new ShipmentPackageDateTime[countDateTimes];
                    for (int i = 0; i < countDateTimes; i++)
                    {
                        m_DateTimes[i] = ShipmentPackageDateTime.Deserialize(r, serializationContext);
                    }
                }
                int countDetails = r.ReadInt32();
                if (countDetails >= 0)
                {
                    m_Details = new ShipmentPackageDetail[countDetails];
                    for (int i = 0; i < countDetails; i++)
                    {
                        m_Details[i] = ShipmentPackageDetail.Deserialize(r, serializationContext);
                    }
                }
                // The goods-conditions array is the fourth child collection. It uses the same -1
                // marker for null as the three collections before it.
                int countGoodsConditions = r.ReadInt32();
                if (countGoodsConditions >= 0)
                {
                    m_GoodsConditions = new MBLPackageGC[countGoodsConditions];
                    for (int i = 0; i < countGoodsConditions; i++)
                    {
                        m_GoodsConditions[i] = MBLPackageGC.Deserialize(r, serializationContext);
                    }
                }
            }
		}

		/// <summary>
		/// Debug text only. It leaves out the IsNull flags, so a placeholder such as -2147483648
		/// shows up where the field is really null. Numbers and dates use the current culture, not
		/// the invariant format used for serialization.
		/// </summary>
		public override string ToString()
		{
			string ret = base.ToString() + "\n";
			ret += "version = " + Version + "\n";
			ret += "m_EM_SHIPMENT_PACKAGE_ID = " + m_EM_SHIPMENT_PACKAGE_ID + "\n";
			ret += "m_EM_SHIPMENT_ID = " + m_EM_SHIPMENT_ID + "\n";
			ret += "m_PARENT_EM_SHIPMENT_PACKAGE_ID = " + m_PARENT_EM_SHIPMENT_PACKAGE_ID + "\n";
			ret += "m_CONTAINMENT_TYPE_ID = " + m_CONTAINMENT_TYPE_ID + "\n";
			ret += "m_CONTAINER_ID = " + m_CONTAINER_ID + "\n";
			ret += "m_PACKAGE_ID_NUMBER = " + m_PACKAGE_ID_NUMBER + "\n";
			ret += "m_PACKAGE_DESC = " + m_PACKAGE_DESC + "\n";
			ret += "m_PACKAGE_LABEL = " + m_PACKAGE_LABEL + "\n";
			ret += "m_PACKAGE_WEIGHT = " + m_PACKAGE_WEIGHT + "\n";
			ret += "m_PACKAGE_CUBE = " + m_PACKAGE_CUBE + "\n";
			ret += "m_LABEL_PRINTED_DATETIME = " + m_LABEL_PRINTED_DATETIME + "\n";
			ret += "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n";
			ret += "m_NET_WEIGHT = " + m_NET_WEIGHT + "\n";
			ret += "m_GOODS_CONDITION_GROUP_ID = " + m_GOODS_CONDITION_GROUP_ID + "\n";
			ret += "m_COMMENTS = " + m_COMMENTS + "\n";
			ret += "m_FREIGHT_CLASS_TYPE_ID = " + m_FREIGHT_CLASS_TYPE_ID + "\n";
			ret += "m_PARENT_PACKAGE_LABEL = " + m_PARENT_PACKAGE_LABEL + "\n";
			ret += "m_PACKAGE_SCANNED_DATETIME = " + m_PACKAGE_SCANNED_DATETIME + "\n";
			ret += "m_MANUAL_ENTRY = " + m_MANUAL_ENTRY + "\n";
			ret += "m_PIECES_QUANTITY = " + m_PIECES_QUANTITY + "\n";
			ret += "m_ACTUAL_PIECES = " + m_ACTUAL_PIECES + "\n";
			ret += "m_ACTUAL_WEIGHT = " + m_ACTUAL_WEIGHT + "\n";
			ret += "m_ACTUAL_CUBE = " + m_ACTUAL_CUBE + "\n";
			if (m_References != null)
			{
				for (int i = 0; i < m_References.Length; i++)
				{
					ret += m_References[i].ToString();
				}
			}
			if (m_DateTimes != null)
			{
				for (int i = 0; i < m_DateTimes.Length; i++)
				{
					ret += m_DateTimes[i].ToString();
				}
			}
			if (m_Details != null)
			{
				for (int i = 0; i < m_Details.Length; i++)
				{
					ret += m_Details[i].ToString();
				}
			}
            if (m_GoodsConditions != null)
            {
                for (int i = 0; i < m_GoodsConditions.Length; i++)
                {
                    ret += m_GoodsConditions[i].ToString();
                }
            }
            
			return ret;
		}

		/// <summary>
		/// Checks string lengths against the column sizes: 30 for the id number, description and
		/// label, 255 for comments, 35 for the parent label and 1 for manual entry. Null strings
		/// always pass, and so do empty strings. After these checks, every non-null child array is
		/// validated in turn.
		/// </summary>
		public override void Validate()
		{
			if (m_PACKAGE_ID_NUMBER != null && (m_PACKAGE_ID_NUMBER.Length > (30)))
			{
				throw new StringLengthException(TypeName, Version, "m_PACKAGE_ID_NUMBER", 30, m_PACKAGE_ID_NUMBER.Length);
			}
			if (m_PACKAGE_DESC != null && (m_PACKAGE_DESC.Length > (30)))
			{
				throw new StringLengthException(TypeName, Version, "m_PACKAGE_DESC", 30, m_PACKAGE_DESC.Length);
			}
			if (m_PACKAGE_LABEL != null && (m_PACKAGE_LABEL.Length > (30)))
			{
				throw new StringLengthException(TypeName, Version, "m_PACKAGE_LABEL", 30, m_PACKAGE_LABEL.Length);
			}
			if (m_COMMENTS != null && (m_COMMENTS.Length > (255)))
			{
				throw new StringLengthException(TypeName, Version, "m_COMMENTS", 255, m_COMMENTS.Length);
			}
			if (m_PARENT_PACKAGE_LABEL != null && (m_PARENT_PACKAGE_LABEL.Length > (35)))
			{
				throw new StringLengthException(TypeName, Version, "m_PARENT_PACKAGE_LABEL", 35, m_PARENT_PACKAGE_LABEL.Length);
			}
			// MANUAL_ENTRY allows at most one character. For example, "YY" throws with limit 1 and
			// length 2.
			if (m_MANUAL_ENTRY != null && (m_MANUAL_ENTRY.Length > (1)))
			{
				throw new StringLengthException(TypeName, Version, "m_MANUAL_ENTRY", 1, m_MANUAL_ENTRY.Length);
			}
			if (m_References != null)
			{
				// A null element inside a child array throws NullReferenceException here.
				// Serialize and ToString fail on null elements in the same way.
				for (int i = 0; i < m_References.Length; i++)
				{
					m_References[i].Validate();
				}
			}
			if (m_DateTimes != null)
			{
				for (int i = 0; i < m_DateTimes.Length; i++)
				{
					m_DateTimes[i].Validate();
				}
			}
			if (m_Details != null)
			{
				for (int i = 0; i < m_Details.Length; i++)
				{
					m_Details[i].Validate();
				}
			}
            if (m_GoodsConditions != null)
            {
                for (int i = 0; i < m_GoodsConditions.Length; i++)
                {
                    m_GoodsConditions[i].Validate();
                }
            }
		}
	}
}
