/*
 * Holds one personnel tender list row as typed fields and converts it to and from a versioned,
 * length-prefixed binary block. Each nullable column keeps its value beside a separate bool IsNull
 * flag. Serialize(writer, context) does the real writing: it registers the object in a shared
 * DomainObjectSerializationContext and writes either a full block or, for an object already
 * written, only its id. GetObjectData and the one-argument Serialize wrap it with a fresh context.
 * On the read side, the SerializationInfo constructor and both Deserialize methods unwrap the
 * outer block, register the object by id and pass the rest to DeserializeValues, which picks the
 * field layout from the stored version string.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;

namespace Elsazo.MatrixMobile.CF.DomainObjects {
  /// <summary>
  /// Domain object representing MBL_PERSONNEL_TENDER_ListItem instances.
  /// </summary>
  [Serializable()]
#pragma warning disable 612,618
  [Obsolete("Profile Upgrade")]
#pragma warning restore 612,618
  public class MBLPersonnelTenderListItem
: global::PELVAVIO.Common.CompactFramework.DomainObject
, ISerializable
  , PELVAVIO.Common.CompactFramework.IBinarySerializable
  {

    /// <summary>
    /// These five ids have no IsNull flag, so int.MinValue is the only sign that a value was never
    /// set or read.
    /// </summary>
    private int m_PERSONNEL_TENDER_ID;
    private int m_PERSONNEL_ID;
    private int m_PERSONNEL_TENDER_TYPE_ID;
    private int m_PERSONNEL_TENDER_STATUS_TYPE_ID;
    private int m_BUSINESS_UNIT_ID;
    private int m_TRIP_INSTANCE_ID;
    /// <summary>
    /// Each IsNull flag is stored rather than derived from its value. The value-type setters clear
    /// it, the string setters set it from value == null, and the flag's own setter changes only the
    /// flag, so a value and its flag can disagree.
    /// </summary>
    private bool m_TRIP_INSTANCE_IDIsNull;
    private int m_ORDER_LEG_ID;
    private bool m_ORDER_LEG_IDIsNull;
    private System.DateTime m_EXPIRATION_DATETIME;
    private bool m_EXPIRATION_DATETIMEIsNull;
    private string m_COMMENTS;
    private bool m_COMMENTSIsNull;
    /// <summary>
    /// CREATION_AUTHOR, the two type codes and ROUTE_ID_NUMBER have no flag; null alone means
    /// absent and is serialized as such.
    /// </summary>
    private string m_CREATION_AUTHOR;
    private System.DateTime m_CREATION_DATETIME;
    private string m_PERSONNEL_TENDER_TYPE_CODE;
    private string m_PERSONNEL_TENDER_STATUS_TYPE_CODE;
    private string m_ROUTE_ID_NUMBER;
    private string m_ORIGIN_ALIAS;
    private bool m_ORIGIN_ALIASIsNull;
    private string m_ORIGIN_NAME;
    private bool m_ORIGIN_NAMEIsNull;
    private string m_DEST_ALIAS;
    private bool m_DEST_ALIASIsNull;
    private string m_DEST_NAME;
    private bool m_DEST_NAMEIsNull;
    private int m_ORDER_ID;
    private bool m_ORDER_IDIsNull;
    private System.DateTime m_SCHED_START_DATETIME;
    private bool m_SCHED_START_DATETIMEIsNull;
    private System.DateTime m_LATEST_ARRIVAL_DATETIME;
    private bool m_LATEST_ARRIVAL_DATETIMEIsNull;
    private int m_SHIPMENT_COUNT;
    private bool m_SHIPMENT_COUNTIsNull;
    /// <summary>
    /// A default of false here can't be told apart from a real false except through
    /// HAZARDOUS_MATERIALIsNull, which starts true.
    /// </summary>
    private bool m_HAZARDOUS_MATERIAL;
    private bool m_HAZARDOUS_MATERIALIsNull;
    /// <summary>
    /// Sets every value to its sentinel (int.MinValue, DateTime.MinValue, null or false) and every
    /// flag to true. The static Deserialize relies on this blank state before DeserializeValues
    /// fills the object.
    /// </summary>
    public MBLPersonnelTenderListItem() {
      m_PERSONNEL_TENDER_ID = int.MinValue;
      m_PERSONNEL_ID = int.MinValue;
      m_PERSONNEL_TENDER_TYPE_ID = int.MinValue;
      m_PERSONNEL_TENDER_STATUS_TYPE_ID = int.MinValue;
      m_BUSINESS_UNIT_ID = int.MinValue;
      m_TRIP_INSTANCE_ID = int.MinValue;
      m_TRIP_INSTANCE_IDIsNull = true;
      m_ORDER_LEG_ID = int.MinValue;
      m_ORDER_LEG_IDIsNull = true;
      m_EXPIRATION_DATETIME = System.DateTime.MinValue;
      m_EXPIRATION_DATETIMEIsNull = true;
      m_COMMENTS = null;
      m_COMMENTSIsNull = true;
      m_CREATION_AUTHOR = null;
      m_CREATION_DATETIME = System.DateTime.MinValue;
      m_PERSONNEL_TENDER_TYPE_CODE = null;
      m_PERSONNEL_TENDER_STATUS_TYPE_CODE = null;
      m_ROUTE_ID_NUMBER = null;
      m_ORIGIN_ALIAS = null;
      m_ORIGIN_ALIASIsNull = true;
      m_ORIGIN_NAME = null;
      m_ORIGIN_NAMEIsNull = true;
      m_DEST_ALIAS = null;
      m_DEST_ALIASIsNull = true;
      m_DEST_NAME = null;
      m_DEST_NAMEIsNull = true;
      m_ORDER_ID = int.MinValue;
      m_ORDER_IDIsNull = true;
      m_SCHED_START_DATETIME = System.DateTime.MinValue;
      m_SCHED_START_DATETIMEIsNull = true;
      m_LATEST_ARRIVAL_DATETIME = System.DateTime.MinValue;
      m_LATEST_ARRIVAL_DATETIMEIsNull = true;
      m_SHIPMENT_COUNT = int.MinValue;
      m_SHIPMENT_COUNTIsNull = true;
      m_HAZARDOUS_MATERIAL = false;
      m_HAZARDOUS_MATERIALIsNull = true;
    } // public MBLPersonnelTenderListItem()

    /// <summary>
    /// Rebuilds an object from the "data" entry that GetObjectData stores. The same outer framing
    /// is unwrapped here as in the instance Deserialize.
    /// </summary>
    public MBLPersonnelTenderListItem(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context) {
      m_PERSONNEL_TENDER_ID = int.MinValue;
      m_PERSONNEL_ID = int.MinValue;
      m_PERSONNEL_TENDER_TYPE_ID = int.MinValue;
      m_PERSONNEL_TENDER_STATUS_TYPE_ID = int.MinValue;
      m_BUSINESS_UNIT_ID = int.MinValue;
      m_TRIP_INSTANCE_ID = int.MinValue;
      m_TRIP_INSTANCE_IDIsNull = true;
      m_ORDER_LEG_ID = int.MinValue;
      m_ORDER_LEG_IDIsNull = true;
      m_EXPIRATION_DATETIME = System.DateTime.MinValue;
      m_EXPIRATION_DATETIMEIsNull = true;
      m_COMMENTS = null;
      m_COMMENTSIsNull = true;
      m_CREATION_AUTHOR = null;
      m_CREATION_DATETIME = System.DateTime.MinValue;
      m_PERSONNEL_TENDER_TYPE_CODE = null;
      m_PERSONNEL_TENDER_STATUS_TYPE_CODE = null;
      m_ROUTE_ID_NUMBER = null;
      m_ORIGIN_ALIAS = null;
      m_ORIGIN_ALIASIsNull = true;
      m_ORIGIN_NAME = null;
      m_ORIGIN_NAMEIsNull = true;
      m_DEST_ALIAS = null;
      m_DEST_ALIASIsNull = true;
      m_DEST_NAME = null;
      m_DEST_NAMEIsNull = true;
      m_ORDER_ID = int.MinValue;
      m_ORDER_IDIsNull = true;
      m_SCHED_START_DATETIME = System.DateTime.MinValue;
      m_SCHED_START_DATETIMEIsNull = true;
      m_LATEST_ARRIVAL_DATETIME = System.DateTime.MinValue;
      m_LATEST_ARRIVAL_DATETIMEIsNull = true;
      m_SHIPMENT_COUNT = int.MinValue;
      m_SHIPMENT_COUNTIsNull = true;
      m_HAZARDOUS_MATERIAL = false;
      m_HAZARDOUS_MATERIALIsNull = true;
      // The byte array is exactly what Serialize(writer, context) wrote, so it starts with the
      // int32 length of the object block.
      byte[] buf = (byte[])info.GetValue("data", (new byte[0]).GetType());
      MemoryStream memoryBufferStream = new MemoryStream(buf);
      BinaryReader reader = new BinaryReader(memoryBufferStream, new System.Text.UTF8Encoding(false, true));
      // Reading the whole block by its length up front confines the id and values to a sub-stream.
      // ReadBytes returns fewer bytes, rather than throwing, when the buffer is shorter than the
      // stated length.
      int objectDataSize = reader.ReadInt32();
      memoryBufferStream = new MemoryStream(reader.ReadBytes(objectDataSize));
      reader = new BinaryReader(memoryBufferStream, new System.Text.UTF8Encoding(false, true));
      // The id occupies the first four bytes of the block, as written by Serialize.
      uint objectId = reader.ReadUInt32();
      // This context is created per call, so the id is registered only for this one read, and the
      // object is registered before its values are read.
      PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext = new global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext();
      serializationContext.AddObject(objectId, this);
      DeserializeValues(reader, serializationContext);
    } // public MBLPersonnelTenderListItem(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)

    /// <summary>
    /// Plain accessor with no flag; reading it before any assignment or deserialization returns
    /// int.MinValue.
    /// </summary>
    public int PERSONNEL_TENDER_ID {
      get {
        return m_PERSONNEL_TENDER_ID;
      }
      set {
        m_PERSONNEL_TENDER_ID = value;
      }
    }

    public int PERSONNEL_ID {
      get {
        return m_PERSONNEL_ID;
      }
      set {
        m_PERSONNEL_ID = value;
      }
    }

    public int PERSONNEL_TENDER_TYPE_ID {
      get {
        return m_PERSONNEL_TENDER_TYPE_ID;
      }
      set {
        m_PERSONNEL_TENDER_TYPE_ID = value;
      }
    }

    public int PERSONNEL_TENDER_STATUS_TYPE_ID {
      get {
        return m_PERSONNEL_TENDER_STATUS_TYPE_ID;
      }
      set {
        m_PERSONNEL_TENDER_STATUS_TYPE_ID = value;
      }
    }

    public int BUSINESS_UNIT_ID {
      get {
        return m_BUSINESS_UNIT_ID;
      }
      set {
        m_BUSINESS_UNIT_ID = value;
      }
    }

    /// <summary>
    /// Any assignment, int.MinValue included, marks the column present. To mark it null again, set
    /// TRIP_INSTANCE_IDIsNull to true; that leaves the stored number unchanged.
    /// </summary>
    public int TRIP_INSTANCE_ID {
      get {
        return m_TRIP_INSTANCE_ID;
      }
      set {
        m_TRIP_INSTANCE_ID = value;
                m_TRIP_INSTANCE_IDIsNull = false;
      }
    }

    /// <summary>
    /// Changes only the flag; Serialize writes this flag and the value independently.
    /// </summary>
    public bool TRIP_INSTANCE_IDIsNull {
      get {
        return m_TRIP_INSTANCE_IDIsNull;
      }
      set {
        m_TRIP_INSTANCE_IDIsNull = value;
      }
    }

    /// <summary>
    /// Same pattern as TRIP_INSTANCE_ID: assigning clears ORDER_LEG_IDIsNull.
    /// </summary>
    public int ORDER_LEG_ID {
      get {
        return m_ORDER_LEG_ID;
      }
      set {
        m_ORDER_LEG_ID = value;
                m_ORDER_LEG_IDIsNull = false;
      }
    }

    public bool ORDER_LEG_IDIsNull {
      get {
        return m_ORDER_LEG_IDIsNull;
      }
      set {
        m_ORDER_LEG_IDIsNull = value;
      }
    }

    /// <summary>
    /// Assigning clears the flag, even if the value is DateTime.MinValue, the same value the unset
    /// default holds.
    /// </summary>
    public System.DateTime EXPIRATION_DATETIME {
      get {
        return m_EXPIRATION_DATETIME;
      }
      set {
        m_EXPIRATION_DATETIME = value;
                m_EXPIRATION_DATETIMEIsNull = false;
      }
    }

    public bool EXPIRATION_DATETIMEIsNull {
      get {
        return m_EXPIRATION_DATETIMEIsNull;
      }
      set {
        m_EXPIRATION_DATETIMEIsNull = value;
      }
    }

    /// <summary>
    /// Here the flag follows the reference: assigning "" marks the column present, and assigning
    /// null marks it null.
    /// </summary>
    public string COMMENTS {
      get {
        return m_COMMENTS;
      }
      set {
        m_COMMENTS = value;
                if (value == null) {
                  m_COMMENTSIsNull = true;
                } else {
                  m_COMMENTSIsNull = false;
                }
      }
    }

    /// <summary>
    /// Setting this to false while COMMENTS is null leaves the two out of step. Serialize writes
    /// both as they are, and DeserializeValues restores both as they were.
    /// </summary>
    public bool COMMENTSIsNull {
      get {
        return m_COMMENTSIsNull;
      }
      set {
        m_COMMENTSIsNull = value;
      }
    }

    /// <summary>
    /// No IsNull flag; Validate allows at most 80 characters.
    /// </summary>
    public string CREATION_AUTHOR {
      get {
        return m_CREATION_AUTHOR;
      }
      set {
        m_CREATION_AUTHOR = value;
      }
    }

    /// <summary>
    /// No flag, so DateTime.MinValue is the only marker of an unset creation time.
    /// </summary>
    public System.DateTime CREATION_DATETIME {
      get {
        return m_CREATION_DATETIME;
      }
      set {
        m_CREATION_DATETIME = value;
      }
    }

    /// <summary>
    /// No IsNull flag; Validate allows at most 30 characters, as for the status code and
    /// ROUTE_ID_NUMBER.
    /// </summary>
    public string PERSONNEL_TENDER_TYPE_CODE {
      get {
        return m_PERSONNEL_TENDER_TYPE_CODE;
      }
      set {
        m_PERSONNEL_TENDER_TYPE_CODE = value;
      }
    }

    public string PERSONNEL_TENDER_STATUS_TYPE_CODE {
      get {
        return m_PERSONNEL_TENDER_STATUS_TYPE_CODE;
      }
      set {
        m_PERSONNEL_TENDER_STATUS_TYPE_CODE = value;
      }
    }

    public string ROUTE_ID_NUMBER {
      get {
        return m_ROUTE_ID_NUMBER;
      }
      set {
        m_ROUTE_ID_NUMBER = value;
      }
    }

    /// <summary>
    /// Same null rule as COMMENTS; Validate allows at most 20 characters.
    /// </summary>
    public string ORIGIN_ALIAS {
      get {
        return m_ORIGIN_ALIAS;
      }
      set {
        m_ORIGIN_ALIAS = value;
                if (value == null) {
                  m_ORIGIN_ALIASIsNull = true;
                } else {
                  m_ORIGIN_ALIASIsNull = false;
                }
      }
    }

    public bool ORIGIN_ALIASIsNull {
      get {
        return m_ORIGIN_ALIASIsNull;
      }
      set {
        m_ORIGIN_ALIASIsNull = value;
      }
    }

    /// <summary>
    /// Same null rule as COMMENTS; Validate allows at most 1024 characters.
    /// </summary>
    public string ORIGIN_NAME {
      get {
        return m_ORIGIN_NAME;
      }
      set {
        m_ORIGIN_NAME = value;
                if (value == null) {
                  m_ORIGIN_NAMEIsNull = true;
                } else {
                  m_ORIGIN_NAMEIsNull = false;
                }
      }
    }

    public bool ORIGIN_NAMEIsNull {
      get {
        return m_ORIGIN_NAMEIsNull;
      }
      set {
        m_ORIGIN_NAMEIsNull = value;
      }
    }

    /// <summary>
    /// Same null rule as COMMENTS; Validate allows at most 20 characters.
    /// </summary>
    public string DEST_ALIAS {
      get {
        return m_DEST_ALIAS;
      }
      set {
        m_DEST_ALIAS = value;
                if (value == null) {
                  m_DEST_ALIASIsNull = true;
                } else {
                  m_DEST_ALIASIsNull = false;
                }
      }
    }

    public bool DEST_ALIASIsNull {
      get {
        return m_DEST_ALIASIsNull;
      }
      set {
        m_DEST_ALIASIsNull = value;
      }
    }

    /// <summary>
    /// Same null rule as COMMENTS; Validate allows at most 1024 characters.
    /// </summary>
    public string DEST_NAME {
      get {
        return m_DEST_NAME;
      }
      set {
        m_DEST_NAME = value;
                if (value == null) {
                  m_DEST_NAMEIsNull = true;
                } else {
                  m_DEST_NAMEIsNull = false;
                }
      }
    }

    public bool DEST_NAMEIsNull {
      get {
        return m_DEST_NAMEIsNull;
      }
      set {
        m_DEST_NAMEIsNull = value;
      }
    }

    /// <summary>
    /// Assigning clears ORDER_IDIsNull, as for the other nullable ints.
    /// </summary>
    public int ORDER_ID {
      get {
        return m_ORDER_ID;
      }
      set {
        m_ORDER_ID = value;
                m_ORDER_IDIsNull = false;
      }
    }

    public bool ORDER_IDIsNull {
      get {
        return m_ORDER_IDIsNull;
      }
      set {
        m_ORDER_IDIsNull = value;
      }
    }

    /// <summary>
    /// Serialized as ticks beside its flag; assigning clears the flag.
    /// </summary>
    public System.DateTime SCHED_START_DATETIME {
      get {
        return m_SCHED_START_DATETIME;
      }
      set {
        m_SCHED_START_DATETIME = value;
                m_SCHED_START_DATETIMEIsNull = false;
      }
    }

    public bool SCHED_START_DATETIMEIsNull {
      get {
        return m_SCHED_START_DATETIMEIsNull;
      }
      set {
        m_SCHED_START_DATETIMEIsNull = value;
      }
    }

    /// <summary>
    /// Serialized as ticks beside its flag; assigning clears the flag.
    /// </summary>
    public System.DateTime LATEST_ARRIVAL_DATETIME {
      get {
        return m_LATEST_ARRIVAL_DATETIME;
      }
      set {
        m_LATEST_ARRIVAL_DATETIME = value;
                m_LATEST_ARRIVAL_DATETIMEIsNull = false;
      }
    }

    public bool LATEST_ARRIVAL_DATETIMEIsNull {
      get {
        return m_LATEST_ARRIVAL_DATETIMEIsNull;
      }
      set {
        m_LATEST_ARRIVAL_DATETIMEIsNull = value;
      }
    }

    public int SHIPMENT_COUNT {
      get {
        return m_SHIPMENT_COUNT;
      }
      set {
        m_SHIPMENT_COUNT = value;
                m_SHIPMENT_COUNTIsNull = false;
      }
    }

    public bool SHIPMENT_COUNTIsNull {
      get {
        return m_SHIPMENT_COUNTIsNull;
      }
      set {
        m_SHIPMENT_COUNTIsNull = value;
      }
    }

    public bool HAZARDOUS_MATERIAL {
      get {
        return m_HAZARDOUS_MATERIAL;
      }
      set {
        m_HAZARDOUS_MATERIAL = value;
                m_HAZARDOUS_MATERIALIsNull = false;
      }
    }

    public bool HAZARDOUS_MATERIALIsNull {
      get {
        return m_HAZARDOUS_MATERIALIsNull;
      }
      set {
        m_HAZARDOUS_MATERIALIsNull = value;
      }
    }
    /// <summary>
    /// Passed to the StringLengthException that Validate throws.
    /// </summary>
    public override string TypeName {
      get {
        return "MBLPersonnelTenderListItem";
      }
    }
    public override string Version {
      get {
        return "1.1.0.0";
      }
    }

	  /// <summary>
	  /// Reads one block produced by Serialize into this existing instance. It uses a fresh
	  /// context, so the id is registered only for this call.
	  /// </summary>
	  public void Deserialize(BinaryReader info) {
      // Consuming the whole length-prefixed block leaves the caller's reader just past this
      // object, however much of it the values use.
      int objectDataSize = info.ReadInt32();
      MemoryStream memoryBufferStream = new MemoryStream(info.ReadBytes(objectDataSize));
      BinaryReader reader = new BinaryReader(memoryBufferStream, new System.Text.UTF8Encoding(false, true));
      uint objectId = reader.ReadUInt32();
      global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext = new global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext();
      serializationContext.AddObject(objectId, this);
      DeserializeValues(reader, serializationContext);
	  }

	  /// <summary>
	  /// Reads one block with a context shared across calls. An id seen before yields the object
	  /// already built for it, which keeps shared references as one instance.
	  /// </summary>
	  public static MBLPersonnelTenderListItem Deserialize(BinaryReader info, PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext) {
      int objectDataSize = info.ReadInt32();
      MemoryStream memoryBufferStream = new MemoryStream(info.ReadBytes(objectDataSize));
      BinaryReader reader = new BinaryReader(memoryBufferStream, new System.Text.UTF8Encoding(false, true));
      // From here info points at the block's own reader, and the caller's reader is already past
      // the whole block.
      info = reader;
      uint objectId = info.ReadUInt32();
      // If the serialization context already contains this object, it is ready for use.
      object existingObj = serializationContext.GetObjectById(objectId);
      // A back-reference block holds only the 4-byte id, so returning here leaves nothing unread
      // that could misalign the caller's stream.
      if (existingObj != null) {
        return (MBLPersonnelTenderListItem)existingObj;
      }
      // The object is registered before DeserializeValues runs, so any later lookup of this id in
      // the context finds the same instance.
      MBLPersonnelTenderListItem obj = new MBLPersonnelTenderListItem();
      serializationContext.AddObject(objectId, obj);
	    obj.DeserializeValues(info, serializationContext);
      return obj;
	  }

  	/// <summary>
  	/// Fills every field from an inner length-prefixed block whose first item is a version string.
  	/// It is virtual, and the other read paths call it after they have read the id.
  	/// </summary>
  	public virtual void DeserializeValues(BinaryReader reader, PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext) {
      // Reset first so that fields a given version does not carry end up at their defaults, not at
      // values left from an earlier read.
      m_PERSONNEL_TENDER_ID = int.MinValue;
      m_PERSONNEL_ID = int.MinValue;
      m_PERSONNEL_TENDER_TYPE_ID = int.MinValue;
      m_PERSONNEL_TENDER_STATUS_TYPE_ID = int.MinValue;
      m_BUSINESS_UNIT_ID = int.MinValue;
      m_TRIP_INSTANCE_ID = int.MinValue;
      m_TRIP_INSTANCE_IDIsNull = true;
      m_ORDER_LEG_ID = int.MinValue;
      m_ORDER_LEG_IDIsNull = true;
      m_EXPIRATION_DATETIME = System.DateTime.MinValue;
      m_EXPIRATION_DATETIMEIsNull = true;
      m_COMMENTS = null;
      m_COMMENTSIsNull = true;
      m_CREATION_AUTHOR = null;
      m_CREATION_DATETIME = System.DateTime.MinValue;
      m_PERSONNEL_TENDER_TYPE_CODE = null;
      m_PERSONNEL_TENDER_STATUS_TYPE_CODE = null;
      m_ROUTE_ID_NUMBER = null;
      m_ORIGIN_ALIAS = null;
      m_ORIGIN_ALIASIsNull = true;
      m_ORIGIN_NAME = null;
      m_ORIGIN_NAMEIsNull = true;
      m_DEST_ALIAS = null;
      m_DEST_ALIASIsNull = true;
      m_DEST_NAME = null;
      m_DEST_NAMEIsNull = true;
      m_ORDER_ID = int.MinValue;
      m_ORDER_IDIsNull = true;
      m_SCHED_START_DATETIME = System.DateTime.MinValue;
      m_SCHED_START_DATETIMEIsNull = true;
      m_LATEST_ARRIVAL_DATETIME = System.DateTime.MinValue;
      m_LATEST_ARRIVAL_DATETIMEIsNull = true;
      m_SHIPMENT_COUNT = int.MinValue;
      m_SHIPMENT_COUNTIsNull = true;
      m_HAZARDOUS_MATERIAL = false;
      m_HAZARDOUS_MATERIALIsNull = true;
      // The values sit in their own length-prefixed block, and reading it whole keeps the caller's
      // reader aligned.
      int objectDataSize = reader.ReadInt32();
      MemoryStream memoryBufferStream = new MemoryStream(reader.ReadBytes(objectDataSize));
      BinaryReader serializationReader = new BinaryReader(memoryBufferStream, new System.Text.UTF8Encoding(false, true));
      // BinaryWriter.Write(string) wrote this with a 7-bit encoded length prefix and UTF-8 bytes.
      // This reader uses the same encoding, which throws on invalid bytes.
      string serializationVersion = serializationReader.ReadString();
      if (serializationVersion == "1.0.0.0") {
        // version 1.0.0.0
        m_PERSONNEL_TENDER_ID = serializationReader.ReadInt32();
        m_PERSONNEL_ID = serializationReader.ReadInt32();
        m_PERSONNEL_TENDER_TYPE_ID = serializationReader.ReadInt32();
        m_PERSONNEL_TENDER_STATUS_TYPE_ID = serializationReader.ReadInt32();
        m_BUSINESS_UNIT_ID = serializationReader.ReadInt32();
        m_TRIP_INSTANCE_ID = serializationReader.ReadInt32();
        m_TRIP_INSTANCE_IDIsNull = serializationReader.ReadBoolean();
        m_ORDER_LEG_ID = serializationReader.ReadInt32();
        m_ORDER_LEG_IDIsNull = serializationReader.ReadBoolean();
        // Stored as raw ticks, so the DateTime comes back with Unspecified kind whatever kind it
        // had when written.
        m_EXPIRATION_DATETIME = new System.DateTime(serializationReader.ReadInt64());
        m_EXPIRATION_DATETIMEIsNull = serializationReader.ReadBoolean();
        // This flag is true when the writer held a null string (Serialize writes m_COMMENTS ==
        // null). So the string follows only when the flag is false, and the IsNull flag follows
        // after it.
        bool COMMENTSexist = serializationReader.ReadBoolean();
        m_COMMENTS = COMMENTSexist ? null : serializationReader.ReadString();
        m_COMMENTSIsNull = serializationReader.ReadBoolean();
        bool CREATION_AUTHORexist = serializationReader.ReadBoolean();
        m_CREATION_AUTHOR = CREATION_AUTHORexist ? null : serializationReader.ReadString();
        m_CREATION_DATETIME = new System.DateTime(serializationReader.ReadInt64());
        bool PERSONNEL_TENDER_TYPE_CODEexist = serializationReader.ReadBoolean();
        m_PERSONNEL_TENDER_TYPE_CODE = PERSONNEL_TENDER_TYPE_CODEexist ? null : serializationReader.ReadString();
        bool PERSONNEL_TENDER_STATUS_TYPE_CODEexist = serializationReader.ReadBoolean();
        m_PERSONNEL_TENDER_STATUS_TYPE_CODE = PERSONNEL_TENDER_STATUS_TYPE_CODEexist ? null : serializationReader.ReadString();
        bool ROUTE_ID_NUMBERexist = serializationReader.ReadBoolean();
        m_ROUTE_ID_NUMBER = ROUTE_ID_NUMBERexist ? null : serializationReader.ReadString();
        bool ORIGIN_ALIASexist = serializationReader.ReadBoolean();
        m_ORIGIN_ALIAS = ORIGIN_ALIASexist ? null : serializationReader.ReadString();
        m_ORIGIN_ALIASIsNull = serializationReader.ReadBoolean();
        bool ORIGIN_NAMEexist = serializationReader.ReadBoolean();
        m_ORIGIN_NAME = ORIGIN_NAMEexist ? null : serializationReader.ReadString();
        m_ORIGIN_NAMEIsNull = serializationReader.ReadBoolean();
        bool DEST_ALIASexist = serializationReader.ReadBoolean();
        m_DEST_ALIAS = DEST_ALIASexist ? null : serializationReader.ReadString();
        m_DEST_ALIASIsNull = serializationReader.ReadBoolean();
        bool DEST_NAMEexist = serializationReader.ReadBoolean();
        m_DEST_NAME = DEST_NAMEexist ? null : serializationReader.ReadString();
        m_DEST_NAMEIsNull = serializationReader.ReadBoolean();
        m_ORDER_ID = serializationReader.ReadInt32();
        m_ORDER_IDIsNull = serializationReader.ReadBoolean();
        m_SCHED_START_DATETIME = new System.DateTime(serializationReader.ReadInt64());
        m_SCHED_START_DATETIMEIsNull = serializationReader.ReadBoolean();
        m_LATEST_ARRIVAL_DATETIME = new System.DateTime(serializationReader.ReadInt64());
        m_LATEST_ARRIVAL_DATETIMEIsNull = serializationReader.ReadBoolean();
      } else {
        // version 1.1.0.0
        m_PERSONNEL_TENDER_ID = serializationReader.ReadInt32();
        m_PERSONNEL_ID = serializationReader.ReadInt32();
        m_PERSONNEL_TENDER_TYPE_ID = serializationReader.ReadInt32();
        m_PERSONNEL_TENDER_STATUS_TYPE_ID = serializationReader.ReadInt32();
        m_BUSINESS_UNIT_ID = serializationReader.ReadInt32();
        m_TRIP_INSTANCE_ID = serializationReader.ReadInt32();
        m_TRIP_INSTANCE_IDIsNull = serializationReader.ReadBoolean();
        m_ORDER_LEG_ID = serializationReader.ReadInt32();
        m_ORDER_LEG_IDIsNull = serializationReader.ReadBoolean();
        m_EXPIRATION_DATETIME = new System.DateTime(serializationReader.ReadInt64());
        m_EXPIRATION_DATETIMEIsNull = serializationReader.ReadBoolean();
        bool COMMENTSexist = serializationReader.ReadBoolean();
        m_COMMENTS = COMMENTSexist ? null : serializationReader.ReadString();
        m_COMMENTSIsNull = serializationReader.ReadBoolean();
        bool CREATION_AUTHORexist = serializationReader.ReadBoolean();
        m_CREATION_AUTHOR = CREATION_AUTHORexist ? null : serializationReader.ReadString();
        m_CREATION_DATETIME = new System.DateTime(serializationReader.ReadInt64());
        bool PERSONNEL_TENDER_TYPE_CODEexist = serializationReader.ReadBoolean();
        m_PERSONNEL_TENDER_TYPE_CODE = PERSONNEL_TENDER_TYPE_CODEexist ? null : serializationReader.ReadString();
        bool PERSONNEL_TENDER_STATUS_TYPE_CODEexist = serializationReader.ReadBoolean();
        m_PERSONNEL_TENDER_STATUS_TYPE_CODE = PERSONNEL_TENDER_STATUS_TYPE_CODEexist ? null : serializationReader.ReadString();
        bool ROUTE_ID_NUMBERexist = serializationReader.ReadBoolean();
        m_ROUTE_ID_NUMBER = ROUTE_ID_NUMBERexist ? null : serializationReader.ReadString();
        bool ORIGIN_ALIASexist = serializationReader.ReadBoolean();
        m_ORIGIN_ALIAS = ORIGIN_ALIASexist ? null : serializationReader.ReadString();
        m_ORIGIN_ALIASIsNull = serializationReader.ReadBoolean();
        bool ORIGIN_NAMEexist = serializationReader.ReadBoolean();
        m_ORIGIN_NAME = ORIGIN_NAMEexist ? null : serializationReader.ReadString();
        m_ORIGIN_NAMEIsNull = serializationReader.ReadBoolean();
        bool DEST_ALIASexist = serializationReader.ReadBoolean();
        m_DEST_ALIAS = DEST_ALIASexist ? null : serializationReader.ReadString();
        m_DEST_ALIASIsNull = serializationReader.ReadBoolean();
        bool DEST_NAMEexist = serializationReader.ReadBoolean();
        m_DEST_NAME = DEST_NAMEexist ? null : serializationReader.ReadString();
        m_DEST_NAMEIsNull = serializationReader.ReadBoolean();
        m_ORDER_ID = serializationReader.ReadInt32();
        m_ORDER_IDIsNull = serializationReader.ReadBoolean();
        m_SCHED_START_DATETIME = new System.DateTime(serializationReader.ReadInt64());
        m_SCHED_START_DATETIMEIsNull = serializationReader.ReadBoolean();
        m_LATEST_ARRIVAL_DATETIME = new System.DateTime(serializationReader.ReadInt64());
        m_LATEST_ARRIVAL_DATETIMEIsNull = serializationReader.ReadBoolean();
        // These four reads must stay last and in this order, matching the end of Serialize.
        m_SHIPMENT_COUNT = serializationReader.ReadInt32();
        m_SHIPMENT_COUNTIsNull = serializationReader.ReadBoolean();
        m_HAZARDOUS_MATERIAL = serializationReader.ReadBoolean();
        m_HAZARDOUS_MATERIALIsNull = serializationReader.ReadBoolean();
      } // end if
    } // DeserializeValues()

    #region ISerializable Members

    // Custom serialization for ISerializable.
	  public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context) {
      // Builds the same bytes as the one-argument Serialize, starting from a fresh context.
      MemoryStream streamBuffer = new MemoryStream();
      BinaryWriter writer = new BinaryWriter(streamBuffer, new System.Text.UTF8Encoding(false, true));
      Serialize(writer, new global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext());
      writer.Flush();
      // Stored under "data", the key the SerializationInfo constructor reads.
      info.AddValue("data", streamBuffer.ToArray(), streamBuffer.ToArray().GetType());
		}
    #endregion

    /// <summary>
    /// Writes one object in a fresh context. Write(byte[]) adds no prefix of its own, and the block
    /// already begins with its length, so the instance Deserialize can read it straight back.
    /// </summary>
    public void Serialize(BinaryWriter info) {
      MemoryStream streamBuffer = new MemoryStream();
      BinaryWriter writer = new BinaryWriter(streamBuffer, new System.Text.UTF8Encoding(false, true));
      Serialize(writer, new global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext());
      writer.Flush();
      info.Write(streamBuffer.ToArray());
    }

    /// <summary>
    /// Writes this object as an int32-length-prefixed block to info. For an object already in the
    /// context, the block holds only its uint id. Otherwise it holds the new id followed by an
    /// int32-length-prefixed data block of the version string and all field values.
    /// </summary>
    public void Serialize(BinaryWriter info, global::PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext) {
      // A non-null id means this same instance was already written in this context.
      uint? objectId = serializationContext.GetObjectId(this);
      MemoryStream objectDataStream = new MemoryStream();
      BinaryWriter objectDataWriter = new BinaryWriter(objectDataStream, new System.Text.UTF8Encoding(false, true));
      if (objectId != null) {
        // if we've already been serialized, write the pointer and get out of here.
        objectDataWriter.Write(objectId.Value); objectDataWriter.Flush();
        var obj = objectDataStream.ToArray();
        info.Write(obj.Length);info.Write(obj, 0, obj.Length);
        return;
      }

      // add to the serialization context
      serializationContext.AddObject(serializationContext.ObjectIndex, this);
      objectDataWriter.Write(serializationContext.ObjectIndex++);

      // write the object to a byte array first
      MemoryStream stream = new MemoryStream();
      BinaryWriter writer = new BinaryWriter(stream, new System.Text.UTF8Encoding(false, true));
      // The version string must come first, because DeserializeValues reads it before any value to
      // choose the layout.
      writer.Write(Version); // version.
      writer.Write(m_PERSONNEL_TENDER_ID);
      writer.Write(m_PERSONNEL_ID);
      writer.Write(m_PERSONNEL_TENDER_TYPE_ID);
      writer.Write(m_PERSONNEL_TENDER_STATUS_TYPE_ID);
      writer.Write(m_BUSINESS_UNIT_ID);
      writer.Write(m_TRIP_INSTANCE_ID);
      writer.Write(m_TRIP_INSTANCE_IDIsNull);
      writer.Write(m_ORDER_LEG_ID);
      writer.Write(m_ORDER_LEG_IDIsNull);
      // Only the ticks are written, so the DateTime kind is lost; DateTime.MinValue is written as
      // 0.
      writer.Write(m_EXPIRATION_DATETIME.Ticks);
      writer.Write(m_EXPIRATION_DATETIMEIsNull);
      // The flag is written as true for null, and the string follows only when it is false. For
      // example, "ok" becomes false, the length byte 2 and two UTF-8 bytes, while null becomes a
      // lone true.
      writer.Write(m_COMMENTS == null);
      if (m_COMMENTS != null) {
        writer.Write(m_COMMENTS);
      }
      writer.Write(m_COMMENTSIsNull);
      writer.Write(m_CREATION_AUTHOR == null);
      if (m_CREATION_AUTHOR != null) {
        writer.Write(m_CREATION_AUTHOR);
      }
      writer.Write(m_CREATION_DATETIME.Ticks);
      writer.Write(m_PERSONNEL_TENDER_TYPE_CODE == null);
      if (m_PERSONNEL_TENDER_TYPE_CODE != null) {
        writer.Write(m_PERSONNEL_TENDER_TYPE_CODE);
      }
      writer.Write(m_PERSONNEL_TENDER_STATUS_TYPE_CODE == null);
      if (m_PERSONNEL_TENDER_STATUS_TYPE_CODE != null) {
        writer.Write(m_PERSONNEL_TENDER_STATUS_TYPE_CODE);
      }
      writer.Write(m_ROUTE_ID_NUMBER == null);
      if (m_ROUTE_ID_NUMBER != null) {
        writer.Write(m_ROUTE_ID_NUMBER);
      }
      writer.Write(m_ORIGIN_ALIAS == null);
      if (m_ORIGIN_ALIAS != null) {
        writer.Write(m_ORIGIN_ALIAS);
      }
      writer.Write(m_ORIGIN_ALIASIsNull);
      writer.Write(m_ORIGIN_NAME == null);
      if (m_ORIGIN_NAME != null) {
        writer.Write(m_ORIGIN_NAME);
      }
      writer.Write(m_ORIGIN_NAMEIsNull);
      writer.Write(m_DEST_ALIAS == null);
      if (m_DEST_ALIAS != null) {
        writer.Write(m_DEST_ALIAS);
      }
      writer.Write(m_DEST_ALIASIsNull);
      writer.Write(m_DEST_NAME == null);
      if (m_DEST_NAME != null) {
        writer.Write(m_DEST_NAME);
      }
      writer.Write(m_DEST_NAMEIsNull);
      writer.Write(m_ORDER_ID);
      writer.Write(m_ORDER_IDIsNull);
      writer.Write(m_SCHED_START_DATETIME.Ticks);
      writer.Write(m_SCHED_START_DATETIMEIsNull);
      writer.Write(m_LATEST_ARRIVAL_DATETIME.Ticks);
      writer.Write(m_LATEST_ARRIVAL_DATETIMEIsNull);
      writer.Write(m_SHIPMENT_COUNT);
      writer.Write(m_SHIPMENT_COUNTIsNull);
      writer.Write(m_HAZARDOUS_MATERIAL);
      writer.Write(m_HAZARDOUS_MATERIALIsNull);
      writer.Flush();

      // Write some valuable metadata...
      objectDataWriter.Write(stream.ToArray().Length);
      objectDataWriter.Write(stream.ToArray(), 0, stream.ToArray().Length);
      objectDataWriter.Flush();

      // write the "full" serialized object to the byte stream...
      var fullObTypeObject = objectDataStream.ToArray();
      info.Write(fullObTypeObject.Length);
      info.Write(fullObTypeObject, 0, fullObTypeObject.Length);
    } // Serialize(serializationContext)

    /// <summary>
    /// Lists the version and the field values, one per line.
    /// </summary>
	  public override string ToString() {
      // The IsNull flags are left out, so an unset int prints as -2147483648 and a null string
      // prints as nothing after "= ".
      string retVal = base.ToString() + "\n";
      retVal += "version = " + Version + "\n";
      retVal += "m_PERSONNEL_TENDER_ID = " + m_PERSONNEL_TENDER_ID + "\n";
      retVal += "m_PERSONNEL_ID = " + m_PERSONNEL_ID + "\n";
      retVal += "m_PERSONNEL_TENDER_TYPE_ID = " + m_PERSONNEL_TENDER_TYPE_ID + "\n";
      retVal += "m_PERSONNEL_TENDER_STATUS_TYPE_ID = " + m_PERSONNEL_TENDER_STATUS_TYPE_ID + "\n";
      retVal += "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
      retVal += "m_TRIP_INSTANCE_ID = " + m_TRIP_INSTANCE_ID + "\n";
      retVal += "m_ORDER_LEG_ID = " + m_ORDER_LEG_ID + "\n";
      retVal += "m_EXPIRATION_DATETIME = " + m_EXPIRATION_DATETIME + "\n";
      retVal += "m_COMMENTS = " + m_COMMENTS + "\n";
      retVal += "m_CREATION_AUTHOR = " + m_CREATION_AUTHOR + "\n";
      retVal += "m_CREATION_DATETIME = " + m_CREATION_DATETIME + "\n";
      retVal += "m_PERSONNEL_TENDER_TYPE_CODE = " + m_PERSONNEL_TENDER_TYPE_CODE + "\n";
      retVal += "m_PERSONNEL_TENDER_STATUS_TYPE_CODE = " + m_PERSONNEL_TENDER_STATUS_TYPE_CODE + "\n";
      retVal += "m_ROUTE_ID_NUMBER = " + m_ROUTE_ID_NUMBER + "\n";
      retVal += "m_ORIGIN_ALIAS = " + m_ORIGIN_ALIAS + "\n";
      retVal += "m_ORIGIN_NAME = " + m_ORIGIN_NAME + "\n";
      retVal += "m_DEST_ALIAS = " + m_DEST_ALIAS + "\n";
      retVal += "m_DEST_NAME = " + m_DEST_NAME + "\n";
      retVal += "m_ORDER_ID = " + m_ORDER_ID + "\n";
      retVal += "m_SCHED_START_DATETIME = " + m_SCHED_START_DATETIME + "\n";
      retVal += "m_LATEST_ARRIVAL_DATETIME = " + m_LATEST_ARRIVAL_DATETIME + "\n";
      retVal += "m_SHIPMENT_COUNT = " + m_SHIPMENT_COUNT + "\n";
      retVal += "m_HAZARDOUS_MATERIAL = " + m_HAZARDOUS_MATERIAL + "\n";
      return retVal;
    } // ToString()
    /// <summary>
    /// Checks that the string fields do not exceed their maximum lengths.
    /// </summary>
    public override void Validate() {
      // Checks run in this order and the first oversized string throws. A null is never checked,
      // and the numeric and date fields are never checked. For example, a 300-character COMMENTS
      // throws with limit 255 and length 300 before any later field is looked at.
      if (( m_COMMENTS != null ) && ( m_COMMENTS.Length > 255 )) {
        throw new global::PELVAVIO.Common.CompactFramework.StringLengthException(TypeName, Version, "m_COMMENTS", 255, m_COMMENTS.Length);
      }
      if (( m_CREATION_AUTHOR != null ) && ( m_CREATION_AUTHOR.Length > 80 )) {
        throw new global::PELVAVIO.Common.CompactFramework.StringLengthException(TypeName, Version, "m_CREATION_AUTHOR", 80, m_CREATION_AUTHOR.Length);
      }
      if (( m_PERSONNEL_TENDER_TYPE_CODE != null ) && ( m_PERSONNEL_TENDER_TYPE_CODE.Length > 30 )) {
        throw new global::PELVAVIO.Common.CompactFramework.StringLengthException(TypeName, Version, "m_PERSONNEL_TENDER_TYPE_CODE", 30, m_PERSONNEL_TENDER_TYPE_CODE.Length);
      }
      if (( m_PERSONNEL_TENDER_STATUS_TYPE_CODE != null ) && ( m_PERSONNEL_TENDER_STATUS_TYPE_CODE.Length > 30 )) {
        throw new global::PELVAVIO.Common.CompactFramework.StringLengthException(TypeName, Version, "m_PERSONNEL_TENDER_STATUS_TYPE_CODE", 30, m_PERSONNEL_TENDER_STATUS_TYPE_CODE.Length);
      }
      if (( m_ROUTE_ID_NUMBER != null ) && ( m_ROUTE_ID_NUMBER.Length > 30 )) {
        throw new global::PELVAVIO.Common.CompactFramework.StringLengthException(TypeName, Version, "m_ROUTE_ID_NUMBER", 30, m_ROUTE_ID_NUMBER.Length);
      }
      if (( m_ORIGIN_ALIAS != null ) && ( m_ORIGIN_ALIAS.Length > 20 )) {
        throw new global::PELVAVIO.Common.CompactFramework.StringLengthException(TypeName, Version, "m_ORIGIN_ALIAS", 20, m_ORIGIN_ALIAS.Length);
      }
      if (( m_ORIGIN_NAME != null ) && ( m_ORIGIN_NAME.Length > 1024 )) {
        throw new global::PELVAVIO.Common.CompactFramework.StringLengthException(TypeName, Version, "m_ORIGIN_NAME", 1024, m_ORIGIN_NAME.Length);
      }
      if (( m_DEST_ALIAS != null ) && ( m_DEST_ALIAS.Length > 20 )) {
        throw new global::PELVAVIO.Common.CompactFramework.StringLengthException(TypeName, Version, "m_DEST_ALIAS", 20, m_DEST_ALIAS.Length);
      }
      if (( m_DEST_NAME != null ) && ( m_DEST_NAME.Length > 1024 )) {
        throw new global::PELVAVIO.Common.CompactFramework.StringLengthException(TypeName, Version, "m_DEST_NAME", 1024, m_DEST_NAME.Length);
      }
    } // public override void Validate()
  } // public class MBLPersonnelTenderListItem
} // namespace Elsazo.MatrixMobile.CF.DomainObjects
