/*
 * Holds one shipment record as scalar fields, each paired with its own null flag, plus three
 * arrays of child records, and converts it to and from a nested, length-prefixed binary layout.
 * Writing goes through Serialize with a DomainObjectSerializationContext that hands out object
 * ids, so an instance already written under that context is emitted as its id alone. Reading goes
 * through Deserialize, which looks the id up in a context of the same kind before building a new
 * instance. DeserializeValues picks the field layout from a version string stored with the values,
 * so data written under older versions still loads. The ISerializable constructor and
 * GetObjectData wrap the same bytes in a single "data" entry.
 */
namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	using System;
	using System.IO;
	using System.Runtime.Serialization;
	using System.Text;
	using PELVAVIO.Common.CompactFramework;
	using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
	using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;

	/// <summary>
	/// Offers two entry points that produce the same bytes. The ISerializable pair (serialization
	/// constructor and GetObjectData) serves .NET formatters, while Serialize and Deserialize on
	/// BinaryWriter and BinaryReader serve direct stream use.
	/// </summary>
	[Serializable]
	public class AdHocShipment : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		/// <summary>
		/// Every scalar below comes with an IsNull flag, and the flag, not the stored value, says
		/// whether the field is set. Value and flag are written and read as a pair, so a field can
		/// carry a value while flagged null, and the pair survives a round trip unchanged.
		/// </summary>
		private int m_BUSINESS_UNIT_ID;

		private bool m_BUSINESS_UNIT_IDIsNull;

		private int m_CUSTOMER_ID;

		private bool m_CUSTOMER_IDIsNull;

		private int m_ORDER_TYPE_ID;

		private bool m_ORDER_TYPE_IDIsNull;

		/// <summary>
		/// String fields keep two null indications. The reference itself decides whether text is
		/// written at all, and the IsNull flag is written separately afterwards. Setting
		/// SHIPFROM_ALIASIsNull directly can make the two disagree.
		/// </summary>
		private string m_SHIPFROM_ALIAS;

		private bool m_SHIPFROM_ALIASIsNull;

		private string m_SHIPTO_ALIAS;

		private bool m_SHIPTO_ALIASIsNull;

		/// <summary>
		/// Stored on the wire as Ticks only, so a value read back through new DateTime(long) has
		/// DateTimeKind.Unspecified whatever kind it had when written.
		/// </summary>
		private DateTime m_SHIP_DATETIME;

		private bool m_SHIP_DATETIMEIsNull;

		private DateTime m_DELIVERY_DATETIME;

		private bool m_DELIVERY_DATETIMEIsNull;

		private string m_SHIPMENT_ID_NUMBER;

		private bool m_SHIPMENT_ID_NUMBERIsNull;

		/// <summary>
		/// Starts at double.MinValue while unset. A weight of 0 set through the property is a
		/// genuine value, and the setter clears the flag.
		/// </summary>
		private double m_WEIGHT;

		private bool m_WEIGHTIsNull;

		private int m_PIECES;

		private bool m_PIECESIsNull;

		private string m_AUTHOR;

		private bool m_AUTHORIsNull;

		private int m_EM_SHIPMENT_ID;

		private bool m_EM_SHIPMENT_IDIsNull;

		/// <summary>
		/// The three child arrays have no IsNull flag. Null and empty are told apart on the wire by
		/// a count of -1 versus 0, so a null array is written as -1 and read back as null.
		/// </summary>
		private AdHocPackage[] m_PACKAGES;

		private AdHocPart[] m_Parts;

		private AdHocShipmentReference[] m_References;

		/// <summary>
		/// Puts every field in its unset state: numeric and date fields at their MinValue markers
		/// with IsNull true, strings and child arrays null. DeserializeValues repeats the same
		/// reset, so a fresh instance and a reread one start from the same state.
		/// </summary>
		public AdHocShipment()
		{
			this.m_BUSINESS_UNIT_ID = int.MinValue;
			this.m_BUSINESS_UNIT_IDIsNull = true;
			this.m_CUSTOMER_ID = int.MinValue;
			this.m_CUSTOMER_IDIsNull = true;
			this.m_ORDER_TYPE_ID = int.MinValue;
			this.m_ORDER_TYPE_IDIsNull = true;
			this.m_SHIPFROM_ALIAS = null;
			this.m_SHIPFROM_ALIASIsNull = true;
			this.m_SHIPTO_ALIAS = null;
			this.m_SHIPTO_ALIASIsNull = true;
			this.m_SHIP_DATETIME = DateTime.MinValue;
			this.m_SHIP_DATETIMEIsNull = true;
			this.m_DELIVERY_DATETIME = DateTime.MinValue;
			this.m_DELIVERY_DATETIMEIsNull = true;
			this.m_SHIPMENT_ID_NUMBER = null;
			this.m_SHIPMENT_ID_NUMBERIsNull = true;
			this.m_WEIGHT = double.MinValue;
			this.m_WEIGHTIsNull = true;
			this.m_PIECES = int.MinValue;
			this.m_PIECESIsNull = true;
			this.m_AUTHOR = null;
			this.m_AUTHORIsNull = true;
			this.m_EM_SHIPMENT_ID = int.MinValue;
			this.m_EM_SHIPMENT_IDIsNull = true;
			this.m_PACKAGES = null;
			this.m_Parts = null;
			this.m_References = null;
		}

		/// <summary>
		/// Rebuilds the shipment from the single byte array that GetObjectData stored under "data".
		/// The field reset is repeated here because this constructor does not chain to the default
		/// one.
		/// </summary>
		public AdHocShipment(SerializationInfo info, StreamingContext context)
		{
			this.m_BUSINESS_UNIT_ID = int.MinValue;
			this.m_BUSINESS_UNIT_IDIsNull = true;
			this.m_CUSTOMER_ID = int.MinValue;
			this.m_CUSTOMER_IDIsNull = true;
			this.m_ORDER_TYPE_ID = int.MinValue;
			this.m_ORDER_TYPE_IDIsNull = true;
			this.m_SHIPFROM_ALIAS = null;
			this.m_SHIPFROM_ALIASIsNull = true;
			this.m_SHIPTO_ALIAS = null;
			this.m_SHIPTO_ALIASIsNull = true;
			this.m_SHIP_DATETIME = DateTime.MinValue;
			this.m_SHIP_DATETIMEIsNull = true;
			this.m_DELIVERY_DATETIME = DateTime.MinValue;
			this.m_DELIVERY_DATETIMEIsNull = true;
			this.m_SHIPMENT_ID_NUMBER = null;
			this.m_SHIPMENT_ID_NUMBERIsNull = true;
			this.m_WEIGHT = double.MinValue;
			this.m_WEIGHTIsNull = true;
			this.m_PIECES = int.MinValue;
			this.m_PIECESIsNull = true;
			this.m_AUTHOR = null;
			this.m_AUTHORIsNull = true;
			this.m_EM_SHIPMENT_ID = int.MinValue;
			this.m_EM_SHIPMENT_IDIsNull = true;
			this.m_PACKAGES = null;
			this.m_Parts = null;
			this.m_References = null;
			// The array holds what Serialize(BinaryWriter, context) wrote: an int length followed
			// by that many bytes, whose first four bytes are the object id.
			byte[] data = (byte[])((object)info.GetValue("data", typeof(byte[])));
			MemoryStream input = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(input, new UTF8Encoding(false, true));
			// Reading exactly count bytes into a separate stream confines the following reads to
			// this object's block, so values and child lists cannot run into whatever follows it.
			int count = reader.ReadInt32();
			input = new MemoryStream(reader.ReadBytes(count));
			reader = new BinaryReader(input, new UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			// Registered before the values are read. Any lookup of this id made while
			// DeserializeValues reads the child arrays with the same context therefore returns
			// this instance instead of building another.
			serializationContext.AddObject(objectId, this);
			this.DeserializeValues(reader, serializationContext);
		}

		public int BUSINESS_UNIT_ID
		{
			get
			{
				return this.m_BUSINESS_UNIT_ID;
			}
			// Assigning a value always clears the null flag. The field can be marked null only
			// through BUSINESS_UNIT_IDIsNull, never through this setter, and the same holds for
			// the other value-type setters below.
			set
			{
				this.m_BUSINESS_UNIT_ID = value;
				this.m_BUSINESS_UNIT_IDIsNull = false;
			}
		}

		public bool BUSINESS_UNIT_IDIsNull
		{
			get
			{
				return this.m_BUSINESS_UNIT_IDIsNull;
			}
			// Only the flag changes and the stored number is kept. Setting true and later false
			// therefore restores the previous value rather than the MinValue marker.
			set
			{
				this.m_BUSINESS_UNIT_IDIsNull = value;
			}
		}

		public int CUSTOMER_ID
		{
			get
			{
				return this.m_CUSTOMER_ID;
			}
			set
			{
				this.m_CUSTOMER_ID = value;
				this.m_CUSTOMER_IDIsNull = false;
			}
		}

		public bool CUSTOMER_IDIsNull
		{
			get
			{
				return this.m_CUSTOMER_IDIsNull;
			}
			set
			{
				this.m_CUSTOMER_IDIsNull = value;
			}
		}

		public int ORDER_TYPE_ID
		{
			get
			{
				return this.m_ORDER_TYPE_ID;
			}
			set
			{
				this.m_ORDER_TYPE_ID = value;
				this.m_ORDER_TYPE_IDIsNull = false;
			}
		}

		public bool ORDER_TYPE_IDIsNull
		{
			get
			{
				return this.m_ORDER_TYPE_IDIsNull;
			}
			set
			{
				this.m_ORDER_TYPE_IDIsNull = value;
			}
		}

		public string SHIPFROM_ALIAS
		{
			get
			{
				return this.m_SHIPFROM_ALIAS;
			}
			// Unlike the value-type setters, string setters derive the flag from the argument.
			// Assigning null sets SHIPFROM_ALIASIsNull true, and any non-null string sets it
			// false.
			set
			{
				this.m_SHIPFROM_ALIAS = value;
				if (value == null)
				{
					this.m_SHIPFROM_ALIASIsNull = true;
				}
				else
				{
					this.m_SHIPFROM_ALIASIsNull = false;
				}
			}
		}

		public bool SHIPFROM_ALIASIsNull
		{
			get
			{
				return this.m_SHIPFROM_ALIASIsNull;
			}
			set
			{
				this.m_SHIPFROM_ALIASIsNull = value;
			}
		}

		public string SHIPTO_ALIAS
		{
			get
			{
				return this.m_SHIPTO_ALIAS;
			}
			set
			{
				this.m_SHIPTO_ALIAS = value;
				if (value == null)
				{
					this.m_SHIPTO_ALIASIsNull = true;
				}
				else
				{
					this.m_SHIPTO_ALIASIsNull = false;
				}
			}
		}

		public bool SHIPTO_ALIASIsNull
		{
			get
			{
				return this.m_SHIPTO_ALIASIsNull;
			}
			set
			{
				this.m_SHIPTO_ALIASIsNull = value;
			}
		}

		public DateTime SHIP_DATETIME
		{
			get
			{
				return this.m_SHIP_DATETIME;
			}
			set
			{
				this.m_SHIP_DATETIME = value;
				this.m_SHIP_DATETIMEIsNull = false;
			}
		}

		public bool SHIP_DATETIMEIsNull
		{
			get
			{
				return this.m_SHIP_DATETIMEIsNull;
			}
			set
			{
				this.m_SHIP_DATETIMEIsNull = value;
			}
		}

		public DateTime DELIVERY_DATETIME
		{
			get
			{
				return this.m_DELIVERY_DATETIME;
			}
			set
			{
				this.m_DELIVERY_DATETIME = value;
				this.m_DELIVERY_DATETIMEIsNull = false;
			}
		}

		public bool DELIVERY_DATETIMEIsNull
		{
			get
			{
				return this.m_DELIVERY_DATETIMEIsNull;
			}
			set
			{
				this.m_DELIVERY_DATETIMEIsNull = value;
			}
		}

		public string SHIPMENT_ID_NUMBER
		{
			get
			{
				return this.m_SHIPMENT_ID_NUMBER;
			}
			set
			{
				this.m_SHIPMENT_ID_NUMBER = value;
				if (value == null)
				{
					this.m_SHIPMENT_ID_NUMBERIsNull = true;
				}
				else
				{
					this.m_SHIPMENT_ID_NUMBERIsNull = false;
				}
			}
		}

		public bool SHIPMENT_ID_NUMBERIsNull
		{
			get
			{
				return this.m_SHIPMENT_ID_NUMBERIsNull;
			}
			set
			{
				this.m_SHIPMENT_ID_NUMBERIsNull = value;
			}
		}

		public double WEIGHT
		{
			get
			{
				return this.m_WEIGHT;
			}
			set
			{
				this.m_WEIGHT = value;
				this.m_WEIGHTIsNull = false;
			}
		}

		public bool WEIGHTIsNull
		{
			get
			{
				return this.m_WEIGHTIsNull;
			}
			set
			{
				this.m_WEIGHTIsNull = value;
			}
		}

		public int PIECES
		{
			get
			{
				return this.m_PIECES;
			}
			set
			{
				this.m_PIECES = value;
				this.m_PIECESIsNull = false;
			}
		}

		public bool PIECESIsNull
		{
			get
			{
				return this.m_PIECESIsNull;
			}
			set
			{
				this.m_PIECESIsNull = value;
			}
		}

		public string AUTHOR
		{
			get
			{
				return this.m_AUTHOR;
			}
			set
			{
				this.m_AUTHOR = value;
				if (value == null)
				{
					this.m_AUTHORIsNull = true;
				}
				else
				{
					this.m_AUTHORIsNull = false;
				}
			}
		}

		public bool AUTHORIsNull
		{
			get
			{
				return this.m_AUTHORIsNull;
			}
			set
			{
				this.m_AUTHORIsNull = value;
			}
		}

		public int EM_SHIPMENT_ID
		{
			get
			{
				return this.m_EM_SHIPMENT_ID;
			}
			set
			{
				this.m_EM_SHIPMENT_ID = value;
				this.m_EM_SHIPMENT_IDIsNull = false;
			}
		}

		public bool EM_SHIPMENT_IDIsNull
		{
			get
			{
				return this.m_EM_SHIPMENT_IDIsNull;
			}
			set
			{
				this.m_EM_SHIPMENT_IDIsNull = value;
			}
		}

		public AdHocPackage[] PACKAGES
		{
			get
			{
				return this.m_PACKAGES;
			}
			set
			{
				this.m_PACKAGES = value;
			}
		}

		public AdHocPart[] Parts
		{
			get
			{
				return this.m_Parts;
			}
			set
			{
				this.m_Parts = value;
			}
		}

		public AdHocShipmentReference[] References
		{
			get
			{
				return this.m_References;
			}
			set
			{
				this.m_References = value;
			}
		}

		public override string TypeName
		{
			get
			{
				return "AdHocShipment";
			}
		}

		public override string Version
		{
			get
			{
				return "2.2.0.0";
			}
		}

		/// <summary>
		/// Reads a block produced by Serialize(BinaryWriter) into this existing instance: the int
		/// length, then the block, whose leading uint id is registered in a fresh context before
		/// the values are read. Because the context is new, the id is never found as a
		/// back-reference here, so the instance always gets its fields reset and reread.
		/// </summary>
		public void Deserialize(BinaryReader info)
		{
			int count = info.ReadInt32();
			MemoryStream input = new MemoryStream(info.ReadBytes(count));
			BinaryReader reader = new BinaryReader(input, new UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			this.DeserializeValues(reader, serializationContext);
		}

		/// <summary>
		/// Reads one length-prefixed shipment block using a context shared with the rest of the
		/// graph being read. When the id is already known, the earlier instance is returned.
		/// Example: a repeated occurrence carries only a length of 4 and the id, so the caller's
		/// reader advances 8 bytes and gets back the same object.
		/// </summary>
		public static AdHocShipment Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int count = info.ReadInt32();
			MemoryStream input = new MemoryStream(info.ReadBytes(count));
			// From here info points at the block's own stream, not the caller's reader, so the
			// caller's position has already moved past the whole block.
			info = new BinaryReader(input, new UTF8Encoding(false, true));
			uint objectId = info.ReadUInt32();
			object objectById = serializationContext.GetObjectById(objectId);
			if (objectById != null)
			{
				return (AdHocShipment)objectById;
			}
			AdHocShipment result = new AdHocShipment();
			// Added to the context before its values are read. Lookups of the same id while the
			// child arrays are read then return this unfinished instance instead of recursing.
			serializationContext.AddObject(objectId, result);
			result.DeserializeValues(info, serializationContext);
			return result;
		}

		/// <summary>
		/// Expects reader to be positioned just after the object id. It should hold an int length
		/// and the values block, then the package, part and reference counts with their elements
		/// directly in reader. All fields are reset first, so anything a given version does not
		/// carry ends up unset or null rather than keeping old data.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			this.m_BUSINESS_UNIT_ID = int.MinValue;
			this.m_BUSINESS_UNIT_IDIsNull = true;
			this.m_CUSTOMER_ID = int.MinValue;
			this.m_CUSTOMER_IDIsNull = true;
			this.m_ORDER_TYPE_ID = int.MinValue;
			this.m_ORDER_TYPE_IDIsNull = true;
			this.m_SHIPFROM_ALIAS = null;
			this.m_SHIPFROM_ALIASIsNull = true;
			this.m_SHIPTO_ALIAS = null;
			this.m_SHIPTO_ALIASIsNull = true;
			this.m_SHIP_DATETIME = DateTime.MinValue;
			this.m_SHIP_DATETIMEIsNull = true;
			this.m_DELIVERY_DATETIME = DateTime.MinValue;
			this.m_DELIVERY_DATETIMEIsNull = true;
			this.m_SHIPMENT_ID_NUMBER = null;
			this.m_SHIPMENT_ID_NUMBERIsNull = true;
			this.m_WEIGHT = double.MinValue;
			this.m_WEIGHTIsNull = true;
			this.m_PIECES = int.MinValue;
			this.m_PIECESIsNull = true;
			this.m_AUTHOR = null;
			this.m_AUTHORIsNull = true;
			this.m_EM_SHIPMENT_ID = int.MinValue;
			this.m_EM_SHIPMENT_IDIsNull = true;
			this.m_PACKAGES = null;
			this.m_Parts = null;
			this.m_References = null;
			// The scalar values sit in their own length-prefixed sub-block. Reading it whole keeps
			// the following list reads on reader aligned, even if the sub-block holds more bytes
			// than a branch consumes.
			int count = reader.ReadInt32();
			MemoryStream input = new MemoryStream(reader.ReadBytes(count));
			BinaryReader binaryReader = new BinaryReader(input, new UTF8Encoding(false, true));
			// Written by Serialize from Version; it selects which fields and child lists follow.
			string version = binaryReader.ReadString();
			// Oldest layout: the same scalars, but only the package list follows, so Parts and
			// References stay null from the reset above.
			if (version == "2.0.0.0")
			{
				this.m_BUSINESS_UNIT_ID = binaryReader.ReadInt32();
				this.m_BUSINESS_UNIT_IDIsNull = binaryReader.ReadBoolean();
				this.m_CUSTOMER_ID = binaryReader.ReadInt32();
				this.m_CUSTOMER_IDIsNull = binaryReader.ReadBoolean();
				this.m_ORDER_TYPE_ID = binaryReader.ReadInt32();
				this.m_ORDER_TYPE_IDIsNull = binaryReader.ReadBoolean();
				// Each string is preceded by a bool that is true when the string was null, and a
				// length-prefixed string follows only when it is false. The separate IsNull flag
				// comes after it either way. Example: "AB" is stored as false, a length byte of 2,
				// the two bytes, then the flag.
				bool isNull = binaryReader.ReadBoolean();
				this.m_SHIPFROM_ALIAS = (isNull ? null : binaryReader.ReadString());
				this.m_SHIPFROM_ALIASIsNull = binaryReader.ReadBoolean();
				isNull = binaryReader.ReadBoolean();
				this.m_SHIPTO_ALIAS = (isNull ? null : binaryReader.ReadString());
				this.m_SHIPTO_ALIASIsNull = binaryReader.ReadBoolean();
				// Rebuilt from raw ticks. The IsNull flag that follows decides whether the date
				// means anything; the default is DateTime.MinValue with the flag true.
				this.m_SHIP_DATETIME = new DateTime(binaryReader.ReadInt64());
				this.m_SHIP_DATETIMEIsNull = binaryReader.ReadBoolean();
				this.m_DELIVERY_DATETIME = new DateTime(binaryReader.ReadInt64());
				this.m_DELIVERY_DATETIMEIsNull = binaryReader.ReadBoolean();
				isNull = binaryReader.ReadBoolean();
				this.m_SHIPMENT_ID_NUMBER = (isNull ? null : binaryReader.ReadString());
				this.m_SHIPMENT_ID_NUMBERIsNull = binaryReader.ReadBoolean();
				this.m_WEIGHT = binaryReader.ReadDouble();
				this.m_WEIGHTIsNull = binaryReader.ReadBoolean();
				this.m_PIECES = binaryReader.ReadInt32();
				this.m_PIECESIsNull = binaryReader.ReadBoolean();
				isNull = binaryReader.ReadBoolean();
				this.m_AUTHOR = (isNull ? null : binaryReader.ReadString());
				this.m_AUTHORIsNull = binaryReader.ReadBoolean();
				this.m_EM_SHIPMENT_ID = binaryReader.ReadInt32();
				this.m_EM_SHIPMENT_IDIsNull = binaryReader.ReadBoolean();
				// Child lists are read from the outer block reader, not binaryReader, because
				// Serialize writes them after the values sub-block rather than inside it.
				BinaryReader listReader = reader;
				this.m_PACKAGES = null;
				int packageCount = listReader.ReadInt32();
				// A count of -1 marks a null array and leaves m_PACKAGES null, while 0 yields an
				// empty array. Each element is read with the shared context so its id lookups see
				// the same table.
				if (packageCount >= 0)
				{
					this.m_PACKAGES = new AdHocPackage[packageCount];
					for (int i = 0; i < packageCount; i++)
					{
						this.m_PACKAGES[i] = AdHocPackage.Deserialize(listReader, serializationContext);
					}
				}
			}
			else if (version == "2.1.0.0")
			{
				this.m_BUSINESS_UNIT_ID = binaryReader.ReadInt32();
				this.m_BUSINESS_UNIT_IDIsNull = binaryReader.ReadBoolean();
				this.m_CUSTOMER_ID = binaryReader.ReadInt32();
				this.m_CUSTOMER_IDIsNull = binaryReader.ReadBoolean();
				this.m_ORDER_TYPE_ID = binaryReader.ReadInt32();
				this.m_ORDER_TYPE_IDIsNull = binaryReader.ReadBoolean();
				bool isNull = binaryReader.ReadBoolean();
				this.m_SHIPFROM_ALIAS = (isNull ? null : binaryReader.ReadString());
				this.m_SHIPFROM_ALIASIsNull = binaryReader.ReadBoolean();
				isNull = binaryReader.ReadBoolean();
				this.m_SHIPTO_ALIAS = (isNull ? null : binaryReader.ReadString());
				this.m_SHIPTO_ALIASIsNull = binaryReader.ReadBoolean();
				this.m_SHIP_DATETIME = new DateTime(binaryReader.ReadInt64());
				this.m_SHIP_DATETIMEIsNull = binaryReader.ReadBoolean();
				this.m_DELIVERY_DATETIME = new DateTime(binaryReader.ReadInt64());
				this.m_DELIVERY_DATETIMEIsNull = binaryReader.ReadBoolean();
				isNull = binaryReader.ReadBoolean();
				this.m_SHIPMENT_ID_NUMBER = (isNull ? null : binaryReader.ReadString());
				this.m_SHIPMENT_ID_NUMBERIsNull = binaryReader.ReadBoolean();
				this.m_WEIGHT = binaryReader.ReadDouble();
				this.m_WEIGHTIsNull = binaryReader.ReadBoolean();
				this.m_PIECES = binaryReader.ReadInt32();
				this.m_PIECESIsNull = binaryReader.ReadBoolean();
				isNull = binaryReader.ReadBoolean();
				this.m_AUTHOR = (isNull ? null : binaryReader.ReadString());
				this.m_AUTHORIsNull = binaryReader.ReadBoolean();
				this.m_EM_SHIPMENT_ID = binaryReader.ReadInt32();
				this.m_EM_SHIPMENT_IDIsNull = binaryReader.ReadBoolean();
				BinaryReader listReader = reader;
				this.m_PACKAGES = null;
				this.m_Parts = null;
				int packageCount = listReader.ReadInt32();
				if (packageCount >= 0)
				{
					this.m_PACKAGES = new AdHocPackage[packageCount];
					for (int i = 0; i < packageCount; i++)
					{
						this.m_PACKAGES[i] = AdHocPackage.Deserialize(listReader, serializationContext);
					}
				}
				// Must come after the package loop, since parts follow packages in the outer
				// block.
				int partCount = listReader.ReadInt32();
				if (partCount >= 0)
				{
					this.m_Parts = new AdHocPart[partCount];
					for (int j = 0; j < partCount; j++)
					{
						this.m_Parts[j] = AdHocPart.Deserialize(listReader, serializationContext);
					}
				}
			}
			else
			{
				// Every other version string, including the current one written by Serialize, is
				// read with the full layout: packages, parts and then references.
				this.m_BUSINESS_UNIT_ID = binaryReader.ReadInt32();
				this.m_BUSINESS_UNIT_IDIsNull = binaryReader.ReadBoolean();
				this.m_CUSTOMER_ID = binaryReader.ReadInt32();
				this.m_CUSTOMER_IDIsNull = binaryReader.ReadBoolean();
				this.m_ORDER_TYPE_ID = binaryReader.ReadInt32();
				this.m_ORDER_TYPE_IDIsNull = binaryReader.ReadBoolean();
				bool isNull = binaryReader.ReadBoolean();
				this.m_SHIPFROM_ALIAS = (isNull ? null : binaryReader.ReadString());
				this.m_SHIPFROM_ALIASIsNull = binaryReader.ReadBoolean();
				isNull = binaryReader.ReadBoolean();
				this.m_SHIPTO_ALIAS = (isNull ? null : binaryReader.ReadString());
				this.m_SHIPTO_ALIASIsNull = binaryReader.ReadBoolean();
				this.m_SHIP_DATETIME = new DateTime(binaryReader.ReadInt64());
				this.m_SHIP_DATETIMEIsNull = binaryReader.ReadBoolean();
				this.m_DELIVERY_DATETIME = new DateTime(binaryReader.ReadInt64());
				this.m_DELIVERY_DATETIMEIsNull = binaryReader.ReadBoolean();
				isNull = binaryReader.ReadBoolean();
				this.m_SHIPMENT_ID_NUMBER = (isNull ? null : binaryReader.ReadString());
				this.m_SHIPMENT_ID_NUMBERIsNull = binaryReader.ReadBoolean();
				this.m_WEIGHT = binaryReader.ReadDouble();
				this.m_WEIGHTIsNull = binaryReader.ReadBoolean();
				this.m_PIECES = binaryReader.ReadInt32();
				this.m_PIECESIsNull = binaryReader.ReadBoolean();
				isNull = binaryReader.ReadBoolean();
				this.m_AUTHOR = (isNull ? null : binaryReader.ReadString());
				this.m_AUTHORIsNull = binaryReader.ReadBoolean();
				this.m_EM_SHIPMENT_ID = binaryReader.ReadInt32();
				this.m_EM_SHIPMENT_IDIsNull = binaryReader.ReadBoolean();
				BinaryReader listReader = reader;
				this.m_PACKAGES = null;
				this.m_Parts = null;
				this.m_References = null;
				int packageCount = listReader.ReadInt32();
				if (packageCount >= 0)
				{
					this.m_PACKAGES = new AdHocPackage[packageCount];
					for (int i = 0; i < packageCount; i++)
					{
						this.m_PACKAGES[i] = AdHocPackage.Deserialize(listReader, serializationContext);
					}
				}
				int partCount = listReader.ReadInt32();
				if (partCount >= 0)
				{
					this.m_Parts = new AdHocPart[partCount];
					for (int j = 0; j < partCount; j++)
					{
						this.m_Parts[j] = AdHocPart.Deserialize(listReader, serializationContext);
					}
				}
				// Last list in the block. A -1 count leaves References null, matching what
				// Serialize writes for a null array.
				int referenceCount = listReader.ReadInt32();
				if (referenceCount >= 0)
				{
					this.m_References = new AdHocShipmentReference[referenceCount];
					for (int j = 0; j < referenceCount; j++)
					{
						this.m_References[j] = AdHocShipmentReference.Deserialize(listReader, serializationContext);
					}
				}
			}
		}

		/// <summary>
		/// Produces the ISerializable form by running the context-based Serialize into a buffer
		/// with a fresh context. The bytes, length prefix included, are stored under "data" for the
		/// serialization constructor to read back.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream memoryStream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(memoryStream, new UTF8Encoding(false, true));
			this.Serialize(writer, new DomainObjectSerializationContext());
			// Flushed before ToArray so no buffered bytes are missing from the stored array.
			writer.Flush();
			info.AddValue("data", memoryStream.ToArray(), typeof(byte[]));
		}

		/// <summary>
		/// Writes the length-prefixed block as raw bytes with no extra prefix, since
		/// info.Write(byte[]) adds none, and Deserialize(BinaryReader) reads back exactly this
		/// shape. The fresh context means no earlier object counts as already written.
		/// </summary>
		public void Serialize(BinaryWriter info)
		{
			MemoryStream memoryStream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(memoryStream, new UTF8Encoding(false, true));
			this.Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.Write(memoryStream.ToArray());
		}

		/// <summary>
		/// Writes one outer block to info as an int length followed by its bytes. If the context
		/// already holds an id for this instance, the block is just that uint id. Otherwise it is
		/// the newly assigned id, the length-prefixed values sub-block, and the three child lists.
		/// The context is passed down to each child so all of them share one id table.
		/// </summary>
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			uint? objectId = serializationContext.GetObjectId(this);
			MemoryStream output = new MemoryStream();
			BinaryWriter binaryWriter = new BinaryWriter(output, new UTF8Encoding(false, true));
			if (objectId.HasValue)
			{
				// Back-reference: only the 4-byte id is written, framed by a length of 4, which is
				// what Deserialize expects before it looks the id up.
				binaryWriter.Write(objectId.Value);
				binaryWriter.Flush();
				byte[] buffer = output.ToArray();
				info.Write(buffer.Length);
				info.Write(buffer, 0, buffer.Length);
			}
			else
			{
				// The instance is registered under the current ObjectIndex before anything else is
				// written. Any later Serialize of it with this context, including one reached from
				// its children, then takes the id-only path above. The index is advanced so the
				// next new object gets the next number.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				uint index;
				binaryWriter.Write(index = serializationContext.ObjectIndex);
				serializationContext.ObjectIndex = index + 1u;
				MemoryStream memoryStream = new MemoryStream();
				BinaryWriter valuesWriter = new BinaryWriter(memoryStream, new UTF8Encoding(false, true));
				// The version string leads the values sub-block because DeserializeValues reads it
				// first to choose a layout. The writes below must therefore match that method's
				// last branch field for field.
				valuesWriter.Write(this.Version);
				valuesWriter.Write(this.m_BUSINESS_UNIT_ID);
				valuesWriter.Write(this.m_BUSINESS_UNIT_IDIsNull);
				valuesWriter.Write(this.m_CUSTOMER_ID);
				valuesWriter.Write(this.m_CUSTOMER_IDIsNull);
				valuesWriter.Write(this.m_ORDER_TYPE_ID);
				valuesWriter.Write(this.m_ORDER_TYPE_IDIsNull);
				// True is written when the string is null, and the text follows only when it is
				// not, matching the isNull reads in DeserializeValues.
				valuesWriter.Write(this.m_SHIPFROM_ALIAS == null);
				if (this.m_SHIPFROM_ALIAS != null)
				{
					valuesWriter.Write(this.m_SHIPFROM_ALIAS);
				}
				valuesWriter.Write(this.m_SHIPFROM_ALIASIsNull);
				valuesWriter.Write(this.m_SHIPTO_ALIAS == null);
				if (this.m_SHIPTO_ALIAS != null)
				{
					valuesWriter.Write(this.m_SHIPTO_ALIAS);
				}
				valuesWriter.Write(this.m_SHIPTO_ALIASIsNull);
				valuesWriter.Write(this.m_SHIP_DATETIME.Ticks);
				valuesWriter.Write(this.m_SHIP_DATETIMEIsNull);
				valuesWriter.Write(this.m_DELIVERY_DATETIME.Ticks);
				valuesWriter.Write(this.m_DELIVERY_DATETIMEIsNull);
				valuesWriter.Write(this.m_SHIPMENT_ID_NUMBER == null);
				if (this.m_SHIPMENT_ID_NUMBER != null)
				{
					valuesWriter.Write(this.m_SHIPMENT_ID_NUMBER);
				}
				valuesWriter.Write(this.m_SHIPMENT_ID_NUMBERIsNull);
				valuesWriter.Write(this.m_WEIGHT);
				valuesWriter.Write(this.m_WEIGHTIsNull);
				valuesWriter.Write(this.m_PIECES);
				valuesWriter.Write(this.m_PIECESIsNull);
				valuesWriter.Write(this.m_AUTHOR == null);
				if (this.m_AUTHOR != null)
				{
					valuesWriter.Write(this.m_AUTHOR);
				}
				valuesWriter.Write(this.m_AUTHORIsNull);
				valuesWriter.Write(this.m_EM_SHIPMENT_ID);
				valuesWriter.Write(this.m_EM_SHIPMENT_IDIsNull);
				valuesWriter.Flush();
				byte[] values = memoryStream.ToArray();
				int length = values.Length;
				// Framing the values with their own length lets the reader consume the whole
				// sub-block at once and then continue with the lists on the outer stream.
				binaryWriter.Write(length);
				binaryWriter.Write(values, 0, values.Length);
				// A null array is written as -1 so the reader can tell it from an empty one, which
				// is written as 0 with no elements.
				if (this.m_PACKAGES != null)
				{
					binaryWriter.Write(this.PACKAGES.Length);
					for (int i = 0; i < this.m_PACKAGES.Length; i++)
					{
						this.m_PACKAGES[i].Serialize(binaryWriter, serializationContext);
					}
				}
				else
				{
					binaryWriter.Write(-1);
				}
				if (this.m_Parts != null)
				{
					binaryWriter.Write(this.Parts.Length);
					for (int i = 0; i < this.m_Parts.Length; i++)
					{
						this.m_Parts[i].Serialize(binaryWriter, serializationContext);
					}
				}
				else
				{
					binaryWriter.Write(-1);
				}
				if (this.m_References != null)
				{
					binaryWriter.Write(this.References.Length);
					for (int i = 0; i < this.m_References.Length; i++)
					{
						this.m_References[i].Serialize(binaryWriter, serializationContext);
					}
				}
				else
				{
					binaryWriter.Write(-1);
				}
				// The outer block is complete only after the lists. Its length is written first so
				// readers can pull it whole with ReadBytes.
				binaryWriter.Flush();
				byte[] result = output.ToArray();
				info.Write(result.Length);
				info.Write(result, 0, result.Length);
			}
		}

		/// <summary>
		/// Builds a multi-line dump of the base text, the version and each scalar field, then
		/// appends the text of every package, part and reference in that order. It prints the raw
		/// stored values and ignores the IsNull flags, so an unset id shows as int.MinValue and a
		/// null string as nothing after the equals sign.
		/// </summary>
		public override string ToString()
		{
			string text = base.ToString() + "\n";
			text = text + "version = " + this.Version + "\n";
			text = string.Concat(new object[]
			{
				text,
				"m_BUSINESS_UNIT_ID = ",
				this.m_BUSINESS_UNIT_ID,
				"\n"
			});
			text = string.Concat(new object[]
			{
				text,
				"m_CUSTOMER_ID = ",
				this.m_CUSTOMER_ID,
				"\n"
			});
			text = string.Concat(new object[]
			{
				text,
				"m_ORDER_TYPE_ID = ",
				this.m_ORDER_TYPE_ID,
				"\n"
			});
			text = text + "m_SHIPFROM_ALIAS = " + this.m_SHIPFROM_ALIAS + "\n";
			text = text + "m_SHIPTO_ALIAS = " + this.m_SHIPTO_ALIAS + "\n";
			text = string.Concat(new object[]
			{
				text,
				"m_SHIP_DATETIME = ",
				this.m_SHIP_DATETIME,
				"\n"
			});
			text = string.Concat(new object[]
			{
				text,
				"m_DELIVERY_DATETIME = ",
				this.m_DELIVERY_DATETIME,
				"\n"
			});
			text = text + "m_SHIPMENT_ID_NUMBER = " + this.m_SHIPMENT_ID_NUMBER + "\n";
			text = string.Concat(new object[]
			{
				text,
				"m_WEIGHT = ",
				this.m_WEIGHT,
				"\n"
			});
			text = string.Concat(new object[]
			{
				text,
				"m_PIECES = ",
				this.m_PIECES,
				"\n"
			});
			text = text + "m_AUTHOR = " + this.m_AUTHOR + "\n";
			text = string.Concat(new object[]
			{
				text,
				"m_EM_SHIPMENT_ID = ",
				this.m_EM_SHIPMENT_ID,
				"\n"
			});
			if (this.m_PACKAGES != null)
			{
				AdHocPackage[] packages = this.m_PACKAGES;
				for (int i = 0; i < packages.Length; i++)
				{
					AdHocPackage adHocPackage = packages[i];
					text += adHocPackage.ToString();
				}
			}
			if (this.m_Parts != null)
			{
				AdHocPart[] parts = this.m_Parts;
				for (int i = 0; i < parts.Length; i++)
				{
					AdHocPart adHocPart = parts[i];
					text += adHocPart.ToString();
				}
			}
			if (this.m_References != null)
			{
				AdHocShipmentReference[] references = this.m_References;
				for (int i = 0; i < references.Length; i++)
				{
					AdHocShipmentReference adHocShipmentReference = references[i];
					text += adHocShipmentReference.ToString();
				}
			}
			return text;
		}

		/// <summary>
		/// Checks only the child records, calling Validate on every package, part and reference,
		/// and skips a null array. The shipment's own fields are not checked here.
		/// </summary>
		public override void Validate()
		{
			if (this.m_PACKAGES != null)
			{
				AdHocPackage[] packages = this.m_PACKAGES;
				for (int i = 0; i < packages.Length; i++)
				{
					AdHocPackage adHocPackage = packages[i];
					adHocPackage.Validate();
				}
			}
			if (this.m_Parts != null)
			{
				AdHocPart[] parts = this.m_Parts;
				for (int i = 0; i < parts.Length; i++)
				{
					AdHocPart adHocPart = parts[i];
					adHocPart.Validate();
				}
			}
			if (this.m_References != null)
			{
				AdHocShipmentReference[] references = this.m_References;
				for (int i = 0; i < references.Length; i++)
				{
					AdHocShipmentReference adHocShipmentReference = references[i];
					adHocShipmentReference.Validate();
				}
			}
		}
	}
}
