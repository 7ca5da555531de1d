/*
 * Holds one tender-list record as plain fields and converts it to and from a nested,
 * length-prefixed binary form. Each optional field has its own IsNull flag beside it. Serialize
 * writes an object id, and the first time a DomainObjectSerializationContext sees the object it
 * also writes a payload: the Version string followed by every field in a fixed order.
 * DeserializeValues reads that payload back in exactly the same order. The ISerializable pair
 * (GetObjectData and the serialization constructor) and the one-argument Serialize and Deserialize
 * each wrap this path with a fresh context, while the static Deserialize shares a caller's
 * context. Validate throws on the first string field longer than its limit.
 */
using System;
using System.IO;
using System.Web.Services;
using System.Text;
using PELVAVIO.Common.CompactFramework;
using Elsazo.CF;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
    /// <summary cref="MBLProfileTenderListItem">
    ///     Generated business domain object for the MBL_PROFILE_TENDER_LIST_ITEM table
    /// </summary>
    [Serializable]
    public class MBLProfileTenderListItem : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
    {
        #region Variables
       /// <summary>
       /// Fields without an IsNull partner always count as present. They start at int.MinValue,
       /// DateTime.MinValue or null and are serialized as they stand.
       /// </summary>
       private int m_PROFILE_TENDER_ID;
       private int m_PROFILE_ID;
       private int m_PROFILE_TENDER_TYPE_ID;
       private int m_PROFILE_TENDER_STATUS_TYPE_ID;
       private int m_BUSINESS_UNIT_ID;
       private int m_TRIP_INSTANCE_ID;
       /// <summary>
       /// Each IsNull flag records absence for the field declared just before it. An int cannot
       /// hold null, so this flag is the only way to tell an unset TRIP_INSTANCE_ID from a real
       /// one.
       /// </summary>
       private bool m_TRIP_INSTANCE_IDIsNull;
       private int m_ORDER_LEG_ID;
       private bool m_ORDER_LEG_IDIsNull;
       /// <summary>
       /// DateTime fields use DateTime.MinValue as their starting value, but only the paired flag
       /// says whether the value is absent.
       /// </summary>
       private DateTime m_EXPIRATION_DATETIME;
       private bool m_EXPIRATION_DATETIMEIsNull;
       /// <summary>
       /// For string fields the setter derives the flag from a null test. The flag also has its own
       /// setter, so the string and its flag can be made to disagree.
       /// </summary>
       private string m_COMMENTS;
       private bool m_COMMENTSIsNull;
       private string m_CREATION_AUTHOR;
       private DateTime m_CREATION_DATETIME;
       private string m_PROFILE_TENDER_TYPE_CODE;
       private string m_PROFILE_TENDER_STATUS_TYPE_CODE;
       private string m_ROUTE_ID_NUMBER;
       private string m_ORIGIN_ALIAS;
       private bool m_ORIGIN_ALIASIsNull;
       private string m_ORIGIN_NAME;
       private bool m_ORIGIN_NAMEIsNull;
       private string m_DEST_ALIAS;
       private bool m_DEST_ALIASIsNull;
       private string m_DEST_NAME;
       private bool m_DEST_NAMEIsNull;
       /// <summary>
       /// Like the other optional ints, ORDER_ID keeps its last stored value even while
       /// ORDER_IDIsNull is true.
       /// </summary>
       private int m_ORDER_ID;
       private bool m_ORDER_IDIsNull;
       private DateTime m_SCHED_START_DATETIME;
       private bool m_SCHED_START_DATETIMEIsNull;
       private DateTime m_LATEST_ARRIVAL_DATETIME;
       private bool m_LATEST_ARRIVAL_DATETIMEIsNull;
       private int m_SHIPMENT_COUNT;
       private bool m_SHIPMENT_COUNTIsNull;
       /// <summary>
       /// A bool cannot encode absence. HAZARDOUS_MATERIAL false with HAZARDOUS_MATERIALIsNull true
       /// therefore means unknown, not "no".
       /// </summary>
       private bool m_HAZARDOUS_MATERIAL;
       private bool m_HAZARDOUS_MATERIALIsNull;
#endregion
        #region Constructors

        /// <summary>
        ///     The constructor for the MBLProfileTenderListItem class
        /// </summary>
        public MBLProfileTenderListItem()
        {
          // Sets every field to its starting value and flags every optional field as null. The
          // same block appears again in the serialization constructor and in DeserializeValues, so
          // a new field must be added to all three places and to Serialize.
          this.m_PROFILE_TENDER_ID = int.MinValue;
          this.m_PROFILE_ID = int.MinValue;
          this.m_PROFILE_TENDER_TYPE_ID = int.MinValue;
          this.m_PROFILE_TENDER_STATUS_TYPE_ID = int.MinValue;
          this.m_BUSINESS_UNIT_ID = int.MinValue;
          this.m_TRIP_INSTANCE_ID = int.MinValue;
          this.m_TRIP_INSTANCE_IDIsNull = true;
          this.m_ORDER_LEG_ID = int.MinValue;
          this.m_ORDER_LEG_IDIsNull = true;
          this.m_EXPIRATION_DATETIME = DateTime.MinValue;
          this.m_EXPIRATION_DATETIMEIsNull = true;
          this.m_COMMENTS = null;
          this.m_COMMENTSIsNull = true;
          this.m_CREATION_AUTHOR = null;
          this.m_CREATION_DATETIME = DateTime.MinValue;
          this.m_PROFILE_TENDER_TYPE_CODE = null;
          this.m_PROFILE_TENDER_STATUS_TYPE_CODE = null;
          this.m_ROUTE_ID_NUMBER = null;
          this.m_ORIGIN_ALIAS = null;
          this.m_ORIGIN_ALIASIsNull = true;
          this.m_ORIGIN_NAME = null;
          this.m_ORIGIN_NAMEIsNull = true;
          this.m_DEST_ALIAS = null;
          this.m_DEST_ALIASIsNull = true;
          this.m_DEST_NAME = null;
          this.m_DEST_NAMEIsNull = true;
          this.m_ORDER_ID = int.MinValue;
          this.m_ORDER_IDIsNull = true;
          this.m_SCHED_START_DATETIME = DateTime.MinValue;
          this.m_SCHED_START_DATETIMEIsNull = true;
          this.m_LATEST_ARRIVAL_DATETIME = DateTime.MinValue;
          this.m_LATEST_ARRIVAL_DATETIMEIsNull = true;
          this.m_SHIPMENT_COUNT = int.MinValue;
          this.m_SHIPMENT_COUNTIsNull = true;
          // This false is only a placeholder; the flag on the next line is what marks the value as
          // absent.
          this.m_HAZARDOUS_MATERIAL = false;
          this.m_HAZARDOUS_MATERIALIsNull = true;
        }
#endregion
          #region Serialization Constructors

        /// <summary>
        /// Constructor for serialization
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        /// 
        public MBLProfileTenderListItem(SerializationInfo info, StreamingContext context)
        {
          // This constructor does not chain to the parameterless one, so it resets the same
          // defaults itself before reading.
          this.m_PROFILE_TENDER_ID = int.MinValue;
          this.m_PROFILE_ID = int.MinValue;
          this.m_PROFILE_TENDER_TYPE_ID = int.MinValue;
          this.m_PROFILE_TENDER_STATUS_TYPE_ID = int.MinValue;
          this.m_BUSINESS_UNIT_ID = int.MinValue;
          this.m_TRIP_INSTANCE_ID = int.MinValue;
          this.m_TRIP_INSTANCE_IDIsNull = true;
          this.m_ORDER_LEG_ID = int.MinValue;
          this.m_ORDER_LEG_IDIsNull = true;
          this.m_EXPIRATION_DATETIME = DateTime.MinValue;
          this.m_EXPIRATION_DATETIMEIsNull = true;
          this.m_COMMENTS = null;
          this.m_COMMENTSIsNull = true;
          this.m_CREATION_AUTHOR = null;
          this.m_CREATION_DATETIME = DateTime.MinValue;
          this.m_PROFILE_TENDER_TYPE_CODE = null;
          this.m_PROFILE_TENDER_STATUS_TYPE_CODE = null;
          this.m_ROUTE_ID_NUMBER = null;
          this.m_ORIGIN_ALIAS = null;
          this.m_ORIGIN_ALIASIsNull = true;
          this.m_ORIGIN_NAME = null;
          this.m_ORIGIN_NAMEIsNull = true;
          this.m_DEST_ALIAS = null;
          this.m_DEST_ALIASIsNull = true;
          this.m_DEST_NAME = null;
          this.m_DEST_NAMEIsNull = true;
          this.m_ORDER_ID = int.MinValue;
          this.m_ORDER_IDIsNull = true;
          this.m_SCHED_START_DATETIME = DateTime.MinValue;
          this.m_SCHED_START_DATETIMEIsNull = true;
          this.m_LATEST_ARRIVAL_DATETIME = DateTime.MinValue;
          this.m_LATEST_ARRIVAL_DATETIMEIsNull = true;
          this.m_SHIPMENT_COUNT = int.MinValue;
          this.m_SHIPMENT_COUNTIsNull = true;
          this.m_HAZARDOUS_MATERIAL = false;
          this.m_HAZARDOUS_MATERIALIsNull = true;
          // The "data" entry is the byte array that GetObjectData stored. It holds an int length
          // L, then L bytes containing a uint object id, an int payload length and the payload.
          byte[] buffer = (byte[]) info.GetValue("data", typeof(byte[]));
          MemoryStream stream1 = new MemoryStream(buffer);
          // UTF8Encoding(false, true) writes no byte-order mark and throws on invalid byte
          // sequences. A damaged string in the data therefore raises an exception instead of being
          // read as replacement characters.
          BinaryReader reader1 = new BinaryReader(stream1, new System.Text.UTF8Encoding(false, true));
          // Reads the outer length. If fewer bytes remain, ReadBytes returns only what is left,
          // and a later read fails with EndOfStreamException.
          int num1 = reader1.ReadInt32();
          // Wraps just the framed block in its own reader, so the reads that follow cannot run
          // past it.
          stream1 = new MemoryStream(reader1.ReadBytes(num1));
          reader1 = new BinaryReader(stream1, new System.Text.UTF8Encoding(false, true));
          // Reads the object id that Serialize wrote ahead of the payload.
          uint num2 = reader1.ReadUInt32();
          DomainObjectSerializationContext context1 = new DomainObjectSerializationContext();
          // A new context is created and this instance is registered under the id read. Any lookup
          // of that id during this read then resolves to the object being filled.
          context1.AddObject(num2, this);
          // GetObjectData always serializes through a fresh context, so this data holds the full
          // record rather than the id-only form written for an object already seen.
          this.DeserializeValues(reader1, context1);
         }
#endregion
        #region Properties
           
        /// <summary cref="PROFILE_TENDER_ID">
        ///     PROFILE_TENDER_ID property
        /// </summary>
        public int PROFILE_TENDER_ID
        {
            get
            {
              return m_PROFILE_TENDER_ID;
            }
            set
            {
                 // Fields with no IsNull flag are stored directly by their setters, with no null
                 // bookkeeping.
                 m_PROFILE_TENDER_ID = value;
            }
        }

        /// <summary cref="PROFILE_ID">
        ///     PROFILE_ID property
        /// </summary>
        public int PROFILE_ID
        {
            get
            {
              return m_PROFILE_ID;
            }
            set
            {
                 m_PROFILE_ID = value;
            }
        }

        /// <summary cref="PROFILE_TENDER_TYPE_ID">
        ///     PROFILE_TENDER_TYPE_ID property
        /// </summary>
        public int PROFILE_TENDER_TYPE_ID
        {
            get
            {
              return m_PROFILE_TENDER_TYPE_ID;
            }
            set
            {
                 m_PROFILE_TENDER_TYPE_ID = value;
            }
        }

        /// <summary cref="PROFILE_TENDER_STATUS_TYPE_ID">
        ///     PROFILE_TENDER_STATUS_TYPE_ID property
        /// </summary>
        public int PROFILE_TENDER_STATUS_TYPE_ID
        {
            get
            {
              return m_PROFILE_TENDER_STATUS_TYPE_ID;
            }
            set
            {
                 m_PROFILE_TENDER_STATUS_TYPE_ID = value;
            }
        }

        /// <summary cref="BUSINESS_UNIT_ID">
        ///     BUSINESS_UNIT_ID property
        /// </summary>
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

        /// <summary cref="TRIP_INSTANCE_ID">
        ///     TRIP_INSTANCE_ID property
        /// </summary>
        public int TRIP_INSTANCE_ID
        {
            get
            {
              return m_TRIP_INSTANCE_ID;
            }
            set
            {
                 m_TRIP_INSTANCE_ID = value;
                 // Assigning any value clears the flag, even int.MinValue. Writing the starting
                 // value back still makes the field count as present.
                 m_TRIP_INSTANCE_IDIsNull = false;
            }
        }
          /// <summary cref="TRIP_INSTANCE_IDIsNull">
        ///     Flag to indicate whether TRIP_INSTANCE_ID is null.
        /// </summary>
        public bool TRIP_INSTANCE_IDIsNull
        {
            get
            {
              return m_TRIP_INSTANCE_IDIsNull;
            }
            set
            {
                 // Changing the flag leaves the stored value alone. Setting it to true after a
                 // value was assigned keeps that value, and Serialize still writes it.
                 m_TRIP_INSTANCE_IDIsNull = value;
            }
        }

           
        /// <summary cref="ORDER_LEG_ID">
        ///     ORDER_LEG_ID property
        /// </summary>
        public int ORDER_LEG_ID
        {
            get
            {
              return m_ORDER_LEG_ID;
            }
            set
            {
                 m_ORDER_LEG_ID = value;
                 // The same rule as TRIP_INSTANCE_ID applies: any assignment marks ORDER_LEG_ID
                 // present.
                 m_ORDER_LEG_IDIsNull = false;
            }
        }
          /// <summary cref="ORDER_LEG_IDIsNull">
        ///     Flag to indicate whether ORDER_LEG_ID is null.
        /// </summary>
        public bool ORDER_LEG_IDIsNull
        {
            get
            {
              return m_ORDER_LEG_IDIsNull;
            }
            set
            {
                 m_ORDER_LEG_IDIsNull = value;
            }
        }

           
        /// <summary cref="EXPIRATION_DATETIME">
        ///     EXPIRATION_DATETIME property
        /// </summary>
        public DateTime EXPIRATION_DATETIME
        {
            get
            {
              return m_EXPIRATION_DATETIME;
            }
            set
            {
                 m_EXPIRATION_DATETIME = value;
                 // Assigning DateTime.MinValue here still marks EXPIRATION_DATETIME present,
                 // because only the flag records absence.
                 m_EXPIRATION_DATETIMEIsNull = false;
            }
        }
          /// <summary cref="EXPIRATION_DATETIMEIsNull">
        ///     Flag to indicate whether EXPIRATION_DATETIME is null.
        /// </summary>
        public bool EXPIRATION_DATETIMEIsNull
        {
            get
            {
              return m_EXPIRATION_DATETIMEIsNull;
            }
            set
            {
                 m_EXPIRATION_DATETIMEIsNull = value;
            }
        }

           
        /// <summary cref="COMMENTS">
        ///     COMMENTS property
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
        		// The flag follows the assigned reference: null sets it to true and any non-null
        		// string sets it to false.
        		if ( value == null ) m_COMMENTSIsNull = true;
				else m_COMMENTSIsNull = false;
            }
        }
          /// <summary cref="COMMENTSIsNull">
        ///     Flag to indicate whether COMMENTS is null.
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

           
        /// <summary cref="CREATION_AUTHOR">
        ///     CREATION_AUTHOR property
        /// </summary>
        public string CREATION_AUTHOR
        {
            get
            {
              return m_CREATION_AUTHOR;
            }
            set
            {
                 // CREATION_AUTHOR has no IsNull flag. A null value is still kept distinct from a
                 // string in the stream by the null marker Serialize writes before it.
                 m_CREATION_AUTHOR = value;
            }
        }

           
        /// <summary cref="CREATION_DATETIME">
        ///     CREATION_DATETIME property
        /// </summary>
        public DateTime CREATION_DATETIME
        {
            get
            {
              return m_CREATION_DATETIME;
            }
            set
            {
                 // CREATION_DATETIME has no flag. If it was never set, it is serialized as
                 // DateTime.MinValue ticks.
                 m_CREATION_DATETIME = value;
            }
        }

           
        /// <summary cref="PROFILE_TENDER_TYPE_CODE">
        ///     PROFILE_TENDER_TYPE_CODE property
        /// </summary>
        public string PROFILE_TENDER_TYPE_CODE
        {
            get
            {
              return m_PROFILE_TENDER_TYPE_CODE;
            }
            set
            {
                 m_PROFILE_TENDER_TYPE_CODE = value;
            }
        }

           
        /// <summary cref="PROFILE_TENDER_STATUS_TYPE_CODE">
        ///     PROFILE_TENDER_STATUS_TYPE_CODE property
        /// </summary>
        public string PROFILE_TENDER_STATUS_TYPE_CODE
        {
            get
            {
              return m_PROFILE_TENDER_STATUS_TYPE_CODE;
            }
            set
            {
                 m_PROFILE_TENDER_STATUS_TYPE_CODE = value;
            }
        }

           
        /// <summary cref="ROUTE_ID_NUMBER">
        ///     ROUTE_ID_NUMBER property
        /// </summary>
        public string ROUTE_ID_NUMBER
        {
            get
            {
              return m_ROUTE_ID_NUMBER;
            }
            set
            {
                 m_ROUTE_ID_NUMBER = value;
            }
        }

           
        /// <summary cref="ORIGIN_ALIAS">
        ///     ORIGIN_ALIAS property
        /// </summary>
        public string ORIGIN_ALIAS
        {
            get
            {
              return m_ORIGIN_ALIAS;
            }
            set
            {
                 m_ORIGIN_ALIAS = value;
        		// ORIGIN_ALIAS follows the same null test as COMMENTS, so assigning null marks it
        		// absent.
        		if ( value == null ) m_ORIGIN_ALIASIsNull = true;
				else m_ORIGIN_ALIASIsNull = false;
            }
        }
          /// <summary cref="ORIGIN_ALIASIsNull">
        ///     Flag to indicate whether ORIGIN_ALIAS is null.
        /// </summary>
        public bool ORIGIN_ALIASIsNull
        {
            get
            {
              return m_ORIGIN_ALIASIsNull;
            }
            set
            {
                 m_ORIGIN_ALIASIsNull = value;
            }
        }

           
        /// <summary cref="ORIGIN_NAME">
        ///     ORIGIN_NAME property
        /// </summary>
        public string ORIGIN_NAME
        {
            get
            {
              return m_ORIGIN_NAME;
            }
            set
            {
                 m_ORIGIN_NAME = value;
        		if ( value == null ) m_ORIGIN_NAMEIsNull = true;
				else m_ORIGIN_NAMEIsNull = false;
            }
        }
          /// <summary cref="ORIGIN_NAMEIsNull">
        ///     Flag to indicate whether ORIGIN_NAME is null.
        /// </summary>
        public bool ORIGIN_NAMEIsNull
        {
            get
            {
              return m_ORIGIN_NAMEIsNull;
            }
            set
            {
                 m_ORIGIN_NAMEIsNull = value;
            }
        }

           
        /// <summary cref="DEST_ALIAS">
        ///     DEST_ALIAS property
        /// </summary>
        public string DEST_ALIAS
        {
            get
            {
              return m_DEST_ALIAS;
            }
            set
            {
                 m_DEST_ALIAS = value;
        		if ( value == null ) m_DEST_ALIASIsNull = true;
				else m_DEST_ALIASIsNull = false;
            }
        }
          /// <summary cref="DEST_ALIASIsNull">
        ///     Flag to indicate whether DEST_ALIAS is null.
        /// </summary>
        public bool DEST_ALIASIsNull
        {
            get
            {
              return m_DEST_ALIASIsNull;
            }
            set
            {
                 m_DEST_ALIASIsNull = value;
            }
        }

           
        /// <summary cref="DEST_NAME">
        ///     DEST_NAME property
        /// </summary>
        public string DEST_NAME
        {
            get
            {
              return m_DEST_NAME;
            }
            set
            {
                 m_DEST_NAME = value;
        		if ( value == null ) m_DEST_NAMEIsNull = true;
				else m_DEST_NAMEIsNull = false;
            }
        }
          /// <summary cref="DEST_NAMEIsNull">
        ///     Flag to indicate whether DEST_NAME is null.
        /// </summary>
        public bool DEST_NAMEIsNull
        {
            get
            {
              return m_DEST_NAMEIsNull;
            }
            set
            {
                 m_DEST_NAMEIsNull = value;
            }
        }

           
        /// <summary cref="ORDER_ID">
        ///     ORDER_ID property
        /// </summary>
        public int ORDER_ID
        {
            get
            {
              return m_ORDER_ID;
            }
            set
            {
                 m_ORDER_ID = value;
                 // Any assignment, including int.MinValue, marks ORDER_ID present.
                 m_ORDER_IDIsNull = false;
            }
        }
          /// <summary cref="ORDER_IDIsNull">
        ///     Flag to indicate whether ORDER_ID is null.
        /// </summary>
        public bool ORDER_IDIsNull
        {
            get
            {
              return m_ORDER_IDIsNull;
            }
            set
            {
                 m_ORDER_IDIsNull = value;
            }
        }

           
        /// <summary cref="SCHED_START_DATETIME">
        ///     SCHED_START_DATETIME property
        /// </summary>
        public DateTime SCHED_START_DATETIME
        {
            get
            {
              return m_SCHED_START_DATETIME;
            }
            set
            {
                 m_SCHED_START_DATETIME = value;
                 m_SCHED_START_DATETIMEIsNull = false;
            }
        }
          /// <summary cref="SCHED_START_DATETIMEIsNull">
        ///     Flag to indicate whether SCHED_START_DATETIME is null.
        /// </summary>
        public bool SCHED_START_DATETIMEIsNull
        {
            get
            {
              return m_SCHED_START_DATETIMEIsNull;
            }
            set
            {
                 m_SCHED_START_DATETIMEIsNull = value;
            }
        }

           
        /// <summary cref="LATEST_ARRIVAL_DATETIME">
        ///     LATEST_ARRIVAL_DATETIME property
        /// </summary>
        public DateTime LATEST_ARRIVAL_DATETIME
        {
            get
            {
              return m_LATEST_ARRIVAL_DATETIME;
            }
            set
            {
                 m_LATEST_ARRIVAL_DATETIME = value;
                 m_LATEST_ARRIVAL_DATETIMEIsNull = false;
            }
        }
          /// <summary cref="LATEST_ARRIVAL_DATETIMEIsNull">
        ///     Flag to indicate whether LATEST_ARRIVAL_DATETIME is null.
        /// </summary>
        public bool LATEST_ARRIVAL_DATETIMEIsNull
        {
            get
            {
              return m_LATEST_ARRIVAL_DATETIMEIsNull;
            }
            set
            {
                 m_LATEST_ARRIVAL_DATETIMEIsNull = value;
            }
        }

           
        /// <summary cref="SHIPMENT_COUNT">
        ///     SHIPMENT_COUNT property
        /// </summary>
        public int SHIPMENT_COUNT
        {
            get
            {
              return m_SHIPMENT_COUNT;
            }
            set
            {
                 m_SHIPMENT_COUNT = value;
                 // Assigning zero marks SHIPMENT_COUNT present; only the flag distinguishes "no
                 // count" from a count of zero.
                 m_SHIPMENT_COUNTIsNull = false;
            }
        }
          /// <summary cref="SHIPMENT_COUNTIsNull">
        ///     Flag to indicate whether SHIPMENT_COUNT is null.
        /// </summary>
        public bool SHIPMENT_COUNTIsNull
        {
            get
            {
              return m_SHIPMENT_COUNTIsNull;
            }
            set
            {
                 m_SHIPMENT_COUNTIsNull = value;
            }
        }

           
        /// <summary cref="HAZARDOUS_MATERIAL">
        ///     HAZARDOUS_MATERIAL property
        /// </summary>
        public bool HAZARDOUS_MATERIAL
        {
            get
            {
              return m_HAZARDOUS_MATERIAL;
            }
            set
            {
                 m_HAZARDOUS_MATERIAL = value;
                 // Assigning false still clears the flag, turning "unknown" into an explicit no.
                 m_HAZARDOUS_MATERIALIsNull = false;
            }
        }
          /// <summary cref="HAZARDOUS_MATERIALIsNull">
        ///     Flag to indicate whether HAZARDOUS_MATERIAL is null.
        /// </summary>
        public bool HAZARDOUS_MATERIALIsNull
        {
            get
            {
              return m_HAZARDOUS_MATERIALIsNull;
            }
            set
            {
                 m_HAZARDOUS_MATERIALIsNull = value;
            }
        }

      public override string TypeName
      {
        // Validate passes this name, together with Version, to each StringLengthException it
        // throws.
        get { return "MBLProfileTenderListItem"; }
      }

        public override string Version
    {
      get
      {
        // Serialize writes this string at the start of every payload, and DeserializeValues reads
        // it back as a string before the fields.
        return "1.0.0.0";
      }
    }
#endregion
        #region Serialization Methods

        /// <summary cref="Deserialize(BinaryReader)">
        ///     Deserializes a MBLProfileTenderListItem object from a BinaryReader
        /// </summary>
        /// <param name="info">The input BinaryReader.</param>
        public void Deserialize(BinaryReader info)
        {
            // Expects the form that the one-argument Serialize writes: an int length, then that
            // many bytes holding a uint id, an int payload length and the payload.
            int num1 = info.ReadInt32();
            MemoryStream stream1 = new MemoryStream(info.ReadBytes(num1));
            BinaryReader reader1 = new BinaryReader(stream1, new System.Text.UTF8Encoding(false, true));
            uint num2 = reader1.ReadUInt32();
            // A fresh context is created for each call, so ids are resolved only within this one
            // record.
            DomainObjectSerializationContext context1 = new DomainObjectSerializationContext();
            // Registers this instance under the id read, so the record is filled into the caller's
            // object rather than a new one.
            context1.AddObject(num2, this);
            this.DeserializeValues(reader1, context1);
        }

        /// <summary cref="Deserialize(BinaryReader, DomainObjectSerializationContext)">
        ///     Deserializes a MBLProfileTenderListItem object from a BinaryReader.
        /// </summary>
        /// <param name="info">The input BinaryReader.</param>
        /// <param name="serializationContext">The context information about the deserialization in process.</param>
        /// <returns>The deserialized MBLProfileTenderListItem object.</returns>
        public static MBLProfileTenderListItem Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
        {
            // Reads the same framed block as the instance overload, but inside the caller's
            // context. Several records in one stream can then resolve to a shared object.
            int num1 = info.ReadInt32();
            MemoryStream stream1 = new MemoryStream(info.ReadBytes(num1));
            // Reassigns info to a reader over just this block; the caller's reader has already
            // moved past it.
            info = new BinaryReader(stream1, new System.Text.UTF8Encoding(false, true));
            uint num2 = info.ReadUInt32();
            object obj1 = serializationContext.GetObjectById(num2);
            // A known id means the block holds only the id, because Serialize writes no payload
            // for an object it has already seen. The cached instance is returned and nothing more
            // is read.
            if (obj1 != null)
            {
                return ((MBLProfileTenderListItem)obj1);
            }
            MBLProfileTenderListItem item1 = new MBLProfileTenderListItem();
            // Registers the new item before reading its values, matching Serialize, which assigns
            // the id before writing the payload.
            serializationContext.AddObject(num2, item1);
            item1.DeserializeValues(info, serializationContext);
            return item1;
        }

        /// <summary cref="DeserializeValues(BinaryReader, DomainObjectSerializationContext)">
        ///     Deserializes a MBLProfileTenderListItem object from a BinaryReader and using the specified
        ///     DomainObjectSerializationContext.
        /// </summary>
        /// <param name="reader">The BinaryReader to read from.</param>
        /// <param name="serializationContext">The DomainObjectSerializationContext to use.</param>
        public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
        {
          // Resets every field first so nothing from earlier use can survive a read. All fields
          // are then overwritten by the reads below.
          this.m_PROFILE_TENDER_ID = int.MinValue;
          this.m_PROFILE_ID = int.MinValue;
          this.m_PROFILE_TENDER_TYPE_ID = int.MinValue;
          this.m_PROFILE_TENDER_STATUS_TYPE_ID = int.MinValue;
          this.m_BUSINESS_UNIT_ID = int.MinValue;
          this.m_TRIP_INSTANCE_ID = int.MinValue;
          this.m_TRIP_INSTANCE_IDIsNull = true;
          this.m_ORDER_LEG_ID = int.MinValue;
          this.m_ORDER_LEG_IDIsNull = true;
          this.m_EXPIRATION_DATETIME = DateTime.MinValue;
          this.m_EXPIRATION_DATETIMEIsNull = true;
          this.m_COMMENTS = null;
          this.m_COMMENTSIsNull = true;
          this.m_CREATION_AUTHOR = null;
          this.m_CREATION_DATETIME = DateTime.MinValue;
          this.m_PROFILE_TENDER_TYPE_CODE = null;
          this.m_PROFILE_TENDER_STATUS_TYPE_CODE = null;
          this.m_ROUTE_ID_NUMBER = null;
          this.m_ORIGIN_ALIAS = null;
          this.m_ORIGIN_ALIASIsNull = true;
          this.m_ORIGIN_NAME = null;
          this.m_ORIGIN_NAMEIsNull = true;
          this.m_DEST_ALIAS = null;
          this.m_DEST_ALIASIsNull = true;
          this.m_DEST_NAME = null;
          this.m_DEST_NAMEIsNull = true;
          this.m_ORDER_ID = int.MinValue;
          this.m_ORDER_IDIsNull = true;
          this.m_SCHED_START_DATETIME = DateTime.MinValue;
          this.m_SCHED_START_DATETIMEIsNull = true;
          this.m_LATEST_ARRIVAL_DATETIME = DateTime.MinValue;
          this.m_LATEST_ARRIVAL_DATETIMEIsNull = true;
          this.m_SHIPMENT_COUNT = int.MinValue;
          this.m_SHIPMENT_COUNTIsNull = true;
          this.m_HAZARDOUS_MATERIAL = false;
          this.m_HAZARDOUS_MATERIALIsNull = true;
            // Reads the payload length and buffers exactly that many bytes, so the outer reader
            // ends at the record boundary however many bytes the field reads consume.
            int num1 = reader.ReadInt32();
            MemoryStream stream1 = new MemoryStream(reader.ReadBytes(num1));
            BinaryReader reader1 = new BinaryReader(stream1, new System.Text.UTF8Encoding(false, true));
            // Reads the Version string that Serialize writes first; it must be consumed before the
            // fields can be reached.
            string text1 = reader1.ReadString();

          bool flag1;
          // From here on, the read order and types must match the writes in Serialize one for one.
          // An int takes four bytes and a bool one, so changing only one side shifts every later
          // field.
          m_PROFILE_TENDER_ID = reader1.ReadInt32();
          m_PROFILE_ID = reader1.ReadInt32();
          m_PROFILE_TENDER_TYPE_ID = reader1.ReadInt32();
          m_PROFILE_TENDER_STATUS_TYPE_ID = reader1.ReadInt32();
          m_BUSINESS_UNIT_ID = reader1.ReadInt32();
          m_TRIP_INSTANCE_ID = reader1.ReadInt32();
          m_TRIP_INSTANCE_IDIsNull = reader1.ReadBoolean();
          m_ORDER_LEG_ID = reader1.ReadInt32();
          m_ORDER_LEG_IDIsNull = reader1.ReadBoolean();
           // DateTimes are stored as Ticks in a long. The rebuilt value has the same ticks and
           // DateTimeKind.Unspecified.
           m_EXPIRATION_DATETIME = new DateTime(reader1.ReadInt64());
          m_EXPIRATION_DATETIMEIsNull = reader1.ReadBoolean();
          // Every string is preceded by a bool that is true when the string was null. When that
          // bool is true, no string follows and the read is skipped.
          flag1 = reader1.ReadBoolean();
          m_COMMENTS = flag1 ? null : reader1.ReadString();
          // The IsNull flag is stored separately from the null marker, so both read back exactly
          // as written, even when they disagree.
          m_COMMENTSIsNull = reader1.ReadBoolean();
          flag1 = reader1.ReadBoolean();
          m_CREATION_AUTHOR = flag1 ? null : reader1.ReadString();
           // CREATION_DATETIME has no flag after it; the next item in the stream is the null
           // marker for PROFILE_TENDER_TYPE_CODE.
           m_CREATION_DATETIME = new DateTime(reader1.ReadInt64());
          flag1 = reader1.ReadBoolean();
          m_PROFILE_TENDER_TYPE_CODE = flag1 ? null : reader1.ReadString();
          flag1 = reader1.ReadBoolean();
          m_PROFILE_TENDER_STATUS_TYPE_CODE = flag1 ? null : reader1.ReadString();
          flag1 = reader1.ReadBoolean();
          m_ROUTE_ID_NUMBER = flag1 ? null : reader1.ReadString();
          flag1 = reader1.ReadBoolean();
          m_ORIGIN_ALIAS = flag1 ? null : reader1.ReadString();
          m_ORIGIN_ALIASIsNull = reader1.ReadBoolean();
          flag1 = reader1.ReadBoolean();
          m_ORIGIN_NAME = flag1 ? null : reader1.ReadString();
          m_ORIGIN_NAMEIsNull = reader1.ReadBoolean();
          flag1 = reader1.ReadBoolean();
          m_DEST_ALIAS = flag1 ? null : reader1.ReadString();
          m_DEST_ALIASIsNull = reader1.ReadBoolean();
          flag1 = reader1.ReadBoolean();
          m_DEST_NAME = flag1 ? null : reader1.ReadString();
          m_DEST_NAMEIsNull = reader1.ReadBoolean();
          // From here to the end, the stream holds only value-and-flag pairs, with no further
          // strings.
          m_ORDER_ID = reader1.ReadInt32();
          m_ORDER_IDIsNull = reader1.ReadBoolean();
           m_SCHED_START_DATETIME = new DateTime(reader1.ReadInt64());
          m_SCHED_START_DATETIMEIsNull = reader1.ReadBoolean();
           m_LATEST_ARRIVAL_DATETIME = new DateTime(reader1.ReadInt64());
          m_LATEST_ARRIVAL_DATETIMEIsNull = reader1.ReadBoolean();
          m_SHIPMENT_COUNT = reader1.ReadInt32();
          m_SHIPMENT_COUNTIsNull = reader1.ReadBoolean();
          // Both the value and its flag are read back. A false value with a true flag returns as
          // "unknown".
          m_HAZARDOUS_MATERIAL = reader1.ReadBoolean();
          m_HAZARDOUS_MATERIALIsNull = reader1.ReadBoolean();
        }

        /// <summary cref="GetObjectData(SerializationInfo, StreamingContext)">
        ///     Required by ISerializable.  This serializes the object for the binary formatter.
        /// </summary>
        /// <param name="info">The SerializationInfo target.</param>
        /// <param name="context">The StreamingContext to use for this serialization operation.</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The writer uses the same encoding as the readers, so strings round-trip byte for
            // byte.
            MemoryStream stream1 = new MemoryStream();
            BinaryWriter writer1 = new BinaryWriter(stream1, new System.Text.UTF8Encoding(false, true));
            // A fresh context numbers the objects from scratch for every formatter call.
            this.Serialize(writer1, new DomainObjectSerializationContext());
            writer1.Flush();
            // Stores the complete framed record under the "data" key that the serialization
            // constructor reads.
            info.AddValue("data", stream1.ToArray(), typeof(byte[]));
        }

        /// <summary cref="Serialize(BinaryWriter)">
        ///     Serializes a MBLProfileTenderListItem object to a BinaryWriter.
        /// </summary>
        /// <param name="info">The BinaryWriter to serialize to.</param>
        public void Serialize(BinaryWriter info)
        {
            MemoryStream stream1 = new MemoryStream();
            // Serializes into a separate buffer first, so the whole framed block exists before it
            // reaches the caller's writer.
            BinaryWriter writer1 = new BinaryWriter(stream1, new System.Text.UTF8Encoding(false, true));
            this.Serialize(writer1, new DomainObjectSerializationContext());
            writer1.Flush();
            // BinaryWriter.Write(byte[]) adds no length of its own. The bytes already begin with
            // the int length written by the two-argument Serialize, and Deserialize(BinaryReader)
            // reads that length first.
            info.Write(stream1.ToArray());
        }

        /// <summary cref="Serialize(BinaryWriter, DomainObjectSerializationContext)">
        ///     Serializes a MBLProfileTenderListItem object to a BinaryWriter.
        /// </summary>
        /// <param name="info">The BinaryWriter to serialize to.</param>
        /// <param name="serializationContext">The context for the serialization operation.</param>
    	public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
        {
        	// Checks whether this instance already has an id in the context. The nullable uint
        	// separates "unknown" from a real id of 0.
        	uint? v1 = serializationContext.GetObjectId(this);
            MemoryStream stream1 = new MemoryStream();
            BinaryWriter writer1 = new BinaryWriter(stream1, new System.Text.UTF8Encoding(false, true));
            if (v1 != null)
            {
		          // For an object already written in this context, only its id is emitted.
		          writer1.Write(v1.Value);
                writer1.Flush();
                byte[] buffer1 = stream1.ToArray();
                // The id-only block is still framed, with a length of 4 bytes for the uint, so a
                // reader can consume it the same way as a full record.
                info.Write(buffer1.Length);
                info.Write(buffer1, 0, buffer1.Length);
            }
        	else
            {
		          // A new object is registered under the current ObjectIndex before its fields are
		          // written, so later references to it resolve to this id.
		          serializationContext.AddObject(serializationContext.ObjectIndex,this);
                // The index is written and then incremented. For example, with ObjectIndex at 3,
                // this object gets id 3 and the next new object gets 4.
                writer1.Write(serializationContext.ObjectIndex++);
                // The payload is built in a second stream so that its length can be written ahead
                // of it.
                MemoryStream stream2 = new MemoryStream();
                BinaryWriter writer2 = new BinaryWriter(stream2, new System.Text.UTF8Encoding(false, true));

                // Version comes first, matching the string read that DeserializeValues performs
                // before the fields.
                writer2.Write(this.Version);
                writer2.Write(this.m_PROFILE_TENDER_ID);
                writer2.Write(this.m_PROFILE_ID);
                writer2.Write(this.m_PROFILE_TENDER_TYPE_ID);
                writer2.Write(this.m_PROFILE_TENDER_STATUS_TYPE_ID);
                writer2.Write(this.m_BUSINESS_UNIT_ID);
                writer2.Write(this.m_TRIP_INSTANCE_ID);
                writer2.Write(this.m_TRIP_INSTANCE_IDIsNull);
                writer2.Write(this.m_ORDER_LEG_ID);
                writer2.Write(this.m_ORDER_LEG_IDIsNull);
                // Only Ticks are stored, so the DateTimeKind is not carried through the stream.
                writer2.Write(this.m_EXPIRATION_DATETIME.Ticks);
                writer2.Write(this.m_EXPIRATION_DATETIMEIsNull);
                // This bool marks a null string. BinaryWriter.Write(string) cannot write null, so
                // no string follows when the bool is true.
                writer2.Write(this.m_COMMENTS == null);
                if ( this.m_COMMENTS != null )
                  writer2.Write(this.m_COMMENTS);
                // The IsNull flag is written after the string, separately from the null marker.
                writer2.Write(this.m_COMMENTSIsNull);
                writer2.Write(this.m_CREATION_AUTHOR == null);
                if ( this.m_CREATION_AUTHOR != null )
                  writer2.Write(this.m_CREATION_AUTHOR);
                // CREATION_DATETIME has no flag, so it is followed directly by the next string's
                // null marker.
                writer2.Write(this.m_CREATION_DATETIME.Ticks);
                writer2.Write(this.m_PROFILE_TENDER_TYPE_CODE == null);
                if ( this.m_PROFILE_TENDER_TYPE_CODE != null )
                  writer2.Write(this.m_PROFILE_TENDER_TYPE_CODE);
                writer2.Write(this.m_PROFILE_TENDER_STATUS_TYPE_CODE == null);
                if ( this.m_PROFILE_TENDER_STATUS_TYPE_CODE != null )
                  writer2.Write(this.m_PROFILE_TENDER_STATUS_TYPE_CODE);
                writer2.Write(this.m_ROUTE_ID_NUMBER == null);
                if ( this.m_ROUTE_ID_NUMBER != null )
                  writer2.Write(this.m_ROUTE_ID_NUMBER);
                writer2.Write(this.m_ORIGIN_ALIAS == null);
                if ( this.m_ORIGIN_ALIAS != null )
                  writer2.Write(this.m_ORIGIN_ALIAS);
                writer2.Write(this.m_ORIGIN_ALIASIsNull);
                writer2.Write(this.m_ORIGIN_NAME == null);
                if ( this.m_ORIGIN_NAME != null )
                  writer2.Write(this.m_ORIGIN_NAME);
                writer2.Write(this.m_ORIGIN_NAMEIsNull);
                writer2.Write(this.m_DEST_ALIAS == null);
                if ( this.m_DEST_ALIAS != null )
                  writer2.Write(this.m_DEST_ALIAS);
                writer2.Write(this.m_DEST_ALIASIsNull);
                writer2.Write(this.m_DEST_NAME == null);
                if ( this.m_DEST_NAME != null )
                  writer2.Write(this.m_DEST_NAME);
                writer2.Write(this.m_DEST_NAMEIsNull);
                // From here on, each optional value is followed by its flag, in the same order
                // that DeserializeValues reads them.
                writer2.Write(this.m_ORDER_ID);
                writer2.Write(this.m_ORDER_IDIsNull);
                writer2.Write(this.m_SCHED_START_DATETIME.Ticks);
                writer2.Write(this.m_SCHED_START_DATETIMEIsNull);
                writer2.Write(this.m_LATEST_ARRIVAL_DATETIME.Ticks);
                writer2.Write(this.m_LATEST_ARRIVAL_DATETIMEIsNull);
                writer2.Write(this.m_SHIPMENT_COUNT);
                writer2.Write(this.m_SHIPMENT_COUNTIsNull);
                // The bool value and its flag are written as two single bytes.
                writer2.Write(this.m_HAZARDOUS_MATERIAL);
                writer2.Write(this.m_HAZARDOUS_MATERIALIsNull);
                // Flushes before ToArray so that every buffered byte is in the payload.
                writer2.Flush();
                byte[] buffer2 = stream2.ToArray();
                int num1 = buffer2.Length;
                // Frames the payload. For example, a 200-byte payload makes stream1 hold a 4-byte
                // id, a 4-byte length of 200 and the 200 bytes: 208 bytes in total.
                writer1.Write(num1);
                writer1.Write(buffer2, 0, buffer2.Length);
                writer1.Flush();
                byte[] buffer1 = stream1.ToArray();
                // The outer frame writes 208 and then those 208 bytes, so a reader can take the
                // whole record with one length read.
                info.Write(buffer1.Length);
                info.Write(buffer1, 0, buffer1.Length);
            }
        }

        #endregion
        #region Misc
      /// <summary cref="ToString()">
        ///     Overrides ToString to output the values of all the properties in this object.
        /// </summary>
        /// <returns>
        ///     A string containing the values of all the properties in this object.
        /// </returns>
        public override string ToString()
        {
            // Lists each field by name with its raw value; IsNull flags are not shown. An absent
            // int therefore prints -2147483648 (int.MinValue), and an absent date prints
            // DateTime.MinValue formatted in the current culture.
            string text1 = base.ToString() + "\n";
            text1 = text1 + "version = " + this.Version + "\n";
            text1 = text1 + "m_PROFILE_TENDER_ID = " + m_PROFILE_TENDER_ID + "\n";
            text1 = text1 + "m_PROFILE_ID = " + m_PROFILE_ID + "\n";
            text1 = text1 + "m_PROFILE_TENDER_TYPE_ID = " + m_PROFILE_TENDER_TYPE_ID + "\n";
            text1 = text1 + "m_PROFILE_TENDER_STATUS_TYPE_ID = " + m_PROFILE_TENDER_STATUS_TYPE_ID + "\n";
            text1 = text1 + "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
            // TRIP_INSTANCE_ID is printed as stored even when flagged null.
            text1 = text1 + "m_TRIP_INSTANCE_ID = " + m_TRIP_INSTANCE_ID + "\n";
            text1 = text1 + "m_ORDER_LEG_ID = " + m_ORDER_LEG_ID + "\n";
            text1 = text1 + "m_EXPIRATION_DATETIME = " + m_EXPIRATION_DATETIME + "\n";
            // A null string adds nothing when concatenated, so the line ends right after the
            // equals sign.
            text1 = text1 + "m_COMMENTS = " + m_COMMENTS + "\n";
            text1 = text1 + "m_CREATION_AUTHOR = " + m_CREATION_AUTHOR + "\n";
            text1 = text1 + "m_CREATION_DATETIME = " + m_CREATION_DATETIME + "\n";
            text1 = text1 + "m_PROFILE_TENDER_TYPE_CODE = " + m_PROFILE_TENDER_TYPE_CODE + "\n";
            text1 = text1 + "m_PROFILE_TENDER_STATUS_TYPE_CODE = " + m_PROFILE_TENDER_STATUS_TYPE_CODE + "\n";
            text1 = text1 + "m_ROUTE_ID_NUMBER = " + m_ROUTE_ID_NUMBER + "\n";
            text1 = text1 + "m_ORIGIN_ALIAS = " + m_ORIGIN_ALIAS + "\n";
            text1 = text1 + "m_ORIGIN_NAME = " + m_ORIGIN_NAME + "\n";
            text1 = text1 + "m_DEST_ALIAS = " + m_DEST_ALIAS + "\n";
            text1 = text1 + "m_DEST_NAME = " + m_DEST_NAME + "\n";
            text1 = text1 + "m_ORDER_ID = " + m_ORDER_ID + "\n";
            text1 = text1 + "m_SCHED_START_DATETIME = " + m_SCHED_START_DATETIME + "\n";
            text1 = text1 + "m_LATEST_ARRIVAL_DATETIME = " + m_LATEST_ARRIVAL_DATETIME + "\n";
            text1 = text1 + "m_SHIPMENT_COUNT = " + m_SHIPMENT_COUNT + "\n";
            // The bool prints as True or False even while HAZARDOUS_MATERIALIsNull is true.
            text1 = text1 + "m_HAZARDOUS_MATERIAL = " + m_HAZARDOUS_MATERIAL + "\n";
            return text1;
        }


       /// <summary cref="Validate()">
        ///     validates the object
        /// </summary>
        public override void Validate()
        {
      // Checks run in field order and stop at the first over-length string, so each call reports
      // only one field. Null strings are skipped. For example, a 256-character COMMENTS throws
      // with limit 255 and length 256, while 255 characters pass.
      if ( m_COMMENTS != null && m_COMMENTS.Length > 255 )
        throw new StringLengthException(TypeName, Version, "m_COMMENTS", 255, m_COMMENTS.Length);
      // Limits differ per field: 80 here, 30 for the code and route fields, 20 for the aliases and
      // 1024 for the names.
      if ( m_CREATION_AUTHOR != null && m_CREATION_AUTHOR.Length > 80 )
        throw new StringLengthException(TypeName, Version, "m_CREATION_AUTHOR", 80, m_CREATION_AUTHOR.Length);
      if ( m_PROFILE_TENDER_TYPE_CODE != null && m_PROFILE_TENDER_TYPE_CODE.Length > 30 )
        throw new StringLengthException(TypeName, Version, "m_PROFILE_TENDER_TYPE_CODE", 30, m_PROFILE_TENDER_TYPE_CODE.Length);
      if ( m_PROFILE_TENDER_STATUS_TYPE_CODE != null && m_PROFILE_TENDER_STATUS_TYPE_CODE.Length > 30 )
        throw new StringLengthException(TypeName, Version, "m_PROFILE_TENDER_STATUS_TYPE_CODE", 30, m_PROFILE_TENDER_STATUS_TYPE_CODE.Length);
      if ( m_ROUTE_ID_NUMBER != null && m_ROUTE_ID_NUMBER.Length > 30 )
        throw new StringLengthException(TypeName, Version, "m_ROUTE_ID_NUMBER", 30, m_ROUTE_ID_NUMBER.Length);
      // A 21-character ORIGIN_ALIAS fails here; 20 characters pass.
      if ( m_ORIGIN_ALIAS != null && m_ORIGIN_ALIAS.Length > 20 )
        throw new StringLengthException(TypeName, Version, "m_ORIGIN_ALIAS", 20, m_ORIGIN_ALIAS.Length);
      if ( m_ORIGIN_NAME != null && m_ORIGIN_NAME.Length > 1024 )
        throw new StringLengthException(TypeName, Version, "m_ORIGIN_NAME", 1024, m_ORIGIN_NAME.Length);
      if ( m_DEST_ALIAS != null && m_DEST_ALIAS.Length > 20 )
        throw new StringLengthException(TypeName, Version, "m_DEST_ALIAS", 20, m_DEST_ALIAS.Length);
      // Only string lengths are checked; ids, dates, counts and IsNull flags are not examined by
      // Validate.
      if ( m_DEST_NAME != null && m_DEST_NAME.Length > 1024 )
        throw new StringLengthException(TypeName, Version, "m_DEST_NAME", 1024, m_DEST_NAME.Length);
}

    #endregion
    }

}
