/*
 * Holds one trip record, made of scalar route, carrier, time and odometer values plus fourteen
 * arrays of child objects, and converts it to and from a versioned, length-framed binary form.
 * Serialize writes a frame with three parts: an object id, then a length-prefixed block of scalars
 * that opens with the version string, then a count and child frames for each array.
 * DeserializeValues reads that layout back, and the version string picks which scalars and how
 * many arrays to expect. A shared DomainObjectSerializationContext maps ids to instances, so an
 * object seen earlier in the same operation is written as its id and read back as the same
 * instance. Validate checks string lengths and then recurses into every child.
 */
namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	using System;
	using System.Xml.Serialization;
	
	/// <summary>
	/// Serialized data object representing DomainObject 'Trip',
	/// version 2.10.0.0.
	/// </summary>
	[System.Serializable()]
	public class Trip : PELVAVIO.Common.CompactFramework.DomainObject, System.Runtime.Serialization.ISerializable, PELVAVIO.Common.CompactFramework.IBinarySerializable
	{
		/// <summary>
		/// Fields with no IsNull partner (the ids, route type id, trip number, scheduled, route
		/// start and revision dates, distance unit) use MinValue as their unset value. That value
		/// is written and read back like any other, so a trip whose TRIP_INSTANCE_ID was never set
		/// travels as -2147483648 and returns as -2147483648.
		/// </summary>
		private int m_TRIP_INSTANCE_ID;
		private int m_LANE_SET_ID;
		/// <summary>
		/// ROUTE_ID_NUMBER, ROUTE_TYPE and COST_CENTER_CODE have no IsNull flag, so a null
		/// reference is their only absent state. On the wire it is a true marker byte with no
		/// string after it.
		/// </summary>
		private string m_ROUTE_ID_NUMBER;
		/// <summary>
		/// Each string with a ...IsNull partner keeps two separate pieces of state, the reference
		/// and the flag. Only the string's property setter keeps them in step. The flag's own
		/// setter, the constructors and DeserializeValues assign it directly, and the serializer
		/// writes both.
		/// </summary>
		private string m_ROUTE_ID_NUMBER_ALIAS;
		private bool m_ROUTE_ID_NUMBER_ALIASIsNull;
		private int m_ROUTE_TYPE_ID;
		private string m_ROUTE_TYPE;
		/// <summary>
		/// Written as two bytes. Its unset value is Int16.MinValue, which is -32768.
		/// </summary>
		private short m_TRIP_NUMBER;
		/// <summary>
		/// The scheduled start, scheduled end and route start dates have no flag. DateTime.MinValue
		/// marks them unset and is stored as 0 ticks.
		/// </summary>
		private System.DateTime m_SCHED_START_DATETIME;
		private System.DateTime m_SCHED_END_DATETIME;
		private System.DateTime m_ROUTE_START_DATE;
		private string m_CONVEYANCE_ID_NUMBER;
		private bool m_CONVEYANCE_ID_NUMBERIsNull;
		private string m_CONVEYANCE_SCAC;
		private bool m_CONVEYANCE_SCACIsNull;
		private string m_CONVEYANCE_TYPE_DESC;
		private bool m_CONVEYANCE_TYPE_DESCIsNull;
		private string m_CARRIER_SCAC;
		private bool m_CARRIER_SCACIsNull;
		private string m_ALT_CARRIER_SCAC;
		private bool m_ALT_CARRIER_SCACIsNull;
		/// <summary>
		/// The actual start and end times each pair a DateTime with an IsNull flag. A DateTime
		/// cannot be null, so the value setter always clears the flag. Only setting
		/// ACTUAL_START_DATETIMEIsNull to true marks the time as absent again.
		/// </summary>
		private System.DateTime m_ACTUAL_START_DATETIME;
		private bool m_ACTUAL_START_DATETIMEIsNull;
		private System.DateTime m_ACTUAL_END_DATETIME;
		private bool m_ACTUAL_END_DATETIMEIsNull;
		/// <summary>
		/// Like the scheduled dates, the revision time has no flag, and DateTime.MinValue is its
		/// unset value.
		/// </summary>
		private System.DateTime m_REVISION_DATETIME;
		private string m_ROUTE_MGR1_NUMBER;
		private bool m_ROUTE_MGR1_NUMBERIsNull;
		private string m_ROUTE_MGR1_NAME;
		private bool m_ROUTE_MGR1_NAMEIsNull;
		private string m_ROUTE_MGR2_NUMBER;
		private bool m_ROUTE_MGR2_NUMBERIsNull;
		private string m_ROUTE_MGR2_NAME;
		private bool m_ROUTE_MGR2_NAMEIsNull;
		private string m_COST_CENTER_CODE;
		private decimal m_START_ODOMETER_READING;
		private bool m_START_ODOMETER_READINGIsNull;
		private decimal m_END_ODOMETER_READING;
		private bool m_END_ODOMETER_READINGIsNull;
		private int m_DISTANCE_UOM_TYPE_ID;
		private string m_POWER_UNIT_SCAC;
		private bool m_POWER_UNIT_SCACIsNull;
		private string m_POWER_UNIT_NUMBER;
		private bool m_POWER_UNIT_NUMBERIsNull;
		private int m_POWER_UNIT_TYPE_ID;
		private bool m_POWER_UNIT_TYPE_IDIsNull;
		/// <summary>
		/// In every child array, null is written as count -1 and an empty array as count 0, and
		/// each reads back the same way. Each element is serialized with the same context object
		/// the trip received, so ids stay unique across the whole graph written in one operation.
		/// </summary>
		private Stop[] m_STOPS;
		private TripInstanceAttribute[] m_ATTRIBUTES;
		private ReferenceNumberQualifier[] m_REFERENCE_QUALIFIERS;
		private ShippingInstructionType[] m_SHIPPING_INSTRUCTION_TYPES;
		private ShipmentEx[] m_SHIPMENT_EX;
		private MBLDiscrepancyType[] m_DISCREPANCY_TYPES;
		private MBLDiscrepancyStatusCode[] m_DISCREPANCY_CODES;
		private MBLDiscrepancyTypeStatusCodeAssn[] m_DISCREPANCY_TYPE_STATUS_CODE_ASSN;
		private MBLStopSurveyDoc[] m_STOP_SURVEY_ASSNS;
		private MBLSurveyTemplate[] m_SURVEY_TEMPLATES;
		private ShipmentInstruction[] m_SHIPMENT_INSTRUCTIONS;
		private MBLServiceReferenceType[] m_SERVICE_REFERENCE_TYPES;
		private MBLTripReference[] m_TRIP_REFERENCES;
		private MBLTripDatetime[] m_DATETIMES;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Trip"/> class.
		/// </summary>
		public Trip()
		{
			// Puts every field in its unset state: null for strings and arrays, MinValue for
			// numbers and dates, and true for each IsNull flag. The same list appears again in the
			// deserializing constructor and in DeserializeValues. A field added to the class needs
			// its reset in all three places, or it keeps the CLR default of 0, false or null.
			m_TRIP_INSTANCE_ID = Int32.MinValue;
			m_LANE_SET_ID = Int32.MinValue;
			m_ROUTE_ID_NUMBER = null;
			m_ROUTE_ID_NUMBER_ALIAS = null;
			m_ROUTE_ID_NUMBER_ALIASIsNull = true;
			m_ROUTE_TYPE_ID = Int32.MinValue;
			m_ROUTE_TYPE = null;
			m_TRIP_NUMBER = Int16.MinValue;
			m_SCHED_START_DATETIME = System.DateTime.MinValue;
			m_SCHED_END_DATETIME = System.DateTime.MinValue;
			m_ROUTE_START_DATE = System.DateTime.MinValue;
			m_CONVEYANCE_ID_NUMBER = null;
			m_CONVEYANCE_ID_NUMBERIsNull = true;
			m_CONVEYANCE_SCAC = null;
			m_CONVEYANCE_SCACIsNull = true;
			m_CONVEYANCE_TYPE_DESC = null;
			m_CONVEYANCE_TYPE_DESCIsNull = true;
			m_CARRIER_SCAC = null;
			m_CARRIER_SCACIsNull = true;
			m_ALT_CARRIER_SCAC = null;
			m_ALT_CARRIER_SCACIsNull = true;
			m_ACTUAL_START_DATETIME = System.DateTime.MinValue;
			m_ACTUAL_START_DATETIMEIsNull = true;
			m_ACTUAL_END_DATETIME = System.DateTime.MinValue;
			m_ACTUAL_END_DATETIMEIsNull = true;
			m_REVISION_DATETIME = System.DateTime.MinValue;
			m_ROUTE_MGR1_NUMBER = null;
			m_ROUTE_MGR1_NUMBERIsNull = true;
			m_ROUTE_MGR1_NAME = null;
			m_ROUTE_MGR1_NAMEIsNull = true;
			m_ROUTE_MGR2_NUMBER = null;
			m_ROUTE_MGR2_NUMBERIsNull = true;
			m_ROUTE_MGR2_NAME = null;
			m_ROUTE_MGR2_NAMEIsNull = true;
			m_COST_CENTER_CODE = null;
			m_START_ODOMETER_READING = decimal.MinValue;
			m_START_ODOMETER_READINGIsNull = true;
			m_END_ODOMETER_READING = decimal.MinValue;
			m_END_ODOMETER_READINGIsNull = true;
			m_DISTANCE_UOM_TYPE_ID = Int32.MinValue;
			m_POWER_UNIT_SCAC = null;
			m_POWER_UNIT_SCACIsNull = true;
			m_POWER_UNIT_NUMBER = null;
			m_POWER_UNIT_NUMBERIsNull = true;
			m_POWER_UNIT_TYPE_ID = Int32.MinValue;
			m_POWER_UNIT_TYPE_IDIsNull = true;
			// Arrays start null, not empty, so a trip built here and serialized at once writes
			// count -1 for each of the fourteen arrays.
			m_STOPS = null;
			m_ATTRIBUTES = null;
			m_REFERENCE_QUALIFIERS = null;
			m_SHIPPING_INSTRUCTION_TYPES = null;
			m_SHIPMENT_EX = null;
			m_DISCREPANCY_TYPES = null;
			m_DISCREPANCY_CODES = null;
			m_DISCREPANCY_TYPE_STATUS_CODE_ASSN = null;
			m_STOP_SURVEY_ASSNS = null;
			m_SURVEY_TEMPLATES = null;
			m_SHIPMENT_INSTRUCTIONS = null;
			m_SERVICE_REFERENCE_TYPES = null;
			m_TRIP_REFERENCES = null;
			m_DATETIMES = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Trip"/> class.
		/// </summary>
		/// <param name="info">A <see cref="PELVAVIO.Common.CompactFramework.SerializationInfo"/>
		/// object containing the data to deserialize the item.</param>
		/// <param name="context">A <see cref="PELVAVIO.Common.CompactFramework.StreamingContext"/>
		/// object containing the source and destination of the serialized stream.</param>
		public Trip(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			// Starts from the same unset values as the parameterless constructor.
			// DeserializeValues repeats this reset, so in the end only the fields present in the
			// stored version replace the defaults.
			m_TRIP_INSTANCE_ID = Int32.MinValue;
			m_LANE_SET_ID = Int32.MinValue;
			m_ROUTE_ID_NUMBER = null;
			m_ROUTE_ID_NUMBER_ALIAS = null;
			m_ROUTE_ID_NUMBER_ALIASIsNull = true;
			m_ROUTE_TYPE_ID = Int32.MinValue;
			m_ROUTE_TYPE = null;
			m_TRIP_NUMBER = Int16.MinValue;
			m_SCHED_START_DATETIME = System.DateTime.MinValue;
			m_SCHED_END_DATETIME = System.DateTime.MinValue;
			m_ROUTE_START_DATE = System.DateTime.MinValue;
			m_CONVEYANCE_ID_NUMBER = null;
			m_CONVEYANCE_ID_NUMBERIsNull = true;
			m_CONVEYANCE_SCAC = null;
			m_CONVEYANCE_SCACIsNull = true;
			m_CONVEYANCE_TYPE_DESC = null;
			m_CONVEYANCE_TYPE_DESCIsNull = true;
			m_CARRIER_SCAC = null;
			m_CARRIER_SCACIsNull = true;
			m_ALT_CARRIER_SCAC = null;
			m_ALT_CARRIER_SCACIsNull = true;
			m_ACTUAL_START_DATETIME = System.DateTime.MinValue;
			m_ACTUAL_START_DATETIMEIsNull = true;
			m_ACTUAL_END_DATETIME = System.DateTime.MinValue;
			m_ACTUAL_END_DATETIMEIsNull = true;
			m_REVISION_DATETIME = System.DateTime.MinValue;
			m_ROUTE_MGR1_NUMBER = null;
			m_ROUTE_MGR1_NUMBERIsNull = true;
			m_ROUTE_MGR1_NAME = null;
			m_ROUTE_MGR1_NAMEIsNull = true;
			m_ROUTE_MGR2_NUMBER = null;
			m_ROUTE_MGR2_NUMBERIsNull = true;
			m_ROUTE_MGR2_NAME = null;
			m_ROUTE_MGR2_NAMEIsNull = true;
			m_COST_CENTER_CODE = null;
			m_START_ODOMETER_READING = decimal.MinValue;
			m_START_ODOMETER_READINGIsNull = true;
			m_END_ODOMETER_READING = decimal.MinValue;
			m_END_ODOMETER_READINGIsNull = true;
			m_DISTANCE_UOM_TYPE_ID = Int32.MinValue;
			m_POWER_UNIT_SCAC = null;
			m_POWER_UNIT_SCACIsNull = true;
			m_POWER_UNIT_NUMBER = null;
			m_POWER_UNIT_NUMBERIsNull = true;
			m_POWER_UNIT_TYPE_ID = Int32.MinValue;
			m_POWER_UNIT_TYPE_IDIsNull = true;
			m_STOPS = null;
			m_ATTRIBUTES = null;
			m_REFERENCE_QUALIFIERS = null;
			m_SHIPPING_INSTRUCTION_TYPES = null;
			m_SHIPMENT_EX = null;
			m_DISCREPANCY_TYPES = null;
			m_DISCREPANCY_CODES = null;
			m_DISCREPANCY_TYPE_STATUS_CODE_ASSN = null;
			m_STOP_SURVEY_ASSNS = null;
			m_SURVEY_TEMPLATES = null;
			m_SHIPMENT_INSTRUCTIONS = null;
			m_SERVICE_REFERENCE_TYPES = null;
			m_TRIP_REFERENCES = null;
			m_DATETIMES = null;
			// The "data" entry is the byte array that GetObjectData stored: a 4-byte frame length
			// followed by exactly one frame, as written by Serialize with a context.
			byte[] data = ((byte[])(info.GetValue("data", typeof(byte[]))));
			System.IO.MemoryStream dataStream = new System.IO.MemoryStream(data);
			// UTF8Encoding(false, true) matches the writer: no byte-order mark, and invalid byte
			// sequences throw instead of becoming replacement characters. Damaged string bytes
			// therefore surface as an exception and are not silently altered.
			System.IO.BinaryReader reader = new System.IO.BinaryReader(dataStream, new System.Text.UTF8Encoding(false, true));
			// Reads the frame length (for example 412), then exactly that many bytes into a new
			// stream, so everything read below stays inside this one frame.
			int length = reader.ReadInt32();
			dataStream = new System.IO.MemoryStream(reader.ReadBytes(length));
			reader = new System.IO.BinaryReader(dataStream, new System.Text.UTF8Encoding(false, true));
			// The frame opens with the id that Serialize assigned to the trip.
			uint objectId = reader.ReadUInt32();
			// A fresh context, so ids recorded by any other deserialization run play no part here.
			PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext = new PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext();
			// Binding the id to this instance before any values are read means that a child
			// referring back to the trip by this id gets this very object, not a second copy.
			serializationContext.AddObject(objectId, this);
			// Reads the scalar block and the child arrays that follow the id in the same frame.
			this.DeserializeValues(reader, serializationContext);
		}
		
		/// <summary>
		/// Gets or sets the TRIP_INSTANCE_ID property.
		/// </summary>
		public int TRIP_INSTANCE_ID
		{
			get
			{
				return this.m_TRIP_INSTANCE_ID;
			}
			set
			{
				this.m_TRIP_INSTANCE_ID = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the LANE_SET_ID property.
		/// </summary>
		public int LANE_SET_ID
		{
			get
			{
				return this.m_LANE_SET_ID;
			}
			set
			{
				this.m_LANE_SET_ID = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ROUTE_ID_NUMBER property.
		/// </summary>
		public string ROUTE_ID_NUMBER
		{
			get
			{
				return this.m_ROUTE_ID_NUMBER;
			}
			set
			{
				this.m_ROUTE_ID_NUMBER = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ROUTE_ID_NUMBER_ALIAS property.
		/// </summary>
		public string ROUTE_ID_NUMBER_ALIAS
		{
			get
			{
				return this.m_ROUTE_ID_NUMBER_ALIAS;
			}
			set
			{
				// Assigning null sets ROUTE_ID_NUMBER_ALIASIsNull to true. Any other value,
				// including "", sets it to false. An empty string is therefore written as a
				// zero-length string with marker false, not as null.
				this.m_ROUTE_ID_NUMBER_ALIAS = value;
				if ((value == null))
				{
					this.m_ROUTE_ID_NUMBER_ALIASIsNull = true;
				}
				else
				{
					this.m_ROUTE_ID_NUMBER_ALIASIsNull = false;
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the ROUTE_ID_NUMBER_ALIASIsNull property.
		/// </summary>
		public bool ROUTE_ID_NUMBER_ALIASIsNull
		{
			get
			{
				return this.m_ROUTE_ID_NUMBER_ALIASIsNull;
			}
			set
			{
				// Changes only the flag. The string is left as it is, so setting true here does
				// not clear ROUTE_ID_NUMBER_ALIAS, and both are serialized exactly as they stand.
				this.m_ROUTE_ID_NUMBER_ALIASIsNull = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ROUTE_TYPE_ID property.
		/// </summary>
		public int ROUTE_TYPE_ID
		{
			get
			{
				return this.m_ROUTE_TYPE_ID;
			}
			set
			{
				this.m_ROUTE_TYPE_ID = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ROUTE_TYPE property.
		/// </summary>
		public string ROUTE_TYPE
		{
			get
			{
				return this.m_ROUTE_TYPE;
			}
			set
			{
				this.m_ROUTE_TYPE = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the TRIP_NUMBER property.
		/// </summary>
		public short TRIP_NUMBER
		{
			get
			{
				return this.m_TRIP_NUMBER;
			}
			set
			{
				this.m_TRIP_NUMBER = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the SCHED_START_DATETIME property.
		/// </summary>
		public System.DateTime SCHED_START_DATETIME
		{
			get
			{
				return this.m_SCHED_START_DATETIME;
			}
			set
			{
				this.m_SCHED_START_DATETIME = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the SCHED_END_DATETIME property.
		/// </summary>
		public System.DateTime SCHED_END_DATETIME
		{
			get
			{
				return this.m_SCHED_END_DATETIME;
			}
			set
			{
				this.m_SCHED_END_DATETIME = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ROUTE_START_DATE property.
		/// </summary>
		public System.DateTime ROUTE_START_DATE
		{
			get
			{
				return this.m_ROUTE_START_DATE;
			}
			set
			{
				this.m_ROUTE_START_DATE = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the CONVEYANCE_ID_NUMBER property.
		/// </summary>
		public string CONVEYANCE_ID_NUMBER
		{
			get
			{
				return this.m_CONVEYANCE_ID_NUMBER;
			}
			set
			{
				// Same rule as the alias setter: null sets CONVEYANCE_ID_NUMBERIsNull to true, and
				// anything else, including an empty string, sets it to false.
				this.m_CONVEYANCE_ID_NUMBER = value;
				if ((value == null))
				{
					this.m_CONVEYANCE_ID_NUMBERIsNull = true;
				}
				else
				{
					this.m_CONVEYANCE_ID_NUMBERIsNull = false;
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the CONVEYANCE_ID_NUMBERIsNull property.
		/// </summary>
		public bool CONVEYANCE_ID_NUMBERIsNull
		{
			get
			{
				return this.m_CONVEYANCE_ID_NUMBERIsNull;
			}
			set
			{
				this.m_CONVEYANCE_ID_NUMBERIsNull = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the CONVEYANCE_SCAC property.
		/// </summary>
		public string CONVEYANCE_SCAC
		{
			get
			{
				return this.m_CONVEYANCE_SCAC;
			}
			set
			{
				// Keeps CONVEYANCE_SCACIsNull in step with the reference. Validate later limits
				// this string to 4 characters; the setter itself accepts any length.
				this.m_CONVEYANCE_SCAC = value;
				if ((value == null))
				{
					this.m_CONVEYANCE_SCACIsNull = true;
				}
				else
				{
					this.m_CONVEYANCE_SCACIsNull = false;
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the CONVEYANCE_SCACIsNull property.
		/// </summary>
		public bool CONVEYANCE_SCACIsNull
		{
			get
			{
				return this.m_CONVEYANCE_SCACIsNull;
			}
			set
			{
				this.m_CONVEYANCE_SCACIsNull = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the CONVEYANCE_TYPE_DESC property.
		/// </summary>
		public string CONVEYANCE_TYPE_DESC
		{
			get
			{
				return this.m_CONVEYANCE_TYPE_DESC;
			}
			set
			{
				// Keeps CONVEYANCE_TYPE_DESCIsNull in step. Validate allows up to 80 characters
				// here.
				this.m_CONVEYANCE_TYPE_DESC = value;
				if ((value == null))
				{
					this.m_CONVEYANCE_TYPE_DESCIsNull = true;
				}
				else
				{
					this.m_CONVEYANCE_TYPE_DESCIsNull = false;
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the CONVEYANCE_TYPE_DESCIsNull property.
		/// </summary>
		public bool CONVEYANCE_TYPE_DESCIsNull
		{
			get
			{
				return this.m_CONVEYANCE_TYPE_DESCIsNull;
			}
			set
			{
				this.m_CONVEYANCE_TYPE_DESCIsNull = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the CARRIER_SCAC property.
		/// </summary>
		public string CARRIER_SCAC
		{
			get
			{
				return this.m_CARRIER_SCAC;
			}
			set
			{
				// Keeps CARRIER_SCACIsNull in step. Validate caps the value at 4 characters;
				// nothing is checked on assignment.
				this.m_CARRIER_SCAC = value;
				if ((value == null))
				{
					this.m_CARRIER_SCACIsNull = true;
				}
				else
				{
					this.m_CARRIER_SCACIsNull = false;
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the CARRIER_SCACIsNull property.
		/// </summary>
		public bool CARRIER_SCACIsNull
		{
			get
			{
				return this.m_CARRIER_SCACIsNull;
			}
			set
			{
				this.m_CARRIER_SCACIsNull = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ALT_CARRIER_SCAC property.
		/// </summary>
		public string ALT_CARRIER_SCAC
		{
			get
			{
				return this.m_ALT_CARRIER_SCAC;
			}
			set
			{
				// Keeps ALT_CARRIER_SCACIsNull in step with the reference, the same way as
				// CARRIER_SCAC.
				this.m_ALT_CARRIER_SCAC = value;
				if ((value == null))
				{
					this.m_ALT_CARRIER_SCACIsNull = true;
				}
				else
				{
					this.m_ALT_CARRIER_SCACIsNull = false;
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the ALT_CARRIER_SCACIsNull property.
		/// </summary>
		public bool ALT_CARRIER_SCACIsNull
		{
			get
			{
				return this.m_ALT_CARRIER_SCACIsNull;
			}
			set
			{
				this.m_ALT_CARRIER_SCACIsNull = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ACTUAL_START_DATETIME property.
		/// </summary>
		public System.DateTime ACTUAL_START_DATETIME
		{
			get
			{
				return this.m_ACTUAL_START_DATETIME;
			}
			set
			{
				// Stores the time and marks it present. Even DateTime.MinValue clears the flag, so
				// MinValue with the flag false counts as a stored, present value and is distinct
				// from the unset state, where the flag is true.
				this.m_ACTUAL_START_DATETIME = value;
				this.m_ACTUAL_START_DATETIMEIsNull = false;
			}
		}
		
		/// <summary>
		/// Gets or sets the ACTUAL_START_DATETIMEIsNull property.
		/// </summary>
		public bool ACTUAL_START_DATETIMEIsNull
		{
			get
			{
				return this.m_ACTUAL_START_DATETIMEIsNull;
			}
			set
			{
				// Sets the flag only. The stored ticks are kept and still written, so clearing the
				// flag later brings back the earlier time.
				this.m_ACTUAL_START_DATETIMEIsNull = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ACTUAL_END_DATETIME property.
		/// </summary>
		public System.DateTime ACTUAL_END_DATETIME
		{
			get
			{
				return this.m_ACTUAL_END_DATETIME;
			}
			set
			{
				this.m_ACTUAL_END_DATETIME = value;
				// Same rule as the actual start time: any assigned value, MinValue included, marks
				// the end time present.
				this.m_ACTUAL_END_DATETIMEIsNull = false;
			}
		}
		
		/// <summary>
		/// Gets or sets the ACTUAL_END_DATETIMEIsNull property.
		/// </summary>
		public bool ACTUAL_END_DATETIMEIsNull
		{
			get
			{
				return this.m_ACTUAL_END_DATETIMEIsNull;
			}
			set
			{
				this.m_ACTUAL_END_DATETIMEIsNull = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the REVISION_DATETIME property.
		/// </summary>
		public System.DateTime REVISION_DATETIME
		{
			get
			{
				return this.m_REVISION_DATETIME;
			}
			set
			{
				// No flag is involved. Assigning DateTime.MinValue leaves the field looking
				// exactly like the unset state.
				this.m_REVISION_DATETIME = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ROUTE_MGR1_NUMBER property.
		/// </summary>
		public string ROUTE_MGR1_NUMBER
		{
			get
			{
				return this.m_ROUTE_MGR1_NUMBER;
			}
			set
			{
				this.m_ROUTE_MGR1_NUMBER = value;
				// Keeps ROUTE_MGR1_NUMBERIsNull in step: null gives true, and any non-null string
				// gives false.
				if ((value == null))
				{
					this.m_ROUTE_MGR1_NUMBERIsNull = true;
				}
				else
				{
					this.m_ROUTE_MGR1_NUMBERIsNull = false;
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the ROUTE_MGR1_NUMBERIsNull property.
		/// </summary>
		public bool ROUTE_MGR1_NUMBERIsNull
		{
			get
			{
				return this.m_ROUTE_MGR1_NUMBERIsNull;
			}
			set
			{
				this.m_ROUTE_MGR1_NUMBERIsNull = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ROUTE_MGR1_NAME property.
		/// </summary>
		public string ROUTE_MGR1_NAME
		{
			get
			{
				return this.m_ROUTE_MGR1_NAME;
			}
			set
			{
				this.m_ROUTE_MGR1_NAME = value;
				// Keeps ROUTE_MGR1_NAMEIsNull in step. Validate allows up to 81 characters for
				// this name.
				if ((value == null))
				{
					this.m_ROUTE_MGR1_NAMEIsNull = true;
				}
				else
				{
					this.m_ROUTE_MGR1_NAMEIsNull = false;
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the ROUTE_MGR1_NAMEIsNull property.
		/// </summary>
		public bool ROUTE_MGR1_NAMEIsNull
		{
			get
			{
				return this.m_ROUTE_MGR1_NAMEIsNull;
			}
			set
			{
				this.m_ROUTE_MGR1_NAMEIsNull = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ROUTE_MGR2_NUMBER property.
		/// </summary>
		public string ROUTE_MGR2_NUMBER
		{
			get
			{
				return this.m_ROUTE_MGR2_NUMBER;
			}
			set
			{
				this.m_ROUTE_MGR2_NUMBER = value;
				// Keeps ROUTE_MGR2_NUMBERIsNull in step, mirroring the first route manager's
				// number.
				if ((value == null))
				{
					this.m_ROUTE_MGR2_NUMBERIsNull = true;
				}
				else
				{
					this.m_ROUTE_MGR2_NUMBERIsNull = false;
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the ROUTE_MGR2_NUMBERIsNull property.
		/// </summary>
		public bool ROUTE_MGR2_NUMBERIsNull
		{
			get
			{
				return this.m_ROUTE_MGR2_NUMBERIsNull;
			}
			set
			{
				this.m_ROUTE_MGR2_NUMBERIsNull = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ROUTE_MGR2_NAME property.
		/// </summary>
		public string ROUTE_MGR2_NAME
		{
			get
			{
				return this.m_ROUTE_MGR2_NAME;
			}
			set
			{
				this.m_ROUTE_MGR2_NAME = value;
				// Keeps ROUTE_MGR2_NAMEIsNull in step, mirroring the first route manager's name.
				if ((value == null))
				{
					this.m_ROUTE_MGR2_NAMEIsNull = true;
				}
				else
				{
					this.m_ROUTE_MGR2_NAMEIsNull = false;
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the ROUTE_MGR2_NAMEIsNull property.
		/// </summary>
		public bool ROUTE_MGR2_NAMEIsNull
		{
			get
			{
				return this.m_ROUTE_MGR2_NAMEIsNull;
			}
			set
			{
				this.m_ROUTE_MGR2_NAMEIsNull = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the COST_CENTER_CODE property.
		/// </summary>
		public string COST_CENTER_CODE
		{
			get
			{
				return this.m_COST_CENTER_CODE;
			}
			set
			{
				// No flag: null is the only absent state, and it is written as a true marker with
				// no string.
				this.m_COST_CENTER_CODE = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the START_ODOMETER_READING property.
		/// </summary>
		public decimal START_ODOMETER_READING
		{
			get
			{
				return this.m_START_ODOMETER_READING;
			}
			set
			{
				// Any assigned reading, including 0 or decimal.MinValue, marks the start reading
				// as present.
				this.m_START_ODOMETER_READING = value;
				this.m_START_ODOMETER_READINGIsNull = false;
			}
		}
		
		/// <summary>
		/// Gets or sets the START_ODOMETER_READINGIsNull property.
		/// </summary>
		public bool START_ODOMETER_READINGIsNull
		{
			get
			{
				return this.m_START_ODOMETER_READINGIsNull;
			}
			set
			{
				this.m_START_ODOMETER_READINGIsNull = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the END_ODOMETER_READING property.
		/// </summary>
		public decimal END_ODOMETER_READING
		{
			get
			{
				return this.m_END_ODOMETER_READING;
			}
			set
			{
				this.m_END_ODOMETER_READING = value;
				// Like the start reading, assigning any value marks the end reading present. Only
				// END_ODOMETER_READINGIsNull = true makes it absent again.
				this.m_END_ODOMETER_READINGIsNull = false;
			}
		}
		
		/// <summary>
		/// Gets or sets the END_ODOMETER_READINGIsNull property.
		/// </summary>
		public bool END_ODOMETER_READINGIsNull
		{
			get
			{
				return this.m_END_ODOMETER_READINGIsNull;
			}
			set
			{
				this.m_END_ODOMETER_READINGIsNull = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the DISTANCE_UOM_TYPE_ID property.
		/// </summary>
		public int DISTANCE_UOM_TYPE_ID
		{
			get
			{
				return this.m_DISTANCE_UOM_TYPE_ID;
			}
			set
			{
				this.m_DISTANCE_UOM_TYPE_ID = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the POWER_UNIT_SCAC property.
		/// </summary>
		public string POWER_UNIT_SCAC
		{
			get
			{
				return this.m_POWER_UNIT_SCAC;
			}
			set
			{
				this.m_POWER_UNIT_SCAC = value;
				if ((value == null))
				{
					this.m_POWER_UNIT_SCACIsNull = true;
				}
				else
				{
					this.m_POWER_UNIT_SCACIsNull = false;
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the POWER_UNIT_SCACIsNull property.
		/// </summary>
		public bool POWER_UNIT_SCACIsNull
		{
			get
			{
				return this.m_POWER_UNIT_SCACIsNull;
			}
			set
			{
				this.m_POWER_UNIT_SCACIsNull = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the POWER_UNIT_NUMBER property.
		/// </summary>
		public string POWER_UNIT_NUMBER
		{
			get
			{
				return this.m_POWER_UNIT_NUMBER;
			}
			set
			{
				this.m_POWER_UNIT_NUMBER = value;
				// Keeps POWER_UNIT_NUMBERIsNull in step. Validate allows up to 15 characters.
				if ((value == null))
				{
					this.m_POWER_UNIT_NUMBERIsNull = true;
				}
				else
				{
					this.m_POWER_UNIT_NUMBERIsNull = false;
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the POWER_UNIT_NUMBERIsNull property.
		/// </summary>
		public bool POWER_UNIT_NUMBERIsNull
		{
			get
			{
				return this.m_POWER_UNIT_NUMBERIsNull;
			}
			set
			{
				this.m_POWER_UNIT_NUMBERIsNull = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the POWER_UNIT_TYPE_ID property.
		/// </summary>
		public int POWER_UNIT_TYPE_ID
		{
			get
			{
				return this.m_POWER_UNIT_TYPE_ID;
			}
			set
			{
				this.m_POWER_UNIT_TYPE_ID = value;
				// Any assigned type id, Int32.MinValue included, marks the power unit type as
				// present.
				this.m_POWER_UNIT_TYPE_IDIsNull = false;
			}
		}
		
		/// <summary>
		/// Gets or sets the POWER_UNIT_TYPE_IDIsNull property.
		/// </summary>
		public bool POWER_UNIT_TYPE_IDIsNull
		{
			get
			{
				return this.m_POWER_UNIT_TYPE_IDIsNull;
			}
			set
			{
				this.m_POWER_UNIT_TYPE_IDIsNull = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the STOPS property.
		/// </summary>
		public Stop[] STOPS
		{
			get
			{
				// Returns the stored array itself, not a copy. Changing an element through the
				// returned reference changes this trip's contents and what Serialize writes.
				return this.m_STOPS;
			}
			set
			{
				// Keeps the caller's array reference. Assigning null makes Serialize write count
				// -1 for the stops.
				this.m_STOPS = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ATTRIBUTES property.
		/// </summary>
		public TripInstanceAttribute[] ATTRIBUTES
		{
			get
			{
				return this.m_ATTRIBUTES;
			}
			set
			{
				this.m_ATTRIBUTES = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the REFERENCE_QUALIFIERS property.
		/// </summary>
		public ReferenceNumberQualifier[] REFERENCE_QUALIFIERS
		{
			get
			{
				return this.m_REFERENCE_QUALIFIERS;
			}
			set
			{
				this.m_REFERENCE_QUALIFIERS = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the SHIPPING_INSTRUCTION_TYPES property.
		/// </summary>
		public ShippingInstructionType[] SHIPPING_INSTRUCTION_TYPES
		{
			get
			{
				return this.m_SHIPPING_INSTRUCTION_TYPES;
			}
			set
			{
				this.m_SHIPPING_INSTRUCTION_TYPES = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the SHIPMENT_EX property.
		/// </summary>
		public ShipmentEx[] SHIPMENT_EX
		{
			get
			{
				return this.m_SHIPMENT_EX;
			}
			set
			{
				this.m_SHIPMENT_EX = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the DISCREPANCY_TYPES property.
		/// </summary>
		public MBLDiscrepancyType[] DISCREPANCY_TYPES
		{
			get
			{
				return this.m_DISCREPANCY_TYPES;
			}
			set
			{
				this.m_DISCREPANCY_TYPES = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the DISCREPANCY_CODES property.
		/// </summary>
		public MBLDiscrepancyStatusCode[] DISCREPANCY_CODES
		{
			get
			{
				return this.m_DISCREPANCY_CODES;
			}
			set
			{
				this.m_DISCREPANCY_CODES = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the DISCREPANCY_TYPE_STATUS_CODE_ASSN property.
		/// </summary>
		public MBLDiscrepancyTypeStatusCodeAssn[] DISCREPANCY_TYPE_STATUS_CODE_ASSN
		{
			get
			{
				return this.m_DISCREPANCY_TYPE_STATUS_CODE_ASSN;
			}
			set
			{
				this.m_DISCREPANCY_TYPE_STATUS_CODE_ASSN = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the STOP_SURVEY_ASSNS property.
		/// </summary>
		public MBLStopSurveyDoc[] STOP_SURVEY_ASSNS
		{
			get
			{
				return this.m_STOP_SURVEY_ASSNS;
			}
			set
			{
				this.m_STOP_SURVEY_ASSNS = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the SURVEY_TEMPLATES property.
		/// </summary>
		public MBLSurveyTemplate[] SURVEY_TEMPLATES
		{
			get
			{
				return this.m_SURVEY_TEMPLATES;
			}
			set
			{
				this.m_SURVEY_TEMPLATES = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the SHIPMENT_INSTRUCTIONS property.
		/// </summary>
		public ShipmentInstruction[] SHIPMENT_INSTRUCTIONS
		{
			get
			{
				return this.m_SHIPMENT_INSTRUCTIONS;
			}
			set
			{
				this.m_SHIPMENT_INSTRUCTIONS = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the SERVICE_REFERENCE_TYPES property.
		/// </summary>
		public MBLServiceReferenceType[] SERVICE_REFERENCE_TYPES
		{
			get
			{
				return this.m_SERVICE_REFERENCE_TYPES;
			}
			set
			{
				this.m_SERVICE_REFERENCE_TYPES = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the TRIP_REFERENCES property.
		/// </summary>
		public MBLTripReference[] TRIP_REFERENCES
		{
			get
			{
				return this.m_TRIP_REFERENCES;
			}
			set
			{
				this.m_TRIP_REFERENCES = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the DATETIMES property.
		/// </summary>
		public MBLTripDatetime[] DATETIMES
		{
			get
			{
				return this.m_DATETIMES;
			}
			set
			{
				this.m_DATETIMES = value;
			}
		}
		
		/// <summary>
		/// Gets the name of the DomainObject type
		/// without any assembly, version, or other
		/// type information.
		/// </summary>
		/// <value>The name of the DomainObject type.</value>
		public override string TypeName
		{
			get
			{
				// A constant name that Validate passes to StringLengthException, so error reports
				// identify the object as a Trip.
				return "Trip";
			}
		}
		
		/// <summary>
		/// Gets the verion of the DomainObject class.
		/// </summary>
		/// <value>The DomainObject version string.</value>
		public override string Version
		{
			get
			{
				// This string is the first value written into the scalar block. DeserializeValues
				// has no branch that names it and reads it through its final branch, which expects
				// the current layout.
				return "2.10.0.0";
			}
		}
		
		#region IBinarySerializable Implementation Methods
		/// <summary>
		/// Deserializes the DomainObject from the given 
		/// <see cref="System.IO.BinaryReader"/>.
		/// </summary>
		/// <param name="info">The <see cref="System.IO.BinaryReader"/> from which to deserialize the DomainObject.</param>
		public void Deserialize(System.IO.BinaryReader info)
		{
			// Read Data Length
			int length = info.ReadInt32();
			
			// Read Data Into Stream
			System.IO.MemoryStream dataStream = new System.IO.MemoryStream(info.ReadBytes(length));
			
			// Read Object From Data Stream
			System.IO.BinaryReader reader = new System.IO.BinaryReader(dataStream, new System.Text.UTF8Encoding(false, true));
			// Unlike the static overload, this method never looks the id up. It starts a new
			// context, binds the id to this existing instance, and fills that instance in place,
			// overwriting every field.
			uint objectId = reader.ReadUInt32();
			PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext = new PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			// DeserializeValues first resets every field, so nothing from the trip's earlier state
			// survives this call.
			this.DeserializeValues(reader, serializationContext);
		}
		
		/// <summary>
		/// Deserializes the DomainObject from the given 
		/// <see cref="System.IO.BinaryReader"/>.
		/// </summary>
		/// <param name="info">The <see cref="System.IO.BinaryReader"/> from which to deserialize the DomainObject.</param>
		/// <param name="serializationContext">The <see cref="PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext"/> for this deserialization operation.</param>
		/// <returns>The deserialized DomainObject.</returns>
		public static Trip Deserialize(System.IO.BinaryReader info, PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
		{
			// Read Data Length
			int length = info.ReadInt32();
			
			// Read Data Into Stream
			System.IO.MemoryStream dataStream = new System.IO.MemoryStream(info.ReadBytes(length));
			
			// Read Object From Data Stream
			info = new System.IO.BinaryReader(dataStream, new System.Text.UTF8Encoding(false, true));
			// The id that Serialize wrote at the start of the frame, either for a full object or
			// for a back-reference.
			uint objectId = info.ReadUInt32();
			// An id the context already knows means this frame is a back-reference: the same
			// object was written earlier in this operation. Such a frame holds only the 4-byte id,
			// so nothing more is read from it.
			object instance = serializationContext.GetObjectById(objectId);
			if ((instance != null))
			{
				// The cast throws InvalidCastException if the id was registered for an object of
				// some other type.
				return ((Trip)(instance));
			}
			Trip deserializedInstance = new Trip();
			// The new instance is registered before its values are read. A descendant that refers
			// back to this trip then resolves to it, so a cycle does not produce a second, partly
			// filled copy.
			serializationContext.AddObject(objectId, deserializedInstance);
			deserializedInstance.DeserializeValues(info, serializationContext);
			return deserializedInstance;
		}
		
		/// <summary>
		/// Deserializes the private values of the DomainObject from 
		/// the given <see cref="System.IO.BinaryReader"/>. This method fixes any
		/// circular references that might exist in the object's
		/// referenced values and ensures those values maintain their
		/// relationship with each other.
		/// </summary>
		/// <param name="reader">The <see cref="System.IO.BinaryReader"/> from which to deserialize the object.</param>
		/// <param name="serializationContext">The <see cref="PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext"/> for this deserialization operation.</param>
		public virtual void DeserializeValues(System.IO.BinaryReader reader, PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
		{
			// Initialization
			m_TRIP_INSTANCE_ID = Int32.MinValue;
			// Clears all fields first. An instance reused for a second read then keeps nothing
			// from the first, and fields the stored version lacks end up unset instead of stale.
			m_LANE_SET_ID = Int32.MinValue;
			m_ROUTE_ID_NUMBER = null;
			m_ROUTE_ID_NUMBER_ALIAS = null;
			m_ROUTE_ID_NUMBER_ALIASIsNull = true;
			m_ROUTE_TYPE_ID = Int32.MinValue;
			m_ROUTE_TYPE = null;
			m_TRIP_NUMBER = Int16.MinValue;
			m_SCHED_START_DATETIME = System.DateTime.MinValue;
			m_SCHED_END_DATETIME = System.DateTime.MinValue;
			m_ROUTE_START_DATE = System.DateTime.MinValue;
			m_CONVEYANCE_ID_NUMBER = null;
			m_CONVEYANCE_ID_NUMBERIsNull = true;
			m_CONVEYANCE_SCAC = null;
			m_CONVEYANCE_SCACIsNull = true;
			m_CONVEYANCE_TYPE_DESC = null;
			m_CONVEYANCE_TYPE_DESCIsNull = true;
			m_CARRIER_SCAC = null;
			m_CARRIER_SCACIsNull = true;
			m_ALT_CARRIER_SCAC = null;
			m_ALT_CARRIER_SCACIsNull = true;
			m_ACTUAL_START_DATETIME = System.DateTime.MinValue;
			m_ACTUAL_START_DATETIMEIsNull = true;
			m_ACTUAL_END_DATETIME = System.DateTime.MinValue;
			m_ACTUAL_END_DATETIMEIsNull = true;
			m_REVISION_DATETIME = System.DateTime.MinValue;
			m_ROUTE_MGR1_NUMBER = null;
			m_ROUTE_MGR1_NUMBERIsNull = true;
			m_ROUTE_MGR1_NAME = null;
			m_ROUTE_MGR1_NAMEIsNull = true;
			m_ROUTE_MGR2_NUMBER = null;
			m_ROUTE_MGR2_NUMBERIsNull = true;
			m_ROUTE_MGR2_NAME = null;
			m_ROUTE_MGR2_NAMEIsNull = true;
			m_COST_CENTER_CODE = null;
			m_START_ODOMETER_READING = decimal.MinValue;
			m_START_ODOMETER_READINGIsNull = true;
			m_END_ODOMETER_READING = decimal.MinValue;
			m_END_ODOMETER_READINGIsNull = true;
			m_DISTANCE_UOM_TYPE_ID = Int32.MinValue;
			m_POWER_UNIT_SCAC = null;
			m_POWER_UNIT_SCACIsNull = true;
			m_POWER_UNIT_NUMBER = null;
			m_POWER_UNIT_NUMBERIsNull = true;
			m_POWER_UNIT_TYPE_ID = Int32.MinValue;
			m_POWER_UNIT_TYPE_IDIsNull = true;
			m_STOPS = null;
			m_ATTRIBUTES = null;
			m_REFERENCE_QUALIFIERS = null;
			m_SHIPPING_INSTRUCTION_TYPES = null;
			m_SHIPMENT_EX = null;
			m_DISCREPANCY_TYPES = null;
			m_DISCREPANCY_CODES = null;
			m_DISCREPANCY_TYPE_STATUS_CODE_ASSN = null;
			m_STOP_SURVEY_ASSNS = null;
			m_SURVEY_TEMPLATES = null;
			m_SHIPMENT_INSTRUCTIONS = null;
			m_SERVICE_REFERENCE_TYPES = null;
			m_TRIP_REFERENCES = null;
			m_DATETIMES = null;
			
			// Deserialization
			int length = reader.ReadInt32();
			// The scalar block has its own length prefix and is copied into a separate reader. If
			// a branch stops before the end of the block, the remaining scalar bytes are skipped
			// as a whole, and the outer reader is still positioned at the first array count.
			System.IO.MemoryStream dataStream = new System.IO.MemoryStream(reader.ReadBytes(length));
			// Same encoding as the writer, so strings inside the block decode the same way.
			System.IO.BinaryReader info = new System.IO.BinaryReader(dataStream, new System.Text.UTF8Encoding(false, true));
			string version = info.ReadString();
			// The oldest layout: scalars up to COST_CENTER_CODE, followed by the STOPS array and
			// nothing else.
			if ((version == "2.0.0.0"))
			{
				// Both ids are plain 4-byte integers with no null marker, read in the same order
				// the writer emits them.
				m_TRIP_INSTANCE_ID = info.ReadInt32();
				m_LANE_SET_ID = info.ReadInt32();
				// Each nullable string is stored as a boolean null marker, followed by the string
				// only when the marker is false. Reading the marker and the string must stay
				// paired; a missed or extra read shifts every later field.
				if ((info.ReadBoolean() == true))
				{
					m_ROUTE_ID_NUMBER = null;
				}
				else
				{
					m_ROUTE_ID_NUMBER = info.ReadString();
				}
				if ((info.ReadBoolean() == true))
				{
					m_ROUTE_ID_NUMBER_ALIAS = null;
				}
				else
				{
					m_ROUTE_ID_NUMBER_ALIAS = info.ReadString();
				}
				// The IsNull flag is taken as stored, not recomputed from the string, so the
				// reference and the flag come back in exactly the combination that was written.
				m_ROUTE_ID_NUMBER_ALIASIsNull = info.ReadBoolean();
				// A plain 4-byte value sitting between the alias flag and the ROUTE_TYPE marker.
				m_ROUTE_TYPE_ID = info.ReadInt32();
				if ((info.ReadBoolean() == true))
				{
					m_ROUTE_TYPE = null;
				}
				else
				{
					m_ROUTE_TYPE = info.ReadString();
				}
				// Two bytes, matching the writer's Write(short).
				m_TRIP_NUMBER = info.ReadInt16();
				// Dates are stored as tick counts. new DateTime(ticks) produces Kind Unspecified,
				// so a Local or Utc kind set before writing is not restored.
				m_SCHED_START_DATETIME = new System.DateTime(info.ReadInt64());
				m_SCHED_END_DATETIME = new System.DateTime(info.ReadInt64());
				m_ROUTE_START_DATE = new System.DateTime(info.ReadInt64());
				if ((info.ReadBoolean() == true))
				{
					m_CONVEYANCE_ID_NUMBER = null;
				}
				else
				{
					m_CONVEYANCE_ID_NUMBER = info.ReadString();
				}
				// For CONVEYANCE_ID_NUMBER the order is marker, then the optional string, then the
				// IsNull flag byte. ROUTE_ID_NUMBER and ROUTE_TYPE have no flag byte, so the two
				// patterns are not interchangeable.
				m_CONVEYANCE_ID_NUMBERIsNull = info.ReadBoolean();
				if ((info.ReadBoolean() == true))
				{
					m_CONVEYANCE_SCAC = null;
				}
				else
				{
					m_CONVEYANCE_SCAC = info.ReadString();
				}
				m_CONVEYANCE_SCACIsNull = info.ReadBoolean();
				if ((info.ReadBoolean() == true))
				{
					m_CONVEYANCE_TYPE_DESC = null;
				}
				else
				{
					m_CONVEYANCE_TYPE_DESC = info.ReadString();
				}
				m_CONVEYANCE_TYPE_DESCIsNull = info.ReadBoolean();
				if ((info.ReadBoolean() == true))
				{
					m_CARRIER_SCAC = null;
				}
				else
				{
					m_CARRIER_SCAC = info.ReadString();
				}
				m_CARRIER_SCACIsNull = info.ReadBoolean();
				if ((info.ReadBoolean() == true))
				{
					m_ALT_CARRIER_SCAC = null;
				}
				else
				{
					m_ALT_CARRIER_SCAC = info.ReadString();
				}
				m_ALT_CARRIER_SCACIsNull = info.ReadBoolean();
				// Each actual date is read as ticks followed by its flag. The ticks are always
				// present, even when the flag is true, because the writer always emits them.
				m_ACTUAL_START_DATETIME = new System.DateTime(info.ReadInt64());
				m_ACTUAL_START_DATETIMEIsNull = info.ReadBoolean();
				m_ACTUAL_END_DATETIME = new System.DateTime(info.ReadInt64());
				m_ACTUAL_END_DATETIMEIsNull = info.ReadBoolean();
				// Revision ticks have no flag after them; the route manager strings come next.
				m_REVISION_DATETIME = new System.DateTime(info.ReadInt64());
				if ((info.ReadBoolean() == true))
				{
					m_ROUTE_MGR1_NUMBER = null;
				}
				else
				{
					m_ROUTE_MGR1_NUMBER = info.ReadString();
				}
				m_ROUTE_MGR1_NUMBERIsNull = info.ReadBoolean();
				if ((info.ReadBoolean() == true))
				{
					m_ROUTE_MGR1_NAME = null;
				}
				else
				{
					m_ROUTE_MGR1_NAME = info.ReadString();
				}
				m_ROUTE_MGR1_NAMEIsNull = info.ReadBoolean();
				if ((info.ReadBoolean() == true))
				{
					m_ROUTE_MGR2_NUMBER = null;
				}
				else
				{
					m_ROUTE_MGR2_NUMBER = info.ReadString();
				}
				m_ROUTE_MGR2_NUMBERIsNull = info.ReadBoolean();
				if ((info.ReadBoolean() == true))
				{
					m_ROUTE_MGR2_NAME = null;
				}
				else
				{
					m_ROUTE_MGR2_NAME = info.ReadString();
				}
				m_ROUTE_MGR2_NAMEIsNull = info.ReadBoolean();
				if ((info.ReadBoolean() == true))
				{
					m_COST_CENTER_CODE = null;
				}
				else
				{
					m_COST_CENTER_CODE = info.ReadString();
				}
				// Switches back to the outer frame reader, because the array counts and child
				// frames lie after the scalar block, not inside it.
				info = reader;
				m_STOPS = null;
				// A negative count leaves STOPS null and 0 gives an empty array. A count of 3 is
				// followed by three child frames in a row.
				int num_0 = info.ReadInt32();
				if ((num_0 >= 0))
				{
					m_STOPS = new Stop[num_0];
					for (int i_0 = 0; (i_0 < num_0); i_0 = (i_0 + 1))
					{
						// Stop.Deserialize receives the same context, so an id registered earlier
						// in this run maps to an object that already exists.
						m_STOPS[i_0] = Stop.Deserialize(info, serializationContext);
					}
				}
			}
			else
			{
				// Same scalar layout as 2.0.0.0. The array section adds ATTRIBUTES after STOPS.
				if ((version == "2.1.0.0"))
				{
					m_TRIP_INSTANCE_ID = info.ReadInt32();
					m_LANE_SET_ID = info.ReadInt32();
					if ((info.ReadBoolean() == true))
					{
						m_ROUTE_ID_NUMBER = null;
					}
					else
					{
						m_ROUTE_ID_NUMBER = info.ReadString();
					}
					if ((info.ReadBoolean() == true))
					{
						m_ROUTE_ID_NUMBER_ALIAS = null;
					}
					else
					{
						m_ROUTE_ID_NUMBER_ALIAS = info.ReadString();
					}
					m_ROUTE_ID_NUMBER_ALIASIsNull = info.ReadBoolean();
					m_ROUTE_TYPE_ID = info.ReadInt32();
					if ((info.ReadBoolean() == true))
					{
						m_ROUTE_TYPE = null;
					}
					else
					{
						m_ROUTE_TYPE = info.ReadString();
					}
					m_TRIP_NUMBER = info.ReadInt16();
					m_SCHED_START_DATETIME = new System.DateTime(info.ReadInt64());
					m_SCHED_END_DATETIME = new System.DateTime(info.ReadInt64());
					m_ROUTE_START_DATE = new System.DateTime(info.ReadInt64());
					if ((info.ReadBoolean() == true))
					{
						m_CONVEYANCE_ID_NUMBER = null;
					}
					else
					{
						m_CONVEYANCE_ID_NUMBER = info.ReadString();
					}
					m_CONVEYANCE_ID_NUMBERIsNull = info.ReadBoolean();
					if ((info.ReadBoolean() == true))
					{
						m_CONVEYANCE_SCAC = null;
					}
					else
					{
						m_CONVEYANCE_SCAC = info.ReadString();
					}
					m_CONVEYANCE_SCACIsNull = info.ReadBoolean();
					if ((info.ReadBoolean() == true))
					{
						m_CONVEYANCE_TYPE_DESC = null;
					}
					else
					{
						m_CONVEYANCE_TYPE_DESC = info.ReadString();
					}
					m_CONVEYANCE_TYPE_DESCIsNull = info.ReadBoolean();
					if ((info.ReadBoolean() == true))
					{
						m_CARRIER_SCAC = null;
					}
					else
					{
						m_CARRIER_SCAC = info.ReadString();
					}
					m_CARRIER_SCACIsNull = info.ReadBoolean();
					if ((info.ReadBoolean() == true))
					{
						m_ALT_CARRIER_SCAC = null;
					}
					else
					{
						m_ALT_CARRIER_SCAC = info.ReadString();
					}
					m_ALT_CARRIER_SCACIsNull = info.ReadBoolean();
					m_ACTUAL_START_DATETIME = new System.DateTime(info.ReadInt64());
					m_ACTUAL_START_DATETIMEIsNull = info.ReadBoolean();
					m_ACTUAL_END_DATETIME = new System.DateTime(info.ReadInt64());
					m_ACTUAL_END_DATETIMEIsNull = info.ReadBoolean();
					m_REVISION_DATETIME = new System.DateTime(info.ReadInt64());
					if ((info.ReadBoolean() == true))
					{
						m_ROUTE_MGR1_NUMBER = null;
					}
					else
					{
						m_ROUTE_MGR1_NUMBER = info.ReadString();
					}
					m_ROUTE_MGR1_NUMBERIsNull = info.ReadBoolean();
					if ((info.ReadBoolean() == true))
					{
						m_ROUTE_MGR1_NAME = null;
					}
					else
					{
						m_ROUTE_MGR1_NAME = info.ReadString();
					}
					m_ROUTE_MGR1_NAMEIsNull = info.ReadBoolean();
					if ((info.ReadBoolean() == true))
					{
						m_ROUTE_MGR2_NUMBER = null;
					}
					else
					{
						m_ROUTE_MGR2_NUMBER = info.ReadString();
					}
					m_ROUTE_MGR2_NUMBERIsNull = info.ReadBoolean();
					if ((info.ReadBoolean() == true))
					{
						m_ROUTE_MGR2_NAME = null;
					}
					else
					{
						m_ROUTE_MGR2_NAME = info.ReadString();
					}
					m_ROUTE_MGR2_NAMEIsNull = info.ReadBoolean();
					if ((info.ReadBoolean() == true))
					{
						m_COST_CENTER_CODE = null;
					}
					else
					{
						m_COST_CENTER_CODE = info.ReadString();
					}
					// Back to the outer reader for the two array counts.
					info = reader;
					m_STOPS = null;
					m_ATTRIBUTES = null;
					int num_0 = info.ReadInt32();
					if ((num_0 >= 0))
					{
						m_STOPS = new Stop[num_0];
						for (int i_0 = 0; (i_0 < num_0); i_0 = (i_0 + 1))
						{
							m_STOPS[i_0] = Stop.Deserialize(info, serializationContext);
						}
					}
					int num_1 = info.ReadInt32();
					if ((num_1 >= 0))
					{
						m_ATTRIBUTES = new TripInstanceAttribute[num_1];
						for (int i_1 = 0; (i_1 < num_1); i_1 = (i_1 + 1))
						{
							// Each attribute frame is read with the shared context, like the stops
							// before it.
							m_ATTRIBUTES[i_1] = TripInstanceAttribute.Deserialize(info, serializationContext);
						}
					}
				}
				else
				{
					// Same scalars again. The array section grows to five, adding
					// REFERENCE_QUALIFIERS, SHIPPING_INSTRUCTION_TYPES and SHIPMENT_EX after
					// ATTRIBUTES.
					if ((version == "2.2.0.0"))
					{
						m_TRIP_INSTANCE_ID = info.ReadInt32();
						m_LANE_SET_ID = info.ReadInt32();
						if ((info.ReadBoolean() == true))
						{
							m_ROUTE_ID_NUMBER = null;
						}
						else
						{
							m_ROUTE_ID_NUMBER = info.ReadString();
						}
						if ((info.ReadBoolean() == true))
						{
							m_ROUTE_ID_NUMBER_ALIAS = null;
						}
						else
						{
							m_ROUTE_ID_NUMBER_ALIAS = info.ReadString();
						}
						m_ROUTE_ID_NUMBER_ALIASIsNull = info.ReadBoolean();
						m_ROUTE_TYPE_ID = info.ReadInt32();
						if ((info.ReadBoolean() == true))
						{
							m_ROUTE_TYPE = null;
						}
						else
						{
							m_ROUTE_TYPE = info.ReadString();
						}
						m_TRIP_NUMBER = info.ReadInt16();
						m_SCHED_START_DATETIME = new System.DateTime(info.ReadInt64());
						m_SCHED_END_DATETIME = new System.DateTime(info.ReadInt64());
						m_ROUTE_START_DATE = new System.DateTime(info.ReadInt64());
						if ((info.ReadBoolean() == true))
						{
							m_CONVEYANCE_ID_NUMBER = null;
						}
						else
						{
							m_CONVEYANCE_ID_NUMBER = info.ReadString();
						}
						m_CONVEYANCE_ID_NUMBERIsNull = info.ReadBoolean();
						if ((info.ReadBoolean() == true))
						{
							m_CONVEYANCE_SCAC = null;
						}
						else
						{
							m_CONVEYANCE_SCAC = info.ReadString();
						}
						m_CONVEYANCE_SCACIsNull = info.ReadBoolean();
						if ((info.ReadBoolean() == true))
						{
							m_CONVEYANCE_TYPE_DESC = null;
						}
						else
						{
							m_CONVEYANCE_TYPE_DESC = info.ReadString();
						}
						m_CONVEYANCE_TYPE_DESCIsNull = info.ReadBoolean();
						if ((info.ReadBoolean() == true))
						{
							m_CARRIER_SCAC = null;
						}
						else
						{
							m_CARRIER_SCAC = info.ReadString();
						}
						m_CARRIER_SCACIsNull = info.ReadBoolean();
						if ((info.ReadBoolean() == true))
						{
							m_ALT_CARRIER_SCAC = null;
						}
						else
						{
							m_ALT_CARRIER_SCAC = info.ReadString();
						}
						m_ALT_CARRIER_SCACIsNull = info.ReadBoolean();
						m_ACTUAL_START_DATETIME = new System.DateTime(info.ReadInt64());
						m_ACTUAL_START_DATETIMEIsNull = info.ReadBoolean();
						m_ACTUAL_END_DATETIME = new System.DateTime(info.ReadInt64());
						m_ACTUAL_END_DATETIMEIsNull = info.ReadBoolean();
						m_REVISION_DATETIME = new System.DateTime(info.ReadInt64());
						if ((info.ReadBoolean() == true))
						{
							m_ROUTE_MGR1_NUMBER = null;
						}
						else
						{
							m_ROUTE_MGR1_NUMBER = info.ReadString();
						}
						m_ROUTE_MGR1_NUMBERIsNull = info.ReadBoolean();
						if ((info.ReadBoolean() == true))
						{
							m_ROUTE_MGR1_NAME = null;
						}
						else
						{
							m_ROUTE_MGR1_NAME = info.ReadString();
						}
						m_ROUTE_MGR1_NAMEIsNull = info.ReadBoolean();
						if ((info.ReadBoolean() == true))
						{
							m_ROUTE_MGR2_NUMBER = null;
						}
						else
						{
							m_ROUTE_MGR2_NUMBER = info.ReadString();
						}
						m_ROUTE_MGR2_NUMBERIsNull = info.ReadBoolean();
						if ((info.ReadBoolean() == true))
						{
							m_ROUTE_MGR2_NAME = null;
						}
						else
						{
							m_ROUTE_MGR2_NAME = info.ReadString();
						}
						m_ROUTE_MGR2_NAMEIsNull = info.ReadBoolean();
						if ((info.ReadBoolean() == true))
						{
							m_COST_CENTER_CODE = null;
						}
						else
						{
							m_COST_CENTER_CODE = info.ReadString();
						}
						// From here the five counts are read from the outer reader, each followed
						// by its frames.
						info = reader;
						m_STOPS = null;
						m_ATTRIBUTES = null;
						m_REFERENCE_QUALIFIERS = null;
						m_SHIPPING_INSTRUCTION_TYPES = null;
						m_SHIPMENT_EX = null;
						int num_0 = info.ReadInt32();
						if ((num_0 >= 0))
						{
							m_STOPS = new Stop[num_0];
							for (int i_0 = 0; (i_0 < num_0); i_0 = (i_0 + 1))
							{
								m_STOPS[i_0] = Stop.Deserialize(info, serializationContext);
							}
						}
						int num_1 = info.ReadInt32();
						if ((num_1 >= 0))
						{
							m_ATTRIBUTES = new TripInstanceAttribute[num_1];
							for (int i_1 = 0; (i_1 < num_1); i_1 = (i_1 + 1))
							{
								m_ATTRIBUTES[i_1] = TripInstanceAttribute.Deserialize(info, serializationContext);
							}
						}
						// The third count: reference qualifiers, first added in this version.
						int num_2 = info.ReadInt32();
						if ((num_2 >= 0))
						{
							m_REFERENCE_QUALIFIERS = new ReferenceNumberQualifier[num_2];
							for (int i_2 = 0; (i_2 < num_2); i_2 = (i_2 + 1))
							{
								m_REFERENCE_QUALIFIERS[i_2] = ReferenceNumberQualifier.Deserialize(info, serializationContext);
							}
						}
						// The fourth count: shipping instruction types.
						int num_3 = info.ReadInt32();
						if ((num_3 >= 0))
						{
							m_SHIPPING_INSTRUCTION_TYPES = new ShippingInstructionType[num_3];
							for (int i_3 = 0; (i_3 < num_3); i_3 = (i_3 + 1))
							{
								m_SHIPPING_INSTRUCTION_TYPES[i_3] = ShippingInstructionType.Deserialize(info, serializationContext);
							}
						}
						int num_4 = info.ReadInt32();
						if ((num_4 >= 0))
						{
							m_SHIPMENT_EX = new ShipmentEx[num_4];
							for (int i_4 = 0; (i_4 < num_4); i_4 = (i_4 + 1))
							{
								m_SHIPMENT_EX[i_4] = ShipmentEx.Deserialize(info, serializationContext);
							}
						}
					}
					else
					{
						if ((version == "2.3.0.0"))
						{
							m_TRIP_INSTANCE_ID = info.ReadInt32();
							m_LANE_SET_ID = info.ReadInt32();
							if ((info.ReadBoolean() == true))
							{
								m_ROUTE_ID_NUMBER = null;
							}
							else
							{
								m_ROUTE_ID_NUMBER = info.ReadString();
							}
							if ((info.ReadBoolean() == true))
							{
								m_ROUTE_ID_NUMBER_ALIAS = null;
							}
							else
							{
								m_ROUTE_ID_NUMBER_ALIAS = info.ReadString();
							}
							m_ROUTE_ID_NUMBER_ALIASIsNull = info.ReadBoolean();
							m_ROUTE_TYPE_ID = info.ReadInt32();
							if ((info.ReadBoolean() == true))
							{
								m_ROUTE_TYPE = null;
							}
							else
							{
								m_ROUTE_TYPE = info.ReadString();
							}
							m_TRIP_NUMBER = info.ReadInt16();
							m_SCHED_START_DATETIME = new System.DateTime(info.ReadInt64());
							m_SCHED_END_DATETIME = new System.DateTime(info.ReadInt64());
							m_ROUTE_START_DATE = new System.DateTime(info.ReadInt64());
							if ((info.ReadBoolean() == true))
							{
								m_CONVEYANCE_ID_NUMBER = null;
							}
							else
							{
								m_CONVEYANCE_ID_NUMBER = info.ReadString();
							}
							m_CONVEYANCE_ID_NUMBERIsNull = info.ReadBoolean();
							if ((info.ReadBoolean() == true))
							{
								m_CONVEYANCE_SCAC = null;
							}
							else
							{
								m_CONVEYANCE_SCAC = info.ReadString();
							}
							m_CONVEYANCE_SCACIsNull = info.ReadBoolean();
							if ((info.ReadBoolean() == true))
							{
								m_CONVEYANCE_TYPE_DESC = null;
							}
							else
							{
								m_CONVEYANCE_TYPE_DESC = info.ReadString();
							}
							m_CONVEYANCE_TYPE_DESCIsNull = info.ReadBoolean();
							if ((info.ReadBoolean() == true))
							{
								m_CARRIER_SCAC = null;
							}
							else
							{
								m_CARRIER_SCAC = info.ReadString();
							}
							m_CARRIER_SCACIsNull = info.ReadBoolean();
							if ((info.ReadBoolean() == true))
							{
								m_ALT_CARRIER_SCAC = null;
							}
							else
							{
								m_ALT_CARRIER_SCAC = info.ReadString();
							}
							m_ALT_CARRIER_SCACIsNull = info.ReadBoolean();
							m_ACTUAL_START_DATETIME = new System.DateTime(info.ReadInt64());
							m_ACTUAL_START_DATETIMEIsNull = info.ReadBoolean();
							m_ACTUAL_END_DATETIME = new System.DateTime(info.ReadInt64());
							m_ACTUAL_END_DATETIMEIsNull = info.ReadBoolean();
							m_REVISION_DATETIME = new System.DateTime(info.ReadInt64());
							if ((info.ReadBoolean() == true))
							{
								m_ROUTE_MGR1_NUMBER = null;
							}
							else
							{
								m_ROUTE_MGR1_NUMBER = info.ReadString();
							}
							m_ROUTE_MGR1_NUMBERIsNull = info.ReadBoolean();
							if ((info.ReadBoolean() == true))
							{
								m_ROUTE_MGR1_NAME = null;
							}
							else
							{
								m_ROUTE_MGR1_NAME = info.ReadString();
							}
							m_ROUTE_MGR1_NAMEIsNull = info.ReadBoolean();
							if ((info.ReadBoolean() == true))
							{
								m_ROUTE_MGR2_NUMBER = null;
							}
							else
							{
								m_ROUTE_MGR2_NUMBER = info.ReadString();
							}
							m_ROUTE_MGR2_NUMBERIsNull = info.ReadBoolean();
							if ((info.ReadBoolean() == true))
							{
								m_ROUTE_MGR2_NAME = null;
							}
							else
							{
								m_ROUTE_MGR2_NAME = info.ReadString();
							}
							m_ROUTE_MGR2_NAMEIsNull = info.ReadBoolean();
							if ((info.ReadBoolean() == true))
							{
								m_COST_CENTER_CODE = null;
							}
							else
							{
								m_COST_CENTER_CODE = info.ReadString();
							}
							// The outer reader now supplies seven counts in writer order.
							info = reader;
							m_STOPS = null;
							m_ATTRIBUTES = null;
							m_REFERENCE_QUALIFIERS = null;
							m_SHIPPING_INSTRUCTION_TYPES = null;
							m_SHIPMENT_EX = null;
							m_DISCREPANCY_TYPES = null;
							m_DISCREPANCY_CODES = null;
							int num_0 = info.ReadInt32();
							if ((num_0 >= 0))
							{
								m_STOPS = new Stop[num_0];
								for (int i_0 = 0; (i_0 < num_0); i_0 = (i_0 + 1))
								{
									m_STOPS[i_0] = Stop.Deserialize(info, serializationContext);
								}
							}
							int num_1 = info.ReadInt32();
							if ((num_1 >= 0))
							{
								m_ATTRIBUTES = new TripInstanceAttribute[num_1];
								for (int i_1 = 0; (i_1 < num_1); i_1 = (i_1 + 1))
								{
									m_ATTRIBUTES[i_1] = TripInstanceAttribute.Deserialize(info, serializationContext);
								}
							}
							int num_2 = info.ReadInt32();
							if ((num_2 >= 0))
							{
								m_REFERENCE_QUALIFIERS = new ReferenceNumberQualifier[num_2];
								for (int i_2 = 0; (i_2 < num_2); i_2 = (i_2 + 1))
								{
									m_REFERENCE_QUALIFIERS[i_2] = ReferenceNumberQualifier.Deserialize(info, serializationContext);
								}
							}
							int num_3 = info.ReadInt32();
							if ((num_3 >= 0))
							{
								m_SHIPPING_INSTRUCTION_TYPES = new ShippingInstructionType[num_3];
								for (int i_3 = 0; (i_3 < num_3); i_3 = (i_3 + 1))
								{
									m_SHIPPING_INSTRUCTION_TYPES[i_3] = ShippingInstructionType.Deserialize(info, serializationContext);
								}
							}
							int num_4 = info.ReadInt32();
							if ((num_4 >= 0))
							{
								m_SHIPMENT_EX = new ShipmentEx[num_4];
								for (int i_4 = 0; (i_4 < num_4); i_4 = (i_4 + 1))
								{
									m_SHIPMENT_EX[i_4] = ShipmentEx.Deserialize(info, serializationContext);
								}
							}
							// Discrepancy types follow SHIPMENT_EX.
							int num_5 = info.ReadInt32();
							if ((num_5 >= 0))
							{
								m_DISCREPANCY_TYPES = new MBLDiscrepancyType[num_5];
								for (int i_5 = 0; (i_5 < num_5); i_5 = (i_5 + 1))
								{
									m_DISCREPANCY_TYPES[i_5] = MBLDiscrepancyType.Deserialize(info, serializationContext);
								}
							}
							int num_6 = info.ReadInt32();
							if ((num_6 >= 0))
							{
								m_DISCREPANCY_CODES = new MBLDiscrepancyStatusCode[num_6];
								for (int i_6 = 0; (i_6 < num_6); i_6 = (i_6 + 1))
								{
									m_DISCREPANCY_CODES[i_6] = MBLDiscrepancyStatusCode.Deserialize(info, serializationContext);
								}
							}
						}
						else
						{
							// Scalars are unchanged. Eleven arrays are read, adding the
							// discrepancy type/status association, stop survey documents, survey
							// templates and shipment instructions.
							if ((version == "2.4.0.0"))
							{
								m_TRIP_INSTANCE_ID = info.ReadInt32();
								m_LANE_SET_ID = info.ReadInt32();
								if ((info.ReadBoolean() == true))
								{
									m_ROUTE_ID_NUMBER = null;
								}
								else
								{
									m_ROUTE_ID_NUMBER = info.ReadString();
								}
								if ((info.ReadBoolean() == true))
								{
									m_ROUTE_ID_NUMBER_ALIAS = null;
								}
								else
								{
									m_ROUTE_ID_NUMBER_ALIAS = info.ReadString();
								}
								m_ROUTE_ID_NUMBER_ALIASIsNull = info.ReadBoolean();
								m_ROUTE_TYPE_ID = info.ReadInt32();
								if ((info.ReadBoolean() == true))
								{
									m_ROUTE_TYPE = null;
								}
								else
								{
									m_ROUTE_TYPE = info.ReadString();
								}
								m_TRIP_NUMBER = info.ReadInt16();
								m_SCHED_START_DATETIME = new System.DateTime(info.ReadInt64());
								m_SCHED_END_DATETIME = new System.DateTime(info.ReadInt64());
								m_ROUTE_START_DATE = new System.DateTime(info.ReadInt64());
								if ((info.ReadBoolean() == true))
								{
									m_CONVEYANCE_ID_NUMBER = null;
								}
								else
								{
									m_CONVEYANCE_ID_NUMBER = info.ReadString();
								}
								m_CONVEYANCE_ID_NUMBERIsNull = info.ReadBoolean();
								if ((info.ReadBoolean() == true))
								{
									m_CONVEYANCE_SCAC = null;
								}
								else
								{
									m_CONVEYANCE_SCAC = info.ReadString();
								}
								m_CONVEYANCE_SCACIsNull = info.ReadBoolean();
								if ((info.ReadBoolean() == true))
								{
									m_CONVEYANCE_TYPE_DESC = null;
								}
								else
								{
									m_CONVEYANCE_TYPE_DESC = info.ReadString();
								}
								m_CONVEYANCE_TYPE_DESCIsNull = info.ReadBoolean();
								if ((info.ReadBoolean() == true))
								{
									m_CARRIER_SCAC = null;
								}
								else
								{
									m_CARRIER_SCAC = info.ReadString();
								}
								m_CARRIER_SCACIsNull = info.ReadBoolean();
								if ((info.ReadBoolean() == true))
								{
									m_ALT_CARRIER_SCAC = null;
								}
								else
								{
									m_ALT_CARRIER_SCAC = info.ReadString();
								}
								m_ALT_CARRIER_SCACIsNull = info.ReadBoolean();
								m_ACTUAL_START_DATETIME = new System.DateTime(info.ReadInt64());
								m_ACTUAL_START_DATETIMEIsNull = info.ReadBoolean();
								m_ACTUAL_END_DATETIME = new System.DateTime(info.ReadInt64());
								m_ACTUAL_END_DATETIMEIsNull = info.ReadBoolean();
								m_REVISION_DATETIME = new System.DateTime(info.ReadInt64());
								if ((info.ReadBoolean() == true))
								{
									m_ROUTE_MGR1_NUMBER = null;
								}
								else
								{
									m_ROUTE_MGR1_NUMBER = info.ReadString();
								}
								m_ROUTE_MGR1_NUMBERIsNull = info.ReadBoolean();
								if ((info.ReadBoolean() == true))
								{
									m_ROUTE_MGR1_NAME = null;
								}
								else
								{
									m_ROUTE_MGR1_NAME = info.ReadString();
								}
								m_ROUTE_MGR1_NAMEIsNull = info.ReadBoolean();
								if ((info.ReadBoolean() == true))
								{
									m_ROUTE_MGR2_NUMBER = null;
								}
								else
								{
									m_ROUTE_MGR2_NUMBER = info.ReadString();
								}
								m_ROUTE_MGR2_NUMBERIsNull = info.ReadBoolean();
								if ((info.ReadBoolean() == true))
								{
									m_ROUTE_MGR2_NAME = null;
								}
								else
								{
									m_ROUTE_MGR2_NAME = info.ReadString();
								}
								m_ROUTE_MGR2_NAMEIsNull = info.ReadBoolean();
								if ((info.ReadBoolean() == true))
								{
									m_COST_CENTER_CODE = null;
								}
								else
								{
									m_COST_CENTER_CODE = info.ReadString();
								}
								// Outer reader again, now for eleven counts.
								info = reader;
								m_STOPS = null;
								m_ATTRIBUTES = null;
								m_REFERENCE_QUALIFIERS = null;
								m_SHIPPING_INSTRUCTION_TYPES = null;
								m_SHIPMENT_EX = null;
								m_DISCREPANCY_TYPES = null;
								m_DISCREPANCY_CODES = null;
								m_DISCREPANCY_TYPE_STATUS_CODE_ASSN = null;
								m_STOP_SURVEY_ASSNS = null;
								m_SURVEY_TEMPLATES = null;
								m_SHIPMENT_INSTRUCTIONS = null;
								int num_0 = info.ReadInt32();
								if ((num_0 >= 0))
								{
									m_STOPS = new Stop[num_0];
									for (int i_0 = 0; (i_0 < num_0); i_0 = (i_0 + 1))
									{
										m_STOPS[i_0] = Stop.Deserialize(info, serializationContext);
									}
								}
								int num_1 = info.ReadInt32();
								if ((num_1 >= 0))
								{
									m_ATTRIBUTES = new TripInstanceAttribute[num_1];
									for (int i_1 = 0; (i_1 < num_1); i_1 = (i_1 + 1))
									{
										m_ATTRIBUTES[i_1] = TripInstanceAttribute.Deserialize(info, serializationContext);
									}
								}
								int num_2 = info.ReadInt32();
								if ((num_2 >= 0))
								{
									m_REFERENCE_QUALIFIERS = new ReferenceNumberQualifier[num_2];
									for (int i_2 = 0; (i_2 < num_2); i_2 = (i_2 + 1))
									{
										m_REFERENCE_QUALIFIERS[i_2] = ReferenceNumberQualifier.Deserialize(info, serializationContext);
									}
								}
								int num_3 = info.ReadInt32();
								if ((num_3 >= 0))
								{
									m_SHIPPING_INSTRUCTION_TYPES = new ShippingInstructionType[num_3];
									for (int i_3 = 0; (i_3 < num_3); i_3 = (i_3 + 1))
									{
										m_SHIPPING_INSTRUCTION_TYPES[i_3] = ShippingInstructionType.Deserialize(info, serializationContext);
									}
								}
								int num_4 = info.ReadInt32();
								if ((num_4 >= 0))
								{
									m_SHIPMENT_EX = new ShipmentEx[num_4];
									for (int i_4 = 0; (i_4 < num_4); i_4 = (i_4 + 1))
									{
										m_SHIPMENT_EX[i_4] = ShipmentEx.Deserialize(info, serializationContext);
									}
								}
								int num_5 = info.ReadInt32();
								if ((num_5 >= 0))
								{
									m_DISCREPANCY_TYPES = new MBLDiscrepancyType[num_5];
									for (int i_5 = 0; (i_5 < num_5); i_5 = (i_5 + 1))
									{
										m_DISCREPANCY_TYPES[i_5] = MBLDiscrepancyType.Deserialize(info, serializationContext);
									}
								}
								int num_6 = info.ReadInt32();
								if ((num_6 >= 0))
								{
									m_DISCREPANCY_CODES = new MBLDiscrepancyStatusCode[num_6];
									for (int i_6 = 0; (i_6 < num_6); i_6 = (i_6 + 1))
									{
										m_DISCREPANCY_CODES[i_6] = MBLDiscrepancyStatusCode.Deserialize(info, serializationContext);
									}
								}
								// The eighth count: type/status association rows, first added in
								// this version.
								int num_7 = info.ReadInt32();
								if ((num_7 >= 0))
								{
									m_DISCREPANCY_TYPE_STATUS_CODE_ASSN = new MBLDiscrepancyTypeStatusCodeAssn[num_7];
									for (int i_7 = 0; (i_7 < num_7); i_7 = (i_7 + 1))
									{
										m_DISCREPANCY_TYPE_STATUS_CODE_ASSN[i_7] = MBLDiscrepancyTypeStatusCodeAssn.Deserialize(info, serializationContext);
									}
								}
								// Stop survey documents come next, stored in STOP_SURVEY_ASSNS.
								int num_8 = info.ReadInt32();
								if ((num_8 >= 0))
								{
									m_STOP_SURVEY_ASSNS = new MBLStopSurveyDoc[num_8];
									for (int i_8 = 0; (i_8 < num_8); i_8 = (i_8 + 1))
									{
										m_STOP_SURVEY_ASSNS[i_8] = MBLStopSurveyDoc.Deserialize(info, serializationContext);
									}
								}
								// Survey templates.
								int num_9 = info.ReadInt32();
								if ((num_9 >= 0))
								{
									m_SURVEY_TEMPLATES = new MBLSurveyTemplate[num_9];
									for (int i_9 = 0; (i_9 < num_9); i_9 = (i_9 + 1))
									{
										m_SURVEY_TEMPLATES[i_9] = MBLSurveyTemplate.Deserialize(info, serializationContext);
									}
								}
								int num_10 = info.ReadInt32();
								if ((num_10 >= 0))
								{
									m_SHIPMENT_INSTRUCTIONS = new ShipmentInstruction[num_10];
									for (int i_10 = 0; (i_10 < num_10); i_10 = (i_10 + 1))
									{
										m_SHIPMENT_INSTRUCTIONS[i_10] = ShipmentInstruction.Deserialize(info, serializationContext);
									}
								}
							}
							else
							{
								// Scalars are unchanged. Twelve arrays are read;
								// SERVICE_REFERENCE_TYPES is the addition.
								if ((version == "2.5.0.0"))
								{
									m_TRIP_INSTANCE_ID = info.ReadInt32();
									m_LANE_SET_ID = info.ReadInt32();
									if ((info.ReadBoolean() == true))
									{
										m_ROUTE_ID_NUMBER = null;
									}
									else
									{
										m_ROUTE_ID_NUMBER = info.ReadString();
									}
									if ((info.ReadBoolean() == true))
									{
										m_ROUTE_ID_NUMBER_ALIAS = null;
									}
									else
									{
										m_ROUTE_ID_NUMBER_ALIAS = info.ReadString();
									}
									m_ROUTE_ID_NUMBER_ALIASIsNull = info.ReadBoolean();
									m_ROUTE_TYPE_ID = info.ReadInt32();
									if ((info.ReadBoolean() == true))
									{
										m_ROUTE_TYPE = null;
									}
									else
									{
										m_ROUTE_TYPE = info.ReadString();
									}
									m_TRIP_NUMBER = info.ReadInt16();
									m_SCHED_START_DATETIME = new System.DateTime(info.ReadInt64());
									m_SCHED_END_DATETIME = new System.DateTime(info.ReadInt64());
									m_ROUTE_START_DATE = new System.DateTime(info.ReadInt64());
									if ((info.ReadBoolean() == true))
									{
										m_CONVEYANCE_ID_NUMBER = null;
									}
									else
									{
										m_CONVEYANCE_ID_NUMBER = info.ReadString();
									}
									m_CONVEYANCE_ID_NUMBERIsNull = info.ReadBoolean();
									if ((info.ReadBoolean() == true))
									{
										m_CONVEYANCE_SCAC = null;
									}
									else
									{
										m_CONVEYANCE_SCAC = info.ReadString();
									}
									m_CONVEYANCE_SCACIsNull = info.ReadBoolean();
									if ((info.ReadBoolean() == true))
									{
										m_CONVEYANCE_TYPE_DESC = null;
									}
									else
									{
										m_CONVEYANCE_TYPE_DESC = info.ReadString();
									}
									m_CONVEYANCE_TYPE_DESCIsNull = info.ReadBoolean();
									if ((info.ReadBoolean() == true))
									{
										m_CARRIER_SCAC = null;
									}
									else
									{
										m_CARRIER_SCAC = info.ReadString();
									}
									m_CARRIER_SCACIsNull = info.ReadBoolean();
									if ((info.ReadBoolean() == true))
									{
										m_ALT_CARRIER_SCAC = null;
									}
									else
									{
										m_ALT_CARRIER_SCAC = info.ReadString();
									}
									m_ALT_CARRIER_SCACIsNull = info.ReadBoolean();
									m_ACTUAL_START_DATETIME = new System.DateTime(info.ReadInt64());
									m_ACTUAL_START_DATETIMEIsNull = info.ReadBoolean();
									m_ACTUAL_END_DATETIME = new System.DateTime(info.ReadInt64());
									m_ACTUAL_END_DATETIMEIsNull = info.ReadBoolean();
									m_REVISION_DATETIME = new System.DateTime(info.ReadInt64());
									if ((info.ReadBoolean() == true))
									{
										m_ROUTE_MGR1_NUMBER = null;
									}
									else
									{
										m_ROUTE_MGR1_NUMBER = info.ReadString();
									}
									m_ROUTE_MGR1_NUMBERIsNull = info.ReadBoolean();
									if ((info.ReadBoolean() == true))
									{
										m_ROUTE_MGR1_NAME = null;
									}
									else
									{
										m_ROUTE_MGR1_NAME = info.ReadString();
									}
									m_ROUTE_MGR1_NAMEIsNull = info.ReadBoolean();
									if ((info.ReadBoolean() == true))
									{
										m_ROUTE_MGR2_NUMBER = null;
									}
									else
									{
										m_ROUTE_MGR2_NUMBER = info.ReadString();
									}
									m_ROUTE_MGR2_NUMBERIsNull = info.ReadBoolean();
									if ((info.ReadBoolean() == true))
									{
										m_ROUTE_MGR2_NAME = null;
									}
									else
									{
										m_ROUTE_MGR2_NAME = info.ReadString();
									}
									m_ROUTE_MGR2_NAMEIsNull = info.ReadBoolean();
									if ((info.ReadBoolean() == true))
									{
										m_COST_CENTER_CODE = null;
									}
									else
									{
										m_COST_CENTER_CODE = info.ReadString();
									}
									// Outer reader for twelve counts.
									info = reader;
									m_STOPS = null;
									m_ATTRIBUTES = null;
									m_REFERENCE_QUALIFIERS = null;
									m_SHIPPING_INSTRUCTION_TYPES = null;
									m_SHIPMENT_EX = null;
									m_DISCREPANCY_TYPES = null;
									m_DISCREPANCY_CODES = null;
									m_DISCREPANCY_TYPE_STATUS_CODE_ASSN = null;
									m_STOP_SURVEY_ASSNS = null;
									m_SURVEY_TEMPLATES = null;
									m_SHIPMENT_INSTRUCTIONS = null;
									m_SERVICE_REFERENCE_TYPES = null;
									int num_0 = info.ReadInt32();
									if ((num_0 >= 0))
									{
										m_STOPS = new Stop[num_0];
										for (int i_0 = 0; (i_0 < num_0); i_0 = (i_0 + 1))
										{
											m_STOPS[i_0] = Stop.Deserialize(info, serializationContext);
										}
									}
									int num_1 = info.ReadInt32();
									if ((num_1 >= 0))
									{
										m_ATTRIBUTES = new TripInstanceAttribute[num_1];
										for (int i_1 = 0; (i_1 < num_1); i_1 = (i_1 + 1))
										{
											m_ATTRIBUTES[i_1] = TripInstanceAttribute.Deserialize(info, serializationContext);
										}
									}
									int num_2 = info.ReadInt32();
									if ((num_2 >= 0))
									{
										m_REFERENCE_QUALIFIERS = new ReferenceNumberQualifier[num_2];
										for (int i_2 = 0; (i_2 < num_2); i_2 = (i_2 + 1))
										{
											m_REFERENCE_QUALIFIERS[i_2] = ReferenceNumberQualifier.Deserialize(info, serializationContext);
										}
									}
									int num_3 = info.ReadInt32();
									if ((num_3 >= 0))
									{
										m_SHIPPING_INSTRUCTION_TYPES = new ShippingInstructionType[num_3];
										for (int i_3 = 0; (i_3 < num_3); i_3 = (i_3 + 1))
										{
											m_SHIPPING_INSTRUCTION_TYPES[i_3] = ShippingInstructionType.Deserialize(info, serializationContext);
										}
									}
									int num_4 = info.ReadInt32();
									if ((num_4 >= 0))
									{
										m_SHIPMENT_EX = new ShipmentEx[num_4];
										for (int i_4 = 0; (i_4 < num_4); i_4 = (i_4 + 1))
										{
											m_SHIPMENT_EX[i_4] = ShipmentEx.Deserialize(info, serializationContext);
										}
									}
									int num_5 = info.ReadInt32();
									if ((num_5 >= 0))
									{
										m_DISCREPANCY_TYPES = new MBLDiscrepancyType[num_5];
										for (int i_5 = 0; (i_5 < num_5); i_5 = (i_5 + 1))
										{
											m_DISCREPANCY_TYPES[i_5] = MBLDiscrepancyType.Deserialize(info, serializationContext);
										}
									}
									int num_6 = info.ReadInt32();
									if ((num_6 >= 0))
									{
										m_DISCREPANCY_CODES = new MBLDiscrepancyStatusCode[num_6];
										for (int i_6 = 0; (i_6 < num_6); i_6 = (i_6 + 1))
										{
											m_DISCREPANCY_CODES[i_6] = MBLDiscrepancyStatusCode.Deserialize(info, serializationContext);
										}
									}
									int num_7 = info.ReadInt32();
									if ((num_7 >= 0))
									{
										m_DISCREPANCY_TYPE_STATUS_CODE_ASSN = new MBLDiscrepancyTypeStatusCodeAssn[num_7];
										for (int i_7 = 0; (i_7 < num_7); i_7 = (i_7 + 1))
										{
											m_DISCREPANCY_TYPE_STATUS_CODE_ASSN[i_7] = MBLDiscrepancyTypeStatusCodeAssn.Deserialize(info, serializationContext);
										}
									}
									int num_8 = info.ReadInt32();
									if ((num_8 >= 0))
									{
										m_STOP_SURVEY_ASSNS = new MBLStopSurveyDoc[num_8];
										for (int i_8 = 0; (i_8 < num_8); i_8 = (i_8 + 1))
										{
											m_STOP_SURVEY_ASSNS[i_8] = MBLStopSurveyDoc.Deserialize(info, serializationContext);
										}
									}
									int num_9 = info.ReadInt32();
									if ((num_9 >= 0))
									{
										m_SURVEY_TEMPLATES = new MBLSurveyTemplate[num_9];
										for (int i_9 = 0; (i_9 < num_9); i_9 = (i_9 + 1))
										{
											m_SURVEY_TEMPLATES[i_9] = MBLSurveyTemplate.Deserialize(info, serializationContext);
										}
									}
									int num_10 = info.ReadInt32();
									if ((num_10 >= 0))
									{
										m_SHIPMENT_INSTRUCTIONS = new ShipmentInstruction[num_10];
										for (int i_10 = 0; (i_10 < num_10); i_10 = (i_10 + 1))
										{
											m_SHIPMENT_INSTRUCTIONS[i_10] = ShipmentInstruction.Deserialize(info, serializationContext);
										}
									}
									// Service reference types, the twelfth and last array for
									// 2.5.0.0.
									int num_11 = info.ReadInt32();
									if ((num_11 >= 0))
									{
										m_SERVICE_REFERENCE_TYPES = new MBLServiceReferenceType[num_11];
										for (int i_11 = 0; (i_11 < num_11); i_11 = (i_11 + 1))
										{
											m_SERVICE_REFERENCE_TYPES[i_11] = MBLServiceReferenceType.Deserialize(info, serializationContext);
										}
									}
								}
								else
								{
									// The first layout whose scalar block goes past
									// COST_CENTER_CODE: it adds both odometer readings with their
									// flags and the distance unit id. The arrays are the same
									// twelve as 2.5.0.0.
									if ((version == "2.6.0.0"))
									{
										m_TRIP_INSTANCE_ID = info.ReadInt32();
										m_LANE_SET_ID = info.ReadInt32();
										if ((info.ReadBoolean() == true))
										{
											m_ROUTE_ID_NUMBER = null;
										}
										else
										{
											m_ROUTE_ID_NUMBER = info.ReadString();
										}
										if ((info.ReadBoolean() == true))
										{
											m_ROUTE_ID_NUMBER_ALIAS = null;
										}
										else
										{
											m_ROUTE_ID_NUMBER_ALIAS = info.ReadString();
										}
										m_ROUTE_ID_NUMBER_ALIASIsNull = info.ReadBoolean();
										m_ROUTE_TYPE_ID = info.ReadInt32();
										if ((info.ReadBoolean() == true))
										{
											m_ROUTE_TYPE = null;
										}
										else
										{
											m_ROUTE_TYPE = info.ReadString();
										}
										m_TRIP_NUMBER = info.ReadInt16();
										m_SCHED_START_DATETIME = new System.DateTime(info.ReadInt64());
										m_SCHED_END_DATETIME = new System.DateTime(info.ReadInt64());
										m_ROUTE_START_DATE = new System.DateTime(info.ReadInt64());
										if ((info.ReadBoolean() == true))
										{
											m_CONVEYANCE_ID_NUMBER = null;
										}
										else
										{
											m_CONVEYANCE_ID_NUMBER = info.ReadString();
										}
										m_CONVEYANCE_ID_NUMBERIsNull = info.ReadBoolean();
										if ((info.ReadBoolean() == true))
										{
											m_CONVEYANCE_SCAC = null;
										}
										else
										{
											m_CONVEYANCE_SCAC = info.ReadString();
										}
										m_CONVEYANCE_SCACIsNull = info.ReadBoolean();
										if ((info.ReadBoolean() == true))
										{
											m_CONVEYANCE_TYPE_DESC = null;
										}
										else
										{
											m_CONVEYANCE_TYPE_DESC = info.ReadString();
										}
										m_CONVEYANCE_TYPE_DESCIsNull = info.ReadBoolean();
										if ((info.ReadBoolean() == true))
										{
											m_CARRIER_SCAC = null;
										}
										else
										{
											m_CARRIER_SCAC = info.ReadString();
										}
										m_CARRIER_SCACIsNull = info.ReadBoolean();
										if ((info.ReadBoolean() == true))
										{
											m_ALT_CARRIER_SCAC = null;
										}
										else
										{
											m_ALT_CARRIER_SCAC = info.ReadString();
										}
										m_ALT_CARRIER_SCACIsNull = info.ReadBoolean();
										m_ACTUAL_START_DATETIME = new System.DateTime(info.ReadInt64());
										m_ACTUAL_START_DATETIMEIsNull = info.ReadBoolean();
										m_ACTUAL_END_DATETIME = new System.DateTime(info.ReadInt64());
										m_ACTUAL_END_DATETIMEIsNull = info.ReadBoolean();
										m_REVISION_DATETIME = new System.DateTime(info.ReadInt64());
										if ((info.ReadBoolean() == true))
										{
											m_ROUTE_MGR1_NUMBER = null;
										}
										else
										{
											m_ROUTE_MGR1_NUMBER = info.ReadString();
										}
										m_ROUTE_MGR1_NUMBERIsNull = info.ReadBoolean();
										if ((info.ReadBoolean() == true))
										{
											m_ROUTE_MGR1_NAME = null;
										}
										else
										{
											m_ROUTE_MGR1_NAME = info.ReadString();
										}
										m_ROUTE_MGR1_NAMEIsNull = info.ReadBoolean();
										if ((info.ReadBoolean() == true))
										{
											m_ROUTE_MGR2_NUMBER = null;
										}
										else
										{
											m_ROUTE_MGR2_NUMBER = info.ReadString();
										}
										m_ROUTE_MGR2_NUMBERIsNull = info.ReadBoolean();
										if ((info.ReadBoolean() == true))
										{
											m_ROUTE_MGR2_NAME = null;
										}
										else
										{
											m_ROUTE_MGR2_NAME = info.ReadString();
										}
										m_ROUTE_MGR2_NAMEIsNull = info.ReadBoolean();
										if ((info.ReadBoolean() == true))
										{
											m_COST_CENTER_CODE = null;
										}
										else
										{
											m_COST_CENTER_CODE = info.ReadString();
										}
										// The reading is text such as "12345.6", parsed with the
										// invariant culture so a device whose culture uses a
										// decimal comma still reads it the same way. Malformed
										// text makes decimal.Parse throw FormatException.
										m_START_ODOMETER_READING = decimal.Parse(info.ReadString(), System.Globalization.CultureInfo.InvariantCulture);
										// The flag follows the text and is kept as stored. A
										// reading of decimal.MinValue with flag true is how the
										// unset state travels.
										m_START_ODOMETER_READINGIsNull = info.ReadBoolean();
										m_END_ODOMETER_READING = decimal.Parse(info.ReadString(), System.Globalization.CultureInfo.InvariantCulture);
										m_END_ODOMETER_READINGIsNull = info.ReadBoolean();
										m_DISTANCE_UOM_TYPE_ID = info.ReadInt32();
										// Outer reader for the same twelve counts as 2.5.0.0.
										info = reader;
										m_STOPS = null;
										m_ATTRIBUTES = null;
										m_REFERENCE_QUALIFIERS = null;
										m_SHIPPING_INSTRUCTION_TYPES = null;
										m_SHIPMENT_EX = null;
										m_DISCREPANCY_TYPES = null;
										m_DISCREPANCY_CODES = null;
										m_DISCREPANCY_TYPE_STATUS_CODE_ASSN = null;
										m_STOP_SURVEY_ASSNS = null;
										m_SURVEY_TEMPLATES = null;
										m_SHIPMENT_INSTRUCTIONS = null;
										m_SERVICE_REFERENCE_TYPES = null;
										int num_0 = info.ReadInt32();
										if ((num_0 >= 0))
										{
											m_STOPS = new Stop[num_0];
											for (int i_0 = 0; (i_0 < num_0); i_0 = (i_0 + 1))
											{
												m_STOPS[i_0] = Stop.Deserialize(info, serializationContext);
											}
										}
										int num_1 = info.ReadInt32();
										if ((num_1 >= 0))
										{
											m_ATTRIBUTES = new TripInstanceAttribute[num_1];
											for (int i_1 = 0; (i_1 < num_1); i_1 = (i_1 + 1))
											{
												m_ATTRIBUTES[i_1] = TripInstanceAttribute.Deserialize(info, serializationContext);
											}
										}
										int num_2 = info.ReadInt32();
										if ((num_2 >= 0))
										{
											m_REFERENCE_QUALIFIERS = new ReferenceNumberQualifier[num_2];
											for (int i_2 = 0; (i_2 < num_2); i_2 = (i_2 + 1))
											{
												m_REFERENCE_QUALIFIERS[i_2] = ReferenceNumberQualifier.Deserialize(info, serializationContext);
											}
										}
										int num_3 = info.ReadInt32();
										if ((num_3 >= 0))
										{
											m_SHIPPING_INSTRUCTION_TYPES = new ShippingInstructionType[num_3];
											for (int i_3 = 0; (i_3 < num_3); i_3 = (i_3 + 1))
											{
												m_SHIPPING_INSTRUCTION_TYPES[i_3] = ShippingInstructionType.Deserialize(info, serializationContext);
											}
										}
										int num_4 = info.ReadInt32();
										if ((num_4 >= 0))
										{
											m_SHIPMENT_EX = new ShipmentEx[num_4];
											for (int i_4 = 0; (i_4 < num_4); i_4 = (i_4 + 1))
											{
												m_SHIPMENT_EX[i_4] = ShipmentEx.Deserialize(info, serializationContext);
											}
										}
										int num_5 = info.ReadInt32();
										if ((num_5 >= 0))
										{
											m_DISCREPANCY_TYPES = new MBLDiscrepancyType[num_5];
											for (int i_5 = 0; (i_5 < num_5); i_5 = (i_5 + 1))
											{
												m_DISCREPANCY_TYPES[i_5] = MBLDiscrepancyType.Deserialize(info, serializationContext);
											}
										}
										int num_6 = info.ReadInt32();
										if ((num_6 >= 0))
										{
											m_DISCREPANCY_CODES = new MBLDiscrepancyStatusCode[num_6];
											for (int i_6 = 0; (i_6 < num_6); i_6 = (i_6 + 1))
											{
												m_DISCREPANCY_CODES[i_6] = MBLDiscrepancyStatusCode.Deserialize(info, serializationContext);
											}
										}
										int num_7 = info.ReadInt32();
										if ((num_7 >= 0))
										{
											m_DISCREPANCY_TYPE_STATUS_CODE_ASSN = new MBLDiscrepancyTypeStatusCodeAssn[num_7];
											for (int i_7 = 0; (i_7 < num_7); i_7 = (i_7 + 1))
											{
												m_DISCREPANCY_TYPE_STATUS_CODE_ASSN[i_7] = MBLDiscrepancyTypeStatusCodeAssn.Deserialize(info, serializationContext);
											}
										}
										int num_8 = info.ReadInt32();
										if ((num_8 >= 0))
										{
											m_STOP_SURVEY_ASSNS = new MBLStopSurveyDoc[num_8];
											for (int i_8 = 0; (i_8 < num_8); i_8 = (i_8 + 1))
											{
												m_STOP_SURVEY_ASSNS[i_8] = MBLStopSurveyDoc.Deserialize(info, serializationContext);
											}
										}
										int num_9 = info.ReadInt32();
										if ((num_9 >= 0))
										{
											m_SURVEY_TEMPLATES = new MBLSurveyTemplate[num_9];
											for (int i_9 = 0; (i_9 < num_9); i_9 = (i_9 + 1))
											{
												m_SURVEY_TEMPLATES[i_9] = MBLSurveyTemplate.Deserialize(info, serializationContext);
											}
										}
										int num_10 = info.ReadInt32();
										if ((num_10 >= 0))
										{
											m_SHIPMENT_INSTRUCTIONS = new ShipmentInstruction[num_10];
											for (int i_10 = 0; (i_10 < num_10); i_10 = (i_10 + 1))
											{
												m_SHIPMENT_INSTRUCTIONS[i_10] = ShipmentInstruction.Deserialize(info, serializationContext);
											}
										}
										int num_11 = info.ReadInt32();
										if ((num_11 >= 0))
										{
											m_SERVICE_REFERENCE_TYPES = new MBLServiceReferenceType[num_11];
											for (int i_11 = 0; (i_11 < num_11); i_11 = (i_11 + 1))
											{
												m_SERVICE_REFERENCE_TYPES[i_11] = MBLServiceReferenceType.Deserialize(info, serializationContext);
											}
										}
									}
									else
									{
										// Same scalars as 2.6.0.0. TRIP_REFERENCES is added as the
										// thirteenth array.
										if ((version == "2.7.0.0"))
										{
											m_TRIP_INSTANCE_ID = info.ReadInt32();
											m_LANE_SET_ID = info.ReadInt32();
											if ((info.ReadBoolean() == true))
											{
												m_ROUTE_ID_NUMBER = null;
											}
											else
											{
												m_ROUTE_ID_NUMBER = info.ReadString();
											}
											if ((info.ReadBoolean() == true))
											{
												m_ROUTE_ID_NUMBER_ALIAS = null;
											}
											else
											{
												m_ROUTE_ID_NUMBER_ALIAS = info.ReadString();
											}
											m_ROUTE_ID_NUMBER_ALIASIsNull = info.ReadBoolean();
											m_ROUTE_TYPE_ID = info.ReadInt32();
											if ((info.ReadBoolean() == true))
											{
												m_ROUTE_TYPE = null;
											}
											else
											{
												m_ROUTE_TYPE = info.ReadString();
											}
											m_TRIP_NUMBER = info.ReadInt16();
											m_SCHED_START_DATETIME = new System.DateTime(info.ReadInt64());
											m_SCHED_END_DATETIME = new System.DateTime(info.ReadInt64());
											m_ROUTE_START_DATE = new System.DateTime(info.ReadInt64());
											if ((info.ReadBoolean() == true))
											{
												m_CONVEYANCE_ID_NUMBER = null;
											}
											else
											{
												m_CONVEYANCE_ID_NUMBER = info.ReadString();
											}
											m_CONVEYANCE_ID_NUMBERIsNull = info.ReadBoolean();
											if ((info.ReadBoolean() == true))
											{
												m_CONVEYANCE_SCAC = null;
											}
											else
											{
												m_CONVEYANCE_SCAC = info.ReadString();
											}
											m_CONVEYANCE_SCACIsNull = info.ReadBoolean();
											if ((info.ReadBoolean() == true))
											{
												m_CONVEYANCE_TYPE_DESC = null;
											}
											else
											{
												m_CONVEYANCE_TYPE_DESC = info.ReadString();
											}
											m_CONVEYANCE_TYPE_DESCIsNull = info.ReadBoolean();
											if ((info.ReadBoolean() == true))
											{
												m_CARRIER_SCAC = null;
											}
											else
											{
												m_CARRIER_SCAC = info.ReadString();
											}
											m_CARRIER_SCACIsNull = info.ReadBoolean();
											if ((info.ReadBoolean() == true))
											{
												m_ALT_CARRIER_SCAC = null;
											}
											else
											{
												m_ALT_CARRIER_SCAC = info.ReadString();
											}
											m_ALT_CARRIER_SCACIsNull = info.ReadBoolean();
											m_ACTUAL_START_DATETIME = new System.DateTime(info.ReadInt64());
											m_ACTUAL_START_DATETIMEIsNull = info.ReadBoolean();
											m_ACTUAL_END_DATETIME = new System.DateTime(info.ReadInt64());
											m_ACTUAL_END_DATETIMEIsNull = info.ReadBoolean();
											m_REVISION_DATETIME = new System.DateTime(info.ReadInt64());
											if ((info.ReadBoolean() == true))
											{
												m_ROUTE_MGR1_NUMBER = null;
											}
											else
											{
												m_ROUTE_MGR1_NUMBER = info.ReadString();
											}
											m_ROUTE_MGR1_NUMBERIsNull = info.ReadBoolean();
											if ((info.ReadBoolean() == true))
											{
												m_ROUTE_MGR1_NAME = null;
											}
											else
											{
												m_ROUTE_MGR1_NAME = info.ReadString();
											}
											m_ROUTE_MGR1_NAMEIsNull = info.ReadBoolean();
											if ((info.ReadBoolean() == true))
											{
												m_ROUTE_MGR2_NUMBER = null;
											}
											else
											{
												m_ROUTE_MGR2_NUMBER = info.ReadString();
											}
											m_ROUTE_MGR2_NUMBERIsNull = info.ReadBoolean();
											if ((info.ReadBoolean() == true))
											{
												m_ROUTE_MGR2_NAME = null;
											}
											else
											{
												m_ROUTE_MGR2_NAME = info.ReadString();
											}
											m_ROUTE_MGR2_NAMEIsNull = info.ReadBoolean();
											if ((info.ReadBoolean() == true))
											{
												m_COST_CENTER_CODE = null;
											}
											else
											{
												m_COST_CENTER_CODE = info.ReadString();
											}
											m_START_ODOMETER_READING = decimal.Parse(info.ReadString(), System.Globalization.CultureInfo.InvariantCulture);
											m_START_ODOMETER_READINGIsNull = info.ReadBoolean();
											m_END_ODOMETER_READING = decimal.Parse(info.ReadString(), System.Globalization.CultureInfo.InvariantCulture);
											m_END_ODOMETER_READINGIsNull = info.ReadBoolean();
											m_DISTANCE_UOM_TYPE_ID = info.ReadInt32();
											// Outer reader for thirteen counts.
											info = reader;
											m_STOPS = null;
											m_ATTRIBUTES = null;
											m_REFERENCE_QUALIFIERS = null;
											m_SHIPPING_INSTRUCTION_TYPES = null;
											m_SHIPMENT_EX = null;
											m_DISCREPANCY_TYPES = null;
											m_DISCREPANCY_CODES = null;
											m_DISCREPANCY_TYPE_STATUS_CODE_ASSN = null;
											m_STOP_SURVEY_ASSNS = null;
											m_SURVEY_TEMPLATES = null;
											m_SHIPMENT_INSTRUCTIONS = null;
											m_SERVICE_REFERENCE_TYPES = null;
											m_TRIP_REFERENCES = null;
											int num_0 = info.ReadInt32();
											if ((num_0 >= 0))
											{
												m_STOPS = new Stop[num_0];
												for (int i_0 = 0; (i_0 < num_0); i_0 = (i_0 + 1))
												{
													m_STOPS[i_0] = Stop.Deserialize(info, serializationContext);
												}
											}
											int num_1 = info.ReadInt32();
											if ((num_1 >= 0))
											{
												m_ATTRIBUTES = new TripInstanceAttribute[num_1];
												for (int i_1 = 0; (i_1 < num_1); i_1 = (i_1 + 1))
												{
													m_ATTRIBUTES[i_1] = TripInstanceAttribute.Deserialize(info, serializationContext);
												}
											}
											int num_2 = info.ReadInt32();
											if ((num_2 >= 0))
											{
												m_REFERENCE_QUALIFIERS = new ReferenceNumberQualifier[num_2];
												for (int i_2 = 0; (i_2 < num_2); i_2 = (i_2 + 1))
												{
													m_REFERENCE_QUALIFIERS[i_2] = ReferenceNumberQualifier.Deserialize(info, serializationContext);
												}
											}
											int num_3 = info.ReadInt32();
											if ((num_3 >= 0))
											{
												m_SHIPPING_INSTRUCTION_TYPES = new ShippingInstructionType[num_3];
												for (int i_3 = 0; (i_3 < num_3); i_3 = (i_3 + 1))
												{
													m_SHIPPING_INSTRUCTION_TYPES[i_3] = ShippingInstructionType.Deserialize(info, serializationContext);
												}
											}
											int num_4 = info.ReadInt32();
											if ((num_4 >= 0))
											{
												m_SHIPMENT_EX = new ShipmentEx[num_4];
												for (int i_4 = 0; (i_4 < num_4); i_4 = (i_4 + 1))
												{
													m_SHIPMENT_EX[i_4] = ShipmentEx.Deserialize(info, serializationContext);
												}
											}
											int num_5 = info.ReadInt32();
											if ((num_5 >= 0))
											{
												m_DISCREPANCY_TYPES = new MBLDiscrepancyType[num_5];
												for (int i_5 = 0; (i_5 < num_5); i_5 = (i_5 + 1))
												{
													m_DISCREPANCY_TYPES[i_5] = MBLDiscrepancyType.Deserialize(info, serializationContext);
												}
											}
											int num_6 = info.ReadInt32();
											if ((num_6 >= 0))
											{
												m_DISCREPANCY_CODES = new MBLDiscrepancyStatusCode[num_6];
												for (int i_6 = 0; (i_6 < num_6); i_6 = (i_6 + 1))
												{
													m_DISCREPANCY_CODES[i_6] = MBLDiscrepancyStatusCode.Deserialize(info, serializationContext);
												}
											}
											int num_7 = info.ReadInt32();
											if ((num_7 >= 0))
											{
												m_DISCREPANCY_TYPE_STATUS_CODE_ASSN = new MBLDiscrepancyTypeStatusCodeAssn[num_7];
												for (int i_7 = 0; (i_7 < num_7); i_7 = (i_7 + 1))
												{
													m_DISCREPANCY_TYPE_STATUS_CODE_ASSN[i_7] = MBLDiscrepancyTypeStatusCodeAssn.Deserialize(info, serializationContext);
												}
											}
											int num_8 = info.ReadInt32();
											if ((num_8 >= 0))
											{
												m_STOP_SURVEY_ASSNS = new MBLStopSurveyDoc[num_8];
												for (int i_8 = 0; (i_8 < num_8); i_8 = (i_8 + 1))
												{
													m_STOP_SURVEY_ASSNS[i_8] = MBLStopSurveyDoc.Deserialize(info, serializationContext);
												}
											}
											int num_9 = info.ReadInt32();
											if ((num_9 >= 0))
											{
												m_SURVEY_TEMPLATES = new MBLSurveyTemplate[num_9];
												for (int i_9 = 0; (i_9 < num_9); i_9 = (i_9 + 1))
												{
													m_SURVEY_TEMPLATES[i_9] = MBLSurveyTemplate.Deserialize(info, serializationContext);
												}
											}
											int num_10 = info.ReadInt32();
											if ((num_10 >= 0))
											{
												m_SHIPMENT_INSTRUCTIONS = new ShipmentInstruction[num_10];
												for (int i_10 = 0; (i_10 < num_10); i_10 = (i_10 + 1))
												{
													m_SHIPMENT_INSTRUCTIONS[i_10] = ShipmentInstruction.Deserialize(info, serializationContext);
												}
											}
											int num_11 = info.ReadInt32();
											if ((num_11 >= 0))
											{
												m_SERVICE_REFERENCE_TYPES = new MBLServiceReferenceType[num_11];
												for (int i_11 = 0; (i_11 < num_11); i_11 = (i_11 + 1))
												{
													m_SERVICE_REFERENCE_TYPES[i_11] = MBLServiceReferenceType.Deserialize(info, serializationContext);
												}
											}
											// Trip references come after service reference types,
											// matching the writer's order.
											int num_12 = info.ReadInt32();
											if ((num_12 >= 0))
											{
												m_TRIP_REFERENCES = new MBLTripReference[num_12];
												for (int i_12 = 0; (i_12 < num_12); i_12 = (i_12 + 1))
												{
													m_TRIP_REFERENCES[i_12] = MBLTripReference.Deserialize(info, serializationContext);
												}
											}
										}
										else
										{
											// Adds the power unit SCAC and number, each with
											// marker and flag, after the distance unit. The arrays
											// are the same thirteen as 2.7.0.0.
											if ((version == "2.8.0.0"))
											{
												m_TRIP_INSTANCE_ID = info.ReadInt32();
												m_LANE_SET_ID = info.ReadInt32();
												if ((info.ReadBoolean() == true))
												{
													m_ROUTE_ID_NUMBER = null;
												}
												else
												{
													m_ROUTE_ID_NUMBER = info.ReadString();
												}
												if ((info.ReadBoolean() == true))
												{
													m_ROUTE_ID_NUMBER_ALIAS = null;
												}
												else
												{
													m_ROUTE_ID_NUMBER_ALIAS = info.ReadString();
												}
												m_ROUTE_ID_NUMBER_ALIASIsNull = info.ReadBoolean();
												m_ROUTE_TYPE_ID = info.ReadInt32();
												if ((info.ReadBoolean() == true))
												{
													m_ROUTE_TYPE = null;
												}
												else
												{
													m_ROUTE_TYPE = info.ReadString();
												}
												m_TRIP_NUMBER = info.ReadInt16();
												m_SCHED_START_DATETIME = new System.DateTime(info.ReadInt64());
												m_SCHED_END_DATETIME = new System.DateTime(info.ReadInt64());
												m_ROUTE_START_DATE = new System.DateTime(info.ReadInt64());
												if ((info.ReadBoolean() == true))
												{
													m_CONVEYANCE_ID_NUMBER = null;
												}
												else
												{
													m_CONVEYANCE_ID_NUMBER = info.ReadString();
												}
												m_CONVEYANCE_ID_NUMBERIsNull = info.ReadBoolean();
												if ((info.ReadBoolean() == true))
												{
													m_CONVEYANCE_SCAC = null;
												}
												else
												{
													m_CONVEYANCE_SCAC = info.ReadString();
												}
												m_CONVEYANCE_SCACIsNull = info.ReadBoolean();
												if ((info.ReadBoolean() == true))
												{
													m_CONVEYANCE_TYPE_DESC = null;
												}
												else
												{
													m_CONVEYANCE_TYPE_DESC = info.ReadString();
												}
												m_CONVEYANCE_TYPE_DESCIsNull = info.ReadBoolean();
												if ((info.ReadBoolean() == true))
												{
													m_CARRIER_SCAC = null;
												}
												else
												{
													m_CARRIER_SCAC = info.ReadString();
												}
												m_CARRIER_SCACIsNull = info.ReadBoolean();
												if ((info.ReadBoolean() == true))
												{
													m_ALT_CARRIER_SCAC = null;
												}
												else
												{
													m_ALT_CARRIER_SCAC = info.ReadString();
												}
												m_ALT_CARRIER_SCACIsNull = info.ReadBoolean();
												m_ACTUAL_START_DATETIME = new System.DateTime(info.ReadInt64());
												m_ACTUAL_START_DATETIMEIsNull = info.ReadBoolean();
												m_ACTUAL_END_DATETIME = new System.DateTime(info.ReadInt64());
												m_ACTUAL_END_DATETIMEIsNull = info.ReadBoolean();
												m_REVISION_DATETIME = new System.DateTime(info.ReadInt64());
												if ((info.ReadBoolean() == true))
												{
													m_ROUTE_MGR1_NUMBER = null;
												}
												else
												{
													m_ROUTE_MGR1_NUMBER = info.ReadString();
												}
												m_ROUTE_MGR1_NUMBERIsNull = info.ReadBoolean();
												if ((info.ReadBoolean() == true))
												{
													m_ROUTE_MGR1_NAME = null;
												}
												else
												{
													m_ROUTE_MGR1_NAME = info.ReadString();
												}
												m_ROUTE_MGR1_NAMEIsNull = info.ReadBoolean();
												if ((info.ReadBoolean() == true))
												{
													m_ROUTE_MGR2_NUMBER = null;
												}
												else
												{
													m_ROUTE_MGR2_NUMBER = info.ReadString();
												}
												m_ROUTE_MGR2_NUMBERIsNull = info.ReadBoolean();
												if ((info.ReadBoolean() == true))
												{
													m_ROUTE_MGR2_NAME = null;
												}
												else
												{
													m_ROUTE_MGR2_NAME = info.ReadString();
												}
												m_ROUTE_MGR2_NAMEIsNull = info.ReadBoolean();
												if ((info.ReadBoolean() == true))
												{
													m_COST_CENTER_CODE = null;
												}
												else
												{
													m_COST_CENTER_CODE = info.ReadString();
												}
												// The odometer block is unchanged from 2.6.0.0.
												m_START_ODOMETER_READING = decimal.Parse(info.ReadString(), System.Globalization.CultureInfo.InvariantCulture);
												m_START_ODOMETER_READINGIsNull = info.ReadBoolean();
												m_END_ODOMETER_READING = decimal.Parse(info.ReadString(), System.Globalization.CultureInfo.InvariantCulture);
												m_END_ODOMETER_READINGIsNull = info.ReadBoolean();
												m_DISTANCE_UOM_TYPE_ID = info.ReadInt32();
												// The power unit SCAC follows the same marker,
												// string, flag pattern as the carrier SCACs.
												if ((info.ReadBoolean() == true))
												{
													m_POWER_UNIT_SCAC = null;
												}
												else
												{
													m_POWER_UNIT_SCAC = info.ReadString();
												}
												m_POWER_UNIT_SCACIsNull = info.ReadBoolean();
												if ((info.ReadBoolean() == true))
												{
													m_POWER_UNIT_NUMBER = null;
												}
												else
												{
													m_POWER_UNIT_NUMBER = info.ReadString();
												}
												m_POWER_UNIT_NUMBERIsNull = info.ReadBoolean();
												// Outer reader for thirteen counts.
												info = reader;
												m_STOPS = null;
												m_ATTRIBUTES = null;
												m_REFERENCE_QUALIFIERS = null;
												m_SHIPPING_INSTRUCTION_TYPES = null;
												m_SHIPMENT_EX = null;
												m_DISCREPANCY_TYPES = null;
												m_DISCREPANCY_CODES = null;
												m_DISCREPANCY_TYPE_STATUS_CODE_ASSN = null;
												m_STOP_SURVEY_ASSNS = null;
												m_SURVEY_TEMPLATES = null;
												m_SHIPMENT_INSTRUCTIONS = null;
												m_SERVICE_REFERENCE_TYPES = null;
												m_TRIP_REFERENCES = null;
												int num_0 = info.ReadInt32();
												if ((num_0 >= 0))
												{
													m_STOPS = new Stop[num_0];
													for (int i_0 = 0; (i_0 < num_0); i_0 = (i_0 + 1))
													{
														m_STOPS[i_0] = Stop.Deserialize(info, serializationContext);
													}
												}
												int num_1 = info.ReadInt32();
												if ((num_1 >= 0))
												{
													m_ATTRIBUTES = new TripInstanceAttribute[num_1];
													for (int i_1 = 0; (i_1 < num_1); i_1 = (i_1 + 1))
													{
														m_ATTRIBUTES[i_1] = TripInstanceAttribute.Deserialize(info, serializationContext);
													}
												}
												int num_2 = info.ReadInt32();
												if ((num_2 >= 0))
												{
													m_REFERENCE_QUALIFIERS = new ReferenceNumberQualifier[num_2];
													for (int i_2 = 0; (i_2 < num_2); i_2 = (i_2 + 1))
													{
														m_REFERENCE_QUALIFIERS[i_2] = ReferenceNumberQualifier.Deserialize(info, serializationContext);
													}
												}
												int num_3 = info.ReadInt32();
												if ((num_3 >= 0))
												{
													m_SHIPPING_INSTRUCTION_TYPES = new ShippingInstructionType[num_3];
													for (int i_3 = 0; (i_3 < num_3); i_3 = (i_3 + 1))
													{
														m_SHIPPING_INSTRUCTION_TYPES[i_3] = ShippingInstructionType.Deserialize(info, serializationContext);
													}
												}
												int num_4 = info.ReadInt32();
												if ((num_4 >= 0))
												{
													m_SHIPMENT_EX = new ShipmentEx[num_4];
													for (int i_4 = 0; (i_4 < num_4); i_4 = (i_4 + 1))
													{
														m_SHIPMENT_EX[i_4] = ShipmentEx.Deserialize(info, serializationContext);
													}
												}
												int num_5 = info.ReadInt32();
												if ((num_5 >= 0))
												{
													m_DISCREPANCY_TYPES = new MBLDiscrepancyType[num_5];
													for (int i_5 = 0; (i_5 < num_5); i_5 = (i_5 + 1))
													{
														m_DISCREPANCY_TYPES[i_5] = MBLDiscrepancyType.Deserialize(info, serializationContext);
													}
												}
												int num_6 = info.ReadInt32();
												if ((num_6 >= 0))
												{
													m_DISCREPANCY_CODES = new MBLDiscrepancyStatusCode[num_6];
													for (int i_6 = 0; (i_6 < num_6); i_6 = (i_6 + 1))
													{
														m_DISCREPANCY_CODES[i_6] = MBLDiscrepancyStatusCode.Deserialize(info, serializationContext);
													}
												}
												int num_7 = info.ReadInt32();
												if ((num_7 >= 0))
												{
													m_DISCREPANCY_TYPE_STATUS_CODE_ASSN = new MBLDiscrepancyTypeStatusCodeAssn[num_7];
													for (int i_7 = 0; (i_7 < num_7); i_7 = (i_7 + 1))
													{
														m_DISCREPANCY_TYPE_STATUS_CODE_ASSN[i_7] = MBLDiscrepancyTypeStatusCodeAssn.Deserialize(info, serializationContext);
													}
												}
												int num_8 = info.ReadInt32();
												if ((num_8 >= 0))
												{
													m_STOP_SURVEY_ASSNS = new MBLStopSurveyDoc[num_8];
													for (int i_8 = 0; (i_8 < num_8); i_8 = (i_8 + 1))
													{
														m_STOP_SURVEY_ASSNS[i_8] = MBLStopSurveyDoc.Deserialize(info, serializationContext);
													}
												}
												int num_9 = info.ReadInt32();
												if ((num_9 >= 0))
												{
													m_SURVEY_TEMPLATES = new MBLSurveyTemplate[num_9];
													for (int i_9 = 0; (i_9 < num_9); i_9 = (i_9 + 1))
													{
														m_SURVEY_TEMPLATES[i_9] = MBLSurveyTemplate.Deserialize(info, serializationContext);
													}
												}
												int num_10 = info.ReadInt32();
												if ((num_10 >= 0))
												{
													m_SHIPMENT_INSTRUCTIONS = new ShipmentInstruction[num_10];
													for (int i_10 = 0; (i_10 < num_10); i_10 = (i_10 + 1))
													{
														m_SHIPMENT_INSTRUCTIONS[i_10] = ShipmentInstruction.Deserialize(info, serializationContext);
													}
												}
												int num_11 = info.ReadInt32();
												if ((num_11 >= 0))
												{
													m_SERVICE_REFERENCE_TYPES = new MBLServiceReferenceType[num_11];
													for (int i_11 = 0; (i_11 < num_11); i_11 = (i_11 + 1))
													{
														m_SERVICE_REFERENCE_TYPES[i_11] = MBLServiceReferenceType.Deserialize(info, serializationContext);
													}
												}
												int num_12 = info.ReadInt32();
												if ((num_12 >= 0))
												{
													m_TRIP_REFERENCES = new MBLTripReference[num_12];
													for (int i_12 = 0; (i_12 < num_12); i_12 = (i_12 + 1))
													{
														m_TRIP_REFERENCES[i_12] = MBLTripReference.Deserialize(info, serializationContext);
													}
												}
											}
											else
											{
												// The full current layout: POWER_UNIT_TYPE_ID and
												// its flag end the scalar block, and DATETIMES is
												// the fourteenth array.
												if ((version == "2.9.0.0"))
												{
													m_TRIP_INSTANCE_ID = info.ReadInt32();
													m_LANE_SET_ID = info.ReadInt32();
													if ((info.ReadBoolean() == true))
													{
														m_ROUTE_ID_NUMBER = null;
													}
													else
													{
														m_ROUTE_ID_NUMBER = info.ReadString();
													}
													if ((info.ReadBoolean() == true))
													{
														m_ROUTE_ID_NUMBER_ALIAS = null;
													}
													else
													{
														m_ROUTE_ID_NUMBER_ALIAS = info.ReadString();
													}
													m_ROUTE_ID_NUMBER_ALIASIsNull = info.ReadBoolean();
													m_ROUTE_TYPE_ID = info.ReadInt32();
													if ((info.ReadBoolean() == true))
													{
														m_ROUTE_TYPE = null;
													}
													else
													{
														m_ROUTE_TYPE = info.ReadString();
													}
													m_TRIP_NUMBER = info.ReadInt16();
													m_SCHED_START_DATETIME = new System.DateTime(info.ReadInt64());
													m_SCHED_END_DATETIME = new System.DateTime(info.ReadInt64());
													m_ROUTE_START_DATE = new System.DateTime(info.ReadInt64());
													if ((info.ReadBoolean() == true))
													{
														m_CONVEYANCE_ID_NUMBER = null;
													}
													else
													{
														m_CONVEYANCE_ID_NUMBER = info.ReadString();
													}
													m_CONVEYANCE_ID_NUMBERIsNull = info.ReadBoolean();
													if ((info.ReadBoolean() == true))
													{
														m_CONVEYANCE_SCAC = null;
													}
													else
													{
														m_CONVEYANCE_SCAC = info.ReadString();
													}
													m_CONVEYANCE_SCACIsNull = info.ReadBoolean();
													if ((info.ReadBoolean() == true))
													{
														m_CONVEYANCE_TYPE_DESC = null;
													}
													else
													{
														m_CONVEYANCE_TYPE_DESC = info.ReadString();
													}
													m_CONVEYANCE_TYPE_DESCIsNull = info.ReadBoolean();
													if ((info.ReadBoolean() == true))
													{
														m_CARRIER_SCAC = null;
													}
													else
													{
														m_CARRIER_SCAC = info.ReadString();
													}
													m_CARRIER_SCACIsNull = info.ReadBoolean();
													if ((info.ReadBoolean() == true))
													{
														m_ALT_CARRIER_SCAC = null;
													}
													else
													{
														m_ALT_CARRIER_SCAC = info.ReadString();
													}
													m_ALT_CARRIER_SCACIsNull = info.ReadBoolean();
													m_ACTUAL_START_DATETIME = new System.DateTime(info.ReadInt64());
													m_ACTUAL_START_DATETIMEIsNull = info.ReadBoolean();
													m_ACTUAL_END_DATETIME = new System.DateTime(info.ReadInt64());
													m_ACTUAL_END_DATETIMEIsNull = info.ReadBoolean();
													m_REVISION_DATETIME = new System.DateTime(info.ReadInt64());
													if ((info.ReadBoolean() == true))
													{
														m_ROUTE_MGR1_NUMBER = null;
													}
													else
													{
														m_ROUTE_MGR1_NUMBER = info.ReadString();
													}
													m_ROUTE_MGR1_NUMBERIsNull = info.ReadBoolean();
													if ((info.ReadBoolean() == true))
													{
														m_ROUTE_MGR1_NAME = null;
													}
													else
													{
														m_ROUTE_MGR1_NAME = info.ReadString();
													}
													m_ROUTE_MGR1_NAMEIsNull = info.ReadBoolean();
													if ((info.ReadBoolean() == true))
													{
														m_ROUTE_MGR2_NUMBER = null;
													}
													else
													{
														m_ROUTE_MGR2_NUMBER = info.ReadString();
													}
													m_ROUTE_MGR2_NUMBERIsNull = info.ReadBoolean();
													if ((info.ReadBoolean() == true))
													{
														m_ROUTE_MGR2_NAME = null;
													}
													else
													{
														m_ROUTE_MGR2_NAME = info.ReadString();
													}
													m_ROUTE_MGR2_NAMEIsNull = info.ReadBoolean();
													if ((info.ReadBoolean() == true))
													{
														m_COST_CENTER_CODE = null;
													}
													else
													{
														m_COST_CENTER_CODE = info.ReadString();
													}
													m_START_ODOMETER_READING = decimal.Parse(info.ReadString(), System.Globalization.CultureInfo.InvariantCulture);
													m_START_ODOMETER_READINGIsNull = info.ReadBoolean();
													m_END_ODOMETER_READING = decimal.Parse(info.ReadString(), System.Globalization.CultureInfo.InvariantCulture);
													m_END_ODOMETER_READINGIsNull = info.ReadBoolean();
													m_DISTANCE_UOM_TYPE_ID = info.ReadInt32();
													if ((info.ReadBoolean() == true))
													{
														m_POWER_UNIT_SCAC = null;
													}
													else
													{
														m_POWER_UNIT_SCAC = info.ReadString();
													}
													m_POWER_UNIT_SCACIsNull = info.ReadBoolean();
													if ((info.ReadBoolean() == true))
													{
														m_POWER_UNIT_NUMBER = null;
													}
													else
													{
														m_POWER_UNIT_NUMBER = info.ReadString();
													}
													m_POWER_UNIT_NUMBERIsNull = info.ReadBoolean();
													// A 4-byte type id followed by its flag byte. It is
													// the last value the writer puts into the scalar
													// block.
													m_POWER_UNIT_TYPE_ID = info.ReadInt32();
													m_POWER_UNIT_TYPE_IDIsNull = info.ReadBoolean();
													// Outer reader for all fourteen counts.
													info = reader;
													m_STOPS = null;
													m_ATTRIBUTES = null;
													m_REFERENCE_QUALIFIERS = null;
													m_SHIPPING_INSTRUCTION_TYPES = null;
													m_SHIPMENT_EX = null;
													m_DISCREPANCY_TYPES = null;
													m_DISCREPANCY_CODES = null;
													m_DISCREPANCY_TYPE_STATUS_CODE_ASSN = null;
													m_STOP_SURVEY_ASSNS = null;
													m_SURVEY_TEMPLATES = null;
													m_SHIPMENT_INSTRUCTIONS = null;
													m_SERVICE_REFERENCE_TYPES = null;
													m_TRIP_REFERENCES = null;
													m_DATETIMES = null;
													int num_0 = info.ReadInt32();
													if ((num_0 >= 0))
													{
														m_STOPS = new Stop[num_0];
														for (int i_0 = 0; (i_0 < num_0); i_0 = (i_0 + 1))
														{
															m_STOPS[i_0] = Stop.Deserialize(info, serializationContext);
														}
													}
													int num_1 = info.ReadInt32();
													if ((num_1 >= 0))
													{
														m_ATTRIBUTES = new TripInstanceAttribute[num_1];
														for (int i_1 = 0; (i_1 < num_1); i_1 = (i_1 + 1))
														{
															m_ATTRIBUTES[i_1] = TripInstanceAttribute.Deserialize(info, serializationContext);
														}
													}
													int num_2 = info.ReadInt32();
													if ((num_2 >= 0))
													{
														m_REFERENCE_QUALIFIERS = new ReferenceNumberQualifier[num_2];
														for (int i_2 = 0; (i_2 < num_2); i_2 = (i_2 + 1))
														{
															m_REFERENCE_QUALIFIERS[i_2] = ReferenceNumberQualifier.Deserialize(info, serializationContext);
														}
													}
													int num_3 = info.ReadInt32();
													if ((num_3 >= 0))
													{
														m_SHIPPING_INSTRUCTION_TYPES = new ShippingInstructionType[num_3];
														for (int i_3 = 0; (i_3 < num_3); i_3 = (i_3 + 1))
														{
															m_SHIPPING_INSTRUCTION_TYPES[i_3] = ShippingInstructionType.Deserialize(info, serializationContext);
														}
													}
													int num_4 = info.ReadInt32();
													if ((num_4 >= 0))
													{
														m_SHIPMENT_EX = new ShipmentEx[num_4];
														for (int i_4 = 0; (i_4 < num_4); i_4 = (i_4 + 1))
														{
															m_SHIPMENT_EX[i_4] = ShipmentEx.Deserialize(info, serializationContext);
														}
													}
													int num_5 = info.ReadInt32();
													if ((num_5 >= 0))
													{
														m_DISCREPANCY_TYPES = new MBLDiscrepancyType[num_5];
														for (int i_5 = 0; (i_5 < num_5); i_5 = (i_5 + 1))
														{
															m_DISCREPANCY_TYPES[i_5] = MBLDiscrepancyType.Deserialize(info, serializationContext);
														}
													}
													int num_6 = info.ReadInt32();
													if ((num_6 >= 0))
													{
														m_DISCREPANCY_CODES = new MBLDiscrepancyStatusCode[num_6];
														for (int i_6 = 0; (i_6 < num_6); i_6 = (i_6 + 1))
														{
															m_DISCREPANCY_CODES[i_6] = MBLDiscrepancyStatusCode.Deserialize(info, serializationContext);
														}
													}
													int num_7 = info.ReadInt32();
													if ((num_7 >= 0))
													{
														m_DISCREPANCY_TYPE_STATUS_CODE_ASSN = new MBLDiscrepancyTypeStatusCodeAssn[num_7];
														for (int i_7 = 0; (i_7 < num_7); i_7 = (i_7 + 1))
														{
															m_DISCREPANCY_TYPE_STATUS_CODE_ASSN[i_7] = MBLDiscrepancyTypeStatusCodeAssn.Deserialize(info, serializationContext);
														}
													}
													int num_8 = info.ReadInt32();
													if ((num_8 >= 0))
													{
														m_STOP_SURVEY_ASSNS = new MBLStopSurveyDoc[num_8];
														for (int i_8 = 0; (i_8 < num_8); i_8 = (i_8 + 1))
														{
															m_STOP_SURVEY_ASSNS[i_8] = MBLStopSurveyDoc.Deserialize(info, serializationContext);
														}
													}
													int num_9 = info.ReadInt32();
													if ((num_9 >= 0))
													{
														m_SURVEY_TEMPLATES = new MBLSurveyTemplate[num_9];
														for (int i_9 = 0; (i_9 < num_9); i_9 = (i_9 + 1))
														{
															m_SURVEY_TEMPLATES[i_9] = MBLSurveyTemplate.Deserialize(info, serializationContext);
														}
													}
													int num_10 = info.ReadInt32();
													if ((num_10 >= 0))
													{
														m_SHIPMENT_INSTRUCTIONS = new ShipmentInstruction[num_10];
														for (int i_10 = 0; (i_10 < num_10); i_10 = (i_10 + 1))
														{
															m_SHIPMENT_INSTRUCTIONS[i_10] = ShipmentInstruction.Deserialize(info, serializationContext);
														}
													}
													int num_11 = info.ReadInt32();
													if ((num_11 >= 0))
													{
														m_SERVICE_REFERENCE_TYPES = new MBLServiceReferenceType[num_11];
														for (int i_11 = 0; (i_11 < num_11); i_11 = (i_11 + 1))
														{
															m_SERVICE_REFERENCE_TYPES[i_11] = MBLServiceReferenceType.Deserialize(info, serializationContext);
														}
													}
													int num_12 = info.ReadInt32();
													if ((num_12 >= 0))
													{
														m_TRIP_REFERENCES = new MBLTripReference[num_12];
														for (int i_12 = 0; (i_12 < num_12); i_12 = (i_12 + 1))
														{
															m_TRIP_REFERENCES[i_12] = MBLTripReference.Deserialize(info, serializationContext);
														}
													}
													// DATETIMES is the final array and ends the frame.
													int num_13 = info.ReadInt32();
													if ((num_13 >= 0))
													{
														m_DATETIMES = new MBLTripDatetime[num_13];
														for (int i_13 = 0; (i_13 < num_13); i_13 = (i_13 + 1))
														{
															m_DATETIMES[i_13] = MBLTripDatetime.Deserialize(info, serializationContext);
														}
													}
												}
												else
												{
													m_TRIP_INSTANCE_ID = info.ReadInt32();
													m_LANE_SET_ID = info.ReadInt32();
													if ((info.ReadBoolean() == true))
													{
														m_ROUTE_ID_NUMBER = null;
													}
													else
													{
														m_ROUTE_ID_NUMBER = info.ReadString();
													}
													if ((info.ReadBoolean() == true))
													{
														m_ROUTE_ID_NUMBER_ALIAS = null;
													}
													else
													{
														m_ROUTE_ID_NUMBER_ALIAS = info.ReadString();
													}
													m_ROUTE_ID_NUMBER_ALIASIsNull = info.ReadBoolean();
													m_ROUTE_TYPE_ID = info.ReadInt32();
													if ((info.ReadBoolean() == true))
													{
														m_ROUTE_TYPE = null;
													}
													else
													{
														m_ROUTE_TYPE = info.ReadString();
													}
													m_TRIP_NUMBER = info.ReadInt16();
													m_SCHED_START_DATETIME = new System.DateTime(info.ReadInt64());
													m_SCHED_END_DATETIME = new System.DateTime(info.ReadInt64());
													m_ROUTE_START_DATE = new System.DateTime(info.ReadInt64());
													if ((info.ReadBoolean() == true))
													{
														m_CONVEYANCE_ID_NUMBER = null;
													}
													else
													{
														m_CONVEYANCE_ID_NUMBER = info.ReadString();
													}
													m_CONVEYANCE_ID_NUMBERIsNull = info.ReadBoolean();
													if ((info.ReadBoolean() == true))
													{
														m_CONVEYANCE_SCAC = null;
													}
													else
													{
														m_CONVEYANCE_SCAC = info.ReadString();
													}
													m_CONVEYANCE_SCACIsNull = info.ReadBoolean();
													if ((info.ReadBoolean() == true))
													{
														m_CONVEYANCE_TYPE_DESC = null;
													}
													else
													{
														m_CONVEYANCE_TYPE_DESC = info.ReadString();
													}
													m_CONVEYANCE_TYPE_DESCIsNull = info.ReadBoolean();
													if ((info.ReadBoolean() == true))
													{
														m_CARRIER_SCAC = null;
													}
													else
													{
														m_CARRIER_SCAC = info.ReadString();
													}
													m_CARRIER_SCACIsNull = info.ReadBoolean();
													if ((info.ReadBoolean() == true))
													{
														m_ALT_CARRIER_SCAC = null;
													}
													else
													{
														m_ALT_CARRIER_SCAC = info.ReadString();
													}
													m_ALT_CARRIER_SCACIsNull = info.ReadBoolean();
													m_ACTUAL_START_DATETIME = new System.DateTime(info.ReadInt64());
													m_ACTUAL_START_DATETIMEIsNull = info.ReadBoolean();
													m_ACTUAL_END_DATETIME = new System.DateTime(info.ReadInt64());
													m_ACTUAL_END_DATETIMEIsNull = info.ReadBoolean();
													m_REVISION_DATETIME = new System.DateTime(info.ReadInt64());
													if ((info.ReadBoolean() == true))
													{
														m_ROUTE_MGR1_NUMBER = null;
													}
													else
													{
														m_ROUTE_MGR1_NUMBER = info.ReadString();
													}
													m_ROUTE_MGR1_NUMBERIsNull = info.ReadBoolean();
													if ((info.ReadBoolean() == true))
													{
														m_ROUTE_MGR1_NAME = null;
													}
													else
													{
														m_ROUTE_MGR1_NAME = info.ReadString();
													}
													m_ROUTE_MGR1_NAMEIsNull = info.ReadBoolean();
													if ((info.ReadBoolean() == true))
													{
														m_ROUTE_MGR2_NUMBER = null;
													}
													else
													{
														m_ROUTE_MGR2_NUMBER = info.ReadString();
													}
													m_ROUTE_MGR2_NUMBERIsNull = info.ReadBoolean();
													if ((info.ReadBoolean() == true))
													{
														m_ROUTE_MGR2_NAME = null;
													}
													else
													{
														m_ROUTE_MGR2_NAME = info.ReadString();
													}
													m_ROUTE_MGR2_NAMEIsNull = info.ReadBoolean();
													if ((info.ReadBoolean() == true))
													{
														m_COST_CENTER_CODE = null;
													}
													else
													{
														m_COST_CENTER_CODE = info.ReadString();
													}
													// Odometer text is parsed with the invariant
													// culture, matching the "0.################" format
													// the writer uses.
													m_START_ODOMETER_READING = decimal.Parse(info.ReadString(), System.Globalization.CultureInfo.InvariantCulture);
													m_START_ODOMETER_READINGIsNull = info.ReadBoolean();
													m_END_ODOMETER_READING = decimal.Parse(info.ReadString(), System.Globalization.CultureInfo.InvariantCulture);
													m_END_ODOMETER_READINGIsNull = info.ReadBoolean();
													m_DISTANCE_UOM_TYPE_ID = info.ReadInt32();
													if ((info.ReadBoolean() == true))
													{
														m_POWER_UNIT_SCAC = null;
													}
													else
													{
														m_POWER_UNIT_SCAC = info.ReadString();
													}
													m_POWER_UNIT_SCACIsNull = info.ReadBoolean();
													if ((info.ReadBoolean() == true))
													{
														m_POWER_UNIT_NUMBER = null;
													}
													else
													{
														m_POWER_UNIT_NUMBER = info.ReadString();
													}
													m_POWER_UNIT_NUMBERIsNull = info.ReadBoolean();
													// Last scalar pair of the current layout, matching
													// the final writes in Serialize.
													m_POWER_UNIT_TYPE_ID = info.ReadInt32();
													m_POWER_UNIT_TYPE_IDIsNull = info.ReadBoolean();
													// Outer reader for the fourteen array counts, in the
													// writer's order.
													info = reader;
													m_STOPS = null;
													m_ATTRIBUTES = null;
													m_REFERENCE_QUALIFIERS = null;
													m_SHIPPING_INSTRUCTION_TYPES = null;
													m_SHIPMENT_EX = null;
													m_DISCREPANCY_TYPES = null;
													m_DISCREPANCY_CODES = null;
													m_DISCREPANCY_TYPE_STATUS_CODE_ASSN = null;
													m_STOP_SURVEY_ASSNS = null;
													m_SURVEY_TEMPLATES = null;
													m_SHIPMENT_INSTRUCTIONS = null;
													m_SERVICE_REFERENCE_TYPES = null;
													m_TRIP_REFERENCES = null;
													m_DATETIMES = null;
													// STOPS count first, as in every version.
													int num_0 = info.ReadInt32();
													if ((num_0 >= 0))
													{
														m_STOPS = new Stop[num_0];
														for (int i_0 = 0; (i_0 < num_0); i_0 = (i_0 + 1))
														{
															m_STOPS[i_0] = Stop.Deserialize(info, serializationContext);
														}
													}
													int num_1 = info.ReadInt32();
													if ((num_1 >= 0))
													{
														m_ATTRIBUTES = new TripInstanceAttribute[num_1];
														for (int i_1 = 0; (i_1 < num_1); i_1 = (i_1 + 1))
														{
															m_ATTRIBUTES[i_1] = TripInstanceAttribute.Deserialize(info, serializationContext);
														}
													}
													int num_2 = info.ReadInt32();
													if ((num_2 >= 0))
													{
														m_REFERENCE_QUALIFIERS = new ReferenceNumberQualifier[num_2];
														for (int i_2 = 0; (i_2 < num_2); i_2 = (i_2 + 1))
														{
															m_REFERENCE_QUALIFIERS[i_2] = ReferenceNumberQualifier.Deserialize(info, serializationContext);
														}
													}
													int num_3 = info.ReadInt32();
													if ((num_3 >= 0))
													{
														m_SHIPPING_INSTRUCTION_TYPES = new ShippingInstructionType[num_3];
														for (int i_3 = 0; (i_3 < num_3); i_3 = (i_3 + 1))
														{
															m_SHIPPING_INSTRUCTION_TYPES[i_3] = ShippingInstructionType.Deserialize(info, serializationContext);
														}
													}
													int num_4 = info.ReadInt32();
													if ((num_4 >= 0))
													{
														m_SHIPMENT_EX = new ShipmentEx[num_4];
														for (int i_4 = 0; (i_4 < num_4); i_4 = (i_4 + 1))
														{
															m_SHIPMENT_EX[i_4] = ShipmentEx.Deserialize(info, serializationContext);
														}
													}
													int num_5 = info.ReadInt32();
													if ((num_5 >= 0))
													{
														m_DISCREPANCY_TYPES = new MBLDiscrepancyType[num_5];
														for (int i_5 = 0; (i_5 < num_5); i_5 = (i_5 + 1))
														{
															m_DISCREPANCY_TYPES[i_5] = MBLDiscrepancyType.Deserialize(info, serializationContext);
														}
													}
													int num_6 = info.ReadInt32();
													if ((num_6 >= 0))
													{
														m_DISCREPANCY_CODES = new MBLDiscrepancyStatusCode[num_6];
														for (int i_6 = 0; (i_6 < num_6); i_6 = (i_6 + 1))
														{
															m_DISCREPANCY_CODES[i_6] = MBLDiscrepancyStatusCode.Deserialize(info, serializationContext);
														}
													}
													int num_7 = info.ReadInt32();
													if ((num_7 >= 0))
													{
														m_DISCREPANCY_TYPE_STATUS_CODE_ASSN = new MBLDiscrepancyTypeStatusCodeAssn[num_7];
														for (int i_7 = 0; (i_7 < num_7); i_7 = (i_7 + 1))
														{
															m_DISCREPANCY_TYPE_STATUS_CODE_ASSN[i_7] = MBLDiscrepancyTypeStatusCodeAssn.Deserialize(info, serializationContext);
														}
													}
													int num_8 = info.ReadInt32();
													if ((num_8 >= 0))
													{
														m_STOP_SURVEY_ASSNS = new MBLStopSurveyDoc[num_8];
														for (int i_8 = 0; (i_8 < num_8); i_8 = (i_8 + 1))
														{
															m_STOP_SURVEY_ASSNS[i_8] = MBLStopSurveyDoc.Deserialize(info, serializationContext);
														}
													}
													int num_9 = info.ReadInt32();
													if ((num_9 >= 0))
													{
														m_SURVEY_TEMPLATES = new MBLSurveyTemplate[num_9];
														for (int i_9 = 0; (i_9 < num_9); i_9 = (i_9 + 1))
														{
															m_SURVEY_TEMPLATES[i_9] = MBLSurveyTemplate.Deserialize(info, serializationContext);
														}
													}
													int num_10 = info.ReadInt32();
													if ((num_10 >= 0))
													{
														m_SHIPMENT_INSTRUCTIONS = new ShipmentInstruction[num_10];
														for (int i_10 = 0; (i_10 < num_10); i_10 = (i_10 + 1))
														{
															m_SHIPMENT_INSTRUCTIONS[i_10] = ShipmentInstruction.Deserialize(info, serializationContext);
														}
													}
													int num_11 = info.ReadInt32();
													if ((num_11 >= 0))
													{
														m_SERVICE_REFERENCE_TYPES = new MBLServiceReferenceType[num_11];
														for (int i_11 = 0; (i_11 < num_11); i_11 = (i_11 + 1))
														{
															m_SERVICE_REFERENCE_TYPES[i_11] = MBLServiceReferenceType.Deserialize(info, serializationContext);
														}
													}
													int num_12 = info.ReadInt32();
													if ((num_12 >= 0))
													{
														m_TRIP_REFERENCES = new MBLTripReference[num_12];
														for (int i_12 = 0; (i_12 < num_12); i_12 = (i_12 + 1))
														{
															m_TRIP_REFERENCES[i_12] = MBLTripReference.Deserialize(info, serializationContext);
														}
													}
													// The DATETIMES count, the final value of the frame.
													int num_13 = info.ReadInt32();
													if ((num_13 >= 0))
													{
														m_DATETIMES = new MBLTripDatetime[num_13];
														for (int i_13 = 0; (i_13 < num_13); i_13 = (i_13 + 1))
														{
															// Date rows are read with the shared context. After
															// the loop the reader sits at the end of this trip's
															// frame.
															m_DATETIMES[i_13] = MBLTripDatetime.Deserialize(info, serializationContext);
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		#endregion
		
		#region ISerializable Implementation Methods
		/// <summary>
		/// Sets the provided <see cref="PELVAVIO.Common.CompactFramework.SerializationInfo"/>
		/// object with the information necessary to serialize this object.
		/// </summary>
		/// <param name="info">The <see cref="PELVAVIO.Common.CompactFramework.SerializationInfo"/>
		/// object to populate with serialization data.</param>
		/// <param name="context">The destination of the serialized stream.</param>
		public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			// Builds the stored bytes in memory with a fresh context, so ids are numbered for this
			// trip's graph alone.
			System.IO.MemoryStream dataStream = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(dataStream, new System.Text.UTF8Encoding(false, true));
			// The nested call writes a 4-byte frame length and then the frame. The deserializing
			// constructor expects exactly that.
			this.Serialize(writer, new PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext());
			// Flush before ToArray so that no bytes still buffered in the writer are lost.
			writer.Flush();
			// The byte array is stored under "data", the key the deserializing constructor reads.
			info.AddValue("data", dataStream.ToArray(), typeof(byte[]));
		}
		
		/// <summary>
		/// Serializes the DomainObject to the given 
		/// <see cref="System.IO.BinaryWriter"/>.
		/// </summary>
		/// <param name="info">The <see cref="System.IO.BinaryWriter"/> to which to serialize the data.</param>
		public void Serialize(System.IO.BinaryWriter info)
		{
			System.IO.MemoryStream dataStream = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(dataStream, new System.Text.UTF8Encoding(false, true));
			// Serializes with a new context, so this call never shares ids with other objects
			// written to the same stream.
			this.Serialize(writer, new PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext());
			writer.Flush();
			// BinaryWriter.Write(byte[]) adds no length of its own. The buffer already starts with
			// the frame length from the call above, which is what Deserialize(BinaryReader) reads
			// first.
			info.Write(dataStream.ToArray());
		}
		
		/// <summary>
		/// Serializes the DomainObject to the given 
		/// <see cref="System.IO.BinaryWriter"/>.
		/// </summary>
		/// <param name="info">The <see cref="System.IO.BinaryWriter"/> to which to serialize the object.</param>
		/// <param name="serializationContext">The <see cref="PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext"/> for this serialization operation.</param>
		public void Serialize(System.IO.BinaryWriter info, PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
		{
			// Check If Object Already Serialized - Serialize The Reference
			System.Nullable<uint> objectId = serializationContext.GetObjectId(this);
			// Every frame, whether a full object or a back-reference, is built in a local buffer
			// first so that its byte length can be written ahead of it.
			System.IO.MemoryStream dataStream = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(dataStream, new System.Text.UTF8Encoding(false, true));
			// An object this context has already seen is written as its id alone.
			if (objectId.HasValue)
			{
				// Nullable<uint>.Value is written as 4 bytes, so a back-reference frame is a
				// length of 4 followed by the 4-byte id.
				writer.Write(objectId.Value);
				writer.Flush();
				byte[] data = dataStream.ToArray();
				// Length first, then the bytes. The static Deserialize relies on this to read the
				// frame as one unit.
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
			}
			else
			{
				// Select Next Object Id To Use
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				// The unnumbered line above registered this trip under the current ObjectIndex,
				// and the post-increment writes that same value. If ObjectIndex is 7, the trip
				// becomes id 7, 7 is written, and the next new object gets 8. Because registration
				// comes before the children are written, a child pointing back to the trip finds
				// id 7 already taken by it.
				writer.Write(serializationContext.ObjectIndex++);
				
				// Serialize Object To Stream
				System.IO.MemoryStream objectDataStream = new System.IO.MemoryStream();
				// Scalars go into their own buffer so their total length can precede them, which
				// lets a reader skip scalars it does not know.
				System.IO.BinaryWriter objectWriter = new System.IO.BinaryWriter(objectDataStream, new System.Text.UTF8Encoding(false, true));
				objectWriter.Write(this.Version); // 2.10.0.0 Header
				// Both ids are written as raw 4-byte values, including the Int32.MinValue unset
				// marker.
				objectWriter.Write(m_TRIP_INSTANCE_ID);
				objectWriter.Write(m_LANE_SET_ID);
				// The marker is true for null. The string follows only when it is false, as a
				// length-prefixed UTF-8 value.
				objectWriter.Write((m_ROUTE_ID_NUMBER == null)); // INULL 0
				if ((m_ROUTE_ID_NUMBER != null))
				{
					objectWriter.Write(m_ROUTE_ID_NUMBER);
				}
				objectWriter.Write((m_ROUTE_ID_NUMBER_ALIAS == null)); // INULL 1
				if ((m_ROUTE_ID_NUMBER_ALIAS != null))
				{
					objectWriter.Write(m_ROUTE_ID_NUMBER_ALIAS);
				}
				// The flag is written separately from the marker, so a null alias with flag false
				// is stored exactly that way.
				objectWriter.Write(m_ROUTE_ID_NUMBER_ALIASIsNull); // NUNULL 0
				// The route type id goes between the alias flag and the ROUTE_TYPE marker, the
				// same position every reader branch expects.
				objectWriter.Write(m_ROUTE_TYPE_ID);
				objectWriter.Write((m_ROUTE_TYPE == null)); // INULL 2
				if ((m_ROUTE_TYPE != null))
				{
					objectWriter.Write(m_ROUTE_TYPE);
				}
				// Two bytes.
				objectWriter.Write(m_TRIP_NUMBER);
				// Only the ticks are stored, not DateTime.Kind. DateTime.MinValue is written as 0.
				objectWriter.Write(m_SCHED_START_DATETIME.Ticks);
				objectWriter.Write(m_SCHED_END_DATETIME.Ticks);
				objectWriter.Write(m_ROUTE_START_DATE.Ticks);
				objectWriter.Write((m_CONVEYANCE_ID_NUMBER == null)); // INULL 3
				if ((m_CONVEYANCE_ID_NUMBER != null))
				{
					objectWriter.Write(m_CONVEYANCE_ID_NUMBER);
				}
				objectWriter.Write(m_CONVEYANCE_ID_NUMBERIsNull); // NUNULL 1
				objectWriter.Write((m_CONVEYANCE_SCAC == null)); // INULL 4
				if ((m_CONVEYANCE_SCAC != null))
				{
					objectWriter.Write(m_CONVEYANCE_SCAC);
				}
				objectWriter.Write(m_CONVEYANCE_SCACIsNull); // NUNULL 2
				objectWriter.Write((m_CONVEYANCE_TYPE_DESC == null)); // INULL 5
				if ((m_CONVEYANCE_TYPE_DESC != null))
				{
					objectWriter.Write(m_CONVEYANCE_TYPE_DESC);
				}
				objectWriter.Write(m_CONVEYANCE_TYPE_DESCIsNull); // NUNULL 3
				objectWriter.Write((m_CARRIER_SCAC == null)); // INULL 6
				if ((m_CARRIER_SCAC != null))
				{
					objectWriter.Write(m_CARRIER_SCAC);
				}
				objectWriter.Write(m_CARRIER_SCACIsNull); // NUNULL 4
				objectWriter.Write((m_ALT_CARRIER_SCAC == null)); // INULL 7
				if ((m_ALT_CARRIER_SCAC != null))
				{
					objectWriter.Write(m_ALT_CARRIER_SCAC);
				}
				objectWriter.Write(m_ALT_CARRIER_SCACIsNull); // NUNULL 5
				// The ticks are written even when ACTUAL_START_DATETIMEIsNull is true, so readers
				// always consume 8 bytes before the flag.
				objectWriter.Write(m_ACTUAL_START_DATETIME.Ticks);
				objectWriter.Write(m_ACTUAL_START_DATETIMEIsNull); // NUNULL 6
				objectWriter.Write(m_ACTUAL_END_DATETIME.Ticks);
				objectWriter.Write(m_ACTUAL_END_DATETIMEIsNull); // NUNULL 7
				// The revision time has no flag, so only its ticks are written.
				objectWriter.Write(m_REVISION_DATETIME.Ticks);
				objectWriter.Write((m_ROUTE_MGR1_NUMBER == null)); // INULL 8
				if ((m_ROUTE_MGR1_NUMBER != null))
				{
					objectWriter.Write(m_ROUTE_MGR1_NUMBER);
				}
				objectWriter.Write(m_ROUTE_MGR1_NUMBERIsNull); // NUNULL 8
				objectWriter.Write((m_ROUTE_MGR1_NAME == null)); // INULL 9
				if ((m_ROUTE_MGR1_NAME != null))
				{
					objectWriter.Write(m_ROUTE_MGR1_NAME);
				}
				objectWriter.Write(m_ROUTE_MGR1_NAMEIsNull); // NUNULL 9
				objectWriter.Write((m_ROUTE_MGR2_NUMBER == null)); // INULL 10
				if ((m_ROUTE_MGR2_NUMBER != null))
				{
					objectWriter.Write(m_ROUTE_MGR2_NUMBER);
				}
				objectWriter.Write(m_ROUTE_MGR2_NUMBERIsNull); // NUNULL 10
				objectWriter.Write((m_ROUTE_MGR2_NAME == null)); // INULL 11
				if ((m_ROUTE_MGR2_NAME != null))
				{
					objectWriter.Write(m_ROUTE_MGR2_NAME);
				}
				objectWriter.Write(m_ROUTE_MGR2_NAMEIsNull); // NUNULL 11
				// COST_CENTER_CODE has a marker but no flag. It was the last scalar before
				// 2.6.0.0.
				objectWriter.Write((m_COST_CENTER_CODE == null)); // INULL 12
				if ((m_COST_CENTER_CODE != null))
				{
					objectWriter.Write(m_COST_CENTER_CODE);
				}
				// The format keeps up to 16 fraction digits and drops trailing zeros. For example,
				// 1234.50m is written as "1234.5" and 100.00m as "100", while decimal.MinValue
				// becomes "-79228162514264337593543950335". Readers get the value back but not its
				// original scale.
				objectWriter.Write(m_START_ODOMETER_READING.ToString("0.################", System.Globalization.CultureInfo.InvariantCulture));
				objectWriter.Write(m_START_ODOMETER_READINGIsNull); // NUNULL 12
				// Same format as the start reading, followed by its flag.
				objectWriter.Write(m_END_ODOMETER_READING.ToString("0.################", System.Globalization.CultureInfo.InvariantCulture));
				objectWriter.Write(m_END_ODOMETER_READINGIsNull); // NUNULL 13
				objectWriter.Write(m_DISTANCE_UOM_TYPE_ID);
				objectWriter.Write((m_POWER_UNIT_SCAC == null)); // INULL 13
				if ((m_POWER_UNIT_SCAC != null))
				{
					objectWriter.Write(m_POWER_UNIT_SCAC);
				}
				objectWriter.Write(m_POWER_UNIT_SCACIsNull); // NUNULL 14
				objectWriter.Write((m_POWER_UNIT_NUMBER == null)); // INULL 14
				if ((m_POWER_UNIT_NUMBER != null))
				{
					objectWriter.Write(m_POWER_UNIT_NUMBER);
				}
				objectWriter.Write(m_POWER_UNIT_NUMBERIsNull); // NUNULL 15
				objectWriter.Write(m_POWER_UNIT_TYPE_ID);
				objectWriter.Write(m_POWER_UNIT_TYPE_IDIsNull); // NUNULL 16
				// Flush before ToArray so that the whole scalar block is captured.
				objectWriter.Flush();
				byte[] objectDataBytes = objectDataStream.ToArray();
				int objectDataLength = objectDataBytes.Length;
				// The block length is written before the block. Readers use it to copy exactly
				// this many bytes into a separate stream.
				writer.Write(objectDataLength);
				writer.Write(objectDataBytes, 0, objectDataBytes.Length);
				// Arrays are written in a fixed order: stops, attributes, reference qualifiers,
				// shipping instruction types, SHIPMENT_EX, discrepancy types, codes, associations,
				// survey docs, templates, shipment instructions, service reference types, trip
				// references, date rows. DeserializeValues reads them in the same order.
				if ((m_STOPS != null))
				{
					// The count comes first, then one frame per element.
					writer.Write(this.STOPS.Length);
					for (int i_0 = 0; (i_0 < m_STOPS.Length); i_0 = (i_0 + 1))
					{
						// Each child receives the shared context and writes into this trip's frame
						// buffer, so child frames end up inside the trip's frame.
						m_STOPS[i_0].Serialize(writer, serializationContext);
					}
				}
				else
				{
					// -1 marks a null array. Readers check the count with >= 0, so this leaves the
					// field null.
					writer.Write(-1);
				}
				// The same null-or-count pattern repeats for each remaining array.
				if ((m_ATTRIBUTES != null))
				{
					writer.Write(this.ATTRIBUTES.Length);
					for (int i_1 = 0; (i_1 < m_ATTRIBUTES.Length); i_1 = (i_1 + 1))
					{
						m_ATTRIBUTES[i_1].Serialize(writer, serializationContext);
					}
				}
				else
				{
					writer.Write(-1);
				}
				if ((m_REFERENCE_QUALIFIERS != null))
				{
					writer.Write(this.REFERENCE_QUALIFIERS.Length);
					for (int i_2 = 0; (i_2 < m_REFERENCE_QUALIFIERS.Length); i_2 = (i_2 + 1))
					{
						m_REFERENCE_QUALIFIERS[i_2].Serialize(writer, serializationContext);
					}
				}
				else
				{
					writer.Write(-1);
				}
				if ((m_SHIPPING_INSTRUCTION_TYPES != null))
				{
					writer.Write(this.SHIPPING_INSTRUCTION_TYPES.Length);
					for (int i_3 = 0; (i_3 < m_SHIPPING_INSTRUCTION_TYPES.Length); i_3 = (i_3 + 1))
					{
						m_SHIPPING_INSTRUCTION_TYPES[i_3].Serialize(writer, serializationContext);
					}
				}
				else
				{
					writer.Write(-1);
				}
				if ((m_SHIPMENT_EX != null))
				{
					writer.Write(this.SHIPMENT_EX.Length);
					for (int i_4 = 0; (i_4 < m_SHIPMENT_EX.Length); i_4 = (i_4 + 1))
					{
						m_SHIPMENT_EX[i_4].Serialize(writer, serializationContext);
					}
				}
				else
				{
					writer.Write(-1);
				}
				if ((m_DISCREPANCY_TYPES != null))
				{
					writer.Write(this.DISCREPANCY_TYPES.Length);
					for (int i_5 = 0; (i_5 < m_DISCREPANCY_TYPES.Length); i_5 = (i_5 + 1))
					{
						m_DISCREPANCY_TYPES[i_5].Serialize(writer, serializationContext);
					}
				}
				else
				{
					writer.Write(-1);
				}
				if ((m_DISCREPANCY_CODES != null))
				{
					writer.Write(this.DISCREPANCY_CODES.Length);
					for (int i_6 = 0; (i_6 < m_DISCREPANCY_CODES.Length); i_6 = (i_6 + 1))
					{
						m_DISCREPANCY_CODES[i_6].Serialize(writer, serializationContext);
					}
				}
				else
				{
					writer.Write(-1);
				}
				if ((m_DISCREPANCY_TYPE_STATUS_CODE_ASSN != null))
				{
					writer.Write(this.DISCREPANCY_TYPE_STATUS_CODE_ASSN.Length);
					for (int i_7 = 0; (i_7 < m_DISCREPANCY_TYPE_STATUS_CODE_ASSN.Length); i_7 = (i_7 + 1))
					{
						m_DISCREPANCY_TYPE_STATUS_CODE_ASSN[i_7].Serialize(writer, serializationContext);
					}
				}
				else
				{
					writer.Write(-1);
				}
				if ((m_STOP_SURVEY_ASSNS != null))
				{
					writer.Write(this.STOP_SURVEY_ASSNS.Length);
					for (int i_8 = 0; (i_8 < m_STOP_SURVEY_ASSNS.Length); i_8 = (i_8 + 1))
					{
						m_STOP_SURVEY_ASSNS[i_8].Serialize(writer, serializationContext);
					}
				}
				else
				{
					writer.Write(-1);
				}
				if ((m_SURVEY_TEMPLATES != null))
				{
					writer.Write(this.SURVEY_TEMPLATES.Length);
					for (int i_9 = 0; (i_9 < m_SURVEY_TEMPLATES.Length); i_9 = (i_9 + 1))
					{
						m_SURVEY_TEMPLATES[i_9].Serialize(writer, serializationContext);
					}
				}
				else
				{
					writer.Write(-1);
				}
				if ((m_SHIPMENT_INSTRUCTIONS != null))
				{
					writer.Write(this.SHIPMENT_INSTRUCTIONS.Length);
					for (int i_10 = 0; (i_10 < m_SHIPMENT_INSTRUCTIONS.Length); i_10 = (i_10 + 1))
					{
						m_SHIPMENT_INSTRUCTIONS[i_10].Serialize(writer, serializationContext);
					}
				}
				else
				{
					writer.Write(-1);
				}
				if ((m_SERVICE_REFERENCE_TYPES != null))
				{
					writer.Write(this.SERVICE_REFERENCE_TYPES.Length);
					for (int i_11 = 0; (i_11 < m_SERVICE_REFERENCE_TYPES.Length); i_11 = (i_11 + 1))
					{
						m_SERVICE_REFERENCE_TYPES[i_11].Serialize(writer, serializationContext);
					}
				}
				else
				{
					writer.Write(-1);
				}
				if ((m_TRIP_REFERENCES != null))
				{
					writer.Write(this.TRIP_REFERENCES.Length);
					for (int i_12 = 0; (i_12 < m_TRIP_REFERENCES.Length); i_12 = (i_12 + 1))
					{
						m_TRIP_REFERENCES[i_12].Serialize(writer, serializationContext);
					}
				}
				else
				{
					writer.Write(-1);
				}
				if ((m_DATETIMES != null))
				{
					writer.Write(this.DATETIMES.Length);
					for (int i_13 = 0; (i_13 < m_DATETIMES.Length); i_13 = (i_13 + 1))
					{
						m_DATETIMES[i_13].Serialize(writer, serializationContext);
					}
				}
				else
				{
					writer.Write(-1);
				}
				// Flush so that the frame buffer holds the id, the scalar block and all child
				// frames.
				writer.Flush();
				byte[] data = dataStream.ToArray();
				// The frame length goes first. The whole frame, with all descendants, is then
				// appended to the caller's writer.
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
			}
		}
		#endregion
		
		/// <summary>
		/// Returns a <see cref="System.String"/> 
		/// representation of this Trip.
		/// </summary>
		/// <returns>A <see cref="System.String"/> 
		/// representation of this Trip.</returns>
		public override string ToString()
		{
			// Starts with the base class text, then one "name = value" line per scalar, then the
			// text of every child.
			string result = (base.ToString() + "\n");
			// The version line shows the layout this class writes, not the version of whatever
			// stream last filled it.
			result = (result + ("version = " + (this.Version + "\n")));
			result = (result + ("m_TRIP_INSTANCE_ID = " + (m_TRIP_INSTANCE_ID + "\n")));
			result = (result + ("m_LANE_SET_ID = " + (m_LANE_SET_ID + "\n")));
			// A null string gives nothing after "=", because string concatenation treats null as
			// empty.
			result = (result + ("m_ROUTE_ID_NUMBER = " + (m_ROUTE_ID_NUMBER + "\n")));
			// IsNull flags are not printed, so an unset value shows only its sentinel, for example
			// "m_POWER_UNIT_TYPE_ID = -2147483648".
			result = (result + ("m_ROUTE_ID_NUMBER_ALIAS = " + (m_ROUTE_ID_NUMBER_ALIAS + "\n")));
			result = (result + ("m_ROUTE_TYPE_ID = " + (m_ROUTE_TYPE_ID + "\n")));
			result = (result + ("m_ROUTE_TYPE = " + (m_ROUTE_TYPE + "\n")));
			result = (result + ("m_TRIP_NUMBER = " + (m_TRIP_NUMBER + "\n")));
			// Dates here use DateTime's default ToString, which depends on the current culture,
			// unlike the invariant serialized form.
			result = (result + ("m_SCHED_START_DATETIME = " + (m_SCHED_START_DATETIME + "\n")));
			result = (result + ("m_SCHED_END_DATETIME = " + (m_SCHED_END_DATETIME + "\n")));
			result = (result + ("m_ROUTE_START_DATE = " + (m_ROUTE_START_DATE + "\n")));
			result = (result + ("m_CONVEYANCE_ID_NUMBER = " + (m_CONVEYANCE_ID_NUMBER + "\n")));
			result = (result + ("m_CONVEYANCE_SCAC = " + (m_CONVEYANCE_SCAC + "\n")));
			result = (result + ("m_CONVEYANCE_TYPE_DESC = " + (m_CONVEYANCE_TYPE_DESC + "\n")));
			result = (result + ("m_CARRIER_SCAC = " + (m_CARRIER_SCAC + "\n")));
			result = (result + ("m_ALT_CARRIER_SCAC = " + (m_ALT_CARRIER_SCAC + "\n")));
			result = (result + ("m_ACTUAL_START_DATETIME = " + (m_ACTUAL_START_DATETIME + "\n")));
			result = (result + ("m_ACTUAL_END_DATETIME = " + (m_ACTUAL_END_DATETIME + "\n")));
			result = (result + ("m_REVISION_DATETIME = " + (m_REVISION_DATETIME + "\n")));
			result = (result + ("m_ROUTE_MGR1_NUMBER = " + (m_ROUTE_MGR1_NUMBER + "\n")));
			result = (result + ("m_ROUTE_MGR1_NAME = " + (m_ROUTE_MGR1_NAME + "\n")));
			result = (result + ("m_ROUTE_MGR2_NUMBER = " + (m_ROUTE_MGR2_NUMBER + "\n")));
			result = (result + ("m_ROUTE_MGR2_NAME = " + (m_ROUTE_MGR2_NAME + "\n")));
			result = (result + ("m_COST_CENTER_CODE = " + (m_COST_CENTER_CODE + "\n")));
			// Decimals are also formatted with the current culture, so the separator can differ
			// from the serialized text.
			result = (result + ("m_START_ODOMETER_READING = " + (m_START_ODOMETER_READING + "\n")));
			result = (result + ("m_END_ODOMETER_READING = " + (m_END_ODOMETER_READING + "\n")));
			result = (result + ("m_DISTANCE_UOM_TYPE_ID = " + (m_DISTANCE_UOM_TYPE_ID + "\n")));
			result = (result + ("m_POWER_UNIT_SCAC = " + (m_POWER_UNIT_SCAC + "\n")));
			result = (result + ("m_POWER_UNIT_NUMBER = " + (m_POWER_UNIT_NUMBER + "\n")));
			result = (result + ("m_POWER_UNIT_TYPE_ID = " + (m_POWER_UNIT_TYPE_ID + "\n")));
			// Each child's own ToString text is appended directly, with no separator added by this
			// method; arrays that are null are skipped.
			if ((m_STOPS != null))
			{
				Stop[] sm_STOPS = this.m_STOPS;
				for (int i_0 = 0; (i_0 < sm_STOPS.Length); i_0 = (i_0 + 1))
				{
					Stop subclass = sm_STOPS[i_0];
					// String concatenation calls the child's ToString.
					result = (result + subclass);
				}
			}
			if ((m_ATTRIBUTES != null))
			{
				TripInstanceAttribute[] sm_ATTRIBUTES = this.m_ATTRIBUTES;
				for (int i_1 = 0; (i_1 < sm_ATTRIBUTES.Length); i_1 = (i_1 + 1))
				{
					TripInstanceAttribute subclass = sm_ATTRIBUTES[i_1];
					result = (result + subclass);
				}
			}
			if ((m_REFERENCE_QUALIFIERS != null))
			{
				ReferenceNumberQualifier[] sm_REFERENCE_QUALIFIERS = this.m_REFERENCE_QUALIFIERS;
				for (int i_2 = 0; (i_2 < sm_REFERENCE_QUALIFIERS.Length); i_2 = (i_2 + 1))
				{
					ReferenceNumberQualifier subclass = sm_REFERENCE_QUALIFIERS[i_2];
					result = (result + subclass);
				}
			}
			if ((m_SHIPPING_INSTRUCTION_TYPES != null))
			{
				ShippingInstructionType[] sm_SHIPPING_INSTRUCTION_TYPES = this.m_SHIPPING_INSTRUCTION_TYPES;
				for (int i_3 = 0; (i_3 < sm_SHIPPING_INSTRUCTION_TYPES.Length); i_3 = (i_3 + 1))
				{
					ShippingInstructionType subclass = sm_SHIPPING_INSTRUCTION_TYPES[i_3];
					result = (result + subclass);
				}
			}
			if ((m_SHIPMENT_EX != null))
			{
				ShipmentEx[] sm_SHIPMENT_EX = this.m_SHIPMENT_EX;
				for (int i_4 = 0; (i_4 < sm_SHIPMENT_EX.Length); i_4 = (i_4 + 1))
				{
					ShipmentEx subclass = sm_SHIPMENT_EX[i_4];
					result = (result + subclass);
				}
			}
			if ((m_DISCREPANCY_TYPES != null))
			{
				MBLDiscrepancyType[] sm_DISCREPANCY_TYPES = this.m_DISCREPANCY_TYPES;
				for (int i_5 = 0; (i_5 < sm_DISCREPANCY_TYPES.Length); i_5 = (i_5 + 1))
				{
					MBLDiscrepancyType subclass = sm_DISCREPANCY_TYPES[i_5];
					result = (result + subclass);
				}
			}
			if ((m_DISCREPANCY_CODES != null))
			{
				MBLDiscrepancyStatusCode[] sm_DISCREPANCY_CODES = this.m_DISCREPANCY_CODES;
				for (int i_6 = 0; (i_6 < sm_DISCREPANCY_CODES.Length); i_6 = (i_6 + 1))
				{
					MBLDiscrepancyStatusCode subclass = sm_DISCREPANCY_CODES[i_6];
					result = (result + subclass);
				}
			}
			if ((m_DISCREPANCY_TYPE_STATUS_CODE_ASSN != null))
			{
				MBLDiscrepancyTypeStatusCodeAssn[] sm_DISCREPANCY_TYPE_STATUS_CODE_ASSN = this.m_DISCREPANCY_TYPE_STATUS_CODE_ASSN;
				for (int i_7 = 0; (i_7 < sm_DISCREPANCY_TYPE_STATUS_CODE_ASSN.Length); i_7 = (i_7 + 1))
				{
					MBLDiscrepancyTypeStatusCodeAssn subclass = sm_DISCREPANCY_TYPE_STATUS_CODE_ASSN[i_7];
					result = (result + subclass);
				}
			}
			if ((m_STOP_SURVEY_ASSNS != null))
			{
				MBLStopSurveyDoc[] sm_STOP_SURVEY_ASSNS = this.m_STOP_SURVEY_ASSNS;
				for (int i_8 = 0; (i_8 < sm_STOP_SURVEY_ASSNS.Length); i_8 = (i_8 + 1))
				{
					MBLStopSurveyDoc subclass = sm_STOP_SURVEY_ASSNS[i_8];
					result = (result + subclass);
				}
			}
			if ((m_SURVEY_TEMPLATES != null))
			{
				MBLSurveyTemplate[] sm_SURVEY_TEMPLATES = this.m_SURVEY_TEMPLATES;
				for (int i_9 = 0; (i_9 < sm_SURVEY_TEMPLATES.Length); i_9 = (i_9 + 1))
				{
					MBLSurveyTemplate subclass = sm_SURVEY_TEMPLATES[i_9];
					result = (result + subclass);
				}
			}
			if ((m_SHIPMENT_INSTRUCTIONS != null))
			{
				ShipmentInstruction[] sm_SHIPMENT_INSTRUCTIONS = this.m_SHIPMENT_INSTRUCTIONS;
				for (int i_10 = 0; (i_10 < sm_SHIPMENT_INSTRUCTIONS.Length); i_10 = (i_10 + 1))
				{
					ShipmentInstruction subclass = sm_SHIPMENT_INSTRUCTIONS[i_10];
					result = (result + subclass);
				}
			}
			if ((m_SERVICE_REFERENCE_TYPES != null))
			{
				MBLServiceReferenceType[] sm_SERVICE_REFERENCE_TYPES = this.m_SERVICE_REFERENCE_TYPES;
				for (int i_11 = 0; (i_11 < sm_SERVICE_REFERENCE_TYPES.Length); i_11 = (i_11 + 1))
				{
					MBLServiceReferenceType subclass = sm_SERVICE_REFERENCE_TYPES[i_11];
					result = (result + subclass);
				}
			}
			if ((m_TRIP_REFERENCES != null))
			{
				MBLTripReference[] sm_TRIP_REFERENCES = this.m_TRIP_REFERENCES;
				for (int i_12 = 0; (i_12 < sm_TRIP_REFERENCES.Length); i_12 = (i_12 + 1))
				{
					MBLTripReference subclass = sm_TRIP_REFERENCES[i_12];
					result = (result + subclass);
				}
			}
			if ((m_DATETIMES != null))
			{
				MBLTripDatetime[] sm_DATETIMES = this.m_DATETIMES;
				for (int i_13 = 0; (i_13 < sm_DATETIMES.Length); i_13 = (i_13 + 1))
				{
					MBLTripDatetime subclass = sm_DATETIMES[i_13];
					result = (result + subclass);
				}
			}
			// The result holds the scalar lines followed by the text of every non-null child
			// array, in field order.
			return result;
		}
		
		/// <summary>
		/// Validates the DomainObject.
		/// </summary>
		/// <exception cref="PELVAVIO.Common.CompactFramework.ValidationException">Thrown when
		/// the DomainObject is invalid.</exception>
		public override void Validate()
		{
			// Checks run in a fixed order, and the first field over its limit throws. Later fields
			// and children are not checked in that call. For example, a 31-character
			// ROUTE_ID_NUMBER throws StringLengthException with limit 30 and length 31.
			if (((m_ROUTE_ID_NUMBER != null) 
						&& (m_ROUTE_ID_NUMBER.Length > 30)))
			{
				// The exception carries the type name, the version, the field name, the limit and
				// the actual length.
				throw new PELVAVIO.Common.CompactFramework.StringLengthException(this.TypeName, this.Version, "m_ROUTE_ID_NUMBER", 30, m_ROUTE_ID_NUMBER.Length);
			}
			if (((m_ROUTE_ID_NUMBER_ALIAS != null) 
						&& (m_ROUTE_ID_NUMBER_ALIAS.Length > 30)))
			{
				throw new PELVAVIO.Common.CompactFramework.StringLengthException(this.TypeName, this.Version, "m_ROUTE_ID_NUMBER_ALIAS", 30, m_ROUTE_ID_NUMBER_ALIAS.Length);
			}
			if (((m_ROUTE_TYPE != null) 
						&& (m_ROUTE_TYPE.Length > 30)))
			{
				throw new PELVAVIO.Common.CompactFramework.StringLengthException(this.TypeName, this.Version, "m_ROUTE_TYPE", 30, m_ROUTE_TYPE.Length);
			}
			// Lengths are counted in UTF-16 characters, not encoded bytes. A 15-character
			// conveyance id passes even when its UTF-8 form is longer.
			if (((m_CONVEYANCE_ID_NUMBER != null) 
						&& (m_CONVEYANCE_ID_NUMBER.Length > 15)))
			{
				throw new PELVAVIO.Common.CompactFramework.StringLengthException(this.TypeName, this.Version, "m_CONVEYANCE_ID_NUMBER", 15, m_CONVEYANCE_ID_NUMBER.Length);
			}
			// All four SCAC fields (conveyance, carrier, alternate carrier, power unit) share a
			// limit of 4 characters.
			if (((m_CONVEYANCE_SCAC != null) 
						&& (m_CONVEYANCE_SCAC.Length > 4)))
			{
				throw new PELVAVIO.Common.CompactFramework.StringLengthException(this.TypeName, this.Version, "m_CONVEYANCE_SCAC", 4, m_CONVEYANCE_SCAC.Length);
			}
			// The conveyance type description allows up to 80 characters.
			if (((m_CONVEYANCE_TYPE_DESC != null) 
						&& (m_CONVEYANCE_TYPE_DESC.Length > 80)))
			{
				throw new PELVAVIO.Common.CompactFramework.StringLengthException(this.TypeName, this.Version, "m_CONVEYANCE_TYPE_DESC", 80, m_CONVEYANCE_TYPE_DESC.Length);
			}
			if (((m_CARRIER_SCAC != null) 
						&& (m_CARRIER_SCAC.Length > 4)))
			{
				throw new PELVAVIO.Common.CompactFramework.StringLengthException(this.TypeName, this.Version, "m_CARRIER_SCAC", 4, m_CARRIER_SCAC.Length);
			}
			if (((m_ALT_CARRIER_SCAC != null) 
						&& (m_ALT_CARRIER_SCAC.Length > 4)))
			{
				throw new PELVAVIO.Common.CompactFramework.StringLengthException(this.TypeName, this.Version, "m_ALT_CARRIER_SCAC", 4, m_ALT_CARRIER_SCAC.Length);
			}
			// Route manager numbers allow 60 characters and names 81, for both managers.
			if (((m_ROUTE_MGR1_NUMBER != null) 
						&& (m_ROUTE_MGR1_NUMBER.Length > 60)))
			{
				throw new PELVAVIO.Common.CompactFramework.StringLengthException(this.TypeName, this.Version, "m_ROUTE_MGR1_NUMBER", 60, m_ROUTE_MGR1_NUMBER.Length);
			}
			if (((m_ROUTE_MGR1_NAME != null) 
						&& (m_ROUTE_MGR1_NAME.Length > 81)))
			{
				throw new PELVAVIO.Common.CompactFramework.StringLengthException(this.TypeName, this.Version, "m_ROUTE_MGR1_NAME", 81, m_ROUTE_MGR1_NAME.Length);
			}
			if (((m_ROUTE_MGR2_NUMBER != null) 
						&& (m_ROUTE_MGR2_NUMBER.Length > 60)))
			{
				throw new PELVAVIO.Common.CompactFramework.StringLengthException(this.TypeName, this.Version, "m_ROUTE_MGR2_NUMBER", 60, m_ROUTE_MGR2_NUMBER.Length);
			}
			if (((m_ROUTE_MGR2_NAME != null) 
						&& (m_ROUTE_MGR2_NAME.Length > 81)))
			{
				throw new PELVAVIO.Common.CompactFramework.StringLengthException(this.TypeName, this.Version, "m_ROUTE_MGR2_NAME", 81, m_ROUTE_MGR2_NAME.Length);
			}
			// The cost center code allows up to 12 characters.
			if (((m_COST_CENTER_CODE != null) 
						&& (m_COST_CENTER_CODE.Length > 12)))
			{
				throw new PELVAVIO.Common.CompactFramework.StringLengthException(this.TypeName, this.Version, "m_COST_CENTER_CODE", 12, m_COST_CENTER_CODE.Length);
			}
			// Null strings are skipped by every check, so absent values always pass.
			if (((m_POWER_UNIT_SCAC != null) 
						&& (m_POWER_UNIT_SCAC.Length > 4)))
			{
				throw new PELVAVIO.Common.CompactFramework.StringLengthException(this.TypeName, this.Version, "m_POWER_UNIT_SCAC", 4, m_POWER_UNIT_SCAC.Length);
			}
			// The power unit number shares the 15-character limit of the conveyance id number.
			if (((m_POWER_UNIT_NUMBER != null) 
						&& (m_POWER_UNIT_NUMBER.Length > 15)))
			{
				throw new PELVAVIO.Common.CompactFramework.StringLengthException(this.TypeName, this.Version, "m_POWER_UNIT_NUMBER", 15, m_POWER_UNIT_NUMBER.Length);
			}
			// Children are validated only after every scalar of the trip has passed, array by
			// array in field order.
			if ((m_STOPS != null))
			{
				Stop[] s_STOPS = this.m_STOPS;
				for (int i_0 = 0; (i_0 < s_STOPS.Length); i_0 = (i_0 + 1))
				{
					Stop subclass = s_STOPS[i_0];
					// A child's Validate can throw, which stops validation of the remaining
					// children and arrays.
					subclass.Validate();
				}
			}
			// Each remaining array repeats this pattern: skipped when null, otherwise every
			// element is validated in index order.
			if ((m_ATTRIBUTES != null))
			{
				TripInstanceAttribute[] s_ATTRIBUTES = this.m_ATTRIBUTES;
				for (int i_1 = 0; (i_1 < s_ATTRIBUTES.Length); i_1 = (i_1 + 1))
				{
					TripInstanceAttribute subclass = s_ATTRIBUTES[i_1];
					subclass.Validate();
				}
			}
			if ((m_REFERENCE_QUALIFIERS != null))
			{
				ReferenceNumberQualifier[] s_REFERENCE_QUALIFIERS = this.m_REFERENCE_QUALIFIERS;
				for (int i_2 = 0; (i_2 < s_REFERENCE_QUALIFIERS.Length); i_2 = (i_2 + 1))
				{
					ReferenceNumberQualifier subclass = s_REFERENCE_QUALIFIERS[i_2];
					subclass.Validate();
				}
			}
			if ((m_SHIPPING_INSTRUCTION_TYPES != null))
			{
				ShippingInstructionType[] s_SHIPPING_INSTRUCTION_TYPES = this.m_SHIPPING_INSTRUCTION_TYPES;
				for (int i_3 = 0; (i_3 < s_SHIPPING_INSTRUCTION_TYPES.Length); i_3 = (i_3 + 1))
				{
					ShippingInstructionType subclass = s_SHIPPING_INSTRUCTION_TYPES[i_3];
					subclass.Validate();
				}
			}
			if ((m_SHIPMENT_EX != null))
			{
				ShipmentEx[] s_SHIPMENT_EX = this.m_SHIPMENT_EX;
				for (int i_4 = 0; (i_4 < s_SHIPMENT_EX.Length); i_4 = (i_4 + 1))
				{
					ShipmentEx subclass = s_SHIPMENT_EX[i_4];
					subclass.Validate();
				}
			}
			if ((m_DISCREPANCY_TYPES != null))
			{
				MBLDiscrepancyType[] s_DISCREPANCY_TYPES = this.m_DISCREPANCY_TYPES;
				for (int i_5 = 0; (i_5 < s_DISCREPANCY_TYPES.Length); i_5 = (i_5 + 1))
				{
					MBLDiscrepancyType subclass = s_DISCREPANCY_TYPES[i_5];
					subclass.Validate();
				}
			}
			if ((m_DISCREPANCY_CODES != null))
			{
				MBLDiscrepancyStatusCode[] s_DISCREPANCY_CODES = this.m_DISCREPANCY_CODES;
				for (int i_6 = 0; (i_6 < s_DISCREPANCY_CODES.Length); i_6 = (i_6 + 1))
				{
					MBLDiscrepancyStatusCode subclass = s_DISCREPANCY_CODES[i_6];
					subclass.Validate();
				}
			}
			if ((m_DISCREPANCY_TYPE_STATUS_CODE_ASSN != null))
			{
				MBLDiscrepancyTypeStatusCodeAssn[] s_DISCREPANCY_TYPE_STATUS_CODE_ASSN = this.m_DISCREPANCY_TYPE_STATUS_CODE_ASSN;
				for (int i_7 = 0; (i_7 < s_DISCREPANCY_TYPE_STATUS_CODE_ASSN.Length); i_7 = (i_7 + 1))
				{
					MBLDiscrepancyTypeStatusCodeAssn subclass = s_DISCREPANCY_TYPE_STATUS_CODE_ASSN[i_7];
					subclass.Validate();
				}
			}
			if ((m_STOP_SURVEY_ASSNS != null))
			{
				MBLStopSurveyDoc[] s_STOP_SURVEY_ASSNS = this.m_STOP_SURVEY_ASSNS;
				for (int i_8 = 0; (i_8 < s_STOP_SURVEY_ASSNS.Length); i_8 = (i_8 + 1))
				{
					MBLStopSurveyDoc subclass = s_STOP_SURVEY_ASSNS[i_8];
					subclass.Validate();
				}
			}
			if ((m_SURVEY_TEMPLATES != null))
			{
				MBLSurveyTemplate[] s_SURVEY_TEMPLATES = this.m_SURVEY_TEMPLATES;
				for (int i_9 = 0; (i_9 < s_SURVEY_TEMPLATES.Length); i_9 = (i_9 + 1))
				{
					MBLSurveyTemplate subclass = s_SURVEY_TEMPLATES[i_9];
					subclass.Validate();
				}
			}
			if ((m_SHIPMENT_INSTRUCTIONS != null))
			{
				ShipmentInstruction[] s_SHIPMENT_INSTRUCTIONS = this.m_SHIPMENT_INSTRUCTIONS;
				for (int i_10 = 0; (i_10 < s_SHIPMENT_INSTRUCTIONS.Length); i_10 = (i_10 + 1))
				{
					ShipmentInstruction subclass = s_SHIPMENT_INSTRUCTIONS[i_10];
					subclass.Validate();
				}
			}
			if ((m_SERVICE_REFERENCE_TYPES != null))
			{
				MBLServiceReferenceType[] s_SERVICE_REFERENCE_TYPES = this.m_SERVICE_REFERENCE_TYPES;
				for (int i_11 = 0; (i_11 < s_SERVICE_REFERENCE_TYPES.Length); i_11 = (i_11 + 1))
				{
					MBLServiceReferenceType subclass = s_SERVICE_REFERENCE_TYPES[i_11];
					subclass.Validate();
				}
			}
			if ((m_TRIP_REFERENCES != null))
			{
				MBLTripReference[] s_TRIP_REFERENCES = this.m_TRIP_REFERENCES;
				for (int i_12 = 0; (i_12 < s_TRIP_REFERENCES.Length); i_12 = (i_12 + 1))
				{
					MBLTripReference subclass = s_TRIP_REFERENCES[i_12];
					subclass.Validate();
				}
			}
			if ((m_DATETIMES != null))
			{
				MBLTripDatetime[] s_DATETIMES = this.m_DATETIMES;
				for (int i_13 = 0; (i_13 < s_DATETIMES.Length); i_13 = (i_13 + 1))
				{
					MBLTripDatetime subclass = s_DATETIMES[i_13];
					// DATETIMES is validated last. Returning without an exception means every
					// checked field and every child passed.
					subclass.Validate();
				}
			}
		}
	}
}
