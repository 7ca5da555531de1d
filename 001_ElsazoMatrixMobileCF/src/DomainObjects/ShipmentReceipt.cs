/*
 * Holds one shipment receipt record as typed fields, most paired with a flag that marks the field
 * as null, plus three optional arrays of child references, details and packages, and moves it to
 * and from a length-framed binary format. Serialize writes each object as a frame holding an
 * object id. The first time a DomainObjectSerializationContext meets the object, the frame also
 * holds its scalar block and child arrays; a later meeting writes only the id. Deserialize and
 * DeserializeValues read the same layout back in the same order. They register each new object in
 * the context before its children are read, so repeated ids resolve to one instance. GetObjectData
 * and the SerializationInfo constructor wrap that byte format in a single "data" entry, and
 * Validate checks string lengths before cascading to the children.
 */
using System;
using System.IO;
using System.Text;
using System.Globalization;
using System.Runtime.Serialization;
using PELVAVIO.Common.CompactFramework;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;
namespace Elsazo.MatrixMobile.CF.DomainObjects {
/// <summary>
/// Each nullable field is a pair: the value, preset to a MinValue sentinel or null, and an IsNull
/// flag preset to true. The flag and the value travel separately in the binary format, so readers
/// must check the flag rather than compare against the sentinel, since a caller may store the
/// sentinel itself as a real value.
/// </summary>
[Serializable]
    public class ShipmentReceipt
        : DomainObject , System.Runtime.Serialization.ISerializable , IBinarySerializable
    {
        #region MEMBER VARIABLES
        /// <summary>
        /// No IsNull flag exists for this id; int.MinValue from the constructors is the only marker
        /// that it was never set, and it is written and read as a plain Int32.
        /// </summary>
        private int m_EM_SHIPMENT_ID;
		private DateTime m_SHIPMENT_DATETIME;
		/// <summary>
		/// Starts true and is set false by the SHIPMENT_DATETIME setter; the serialized stream
		/// carries it right after the ticks of the value.
		/// </summary>
		private bool m_SHIPMENT_DATETIMEIsNull;
		/// <summary>
		/// For string fields, null in the value and the IsNull flag are kept apart: the wire format
		/// writes a was-null boolean before the string and then the flag, so the two can disagree
		/// if the flag is set directly.
		/// </summary>
		private string m_SHIPMENT_ID_NUMBER;
		private bool m_SHIPMENT_ID_NUMBERIsNull;
		private int m_ULTIMATE_ORIGIN_ID;
		private bool m_ULTIMATE_ORIGIN_IDIsNull;
		private int m_ULTIMATE_DEST_ID;
		private bool m_ULTIMATE_DEST_IDIsNull;
		/// <summary>
		/// Like the shipment id, this DateTime has no IsNull flag; DateTime.MinValue is the unset
		/// default and is written as its tick count, 0.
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
		private int m_STOP_DETAIL_INSTANCE_ID;
		private bool m_STOP_DETAIL_INSTANCE_IDIsNull;
		/// <summary>
		/// Validate rejects any value longer than 1 character.
		/// </summary>
		private string m_RECEIVED;
		private bool m_RECEIVEDIsNull;
		/// <summary>
		/// No IsNull flag pairs with this string; null alone marks it absent, and Validate limits
		/// it to 12 characters.
		/// </summary>
		private string m_COST_CENTER_CODE;
        /// <summary>
        /// The three child arrays are written with a count prefix of -1 when null and 0 when empty,
        /// so the two states survive a round trip.
        /// </summary>
        private ShipmentReference[] m_References;
        private ShipmentDetail[] m_Details;
        private ShipmentPackage[] m_Packages;
        #endregion
        #region CONSTRUCTORS
        /// <summary>
        /// Puts every field in its unset state: numbers at their MinValue, strings and arrays null,
        /// and each IsNull flag true. DeserializeValues repeats the same resets so a reused
        /// instance carries nothing over from earlier data.
        /// </summary>
        public ShipmentReceipt()
        {
            m_EM_SHIPMENT_ID = int.MinValue;
			m_SHIPMENT_DATETIME = DateTime.MinValue;
			m_SHIPMENT_DATETIMEIsNull = true;
			m_SHIPMENT_ID_NUMBER = null;
			m_SHIPMENT_ID_NUMBERIsNull = true;
			m_ULTIMATE_ORIGIN_ID = int.MinValue;
			m_ULTIMATE_ORIGIN_IDIsNull = true;
			m_ULTIMATE_DEST_ID = int.MinValue;
			m_ULTIMATE_DEST_IDIsNull = true;
			m_REVISION_DATETIME = DateTime.MinValue;
			m_SHIPMENT_PIECES = int.MinValue;
			m_SHIPMENT_PIECESIsNull = true;
			m_SHIPMENT_WEIGHT = decimal.MinValue;
			m_SHIPMENT_WEIGHTIsNull = true;
			m_SHIPMENT_CUBE = decimal.MinValue;
			m_SHIPMENT_CUBEIsNull = true;
			m_SHIPMENT_COST = decimal.MinValue;
			m_SHIPMENT_COSTIsNull = true;
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_BUSINESS_UNIT_IDIsNull = true;
			m_CUSTOMER_ID = int.MinValue;
			m_CUSTOMER_IDIsNull = true;
			m_ULTIMATE_ORIGIN_NAME = null;
			m_ULTIMATE_ORIGIN_NAMEIsNull = true;
			m_ULTIMATE_DEST_NAME = null;
			m_ULTIMATE_DEST_NAMEIsNull = true;
			m_ULTIMATE_ORIGIN_ALIAS = null;
			m_ULTIMATE_ORIGIN_ALIASIsNull = true;
			m_ULTIMATE_DEST_ALIAS = null;
			m_ULTIMATE_DEST_ALIASIsNull = true;
			m_STOP_DETAIL_INSTANCE_ID = int.MinValue;
			m_STOP_DETAIL_INSTANCE_IDIsNull = true;
			m_RECEIVED = null;
			m_RECEIVEDIsNull = true;
			m_COST_CENTER_CODE = null;
            m_References = null;
            m_Details = null;
            m_Packages = null;
        }
        /// <summary>
        /// Rebuilds an instance from the single byte-array entry that GetObjectData stores under
        /// "data". It resets the fields exactly as the default constructor does, then unwraps the
        /// frame and hands the rest to DeserializeValues with a fresh context whose only entry is
        /// this object.
        /// </summary>
        public ShipmentReceipt(SerializationInfo info, StreamingContext context)
        {
            m_EM_SHIPMENT_ID = int.MinValue;
			m_SHIPMENT_DATETIME = DateTime.MinValue;
			m_SHIPMENT_DATETIMEIsNull = true;
			m_SHIPMENT_ID_NUMBER = null;
			m_SHIPMENT_ID_NUMBERIsNull = true;
			m_ULTIMATE_ORIGIN_ID = int.MinValue;
			m_ULTIMATE_ORIGIN_IDIsNull = true;
			m_ULTIMATE_DEST_ID = int.MinValue;
			m_ULTIMATE_DEST_IDIsNull = true;
			m_REVISION_DATETIME = DateTime.MinValue;
			m_SHIPMENT_PIECES = int.MinValue;
			m_SHIPMENT_PIECESIsNull = true;
			m_SHIPMENT_WEIGHT = decimal.MinValue;
			m_SHIPMENT_WEIGHTIsNull = true;
			m_SHIPMENT_CUBE = decimal.MinValue;
			m_SHIPMENT_CUBEIsNull = true;
			m_SHIPMENT_COST = decimal.MinValue;
			m_SHIPMENT_COSTIsNull = true;
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_BUSINESS_UNIT_IDIsNull = true;
			m_CUSTOMER_ID = int.MinValue;
			m_CUSTOMER_IDIsNull = true;
			m_ULTIMATE_ORIGIN_NAME = null;
			m_ULTIMATE_ORIGIN_NAMEIsNull = true;
			m_ULTIMATE_DEST_NAME = null;
			m_ULTIMATE_DEST_NAMEIsNull = true;
			m_ULTIMATE_ORIGIN_ALIAS = null;
			m_ULTIMATE_ORIGIN_ALIASIsNull = true;
			m_ULTIMATE_DEST_ALIAS = null;
			m_ULTIMATE_DEST_ALIASIsNull = true;
			m_STOP_DETAIL_INSTANCE_ID = int.MinValue;
			m_STOP_DETAIL_INSTANCE_IDIsNull = true;
			m_RECEIVED = null;
			m_RECEIVEDIsNull = true;
			m_COST_CENTER_CODE = null;
            m_References = null;
            m_Details = null;
            m_Packages = null;

			// The array begins with the Int32 frame length written by Serialize, followed by that
			// many bytes of frame.
			byte[] data = (byte[]) info.GetValue("data",typeof(byte[]));
			System.IO.MemoryStream stream = new System.IO.MemoryStream(data);
			// UTF8Encoding(false, true) emits no byte order mark and throws on invalid byte
			// sequences, matching the writers used in Serialize.
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream,new System.Text.UTF8Encoding(false,true));
			int dataLengthValue = reader.ReadInt32();
			// Only the frame bytes are copied into a new stream, so reads inside DeserializeValues
			// cannot run past the frame; a short array makes ReadBytes return fewer bytes and
			// later reads throw EndOfStreamException.
			stream = new System.IO.MemoryStream(reader.ReadBytes(dataLengthValue));
			reader = new System.IO.BinaryReader(stream,new System.Text.UTF8Encoding(false,true));
			// The first four bytes of the frame are the object id assigned by Serialize; with the
			// fresh context used by GetObjectData this is 0 for the root.
			uint objectIdValue = (uint) reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			// Registering this object before reading children lets any child that refers back to
			// the same id resolve to this instance instead of creating a copy.
			serializationContext.AddObject(objectIdValue,this);
			DeserializeValues(reader,serializationContext);
        }
        #endregion

        #region PUBLIC PROPERTIES
        /// <summary>
        /// Plain setter: with no IsNull flag, whatever is stored is treated as set.
        /// </summary>
        public int EM_SHIPMENT_ID
        {
            set{ m_EM_SHIPMENT_ID = value; }
            get{ return m_EM_SHIPMENT_ID; }    
        }
        public DateTime SHIPMENT_DATETIME
        {
            // Assigning any value, even DateTime.MinValue, clears the null flag; the only way back
            // to null is SHIPMENT_DATETIMEIsNull = true, which leaves the old value in place.
            set
            {
                m_SHIPMENT_DATETIME = value;
                m_SHIPMENT_DATETIMEIsNull = false;
            }
            get{ return m_SHIPMENT_DATETIME; }    
        }
        /// <summary>
        /// Changing the flag never touches the value, so setting it false after construction
        /// exposes the DateTime.MinValue sentinel as if it were real data.
        /// </summary>
        public bool SHIPMENT_DATETIMEIsNull
        {
            set{m_SHIPMENT_DATETIMEIsNull = value;}
            get{ return m_SHIPMENT_DATETIMEIsNull; }
        }
        public string SHIPMENT_ID_NUMBER
        {
            // Assigning null sets the flag true and any non-null string, including an empty one,
            // sets it false, so through this setter the flag always mirrors the value.
            set
            {
                m_SHIPMENT_ID_NUMBER = value;
				if(value == null)
				    m_SHIPMENT_ID_NUMBERIsNull = true;
				else
                    m_SHIPMENT_ID_NUMBERIsNull = false;
            }
            get{ return m_SHIPMENT_ID_NUMBER; }    
        }
        public bool SHIPMENT_ID_NUMBERIsNull
        {
            set{m_SHIPMENT_ID_NUMBERIsNull = value;}
            get{ return m_SHIPMENT_ID_NUMBERIsNull; }
        }
        /// <summary>
        /// Same pattern as the other numeric fields: any assignment, int.MinValue included, marks
        /// the id as present.
        /// </summary>
        public int ULTIMATE_ORIGIN_ID
        {
            set
            {
                m_ULTIMATE_ORIGIN_ID = value;
                m_ULTIMATE_ORIGIN_IDIsNull = false;
            }
            get{ return m_ULTIMATE_ORIGIN_ID; }    
        }
        public bool ULTIMATE_ORIGIN_IDIsNull
        {
            set{m_ULTIMATE_ORIGIN_IDIsNull = value;}
            get{ return m_ULTIMATE_ORIGIN_IDIsNull; }
        }
        public int ULTIMATE_DEST_ID
        {
            set
            {
                m_ULTIMATE_DEST_ID = value;
                m_ULTIMATE_DEST_IDIsNull = false;
            }
            get{ return m_ULTIMATE_DEST_ID; }    
        }
        public bool ULTIMATE_DEST_IDIsNull
        {
            set{m_ULTIMATE_DEST_IDIsNull = value;}
            get{ return m_ULTIMATE_DEST_IDIsNull; }
        }
        /// <summary>
        /// No flag is touched here; this timestamp is treated as present whatever it holds.
        /// </summary>
        public DateTime REVISION_DATETIME
        {
            set{ m_REVISION_DATETIME = value; }
            get{ return m_REVISION_DATETIME; }    
        }
        public int SHIPMENT_PIECES
        {
            set
            {
                m_SHIPMENT_PIECES = value;
                m_SHIPMENT_PIECESIsNull = false;
            }
            get{ return m_SHIPMENT_PIECES; }    
        }
        public bool SHIPMENT_PIECESIsNull
        {
            set{m_SHIPMENT_PIECESIsNull = value;}
            get{ return m_SHIPMENT_PIECESIsNull; }
        }
        /// <summary>
        /// The weight is later written as invariant text with at most 16 decimal places, so a value
        /// such as 1.12345678901234567m comes back rounded to 1.1234567890123457.
        /// </summary>
        public decimal SHIPMENT_WEIGHT
        {
            set
            {
                m_SHIPMENT_WEIGHT = value;
                m_SHIPMENT_WEIGHTIsNull = false;
            }
            get{ return m_SHIPMENT_WEIGHT; }    
        }
        public bool SHIPMENT_WEIGHTIsNull
        {
            set{m_SHIPMENT_WEIGHTIsNull = value;}
            get{ return m_SHIPMENT_WEIGHTIsNull; }
        }
        public decimal SHIPMENT_CUBE
        {
            set
            {
                m_SHIPMENT_CUBE = value;
                m_SHIPMENT_CUBEIsNull = false;
            }
            get{ return m_SHIPMENT_CUBE; }    
        }
        public bool SHIPMENT_CUBEIsNull
        {
            set{m_SHIPMENT_CUBEIsNull = value;}
            get{ return m_SHIPMENT_CUBEIsNull; }
        }
        /// <summary>
        /// As with weight and cube, the default decimal.MinValue is written in full as
        /// -79228162514264337593543950335 and parses back to the same value.
        /// </summary>
        public decimal SHIPMENT_COST
        {
            set
            {
                m_SHIPMENT_COST = value;
                m_SHIPMENT_COSTIsNull = false;
            }
            get{ return m_SHIPMENT_COST; }    
        }
        public bool SHIPMENT_COSTIsNull
        {
            set{m_SHIPMENT_COSTIsNull = value;}
            get{ return m_SHIPMENT_COSTIsNull; }
        }
        public int BUSINESS_UNIT_ID
        {
            set
            {
                m_BUSINESS_UNIT_ID = value;
                m_BUSINESS_UNIT_IDIsNull = false;
            }
            get{ return m_BUSINESS_UNIT_ID; }    
        }
        public bool BUSINESS_UNIT_IDIsNull
        {
            set{m_BUSINESS_UNIT_IDIsNull = value;}
            get{ return m_BUSINESS_UNIT_IDIsNull; }
        }
        public int CUSTOMER_ID
        {
            set
            {
                m_CUSTOMER_ID = value;
                m_CUSTOMER_IDIsNull = false;
            }
            get{ return m_CUSTOMER_ID; }    
        }
        public bool CUSTOMER_IDIsNull
        {
            set{m_CUSTOMER_IDIsNull = value;}
            get{ return m_CUSTOMER_IDIsNull; }
        }
        /// <summary>
        /// Validate caps this name at 30 characters; the setter itself accepts any length.
        /// </summary>
        public string ULTIMATE_ORIGIN_NAME
        {
            set
            {
                m_ULTIMATE_ORIGIN_NAME = value;
				if(value == null)
				    m_ULTIMATE_ORIGIN_NAMEIsNull = true;
				else
                    m_ULTIMATE_ORIGIN_NAMEIsNull = false;
            }
            get{ return m_ULTIMATE_ORIGIN_NAME; }    
        }
        public bool ULTIMATE_ORIGIN_NAMEIsNull
        {
            set{m_ULTIMATE_ORIGIN_NAMEIsNull = value;}
            get{ return m_ULTIMATE_ORIGIN_NAMEIsNull; }
        }
        public string ULTIMATE_DEST_NAME
        {
            set
            {
                m_ULTIMATE_DEST_NAME = value;
				if(value == null)
				    m_ULTIMATE_DEST_NAMEIsNull = true;
				else
                    m_ULTIMATE_DEST_NAMEIsNull = false;
            }
            get{ return m_ULTIMATE_DEST_NAME; }    
        }
        public bool ULTIMATE_DEST_NAMEIsNull
        {
            set{m_ULTIMATE_DEST_NAMEIsNull = value;}
            get{ return m_ULTIMATE_DEST_NAMEIsNull; }
        }
        /// <summary>
        /// Aliases allow up to 40 characters in Validate, ten more than the names.
        /// </summary>
        public string ULTIMATE_ORIGIN_ALIAS
        {
            set
            {
                m_ULTIMATE_ORIGIN_ALIAS = value;
				if(value == null)
				    m_ULTIMATE_ORIGIN_ALIASIsNull = true;
				else
                    m_ULTIMATE_ORIGIN_ALIASIsNull = false;
            }
            get{ return m_ULTIMATE_ORIGIN_ALIAS; }    
        }
        public bool ULTIMATE_ORIGIN_ALIASIsNull
        {
            set{m_ULTIMATE_ORIGIN_ALIASIsNull = value;}
            get{ return m_ULTIMATE_ORIGIN_ALIASIsNull; }
        }
        public string ULTIMATE_DEST_ALIAS
        {
            set
            {
                m_ULTIMATE_DEST_ALIAS = value;
				if(value == null)
				    m_ULTIMATE_DEST_ALIASIsNull = true;
				else
                    m_ULTIMATE_DEST_ALIASIsNull = false;
            }
            get{ return m_ULTIMATE_DEST_ALIAS; }    
        }
        public bool ULTIMATE_DEST_ALIASIsNull
        {
            set{m_ULTIMATE_DEST_ALIASIsNull = value;}
            get{ return m_ULTIMATE_DEST_ALIASIsNull; }
        }
        public int STOP_DETAIL_INSTANCE_ID
        {
            set
            {
                m_STOP_DETAIL_INSTANCE_ID = value;
                m_STOP_DETAIL_INSTANCE_IDIsNull = false;
            }
            get{ return m_STOP_DETAIL_INSTANCE_ID; }    
        }
        public bool STOP_DETAIL_INSTANCE_IDIsNull
        {
            set{m_STOP_DETAIL_INSTANCE_IDIsNull = value;}
            get{ return m_STOP_DETAIL_INSTANCE_IDIsNull; }
        }
        public string RECEIVED
        {
            set
            {
                m_RECEIVED = value;
				if(value == null)
				    m_RECEIVEDIsNull = true;
				else
                    m_RECEIVEDIsNull = false;
            }
            get{ return m_RECEIVED; }    
        }
        public bool RECEIVEDIsNull
        {
            set{m_RECEIVEDIsNull = value;}
            get{ return m_RECEIVEDIsNull; }
        }
        /// <summary>
        /// Unlike the other strings, this setter has no flag to update; storing null is the only
        /// way to mark the code absent.
        /// </summary>
        public string COST_CENTER_CODE
        {
            set{ m_COST_CENTER_CODE = value; }
            get{ return m_COST_CENTER_CODE; }    
        }
        /// <summary>
        /// The setter keeps the caller's array reference, so later changes to that array show up
        /// here and in the next Serialize.
        /// </summary>
        public ShipmentReference[] References
        {
            set{ m_References = value; }
            get{ return m_References; }
        }
        public ShipmentDetail[] Details
        {
            set{ m_Details = value; }
            get{ return m_Details; }
        }
        public ShipmentPackage[] Packages
        {
            set{ m_Packages = value; }
            get{ return m_Packages; }
        }

        /// <summary>
        /// Used as the type label in the StringLengthException values raised by Validate.
        /// </summary>
        public override string TypeName
        { get { return "ShipmentReceipt"; } }
        /// <summary>
        /// Written as the first item of every scalar block; DeserializeValues reads this string
        /// back before the fields.
        /// </summary>
        public override string Version
        { get { return "2.0.0.0"; } }
        #endregion

        #region PUBLIC METHODS
        /// <summary>
        /// Reads one frame from the caller's stream into this existing instance, using a fresh
        /// context whose first entry is this object; it expects the layout produced by
        /// Serialize(BinaryWriter), an Int32 length followed by the frame.
        /// </summary>
        public void Deserialize(System.IO.BinaryReader info)
        {
			int dataLengthValue = info.ReadInt32();
			// Consumes exactly dataLengthValue bytes from the caller's reader, leaving it
			// positioned at whatever follows the frame.
			System.IO.MemoryStream stream = new System.IO.MemoryStream(info.ReadBytes(dataLengthValue));
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream,new System.Text.UTF8Encoding(false,true));
			uint objectIdValue = (uint) reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectIdValue,this);
			DeserializeValues(reader,serializationContext);
        }
        /// <summary>
        /// Used when this receipt sits inside a larger graph: the shared context maps object ids to
        /// instances already built from the same stream.
        /// </summary>
        public static ShipmentReceipt Deserialize(System.IO.BinaryReader info,DomainObjectSerializationContext serializationContext)
        {
			int dataLengthValue = info.ReadInt32();
			System.IO.MemoryStream stream = new System.IO.MemoryStream(info.ReadBytes(dataLengthValue));
			// The parameter is rebound to a reader over the frame alone; the caller's reader has
			// already advanced past the frame and is otherwise untouched.
			info = new System.IO.BinaryReader(stream,new System.Text.UTF8Encoding(false,true));
			uint objectIdValue = (uint) info.ReadUInt32();
			// A known id means Serialize met this object earlier and wrote only its id, so the
			// frame holds nothing more and the earlier instance is returned; an id registered for
			// another type makes the cast throw InvalidCastException.
			object alreadyDeserializedObject = serializationContext.GetObjectById(objectIdValue);
			if(alreadyDeserializedObject != null)
			{
				return (ShipmentReceipt) alreadyDeserializedObject;
			}
			// A new instance is registered before its values are read so that cycles through child
			// objects end at this instance rather than recursing.
			ShipmentReceipt deserializedObject = new ShipmentReceipt();
			serializationContext.AddObject(objectIdValue,deserializedObject);
			deserializedObject.DeserializeValues(info,serializationContext);
            return deserializedObject;
        }
        /// <summary>
        /// Resets every field, then reads a length-framed scalar block followed by the three child
        /// arrays from the same reader. The reads must match the writes in Serialize one for one;
        /// adding, removing or reordering a field on either side shifts every later value.
        /// </summary>
        public virtual void DeserializeValues(System.IO.BinaryReader reader,DomainObjectSerializationContext serializationContext)
        {
            m_EM_SHIPMENT_ID = int.MinValue;
			m_SHIPMENT_DATETIME = DateTime.MinValue;
			m_SHIPMENT_DATETIMEIsNull = true;
			m_SHIPMENT_ID_NUMBER = null;
			m_SHIPMENT_ID_NUMBERIsNull = true;
			m_ULTIMATE_ORIGIN_ID = int.MinValue;
			m_ULTIMATE_ORIGIN_IDIsNull = true;
			m_ULTIMATE_DEST_ID = int.MinValue;
			m_ULTIMATE_DEST_IDIsNull = true;
			m_REVISION_DATETIME = DateTime.MinValue;
			m_SHIPMENT_PIECES = int.MinValue;
			m_SHIPMENT_PIECESIsNull = true;
			m_SHIPMENT_WEIGHT = decimal.MinValue;
			m_SHIPMENT_WEIGHTIsNull = true;
			m_SHIPMENT_CUBE = decimal.MinValue;
			m_SHIPMENT_CUBEIsNull = true;
			m_SHIPMENT_COST = decimal.MinValue;
			m_SHIPMENT_COSTIsNull = true;
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_BUSINESS_UNIT_IDIsNull = true;
			m_CUSTOMER_ID = int.MinValue;
			m_CUSTOMER_IDIsNull = true;
			m_ULTIMATE_ORIGIN_NAME = null;
			m_ULTIMATE_ORIGIN_NAMEIsNull = true;
			m_ULTIMATE_DEST_NAME = null;
			m_ULTIMATE_DEST_NAMEIsNull = true;
			m_ULTIMATE_ORIGIN_ALIAS = null;
			m_ULTIMATE_ORIGIN_ALIASIsNull = true;
			m_ULTIMATE_DEST_ALIAS = null;
			m_ULTIMATE_DEST_ALIASIsNull = true;
			m_STOP_DETAIL_INSTANCE_ID = int.MinValue;
			m_STOP_DETAIL_INSTANCE_IDIsNull = true;
			m_RECEIVED = null;
			m_RECEIVEDIsNull = true;
			m_COST_CENTER_CODE = null;
            m_References = null;
            m_Details = null;
            m_Packages = null;
			// The scalar block carries its own Int32 length, so it is copied out whole and parsed
			// from a separate reader; the child arrays that follow it are read from the outer
			// reader.
			int dataLengthValue = reader.ReadInt32();
			System.IO.MemoryStream stream = new System.IO.MemoryStream(reader.ReadBytes(dataLengthValue));
			System.IO.BinaryReader r = new System.IO.BinaryReader(stream,new System.Text.UTF8Encoding(false,true));
            // READ VERSION STRING
            string versionValue = r.ReadString();
            // READ MEMBERS DEFINED ON THIS SPECIFIC VERSION
            m_EM_SHIPMENT_ID = (int) r.ReadInt32();
            // The DateTime is rebuilt from its tick count; the Kind of the written value is not
            // stored, so it comes back as DateTimeKind.Unspecified.
            m_SHIPMENT_DATETIME = new DateTime(r.ReadInt64());
            m_SHIPMENT_DATETIMEIsNull = r.ReadBoolean();
            {
                // Each string field is preceded by a was-null boolean: true means no string
                // follows, false means a length-prefixed UTF-8 string comes next.
                bool wasNull = r.ReadBoolean();
                m_SHIPMENT_ID_NUMBER = (wasNull)?(null):(string) r.ReadString();
            }
            // The flag comes after the string, separate from the was-null marker, because
            // Serialize writes the two independently.
            m_SHIPMENT_ID_NUMBERIsNull = r.ReadBoolean();
            m_ULTIMATE_ORIGIN_ID = (int) r.ReadInt32();
            m_ULTIMATE_ORIGIN_IDIsNull = r.ReadBoolean();
            m_ULTIMATE_DEST_ID = (int) r.ReadInt32();
            m_ULTIMATE_DEST_IDIsNull = r.ReadBoolean();
            m_REVISION_DATETIME = new DateTime(r.ReadInt64());
            m_SHIPMENT_PIECES = (int) r.ReadInt32();
            m_SHIPMENT_PIECESIsNull = r.ReadBoolean();
            // Decimals travel as invariant-culture text, so a comma or other local separator never
            // enters the data, and the parse uses the same invariant format.
            m_SHIPMENT_WEIGHT = decimal.Parse(r.ReadString(),CultureInfo.InvariantCulture.NumberFormat);
            m_SHIPMENT_WEIGHTIsNull = r.ReadBoolean();
            m_SHIPMENT_CUBE = decimal.Parse(r.ReadString(),CultureInfo.InvariantCulture.NumberFormat);
            m_SHIPMENT_CUBEIsNull = r.ReadBoolean();
            m_SHIPMENT_COST = decimal.Parse(r.ReadString(),CultureInfo.InvariantCulture.NumberFormat);
            m_SHIPMENT_COSTIsNull = r.ReadBoolean();
            m_BUSINESS_UNIT_ID = (int) r.ReadInt32();
            m_BUSINESS_UNIT_IDIsNull = r.ReadBoolean();
            m_CUSTOMER_ID = (int) r.ReadInt32();
            m_CUSTOMER_IDIsNull = r.ReadBoolean();
            {
                bool wasNull = r.ReadBoolean();
                m_ULTIMATE_ORIGIN_NAME = (wasNull)?(null):(string) r.ReadString();
            }
            m_ULTIMATE_ORIGIN_NAMEIsNull = r.ReadBoolean();
            {
                bool wasNull = r.ReadBoolean();
                m_ULTIMATE_DEST_NAME = (wasNull)?(null):(string) r.ReadString();
            }
            m_ULTIMATE_DEST_NAMEIsNull = r.ReadBoolean();
            {
                bool wasNull = r.ReadBoolean();
                m_ULTIMATE_ORIGIN_ALIAS = (wasNull)?(null):(string) r.ReadString();
            }
            m_ULTIMATE_ORIGIN_ALIASIsNull = r.ReadBoolean();
            {
                bool wasNull = r.ReadBoolean();
                m_ULTIMATE_DEST_ALIAS = (wasNull)?(null):(string) r.ReadString();
            }
            m_ULTIMATE_DEST_ALIASIsNull = r.ReadBoolean();
            m_STOP_DETAIL_INSTANCE_ID = (int) r.ReadInt32();
            m_STOP_DETAIL_INSTANCE_IDIsNull = r.ReadBoolean();
            {
                bool wasNull = r.ReadBoolean();
                m_RECEIVED = (wasNull)?(null):(string) r.ReadString();
            }
            m_RECEIVEDIsNull = r.ReadBoolean();
            {
                bool wasNull = r.ReadBoolean();
                m_COST_CENTER_CODE = (wasNull)?(null):(string) r.ReadString();
            }
            // READ OTHER CHILD RELATIONS
			r = reader; // BACK TO OUTER STREAM
            m_References = null;
            m_Details = null;
            m_Packages = null;
            // A count of -1, or any other negative value, leaves the array null; 0 gives an empty
            // array.
            int References_length = (int) r.ReadInt32();
            if(References_length >= 0)
            {
                m_References = new ShipmentReference[References_length];
                for(int i = 0;i < References_length;i++)
                {
                    // Each child reads its own frame through its static Deserialize and the shared
                    // context, so a child already seen elsewhere in the stream comes back as that
                    // same instance.
                    m_References[i] = ShipmentReference.Deserialize(r,serializationContext);
                }
            }
            int Details_length = (int) r.ReadInt32();
            if(Details_length >= 0)
            {
                m_Details = new ShipmentDetail[Details_length];
                for(int i = 0;i < Details_length;i++)
                {
                    m_Details[i] = ShipmentDetail.Deserialize(r,serializationContext);
                }
            }
            int Packages_length = (int) r.ReadInt32();
            if(Packages_length >= 0)
            {
                m_Packages = new ShipmentPackage[Packages_length];
                for(int i = 0;i < Packages_length;i++)
                {
                    m_Packages[i] = ShipmentPackage.Deserialize(r,serializationContext);
                }
            }
        }
        /// <summary>
        /// Serializes the whole graph with a fresh context into memory and stores the bytes, length
        /// prefix included, under "data" for the SerializationInfo constructor to read.
        /// </summary>
        public void GetObjectData(SerializationInfo info,StreamingContext context)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream,new System.Text.UTF8Encoding(false,true));
            Serialize(writer,new DomainObjectSerializationContext());
            writer.Flush();
            info.AddValue("data",stream.ToArray(),typeof(byte[]));
        }
        /// <summary>
        /// Writes the same bytes as GetObjectData straight into the caller's stream; the array is
        /// written raw, since the inner call already placed the Int32 frame length at its start.
        /// </summary>
        public void Serialize(System.IO.BinaryWriter info)
        {   
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream,new System.Text.UTF8Encoding(false,true));
            Serialize(writer,new DomainObjectSerializationContext());
            writer.Flush();
            info.Write(stream.ToArray());
        }
        /// <summary>
        /// Writes this object as one frame: an Int32 length, then the frame bytes. A new object's
        /// frame holds its id, its length-prefixed scalar block and its three child arrays; an
        /// object already in the context gets a frame of just its four-byte id.
        /// </summary>
        public void Serialize(System.IO.BinaryWriter info,DomainObjectSerializationContext serializationContext)
        {   
            // A non-null id means this object was already written in this pass, as happens when
            // several parents share it or a child points back up the graph.
            uint? objectId = serializationContext.GetObjectId(this);
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream,new System.Text.UTF8Encoding(false,true));
            if(objectId != null)
            {
                writer.Write((uint) objectId);
                writer.Flush();
                byte[] serializedData = stream.ToArray();
                info.Write((int) serializedData.Length);
                info.Write(serializedData,0,serializedData.Length);
            }
            else
            {
				// The object is registered under the current index and the same index is written,
				// then the counter moves on; with ObjectIndex at 0, this object gets id 0 and the
				// next new object gets 1.
				serializationContext.AddObject(serializationContext.ObjectIndex,this);
				writer.Write((uint) serializationContext.ObjectIndex++);
                // The scalar fields are written to their own buffer first so their byte length can
                // be put ahead of them, which lets DeserializeValues cut the block out before
                // reading the children.
                System.IO.MemoryStream streamObjData = new System.IO.MemoryStream();
                System.IO.BinaryWriter writerObjData = new System.IO.BinaryWriter(streamObjData,new System.Text.UTF8Encoding(false,true));
                // WRITE VERSION STRING
                writerObjData.Write(Version);
                // WRITE MEMBERS DEFINED ON THIS SPECIFIC VERSION
                writerObjData.Write(m_EM_SHIPMENT_ID);
                // Only the tick count is written; the DateTimeKind is lost.
                writerObjData.Write(m_SHIPMENT_DATETIME.Ticks);
                writerObjData.Write(m_SHIPMENT_DATETIMEIsNull);
                // For each string, a was-null boolean is written first and the string only when it
                // is not null, which is the order DeserializeValues reads back.
                writerObjData.Write(m_SHIPMENT_ID_NUMBER == null);
                if(m_SHIPMENT_ID_NUMBER != null)
                    writerObjData.Write(m_SHIPMENT_ID_NUMBER);
                writerObjData.Write(m_SHIPMENT_ID_NUMBERIsNull);
                writerObjData.Write(m_ULTIMATE_ORIGIN_ID);
                writerObjData.Write(m_ULTIMATE_ORIGIN_IDIsNull);
                writerObjData.Write(m_ULTIMATE_DEST_ID);
                writerObjData.Write(m_ULTIMATE_DEST_IDIsNull);
                writerObjData.Write(m_REVISION_DATETIME.Ticks);
                writerObjData.Write(m_SHIPMENT_PIECES);
                writerObjData.Write(m_SHIPMENT_PIECESIsNull);
                // The custom format gives invariant text with up to 16 decimal places and no
                // trailing zeros; 12.50m becomes "12.5" and 3m becomes "3".
                writerObjData.Write(m_SHIPMENT_WEIGHT.ToString("0.################",CultureInfo.InvariantCulture.NumberFormat));
                writerObjData.Write(m_SHIPMENT_WEIGHTIsNull);
                writerObjData.Write(m_SHIPMENT_CUBE.ToString("0.################",CultureInfo.InvariantCulture.NumberFormat));
                writerObjData.Write(m_SHIPMENT_CUBEIsNull);
                writerObjData.Write(m_SHIPMENT_COST.ToString("0.################",CultureInfo.InvariantCulture.NumberFormat));
                writerObjData.Write(m_SHIPMENT_COSTIsNull);
                writerObjData.Write(m_BUSINESS_UNIT_ID);
                writerObjData.Write(m_BUSINESS_UNIT_IDIsNull);
                writerObjData.Write(m_CUSTOMER_ID);
                writerObjData.Write(m_CUSTOMER_IDIsNull);
                writerObjData.Write(m_ULTIMATE_ORIGIN_NAME == null);
                if(m_ULTIMATE_ORIGIN_NAME != null)
                    writerObjData.Write(m_ULTIMATE_ORIGIN_NAME);
                writerObjData.Write(m_ULTIMATE_ORIGIN_NAMEIsNull);
                writerObjData.Write(m_ULTIMATE_DEST_NAME == null);
                if(m_ULTIMATE_DEST_NAME != null)
                    writerObjData.Write(m_ULTIMATE_DEST_NAME);
                writerObjData.Write(m_ULTIMATE_DEST_NAMEIsNull);
                writerObjData.Write(m_ULTIMATE_ORIGIN_ALIAS == null);
                if(m_ULTIMATE_ORIGIN_ALIAS != null)
                    writerObjData.Write(m_ULTIMATE_ORIGIN_ALIAS);
                writerObjData.Write(m_ULTIMATE_ORIGIN_ALIASIsNull);
                writerObjData.Write(m_ULTIMATE_DEST_ALIAS == null);
                if(m_ULTIMATE_DEST_ALIAS != null)
                    writerObjData.Write(m_ULTIMATE_DEST_ALIAS);
                writerObjData.Write(m_ULTIMATE_DEST_ALIASIsNull);
                writerObjData.Write(m_STOP_DETAIL_INSTANCE_ID);
                writerObjData.Write(m_STOP_DETAIL_INSTANCE_IDIsNull);
                writerObjData.Write(m_RECEIVED == null);
                if(m_RECEIVED != null)
                    writerObjData.Write(m_RECEIVED);
                writerObjData.Write(m_RECEIVEDIsNull);
                // COST_CENTER_CODE is the last scalar and has no flag after it.
                writerObjData.Write(m_COST_CENTER_CODE == null);
                if(m_COST_CENTER_CODE != null)
                    writerObjData.Write(m_COST_CENTER_CODE);
                writerObjData.Flush();
                byte[] serializedObjData = streamObjData.ToArray();
                int serializedObjDataLength = (int) serializedObjData.Length;
                // The block length precedes the block; together with the id written above it forms
                // the start of the frame.
                writer.Write(serializedObjDataLength);
                writer.Write(serializedObjData,0,serializedObjData.Length);
                // SERIALIZE CHILD RELATIONS
                if(m_References != null)
                {
                    // Each element's Serialize call uses the shared context, so every element must
                    // be non-null and any element met before is written as a bare id.
                    writer.Write(References.Length);
                    for(int i = 0;i < m_References.Length;i++)
                    {
                        m_References[i].Serialize(writer,serializationContext);
                    }
                }
                else
                {
                    // -1 marks a null array and is read back as null; an empty array writes 0.
                    writer.Write(-1);
                }
                if(m_Details != null)
                {
                    writer.Write(Details.Length);
                    for(int i = 0;i < m_Details.Length;i++)
                    {
                        m_Details[i].Serialize(writer,serializationContext);
                    }
                }
                else
                {
                    writer.Write(-1);
                }
                if(m_Packages != null)
                {
                    writer.Write(Packages.Length);
                    for(int i = 0;i < m_Packages.Length;i++)
                    {
                        m_Packages[i].Serialize(writer,serializationContext);
                    }
                }
                else
                {
                    writer.Write(-1);
                }
                // The finished frame is prefixed with its length on the caller's writer so a
                // reader can isolate it with a single ReadBytes.
                writer.Flush();
                byte[] serializedData = stream.ToArray();
                info.Write((int) serializedData.Length);
                info.Write(serializedData,0,serializedData.Length);
            }
        }
        #endregion

        #region METHODS OVERRIDDEN
        /// <summary>
        /// Builds a multi-line dump of the raw fields, MinValue sentinels included and IsNull flags
        /// left out, followed by each child's own ToString text.
        /// </summary>
        public override string ToString()
        {
            string s = base.ToString() + "\n";
            s += "version = " + this.Version + "\n";
            s += "m_EM_SHIPMENT_ID = " + m_EM_SHIPMENT_ID + "\n";
            s += "m_SHIPMENT_DATETIME = " + m_SHIPMENT_DATETIME + "\n";
            s += "m_SHIPMENT_ID_NUMBER = " + m_SHIPMENT_ID_NUMBER + "\n";
            s += "m_ULTIMATE_ORIGIN_ID = " + m_ULTIMATE_ORIGIN_ID + "\n";
            s += "m_ULTIMATE_DEST_ID = " + m_ULTIMATE_DEST_ID + "\n";
            s += "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n";
            s += "m_SHIPMENT_PIECES = " + m_SHIPMENT_PIECES + "\n";
            s += "m_SHIPMENT_WEIGHT = " + m_SHIPMENT_WEIGHT + "\n";
            s += "m_SHIPMENT_CUBE = " + m_SHIPMENT_CUBE + "\n";
            s += "m_SHIPMENT_COST = " + m_SHIPMENT_COST + "\n";
            s += "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
            s += "m_CUSTOMER_ID = " + m_CUSTOMER_ID + "\n";
            s += "m_ULTIMATE_ORIGIN_NAME = " + m_ULTIMATE_ORIGIN_NAME + "\n";
            s += "m_ULTIMATE_DEST_NAME = " + m_ULTIMATE_DEST_NAME + "\n";
            s += "m_ULTIMATE_ORIGIN_ALIAS = " + m_ULTIMATE_ORIGIN_ALIAS + "\n";
            s += "m_ULTIMATE_DEST_ALIAS = " + m_ULTIMATE_DEST_ALIAS + "\n";
            s += "m_STOP_DETAIL_INSTANCE_ID = " + m_STOP_DETAIL_INSTANCE_ID + "\n";
            s += "m_RECEIVED = " + m_RECEIVED + "\n";
            s += "m_COST_CENTER_CODE = " + m_COST_CENTER_CODE + "\n";
            // Null arrays add nothing; child text is appended with no separator beyond what each
            // child's ToString returns.
            if(m_References != null)
            {
                foreach(ShipmentReference ss in m_References)
                {
                    s += ss.ToString();
                }
            }
            if(m_Details != null)
            {
                foreach(ShipmentDetail ss in m_Details)
                {
                    s += ss.ToString();
                }
            }
            if(m_Packages != null)
            {
                foreach(ShipmentPackage ss in m_Packages)
                {
                    s += ss.ToString();
                }
            }
            return s;
        }
        /// <summary>
        /// Checks only string lengths, letting null strings pass, and throws a
        /// StringLengthException for the first one that is too long. The child arrays are then
        /// validated in order, so the first failure anywhere in the graph stops the rest.
        /// </summary>
        public override void Validate()
        {
            // A 31-character id number throws with limit 30 and length 31; exactly 30 characters
            // passes.
            if(m_SHIPMENT_ID_NUMBER != null && m_SHIPMENT_ID_NUMBER.Length > 30)
            {
                throw new StringLengthException(TypeName,Version,"m_SHIPMENT_ID_NUMBER",30,m_SHIPMENT_ID_NUMBER.Length);
            }
            if(m_ULTIMATE_ORIGIN_NAME != null && m_ULTIMATE_ORIGIN_NAME.Length > 30)
            {
                throw new StringLengthException(TypeName,Version,"m_ULTIMATE_ORIGIN_NAME",30,m_ULTIMATE_ORIGIN_NAME.Length);
            }
            if(m_ULTIMATE_DEST_NAME != null && m_ULTIMATE_DEST_NAME.Length > 30)
            {
                throw new StringLengthException(TypeName,Version,"m_ULTIMATE_DEST_NAME",30,m_ULTIMATE_DEST_NAME.Length);
            }
            if(m_ULTIMATE_ORIGIN_ALIAS != null && m_ULTIMATE_ORIGIN_ALIAS.Length > 40)
            {
                throw new StringLengthException(TypeName,Version,"m_ULTIMATE_ORIGIN_ALIAS",40,m_ULTIMATE_ORIGIN_ALIAS.Length);
            }
            if(m_ULTIMATE_DEST_ALIAS != null && m_ULTIMATE_DEST_ALIAS.Length > 40)
            {
                throw new StringLengthException(TypeName,Version,"m_ULTIMATE_DEST_ALIAS",40,m_ULTIMATE_DEST_ALIAS.Length);
            }
            if(m_RECEIVED != null && m_RECEIVED.Length > 1)
            {
                throw new StringLengthException(TypeName,Version,"m_RECEIVED",1,m_RECEIVED.Length);
            }
            if(m_COST_CENTER_CODE != null && m_COST_CENTER_CODE.Length > 12)
            {
                throw new StringLengthException(TypeName,Version,"m_COST_CENTER_CODE",12,m_COST_CENTER_CODE.Length);
            }
            // Each child applies its own rules; a null array is skipped.
            if(m_References != null)
            {
                foreach(ShipmentReference ss in m_References)
                {
                    ss.Validate();
                }
            }
            if(m_Details != null)
            {
                foreach(ShipmentDetail ss in m_Details)
                {
                    ss.Validate();
                }
            }
            if(m_Packages != null)
            {
                foreach(ShipmentPackage ss in m_Packages)
                {
                    ss.Validate();
                }
            }
        }
        #endregion
}
}
