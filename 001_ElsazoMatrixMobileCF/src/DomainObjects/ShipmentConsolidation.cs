/*
 * Holds one shipment record as paired value and null-flag fields plus three child arrays, and
 * converts it to and from a nested, length-prefixed binary form. Serialize(writer, context) writes
 * an outer block holding an object id, then an inner block of scalar values, then each child array
 * through the children's own Serialize with the same context. The Deserialize paths and the
 * SerializationInfo constructor read the outer block and the id, register the instance in a
 * DomainObjectSerializationContext, then call DeserializeValues, so its read order must match the
 * write order exactly. GetObjectData wraps the same bytes under the "data" key.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using PELVAVIO.Common.CompactFramework;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	/// <summary>
	/// Class ShipmentConsolidation
	/// </summary>
	[Serializable]	
	public class ShipmentConsolidation : DomainObject, ISerializable, IBinarySerializable
	{
		/// <summary>
		/// Has no companion null flag, so it always carries a value: int.MinValue until set. It is
		/// written and read unconditionally.
		/// </summary>
		private int m_EM_SHIPMENT_ID;
		private DateTime m_SHIPMENT_DATETIME;
		/// <summary>
		/// Each ...IsNull flag records whether its paired value counts as absent. While the flag is
		/// true, the value field keeps a sentinel such as DateTime.MinValue. Value and flag are
		/// written to the stream separately.
		/// </summary>
		private bool m_SHIPMENT_DATETIMEIsNull;
		private string m_SHIPMENT_ID_NUMBER;
		private bool m_SHIPMENT_ID_NUMBERIsNull;
		private int m_ULTIMATE_ORIGIN_ID;
		private bool m_ULTIMATE_ORIGIN_IDIsNull;
		private int m_ULTIMATE_DEST_ID;
		private bool m_ULTIMATE_DEST_IDIsNull;
		/// <summary>
		/// Like EM_SHIPMENT_ID, this has no null flag, so DateTime.MinValue is the only marker of
		/// an unset revision time.
		/// </summary>
		private DateTime m_REVISION_DATETIME;
		private int m_SHIPMENT_PIECES;
		private bool m_SHIPMENT_PIECESIsNull;
		private decimal m_SHIPMENT_WEIGHT;
		private bool m_SHIPMENT_WEIGHTIsNull;
		private decimal m_SHIPMENT_CUBE;
		private bool m_SHIPMENT_CUBEIsNull;
		private decimal m_SHIPMENT_COST;
		private bool m_SHIPMENT_COSTIsNull;
		private int m_BUSINESS_UNIT_ID;
		private bool m_BUSINESS_UNIT_IDIsNull;
		private int m_CUSTOMER_ID;
		private bool m_CUSTOMER_IDIsNull;
		private string m_ULTIMATE_ORIGIN_NAME;
		private bool m_ULTIMATE_ORIGIN_NAMEIsNull;
		private string m_ULTIMATE_DEST_NAME;
		private bool m_ULTIMATE_DEST_NAMEIsNull;
		private string m_ULTIMATE_ORIGIN_ALIAS;
		private bool m_ULTIMATE_ORIGIN_ALIASIsNull;
		private string m_ULTIMATE_DEST_ALIAS;
		private bool m_ULTIMATE_DEST_ALIASIsNull;
		private DateTime m_ARRIVAL_DATE;
		private bool m_ARRIVAL_DATEIsNull;
		/// <summary>
		/// For the child arrays, null and empty are distinct, because Serialize writes -1 for null
		/// and the real length, possibly 0, otherwise.
		/// </summary>
		private ShipmentReference[] m_References;
		private ShipmentDetail[] m_Details;
		private ShipmentPackage[] m_Packages;

		/// <summary>
		/// Initializes a new instance of the <see cref="ShipmentConsolidation"/> class.
		/// </summary>
		public ShipmentConsolidation()
		{
			// Every value starts at its type's minimum and every flag at true, so a new instance
			// reads as all-null until setters run. DeserializeValues repeats these same defaults.
			this.m_EM_SHIPMENT_ID = int.MinValue;
			this.m_SHIPMENT_DATETIME = DateTime.MinValue;
			this.m_SHIPMENT_DATETIMEIsNull = true;
			this.m_SHIPMENT_ID_NUMBER = null;
			this.m_SHIPMENT_ID_NUMBERIsNull = true;
			this.m_ULTIMATE_ORIGIN_ID = int.MinValue;
			this.m_ULTIMATE_ORIGIN_IDIsNull = true;
			this.m_ULTIMATE_DEST_ID = int.MinValue;
			this.m_ULTIMATE_DEST_IDIsNull = true;
			this.m_REVISION_DATETIME = DateTime.MinValue;
			this.m_SHIPMENT_PIECES = int.MinValue;
			this.m_SHIPMENT_PIECESIsNull = true;
			this.m_SHIPMENT_WEIGHT = decimal.MinValue;
			this.m_SHIPMENT_WEIGHTIsNull = true;
			this.m_SHIPMENT_CUBE = decimal.MinValue;
			this.m_SHIPMENT_CUBEIsNull = true;
			this.m_SHIPMENT_COST = decimal.MinValue;
			this.m_SHIPMENT_COSTIsNull = true;
			this.m_BUSINESS_UNIT_ID = int.MinValue;
			this.m_BUSINESS_UNIT_IDIsNull = true;
			this.m_CUSTOMER_ID = int.MinValue;
			this.m_CUSTOMER_IDIsNull = true;
			this.m_ULTIMATE_ORIGIN_NAME = null;
			this.m_ULTIMATE_ORIGIN_NAMEIsNull = true;
			this.m_ULTIMATE_DEST_NAME = null;
			this.m_ULTIMATE_DEST_NAMEIsNull = true;
			this.m_ULTIMATE_ORIGIN_ALIAS = null;
			this.m_ULTIMATE_ORIGIN_ALIASIsNull = true;
			this.m_ULTIMATE_DEST_ALIAS = null;
			this.m_ULTIMATE_DEST_ALIASIsNull = true;
			this.m_ARRIVAL_DATE = DateTime.MinValue;
			this.m_ARRIVAL_DATEIsNull = true;
			this.m_References = null;
			this.m_Details = null;
			this.m_Packages = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ShipmentConsolidation"/> class.
		/// </summary>
		/// <param name="info"><see cref="SerializationInfo"/></param>
		/// <param name="context"><see cref="StreamingContext"/></param>
		public ShipmentConsolidation(SerializationInfo info, StreamingContext context)
		{
			// Same defaults as the parameterless constructor, so any field left unread when a read
			// below throws stays at its sentinel.
			this.m_EM_SHIPMENT_ID = int.MinValue;
			this.m_SHIPMENT_DATETIME = DateTime.MinValue;
			this.m_SHIPMENT_DATETIMEIsNull = true;
			this.m_SHIPMENT_ID_NUMBER = null;
			this.m_SHIPMENT_ID_NUMBERIsNull = true;
			this.m_ULTIMATE_ORIGIN_ID = int.MinValue;
			this.m_ULTIMATE_ORIGIN_IDIsNull = true;
			this.m_ULTIMATE_DEST_ID = int.MinValue;
			this.m_ULTIMATE_DEST_IDIsNull = true;
			this.m_REVISION_DATETIME = DateTime.MinValue;
			this.m_SHIPMENT_PIECES = int.MinValue;
			this.m_SHIPMENT_PIECESIsNull = true;
			this.m_SHIPMENT_WEIGHT = decimal.MinValue;
			this.m_SHIPMENT_WEIGHTIsNull = true;
			this.m_SHIPMENT_CUBE = decimal.MinValue;
			this.m_SHIPMENT_CUBEIsNull = true;
			this.m_SHIPMENT_COST = decimal.MinValue;
			this.m_SHIPMENT_COSTIsNull = true;
			this.m_BUSINESS_UNIT_ID = int.MinValue;
			this.m_BUSINESS_UNIT_IDIsNull = true;
			this.m_CUSTOMER_ID = int.MinValue;
			this.m_CUSTOMER_IDIsNull = true;
			this.m_ULTIMATE_ORIGIN_NAME = null;
			this.m_ULTIMATE_ORIGIN_NAMEIsNull = true;
			this.m_ULTIMATE_DEST_NAME = null;
			this.m_ULTIMATE_DEST_NAMEIsNull = true;
			this.m_ULTIMATE_ORIGIN_ALIAS = null;
			this.m_ULTIMATE_ORIGIN_ALIASIsNull = true;
			this.m_ULTIMATE_DEST_ALIAS = null;
			this.m_ULTIMATE_DEST_ALIASIsNull = true;
			this.m_ARRIVAL_DATE = DateTime.MinValue;
			this.m_ARRIVAL_DATEIsNull = true;
			this.m_References = null;
			this.m_Details = null;
			this.m_Packages = null;
			// The "data" entry holds the bytes GetObjectData stored: a 4-byte length, then that
			// many bytes of one Serialize(writer, context) output.
			byte[] data = ((byte[]) info.GetValue("data", typeof(byte[])));
			MemoryStream ms = new MemoryStream(data);
			// This encoding throws on invalid UTF-8 rather than substituting characters, and it
			// emits no byte order mark.
			BinaryReader br = new BinaryReader(ms, new UTF8Encoding(false, true));
			int length = br.ReadInt32();
			// Only this length-prefixed slice is parsed further; bytes after it in data are not
			// read.
			byte[] domainObjectData = br.ReadBytes(length);
			ms = new MemoryStream(domainObjectData);
			br = new BinaryReader(ms, new UTF8Encoding(false, true));
			// The first four bytes of the payload are the object id that Serialize assigned.
			uint id = br.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			// Registering this instance under its id before reading values means any lookup of
			// that id in this context during DeserializeValues returns this instance. The context
			// is fresh, so ids resolve only within this one payload.
			serializationContext.AddObject(id, this);
			this.DeserializeValues(br, serializationContext);

		}


		/// <summary>
		/// Gets or sets the EM_SHIPMENT_ID.
		/// </summary>
		/// <value>The EM_SHIPMENT_ID.</value>
		public int EM_SHIPMENT_ID 
		{
			get 
			{
				return this.m_EM_SHIPMENT_ID;
			}
			set 
			{
				// There is no flag to update here; any int, including int.MinValue, is stored as
				// is.
				this.m_EM_SHIPMENT_ID = value;
			}
		}

		/// <summary>
		/// Gets or sets the SHIPMENT_DATETIME.
		/// </summary>
		/// <value>The SHIPMENT_DATETIME.</value>
		public DateTime SHIPMENT_DATETIME 
		{
			get 
			{
				return this.m_SHIPMENT_DATETIME;
			}
			set 
			{
				// Assigning any value, including DateTime.MinValue, clears the null flag. To mark
				// the field absent again, set SHIPMENT_DATETIMEIsNull to true afterward.
				this.m_SHIPMENT_DATETIME = value;
				this.m_SHIPMENT_DATETIMEIsNull = false;
			}
		}

		/// <summary>
		/// Gets or sets the SHIPMENT_DATETIMEIsNull.
		/// </summary>
		/// <value>The SHIPMENT_DATETIMEIsNull.</value>
		public bool SHIPMENT_DATETIMEIsNull
		{
			get 
			{
				return this.m_SHIPMENT_DATETIMEIsNull;
			}
			set 
			{
				// Setting the flag leaves the stored value untouched, so a real value and a true
				// flag can coexist, and both are serialized.
				this.m_SHIPMENT_DATETIMEIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the SHIPMENT_ID_NUMBER.
		/// </summary>
		/// <value>The SHIPMENT_ID_NUMBER.</value>
		public string SHIPMENT_ID_NUMBER 
		{
			get 
			{
				return this.m_SHIPMENT_ID_NUMBER;
			}
			set 
			{
				// Unlike the value-type setters, the flag here follows the value: null sets it to
				// true, and any other string, including an empty one, sets it to false.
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

		/// <summary>
		/// Gets or sets the SHIPMENT_ID_NUMBERIsNull.
		/// </summary>
		/// <value>The SHIPMENT_ID_NUMBERIsNull.</value>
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

		/// <summary>
		/// Gets or sets the ULTIMATE_ORIGIN_ID.
		/// </summary>
		/// <value>The ULTIMATE_ORIGIN_ID.</value>
		public int ULTIMATE_ORIGIN_ID 
		{
			get 
			{
				return this.m_ULTIMATE_ORIGIN_ID;
			}
			set 
			{
				// Setting the ID clears its flag even when the value is int.MinValue, the sentinel
				// the constructors use.
				this.m_ULTIMATE_ORIGIN_ID = value;
				this.m_ULTIMATE_ORIGIN_IDIsNull = false;
			}
		}

		/// <summary>
		/// Gets or sets the ULTIMATE_ORIGIN_IDIsNull.
		/// </summary>
		/// <value>The ULTIMATE_ORIGIN_IDIsNull.</value>
		public bool ULTIMATE_ORIGIN_IDIsNull
		{
			get 
			{
				return this.m_ULTIMATE_ORIGIN_IDIsNull;
			}
			set 
			{
				this.m_ULTIMATE_ORIGIN_IDIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the ULTIMATE_DEST_ID.
		/// </summary>
		/// <value>The ULTIMATE_DEST_ID.</value>
		public int ULTIMATE_DEST_ID 
		{
			get 
			{
				return this.m_ULTIMATE_DEST_ID;
			}
			set 
			{
				this.m_ULTIMATE_DEST_ID = value;
				this.m_ULTIMATE_DEST_IDIsNull = false;
			}
		}

		/// <summary>
		/// Gets or sets the ULTIMATE_DEST_IDIsNull.
		/// </summary>
		/// <value>The ULTIMATE_DEST_IDIsNull.</value>
		public bool ULTIMATE_DEST_IDIsNull
		{
			get 
			{
				return this.m_ULTIMATE_DEST_IDIsNull;
			}
			set 
			{
				this.m_ULTIMATE_DEST_IDIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the REVISION_DATETIME.
		/// </summary>
		/// <value>The REVISION_DATETIME.</value>
		public DateTime REVISION_DATETIME 
		{
			get 
			{
				return this.m_REVISION_DATETIME;
			}
			set 
			{
				this.m_REVISION_DATETIME = value;
			}
		}

		/// <summary>
		/// Gets or sets the SHIPMENT_PIECES.
		/// </summary>
		/// <value>The SHIPMENT_PIECES.</value>
		public int SHIPMENT_PIECES 
		{
			get 
			{
				return this.m_SHIPMENT_PIECES;
			}
			set 
			{
				this.m_SHIPMENT_PIECES = value;
				this.m_SHIPMENT_PIECESIsNull = false;
			}
		}

		/// <summary>
		/// Gets or sets the SHIPMENT_PIECESIsNull.
		/// </summary>
		/// <value>The SHIPMENT_PIECESIsNull.</value>
		public bool SHIPMENT_PIECESIsNull
		{
			get 
			{
				return this.m_SHIPMENT_PIECESIsNull;
			}
			set 
			{
				this.m_SHIPMENT_PIECESIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the SHIPMENT_WEIGHT.
		/// </summary>
		/// <value>The SHIPMENT_WEIGHT.</value>
		public decimal SHIPMENT_WEIGHT 
		{
			get 
			{
				return this.m_SHIPMENT_WEIGHT;
			}
			set 
			{
				// Clears the flag unconditionally. The weight is later written as invariant text
				// rather than binary; see Serialize.
				this.m_SHIPMENT_WEIGHT = value;
				this.m_SHIPMENT_WEIGHTIsNull = false;
			}
		}

		/// <summary>
		/// Gets or sets the SHIPMENT_WEIGHTIsNull.
		/// </summary>
		/// <value>The SHIPMENT_WEIGHTIsNull.</value>
		public bool SHIPMENT_WEIGHTIsNull
		{
			get 
			{
				return this.m_SHIPMENT_WEIGHTIsNull;
			}
			set 
			{
				this.m_SHIPMENT_WEIGHTIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the SHIPMENT_CUBE.
		/// </summary>
		/// <value>The SHIPMENT_CUBE.</value>
		public decimal SHIPMENT_CUBE 
		{
			get 
			{
				return this.m_SHIPMENT_CUBE;
			}
			set 
			{
				this.m_SHIPMENT_CUBE = value;
				this.m_SHIPMENT_CUBEIsNull = false;
			}
		}

		/// <summary>
		/// Gets or sets the SHIPMENT_CUBEIsNull.
		/// </summary>
		/// <value>The SHIPMENT_CUBEIsNull.</value>
		public bool SHIPMENT_CUBEIsNull
		{
			get 
			{
				return this.m_SHIPMENT_CUBEIsNull;
			}
			set 
			{
				this.m_SHIPMENT_CUBEIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the SHIPMENT_COST.
		/// </summary>
		/// <value>The SHIPMENT_COST.</value>
		public decimal SHIPMENT_COST 
		{
			get 
			{
				return this.m_SHIPMENT_COST;
			}
			set 
			{
				this.m_SHIPMENT_COST = value;
				this.m_SHIPMENT_COSTIsNull = false;
			}
		}

		/// <summary>
		/// Gets or sets the SHIPMENT_COSTIsNull.
		/// </summary>
		/// <value>The SHIPMENT_COSTIsNull.</value>
		public bool SHIPMENT_COSTIsNull
		{
			get 
			{
				return this.m_SHIPMENT_COSTIsNull;
			}
			set 
			{
				this.m_SHIPMENT_COSTIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the BUSINESS_UNIT_ID.
		/// </summary>
		/// <value>The BUSINESS_UNIT_ID.</value>
		public int BUSINESS_UNIT_ID 
		{
			get 
			{
				return this.m_BUSINESS_UNIT_ID;
			}
			set 
			{
				this.m_BUSINESS_UNIT_ID = value;
				this.m_BUSINESS_UNIT_IDIsNull = false;
			}
		}

		/// <summary>
		/// Gets or sets the BUSINESS_UNIT_IDIsNull.
		/// </summary>
		/// <value>The BUSINESS_UNIT_IDIsNull.</value>
		public bool BUSINESS_UNIT_IDIsNull
		{
			get 
			{
				return this.m_BUSINESS_UNIT_IDIsNull;
			}
			set 
			{
				this.m_BUSINESS_UNIT_IDIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the CUSTOMER_ID.
		/// </summary>
		/// <value>The CUSTOMER_ID.</value>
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

		/// <summary>
		/// Gets or sets the CUSTOMER_IDIsNull.
		/// </summary>
		/// <value>The CUSTOMER_IDIsNull.</value>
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

		/// <summary>
		/// Gets or sets the ULTIMATE_ORIGIN_NAME.
		/// </summary>
		/// <value>The ULTIMATE_ORIGIN_NAME.</value>
		public string ULTIMATE_ORIGIN_NAME 
		{
			get 
			{
				return this.m_ULTIMATE_ORIGIN_NAME;
			}
			set 
			{
				this.m_ULTIMATE_ORIGIN_NAME = value;
				if (value == null) 
				{
					this.m_ULTIMATE_ORIGIN_NAMEIsNull = true;
				}
				else
				{
					this.m_ULTIMATE_ORIGIN_NAMEIsNull = false;
				}
			}
		}

		/// <summary>
		/// Gets or sets the ULTIMATE_ORIGIN_NAMEIsNull.
		/// </summary>
		/// <value>The ULTIMATE_ORIGIN_NAMEIsNull.</value>
		public bool ULTIMATE_ORIGIN_NAMEIsNull
		{
			get 
			{
				return this.m_ULTIMATE_ORIGIN_NAMEIsNull;
			}
			set 
			{
				this.m_ULTIMATE_ORIGIN_NAMEIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the ULTIMATE_DEST_NAME.
		/// </summary>
		/// <value>The ULTIMATE_DEST_NAME.</value>
		public string ULTIMATE_DEST_NAME 
		{
			get 
			{
				return this.m_ULTIMATE_DEST_NAME;
			}
			set 
			{
				// Same null-driven flag rule as SHIPMENT_ID_NUMBER.
				this.m_ULTIMATE_DEST_NAME = value;
				if (value == null) 
				{
					this.m_ULTIMATE_DEST_NAMEIsNull = true;
				}
				else
				{
					this.m_ULTIMATE_DEST_NAMEIsNull = false;
				}
			}
		}

		/// <summary>
		/// Gets or sets the ULTIMATE_DEST_NAMEIsNull.
		/// </summary>
		/// <value>The ULTIMATE_DEST_NAMEIsNull.</value>
		public bool ULTIMATE_DEST_NAMEIsNull
		{
			get 
			{
				return this.m_ULTIMATE_DEST_NAMEIsNull;
			}
			set 
			{
				this.m_ULTIMATE_DEST_NAMEIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the ULTIMATE_ORIGIN_ALIAS.
		/// </summary>
		/// <value>The ULTIMATE_ORIGIN_ALIAS.</value>
		public string ULTIMATE_ORIGIN_ALIAS 
		{
			get 
			{
				return this.m_ULTIMATE_ORIGIN_ALIAS;
			}
			set 
			{
				this.m_ULTIMATE_ORIGIN_ALIAS = value;
				if (value == null) 
				{
					this.m_ULTIMATE_ORIGIN_ALIASIsNull = true;
				}
				else
				{
					this.m_ULTIMATE_ORIGIN_ALIASIsNull = false;
				}
			}
		}

		/// <summary>
		/// Gets or sets the ULTIMATE_ORIGIN_ALIASIsNull.
		/// </summary>
		/// <value>The ULTIMATE_ORIGIN_ALIASIsNull.</value>
		public bool ULTIMATE_ORIGIN_ALIASIsNull
		{
			get 
			{
				return this.m_ULTIMATE_ORIGIN_ALIASIsNull;
			}
			set 
			{
				this.m_ULTIMATE_ORIGIN_ALIASIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the ULTIMATE_DEST_ALIAS.
		/// </summary>
		/// <value>The ULTIMATE_DEST_ALIAS.</value>
		public string ULTIMATE_DEST_ALIAS 
		{
			get 
			{
				return this.m_ULTIMATE_DEST_ALIAS;
			}
			set 
			{
				this.m_ULTIMATE_DEST_ALIAS = value;
				if (value == null) 
				{
					this.m_ULTIMATE_DEST_ALIASIsNull = true;
				}
				else
				{
					this.m_ULTIMATE_DEST_ALIASIsNull = false;
				}
			}
		}

		/// <summary>
		/// Gets or sets the ULTIMATE_DEST_ALIASIsNull.
		/// </summary>
		/// <value>The ULTIMATE_DEST_ALIASIsNull.</value>
		public bool ULTIMATE_DEST_ALIASIsNull
		{
			get 
			{
				return this.m_ULTIMATE_DEST_ALIASIsNull;
			}
			set 
			{
				this.m_ULTIMATE_DEST_ALIASIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the ARRIVAL_DATE.
		/// </summary>
		/// <value>The ARRIVAL_DATE.</value>
		public DateTime ARRIVAL_DATE 
		{
			get 
			{
				return this.m_ARRIVAL_DATE;
			}
			set 
			{
				// As with SHIPMENT_DATETIME, assigning clears the flag. The date is later stored
				// as ticks without its Kind.
				this.m_ARRIVAL_DATE = value;
				this.m_ARRIVAL_DATEIsNull = false;
			}
		}

		/// <summary>
		/// Gets or sets the ARRIVAL_DATEIsNull.
		/// </summary>
		/// <value>The ARRIVAL_DATEIsNull.</value>
		public bool ARRIVAL_DATEIsNull
		{
			get 
			{
				return this.m_ARRIVAL_DATEIsNull;
			}
			set 
			{
				this.m_ARRIVAL_DATEIsNull = value;
			}
		}

		/// <summary>
		/// Gets or sets the References.
		/// </summary>
		/// <value>The References.</value>
		public ShipmentReference[] References 
		{
			get 
			{
				return this.m_References;
			}
			set 
			{
				// Stores the array reference as given, with no copy. Later changes to the caller's
				// array therefore show up here and in serialized output.
				this.m_References = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the Details.
		/// </summary>
		/// <value>The Details.</value>
		public ShipmentDetail[] Details 
		{
			get 
			{
				return this.m_Details;
			}
			set 
			{
				this.m_Details = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the Packages.
		/// </summary>
		/// <value>The Packages.</value>
		public ShipmentPackage[] Packages 
		{
			get 
			{
				return this.m_Packages;
			}
			set 
			{
				this.m_Packages = value;
			}
		}

		/// <summary>
		/// Gets the name of the type of this domain data object.
		/// </summary>
		/// <value>The name of the type of the domain data object.</value>
		public override string TypeName
		{ 
			get 
			{
				// Passed as the type label to StringLengthException by Validate.
				return "ShipmentConsolidation";
			}  
		}

		/// <summary>
		/// Gets the version of this domain data object.
		/// </summary>
		/// <value>The version of the domain data object.</value>
		public override string Version
		{ 
			get 
			{
				// Written as the first string of the inner value block by Serialize and read back
				// first by DeserializeValues.
				return "2.0.0.0";
			}  
		}
		
		/// <summary>
		/// Deserializes a BinaryReader.
		/// </summary>
		/// <param name="info"><see cref="BinaryReader" />The respository from which to
		/// initialize an object</param>
		public void Deserialize(System.IO.BinaryReader info)
		{
			// Expects exactly what Serialize(BinaryWriter) writes: a 4-byte length followed by
			// that many bytes.
			int length = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(length));
			BinaryReader infoReader = new BinaryReader(ms, new UTF8Encoding(false, true));
			uint tmpId = infoReader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			// Overwrites this instance in place, using a fresh context whose only entry at first
			// is this object under the stored id.
			serializationContext.AddObject(tmpId, this);	
			this.DeserializeValues(infoReader, serializationContext);
		}

		/// <summary>
		/// Deserializes a <see cref="ShipmentConsolidation" /> from a
		/// <see cref="BinaryReader" />.
		/// </summary>
		/// <param name="info"><see cref="BinaryReader" />The respository from which to
		/// initialize an object</param>
		/// <param name="serializationContext"></param>
		/// <returns>A <see cref="ShipmentConsolidation" /> with the data provided in <paramref name="info" />.</returns>
		public static ShipmentConsolidation Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int length = info.ReadInt32();
			// Reads one length-prefixed block and switches to a reader over only that block. Reads
			// past the block's end then throw instead of consuming the caller's following data.
			MemoryStream ms = new MemoryStream(info.ReadBytes(length));
			info = new BinaryReader(ms, new UTF8Encoding(false, true));
			uint tmpId = info.ReadUInt32();
			// If the id is already in the context, this object was written earlier in the same
			// stream, and Serialize then wrote only the id. The shared instance is returned and
			// nothing more is read. For example, a consolidation referenced twice yields the block
			// [4][id] the second time.
			object tmp = serializationContext.GetObjectById(tmpId);
			ShipmentConsolidation instance;
			if (tmp != null)
			{
				instance = (ShipmentConsolidation)tmp;
			}
			else
			{
				instance = new ShipmentConsolidation();
				// Registered before DeserializeValues, so a nested lookup of the same id while
				// children are read returns this partly filled instance.
				serializationContext.AddObject(tmpId, instance);
				instance.DeserializeValues(info, serializationContext);
			}
			return instance;
		}

		/// <summary>
		/// Deserializes the values.
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="serializationContext"></param>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			// Resets every field to the constructor defaults before reading, so earlier values do
			// not survive a read that throws partway.
			this.m_EM_SHIPMENT_ID = int.MinValue;
			this.m_SHIPMENT_DATETIME = DateTime.MinValue;
			this.m_SHIPMENT_DATETIMEIsNull = true;
			this.m_SHIPMENT_ID_NUMBER = null;
			this.m_SHIPMENT_ID_NUMBERIsNull = true;
			this.m_ULTIMATE_ORIGIN_ID = int.MinValue;
			this.m_ULTIMATE_ORIGIN_IDIsNull = true;
			this.m_ULTIMATE_DEST_ID = int.MinValue;
			this.m_ULTIMATE_DEST_IDIsNull = true;
			this.m_REVISION_DATETIME = DateTime.MinValue;
			this.m_SHIPMENT_PIECES = int.MinValue;
			this.m_SHIPMENT_PIECESIsNull = true;
			this.m_SHIPMENT_WEIGHT = decimal.MinValue;
			this.m_SHIPMENT_WEIGHTIsNull = true;
			this.m_SHIPMENT_CUBE = decimal.MinValue;
			this.m_SHIPMENT_CUBEIsNull = true;
			this.m_SHIPMENT_COST = decimal.MinValue;
			this.m_SHIPMENT_COSTIsNull = true;
			this.m_BUSINESS_UNIT_ID = int.MinValue;
			this.m_BUSINESS_UNIT_IDIsNull = true;
			this.m_CUSTOMER_ID = int.MinValue;
			this.m_CUSTOMER_IDIsNull = true;
			this.m_ULTIMATE_ORIGIN_NAME = null;
			this.m_ULTIMATE_ORIGIN_NAMEIsNull = true;
			this.m_ULTIMATE_DEST_NAME = null;
			this.m_ULTIMATE_DEST_NAMEIsNull = true;
			this.m_ULTIMATE_ORIGIN_ALIAS = null;
			this.m_ULTIMATE_ORIGIN_ALIASIsNull = true;
			this.m_ULTIMATE_DEST_ALIAS = null;
			this.m_ULTIMATE_DEST_ALIASIsNull = true;
			this.m_ARRIVAL_DATE = DateTime.MinValue;
			this.m_ARRIVAL_DATEIsNull = true;
			this.m_References = null;
			this.m_Details = null;
			this.m_Packages = null;
			// The scalar values sit in their own length-prefixed block inside the object's
			// payload. The child arrays follow that block in reader, outside it.
			int length = reader.ReadInt32();
			MemoryStream ms = new MemoryStream(reader.ReadBytes(length));
			BinaryReader info = new BinaryReader(ms, new UTF8Encoding(false, true));
			// Consumes the version string written first, so the reads below line up with the
			// written fields.
			string version = info.ReadString();
			bool tmpIsNull;
			this.m_EM_SHIPMENT_ID = info.ReadInt32();
			// Dates are stored as raw ticks without their DateTimeKind, so they come back with
			// Kind Unspecified.
			this.m_SHIPMENT_DATETIME = new DateTime(info.ReadInt64());
			this.m_SHIPMENT_DATETIMEIsNull = info.ReadBoolean();
			// For each string field, a leading boolean says whether the string itself was null.
			// Only when it is false does a length-prefixed UTF-8 string follow. The separate
			// IsNull flag comes after either way.
			tmpIsNull = info.ReadBoolean();
			this.m_SHIPMENT_ID_NUMBER = tmpIsNull ? null : info.ReadString();
			this.m_SHIPMENT_ID_NUMBERIsNull = info.ReadBoolean();
			this.m_ULTIMATE_ORIGIN_ID = info.ReadInt32();
			this.m_ULTIMATE_ORIGIN_IDIsNull = info.ReadBoolean();
			this.m_ULTIMATE_DEST_ID = info.ReadInt32();
			this.m_ULTIMATE_DEST_IDIsNull = info.ReadBoolean();
			this.m_REVISION_DATETIME = new DateTime(info.ReadInt64());
			this.m_SHIPMENT_PIECES = info.ReadInt32();
			this.m_SHIPMENT_PIECESIsNull = info.ReadBoolean();
			// Decimals arrive as invariant-culture text with at most 16 fractional digits. For
			// example, 12.50m arrives as 12.5, and the sentinel decimal.MinValue round-trips
			// through its full integer text.
			this.m_SHIPMENT_WEIGHT = decimal.Parse(info.ReadString(), NumberFormatInfo.InvariantInfo);
			this.m_SHIPMENT_WEIGHTIsNull = info.ReadBoolean();
			this.m_SHIPMENT_CUBE = decimal.Parse(info.ReadString(), NumberFormatInfo.InvariantInfo);
			this.m_SHIPMENT_CUBEIsNull = info.ReadBoolean();
			this.m_SHIPMENT_COST = decimal.Parse(info.ReadString(), NumberFormatInfo.InvariantInfo);
			this.m_SHIPMENT_COSTIsNull = info.ReadBoolean();
			this.m_BUSINESS_UNIT_ID = info.ReadInt32();
			this.m_BUSINESS_UNIT_IDIsNull = info.ReadBoolean();
			this.m_CUSTOMER_ID = info.ReadInt32();
			this.m_CUSTOMER_IDIsNull = info.ReadBoolean();
			tmpIsNull = info.ReadBoolean();
			this.m_ULTIMATE_ORIGIN_NAME = tmpIsNull ? null : info.ReadString();
			this.m_ULTIMATE_ORIGIN_NAMEIsNull = info.ReadBoolean();
			tmpIsNull = info.ReadBoolean();
			this.m_ULTIMATE_DEST_NAME = tmpIsNull ? null : info.ReadString();
			this.m_ULTIMATE_DEST_NAMEIsNull = info.ReadBoolean();
			tmpIsNull = info.ReadBoolean();
			this.m_ULTIMATE_ORIGIN_ALIAS = tmpIsNull ? null : info.ReadString();
			this.m_ULTIMATE_ORIGIN_ALIASIsNull = info.ReadBoolean();
			tmpIsNull = info.ReadBoolean();
			this.m_ULTIMATE_DEST_ALIAS = tmpIsNull ? null : info.ReadString();
			this.m_ULTIMATE_DEST_ALIASIsNull = info.ReadBoolean();
			this.m_ARRIVAL_DATE = new DateTime(info.ReadInt64());
			this.m_ARRIVAL_DATEIsNull = info.ReadBoolean();
			// Switches back to the payload reader, where the three child arrays follow the scalar
			// block in the order Serialize wrote them.
			info = reader;
			this.m_References = null;
			this.m_Details = null;
			this.m_Packages = null;
			// A negative count, which Serialize writes as -1, leaves the array null; a count of 0
			// gives an empty array.
			int listCount0 = info.ReadInt32();
			bool listIsNull0 = listCount0 < 0;
			if (!listIsNull0)
			{
				this.m_References = new ShipmentReference[listCount0];
				for (int i0 = 0; i0 < listCount0; i0++)
				{
					// Each element is read through ShipmentReference.Deserialize with the same
					// context passed down, so ids are shared across the whole graph.
					this.m_References[i0] = ShipmentReference.Deserialize(info, serializationContext);
				}
			}
			int listCount1 = info.ReadInt32();
			bool listIsNull1 = listCount1 < 0;
			if (!listIsNull1)
			{
				this.m_Details = new ShipmentDetail[listCount1];
				for (int i1 = 0; i1 < listCount1; i1++)
				{
					this.m_Details[i1] = ShipmentDetail.Deserialize(info, serializationContext);
				}
			}
			// Packages come last, matching the write order.
			int listCount2 = info.ReadInt32();
			bool listIsNull2 = listCount2 < 0;
			if (!listIsNull2)
			{
				this.m_Packages = new ShipmentPackage[listCount2];
				for (int i2 = 0; i2 < listCount2; i2++)
				{
					this.m_Packages[i2] = ShipmentPackage.Deserialize(info, serializationContext);
				}
			}
		}

		/// <summary>
		/// <para>Serializes this instance by populating the provided <see cref="SerializationInfo" />
		/// with the data needed to recreate this instance.</para>
		/// </summary>
		/// <param name="info"><see cref="SerializationInfo" /></param>
		/// <param name="context"><see cref="StreamingContext" /></param>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Uses a fresh context, so ids start anew on each call and object references are
			// shared only within this one graph.
			MemoryStream ms = new MemoryStream();
			BinaryWriter w = new BinaryWriter(ms, new UTF8Encoding(false, true));
			this.Serialize(w, new DomainObjectSerializationContext());
			w.Flush();
			// Stores the whole length-prefixed payload, which the SerializationInfo constructor
			// reads back under the same key.
			info.AddValue("data", ms.ToArray(), typeof(byte[]));
		}

		/// <summary>
		/// Serializes this <see cref="ShipmentConsolidation" /> to the provided <see cref="BinaryWriter" />.
		/// </summary>
		/// <param name="info"><see cref="BinaryWriter" />The repository to which to write
		/// this instance</param>
		public void Serialize(System.IO.BinaryWriter info)
		{
			// Buffers the object in memory first, then copies the bytes out.
			// BinaryWriter.Write(byte[]) adds no prefix of its own, so the output is just the
			// 4-byte length plus payload that Deserialize(BinaryReader) expects.
			MemoryStream ms = new MemoryStream();
			BinaryWriter w = new BinaryWriter(ms, new UTF8Encoding(false, true));
			this.Serialize(w, new DomainObjectSerializationContext());
			w.Flush();
			info.Write(ms.ToArray());
		}

		/// <summary>
		/// Serializes this <see cref="ShipmentConsolidation" /> to the provided <see cref="BinaryWriter" />. 
		/// </summary>
		/// <param name="info"><see cref="BinaryWriter" />The repository to which to write
		/// this instance</param> 
		/// <param name="serializationContext" />
		public void Serialize(System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			// A non-null id means this instance was already written with this context, so only a
			// reference is emitted.
			uint? tmpId = serializationContext.GetObjectId(this);
			MemoryStream ms = new MemoryStream();
			BinaryWriter w = new BinaryWriter(ms, new UTF8Encoding(false, true));
			if (tmpId.HasValue)
			{
				w.Write(tmpId.Value);
				w.Flush();
				byte[] data = ms.ToArray();
				// The reference block has a length prefix of 4, the size of the uint id. The
				// static Deserialize recognises it by finding that id in its context.
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
				return;
			}
			// Registers before writing any values or children, so any later Serialize of this same
			// instance with this context writes only the id.
			serializationContext.AddObject(serializationContext.ObjectIndex, this);
			// Post-increment makes the id written equal the one just registered, and the next
			// object gets the following number. For example, with ObjectIndex 5, this object is 5
			// and the next is 6.
			w.Write(serializationContext.ObjectIndex++);
			MemoryStream ms1 = new MemoryStream();
			BinaryWriter info1T0 = new BinaryWriter(ms1, new UTF8Encoding(false, true));
			// The inner block must list fields in exactly the order DeserializeValues reads them.
			// Adding, removing or reordering one here without the same change there breaks every
			// payload.
			info1T0.Write(this.Version);
			info1T0.Write(this.m_EM_SHIPMENT_ID);
			info1T0.Write(this.m_SHIPMENT_DATETIME.Ticks);
			info1T0.Write(this.m_SHIPMENT_DATETIMEIsNull);
			// Writes true when the string is null, then the string only if present. The IsNull
			// flag is written separately because it can disagree with the value.
			info1T0.Write(this.m_SHIPMENT_ID_NUMBER == null);
			if (this.m_SHIPMENT_ID_NUMBER != null)
			{
				info1T0.Write(this.m_SHIPMENT_ID_NUMBER);
			}
			info1T0.Write(this.m_SHIPMENT_ID_NUMBERIsNull);
			info1T0.Write(this.m_ULTIMATE_ORIGIN_ID);
			info1T0.Write(this.m_ULTIMATE_ORIGIN_IDIsNull);
			info1T0.Write(this.m_ULTIMATE_DEST_ID);
			info1T0.Write(this.m_ULTIMATE_DEST_IDIsNull);
			info1T0.Write(this.m_REVISION_DATETIME.Ticks);
			info1T0.Write(this.m_SHIPMENT_PIECES);
			info1T0.Write(this.m_SHIPMENT_PIECESIsNull);
			// The format keeps up to 16 fractional digits, drops trailing zeros and always has a
			// leading digit: 0.125m gives "0.125" and 3.00m gives "3". Digits beyond the 16th are
			// rounded.
			info1T0.Write(this.m_SHIPMENT_WEIGHT.ToString("0.################", NumberFormatInfo.InvariantInfo));
			info1T0.Write(this.m_SHIPMENT_WEIGHTIsNull);
			info1T0.Write(this.m_SHIPMENT_CUBE.ToString("0.################", NumberFormatInfo.InvariantInfo));
			info1T0.Write(this.m_SHIPMENT_CUBEIsNull);
			info1T0.Write(this.m_SHIPMENT_COST.ToString("0.################", NumberFormatInfo.InvariantInfo));
			info1T0.Write(this.m_SHIPMENT_COSTIsNull);
			info1T0.Write(this.m_BUSINESS_UNIT_ID);
			info1T0.Write(this.m_BUSINESS_UNIT_IDIsNull);
			info1T0.Write(this.m_CUSTOMER_ID);
			info1T0.Write(this.m_CUSTOMER_IDIsNull);
			info1T0.Write(this.m_ULTIMATE_ORIGIN_NAME == null);
			if (this.m_ULTIMATE_ORIGIN_NAME != null)
			{
				info1T0.Write(this.m_ULTIMATE_ORIGIN_NAME);
			}
			info1T0.Write(this.m_ULTIMATE_ORIGIN_NAMEIsNull);
			info1T0.Write(this.m_ULTIMATE_DEST_NAME == null);
			if (this.m_ULTIMATE_DEST_NAME != null)
			{
				info1T0.Write(this.m_ULTIMATE_DEST_NAME);
			}
			info1T0.Write(this.m_ULTIMATE_DEST_NAMEIsNull);
			info1T0.Write(this.m_ULTIMATE_ORIGIN_ALIAS == null);
			if (this.m_ULTIMATE_ORIGIN_ALIAS != null)
			{
				info1T0.Write(this.m_ULTIMATE_ORIGIN_ALIAS);
			}
			info1T0.Write(this.m_ULTIMATE_ORIGIN_ALIASIsNull);
			info1T0.Write(this.m_ULTIMATE_DEST_ALIAS == null);
			if (this.m_ULTIMATE_DEST_ALIAS != null)
			{
				info1T0.Write(this.m_ULTIMATE_DEST_ALIAS);
			}
			info1T0.Write(this.m_ULTIMATE_DEST_ALIASIsNull);
			info1T0.Write(this.m_ARRIVAL_DATE.Ticks);
			info1T0.Write(this.m_ARRIVAL_DATEIsNull);
			info1T0.Flush();
			byte[] info1Data0 = ms1.ToArray();
			int info1Data0Length = info1Data0.Length;
			// The length prefix lets DeserializeValues slice off the scalar block exactly before
			// it reads the child arrays.
			w.Write(info1Data0Length);
			w.Write(info1Data0, 0, info1Data0.Length);
			// Child arrays go straight into the object's payload after the scalar block, each as a
			// count followed by its elements, written with the shared context.
			if (this.m_References != null)
			{
				w.Write(References.Length);
				for (int i0 = 0; i0 < this.m_References.Length; i0++)
				{
					this.m_References[i0].Serialize(w, serializationContext);
				}
			}
			else
			{
				// -1 marks a null array, keeping it distinct from an empty one.
				w.Write(-1);
			}
			if (this.m_Details != null)
			{
				w.Write(Details.Length);
				for (int i1 = 0; i1 < this.m_Details.Length; i1++)
				{
					this.m_Details[i1].Serialize(w, serializationContext);
				}
			}
			else
			{
				w.Write(-1);
			}
			if (this.m_Packages != null)
			{
				w.Write(Packages.Length);
				for (int i2 = 0; i2 < this.m_Packages.Length; i2++)
				{
					this.m_Packages[i2].Serialize(w, serializationContext);
				}
			}
			else
			{
				w.Write(-1);
			}
			// The whole payload (id, scalar block and children) goes to the caller's writer behind
			// its own length. This forms the outer block that the Deserialize overloads read
			// first.
			w.Flush();
			byte[] data2 = ms.ToArray();
			info.Write(data2.Length);
			info.Write(data2, 0, data2.Length);
		}
		
		/// <summary>
		/// ToString debug info
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Values are appended through each type's default ToString, so dates and decimals use
			// the current culture. Sentinel values appear even when the matching IsNull flag is
			// set.
			string str = base.ToString();
			str += "\n";
			str += "version = " + Version + "\n";
			str += "m_EM_SHIPMENT_ID = " + this.m_EM_SHIPMENT_ID + "\n";
			str += "m_SHIPMENT_DATETIME = " + this.m_SHIPMENT_DATETIME + "\n";
			str += "m_SHIPMENT_ID_NUMBER = " + this.m_SHIPMENT_ID_NUMBER + "\n";
			str += "m_ULTIMATE_ORIGIN_ID = " + this.m_ULTIMATE_ORIGIN_ID + "\n";
			str += "m_ULTIMATE_DEST_ID = " + this.m_ULTIMATE_DEST_ID + "\n";
			str += "m_REVISION_DATETIME = " + this.m_REVISION_DATETIME + "\n";
			str += "m_SHIPMENT_PIECES = " + this.m_SHIPMENT_PIECES + "\n";
			str += "m_SHIPMENT_WEIGHT = " + this.m_SHIPMENT_WEIGHT + "\n";
			str += "m_SHIPMENT_CUBE = " + this.m_SHIPMENT_CUBE + "\n";
			str += "m_SHIPMENT_COST = " + this.m_SHIPMENT_COST + "\n";
			str += "m_BUSINESS_UNIT_ID = " + this.m_BUSINESS_UNIT_ID + "\n";
			str += "m_CUSTOMER_ID = " + this.m_CUSTOMER_ID + "\n";
			str += "m_ULTIMATE_ORIGIN_NAME = " + this.m_ULTIMATE_ORIGIN_NAME + "\n";
			str += "m_ULTIMATE_DEST_NAME = " + this.m_ULTIMATE_DEST_NAME + "\n";
			str += "m_ULTIMATE_ORIGIN_ALIAS = " + this.m_ULTIMATE_ORIGIN_ALIAS + "\n";
			str += "m_ULTIMATE_DEST_ALIAS = " + this.m_ULTIMATE_DEST_ALIAS + "\n";
			str += "m_ARRIVAL_DATE = " + this.m_ARRIVAL_DATE + "\n";
			// Child text is appended directly after the parent's, with no separator beyond
			// whatever each child's ToString ends with.
			if (this.m_References != null)
			{
				foreach (ShipmentReference o in this.m_References)
				{
					str += o.ToString();
				}
			}
			if (this.m_Details != null)
			{
				foreach (ShipmentDetail o in this.m_Details)
				{
					str += o.ToString();
				}
			}
			if (this.m_Packages != null)
			{
				foreach (ShipmentPackage o in this.m_Packages)
				{
					str += o.ToString();
				}
			}
			return str;
		}
		
		/// <summary>Validates the values.</summary>
		public override void Validate()
		{
			// Checks string lengths in field order and throws on the first one over its limit;
			// null strings pass. The limits are 30 characters for the ID number and both names,
			// and 20 for both aliases. For example, a 31-character origin name throws with max 30
			// and actual 31.
			if (this.m_SHIPMENT_ID_NUMBER != null && this.m_SHIPMENT_ID_NUMBER.Length > 30)
			{
				throw new StringLengthException(this.TypeName, this.Version, "m_SHIPMENT_ID_NUMBER", 30, this.m_SHIPMENT_ID_NUMBER.Length);
			}
			if (this.m_ULTIMATE_ORIGIN_NAME != null && this.m_ULTIMATE_ORIGIN_NAME.Length > 30)
			{
				throw new StringLengthException(this.TypeName, this.Version, "m_ULTIMATE_ORIGIN_NAME", 30, this.m_ULTIMATE_ORIGIN_NAME.Length);
			}
			if (this.m_ULTIMATE_DEST_NAME != null && this.m_ULTIMATE_DEST_NAME.Length > 30)
			{
				throw new StringLengthException(this.TypeName, this.Version, "m_ULTIMATE_DEST_NAME", 30, this.m_ULTIMATE_DEST_NAME.Length);
			}
			if (this.m_ULTIMATE_ORIGIN_ALIAS != null && this.m_ULTIMATE_ORIGIN_ALIAS .Length > 20)
			{
				throw new StringLengthException(this.TypeName, this.Version, "m_ULTIMATE_ORIGIN_ALIAS", 20, this.m_ULTIMATE_ORIGIN_ALIAS.Length);
			}
			if (this.m_ULTIMATE_DEST_ALIAS != null && this.m_ULTIMATE_DEST_ALIAS.Length > 20)
			{
				throw new StringLengthException(this.TypeName, this.Version, "m_ULTIMATE_DEST_ALIAS", 20, this.m_ULTIMATE_DEST_ALIAS.Length);
			}
			// Child objects are validated only after every parent field passes, and a null array
			// is skipped.
			if (this.m_References != null)
			{
				foreach (ShipmentReference val in this.m_References)
				{
					val.Validate();
				}
			}
			if (this.m_Details != null)
			{
				foreach (ShipmentDetail val in this.m_Details)
				{
					val.Validate();
				}
			}
			if (this.m_Packages != null)
			{
				foreach (ShipmentPackage val in this.m_Packages)
				{
					val.Validate();
				}
			}
		}
	}
}
