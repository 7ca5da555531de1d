/*
 * Converts an audit record (entity type, entity id, action and an optional comment) to and from a
 * nested, length-prefixed binary frame, and checks the comment length. Serialize writes an outer
 * int32 length, then a uint32 object id, then, only the first time the object is met in a shared
 * context, an int32 length and a body holding the version string and the fields. The Deserialize
 * overloads and the SerializationInfo constructor read the outer frame and the id, and
 * DeserializeValues reads the body. A DomainObjectSerializationContext carries the id-to-object
 * map between these calls, so an object written twice in one context is sent in full only once.
 */
namespace Elsazo.MatrixMobile.CF.DomainObjects
{
using System;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;

/// <summary>
/// An int cannot hold null, so each int field is paired with an IsNull flag, and int.MinValue is
/// the placeholder while that flag is true.
/// </summary>
[Serializable]
public class MBLAudit : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
{
    #region Construction

    public MBLAudit() :
        base()
    {
	m_TMS_ENTITY_TYPE_ID = int.MinValue;
	m_TMS_ENTITY_TYPE_IDIsNull = true;
	m_TMS_ENTITY_ID = int.MinValue;
	m_TMS_ENTITY_IDIsNull = true;
	m_ACTION_ID = int.MinValue;
	m_ACTION_IDIsNull = true;
	m_COMMENTS = null;
	m_COMMENTSIsNull = true;
    }

    /// <summary>
    /// Reads the "data" bytes that GetObjectData stores, which are the same frame Serialize writes.
    /// It registers this instance under the stored id in a fresh context before the body is read.
    /// </summary>
    public MBLAudit(SerializationInfo info, StreamingContext context) :
        base()
    {
	m_TMS_ENTITY_TYPE_ID = int.MinValue;
	m_TMS_ENTITY_TYPE_IDIsNull = true;
	m_TMS_ENTITY_ID = int.MinValue;
	m_TMS_ENTITY_IDIsNull = true;
	m_ACTION_ID = int.MinValue;
	m_ACTION_IDIsNull = true;
	m_COMMENTS = null;
	m_COMMENTSIsNull = true;
	byte[] raw_data = (byte[]) info.GetValue("data", typeof(byte[]));
	MemoryStream ms = new MemoryStream(raw_data);
	BinaryReader reader = new BinaryReader(ms, new UTF8Encoding(false, true));
	int byte_count = reader.ReadInt32();
	ms = new MemoryStream(reader.ReadBytes(byte_count));
	reader = new BinaryReader(ms, new UTF8Encoding(false, true));
	uint id = reader.ReadUInt32();
	DomainObjectSerializationContext serializationContext =
	    new DomainObjectSerializationContext();
	serializationContext.AddObject(id, this);
	DeserializeValues(reader, serializationContext);
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Assigning a value clears the null flag. Setting the flag back to true later leaves the old
    /// number in place.
    /// </summary>
    public int TMS_ENTITY_TYPE_ID
    {
	get
	{
	    return(m_TMS_ENTITY_TYPE_ID);
	}

	set
	{
	    m_TMS_ENTITY_TYPE_ID = value;
	    m_TMS_ENTITY_TYPE_IDIsNull = false;
	}
    }

    public bool TMS_ENTITY_TYPE_IDIsNull
    {
	get
	{
	    return(m_TMS_ENTITY_TYPE_IDIsNull);
	}

	set
	{
	    m_TMS_ENTITY_TYPE_IDIsNull = value;
	}
    }

    public int TMS_ENTITY_ID
    {
	get
	{
	    return(m_TMS_ENTITY_ID);
	}

	set
	{
	    m_TMS_ENTITY_ID = value;
	    m_TMS_ENTITY_IDIsNull = false;
	}
    }

    public bool TMS_ENTITY_IDIsNull
    {
	get
	{
	    return(m_TMS_ENTITY_IDIsNull);
	}

	set
	{
	    m_TMS_ENTITY_IDIsNull = value;
	}
    }

    public int ACTION_ID
    {
	get
	{
	    return(m_ACTION_ID);
	}

	set
	{
	    m_ACTION_ID = value;
	    m_ACTION_IDIsNull = false;
	}
    }

    public bool ACTION_IDIsNull
    {
	get
	{
	    return(m_ACTION_IDIsNull);
	}

	set
	{
	    m_ACTION_IDIsNull = value;
	}
    }

    /// <summary>
    /// A null assignment sets the flag and any other string clears it, so the flag follows the
    /// value unless it is set directly.
    /// </summary>
    public string COMMENTS
    {
	get
	{
	    return(m_COMMENTS);
	}

	set
	{
	    m_COMMENTS = value;
	    if(value == null)
	    {
		m_COMMENTSIsNull = true;
	    }
	    else
	    {
		m_COMMENTSIsNull = false;
	    }
	}
    }

    public bool COMMENTSIsNull
    {
	get
	{
	    return(m_COMMENTSIsNull);
	}

	set
	{
	    m_COMMENTSIsNull = value;
	}
    }

    public override string TypeName
    {
	get
	{
	    return("MBLAudit");
	}
    }

    public override string Version
    {
	get
	{
	    return("1.0.0.0");
	}
    }

    /// <summary>
    /// Fills this existing instance rather than creating a new one. Nothing checks whether the
    /// frame holds only an id, so that frame must carry a body.
    /// </summary>
    public void Deserialize(BinaryReader info)
    {
	int byte_count = info.ReadInt32();
	MemoryStream ms = new MemoryStream(info.ReadBytes(byte_count));
	BinaryReader reader =
	    new BinaryReader(ms, new UTF8Encoding(false, true));
	uint id = reader.ReadUInt32();
	DomainObjectSerializationContext serializationContext =
	    new DomainObjectSerializationContext();
	serializationContext.AddObject(id, this);
	DeserializeValues(reader, serializationContext);
    }

    /// <summary>
    /// Returns the instance already registered in the context for this id, which is how a repeated
    /// reference written as a bare id resolves to the same object. Otherwise it creates the object,
    /// registers it before reading its body, and then fills it.
    /// </summary>
    public static MBLAudit Deserialize(
	BinaryReader info,
	DomainObjectSerializationContext serializationContext)
    {
	int byte_count = info.ReadInt32();
	MemoryStream ms = new MemoryStream(info.ReadBytes(byte_count));
	info = new BinaryReader(ms, new UTF8Encoding(false, true));
	uint id = info.ReadUInt32();
	object obj = serializationContext.GetObjectById(id);
	if(obj != null)
	{
	    return((MBLAudit) obj);
	}
	else
	{
	    MBLAudit domainObject = new MBLAudit();
	    serializationContext.AddObject(id, domainObject);
	    domainObject.DeserializeValues(info, serializationContext);
	    return(domainObject);
	}
    }

    /// <summary>
    /// Resets every field to its null state, then reads the body as one length-prefixed block, so
    /// the outer reader stops exactly past it. Fields are read in the same order Serialize writes
    /// them, and the version string is read only to step past it.
    /// </summary>
    public virtual void DeserializeValues(
	BinaryReader reader,
	DomainObjectSerializationContext serializationContext)
    {
	m_TMS_ENTITY_TYPE_ID = int.MinValue;
	m_TMS_ENTITY_TYPE_IDIsNull = true;
	m_TMS_ENTITY_ID = int.MinValue;
	m_TMS_ENTITY_IDIsNull = true;
	m_ACTION_ID = int.MinValue;
	m_ACTION_IDIsNull = true;
	m_COMMENTS = null;
	m_COMMENTSIsNull = true;
	int byte_count = reader.ReadInt32();
	MemoryStream ms = new MemoryStream(reader.ReadBytes(byte_count));
	BinaryReader r =
	    new BinaryReader(ms, new UTF8Encoding(false, true));
	string version = r.ReadString();
	bool isNull;
        m_TMS_ENTITY_TYPE_ID = r.ReadInt32();
	m_TMS_ENTITY_TYPE_IDIsNull = r.ReadBoolean();
        m_TMS_ENTITY_ID = r.ReadInt32();
	m_TMS_ENTITY_IDIsNull = r.ReadBoolean();
        m_ACTION_ID = r.ReadInt32();
	m_ACTION_IDIsNull = r.ReadBoolean();
	// A leading bool says whether comment text follows. The stored flag after it is taken as
	// written, so it may disagree with the text.
	isNull = r.ReadBoolean();
        m_COMMENTS = isNull ? null : r.ReadString();
	m_COMMENTSIsNull = r.ReadBoolean();
	r = reader;
    }

    /// <summary>
    /// Uses a fresh context, so the stored bytes always contain the full body.
    /// </summary>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
	MemoryStream ms = new MemoryStream();
	BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true));
        Serialize(writer, new DomainObjectSerializationContext());
	writer.Flush();
	info.AddValue("data", ms.ToArray(), typeof(byte[]));
    }

    /// <summary>
    /// Writes the framed bytes as raw bytes. They already begin with their own int32 length, which
    /// is what Deserialize(BinaryReader) reads first.
    /// </summary>
    public void Serialize(BinaryWriter info)
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true));
        Serialize(writer, new DomainObjectSerializationContext());
        writer.Flush();
        info.Write(ms.ToArray());
    }

    /// <summary>
    /// Example with a new object, all ints null and COMMENTS null: the body is the version string
    /// (1 length byte plus 7 characters), three int/bool pairs of 5 bytes each, a true presence
    /// bool and the flag, 26 bytes in all. The message is the 4-byte id, the 4-byte length and
    /// those 26 bytes, 34 bytes, preceded by the int32 34.
    /// </summary>
    public void Serialize(
	BinaryWriter info,
	DomainObjectSerializationContext serializationContext)
    {
	uint? id = serializationContext.GetObjectId(this);
	MemoryStream message = new MemoryStream();
	BinaryWriter writer =
	    new BinaryWriter(message, new UTF8Encoding(false, true));
        byte[] buffer;
        if(id != null)
        {
            writer.Write(id.Value);
            writer.Flush();
            buffer = message.ToArray();
            info.Write(buffer.Length);
            info.Write(buffer, 0, buffer.Length);
        }
	else
        {
            // The current ObjectIndex becomes this object's id and is then incremented. A later
            // call with the same context takes the branch above and writes only the id.
            serializationContext.AddObject(serializationContext.ObjectIndex, this);
            writer.Write(serializationContext.ObjectIndex++);
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms, new UTF8Encoding(false, true));
            w.Write(Version);
            w.Write(m_TMS_ENTITY_TYPE_ID);
	    w.Write(m_TMS_ENTITY_TYPE_IDIsNull);
            w.Write(m_TMS_ENTITY_ID);
	    w.Write(m_TMS_ENTITY_IDIsNull);
            w.Write(m_ACTION_ID);
	    w.Write(m_ACTION_IDIsNull);
	    w.Write(m_COMMENTS == null);
	    if(m_COMMENTS != null)
	    {
		w.Write(m_COMMENTS);
	    }
	    w.Write(m_COMMENTSIsNull);
            w.Flush();
	    byte[] byteArray = ms.ToArray();
	    int arrayLength = byteArray.Length;
	    writer.Write(arrayLength);
	    writer.Write(byteArray, 0, byteArray.Length);
	    writer.Flush();
            buffer = message.ToArray();
            info.Write(buffer.Length);
            info.Write(buffer, 0, buffer.Length);
        }
    }

    public override string ToString()
    {
	string str = base.ToString() + "\n";
	str += "version = " + Version + "\n";
	str += "m_TMS_ENTITY_TYPE_ID = " + m_TMS_ENTITY_TYPE_ID + "\n";
	str += "m_TMS_ENTITY_ID = " + m_TMS_ENTITY_ID + "\n";
	str += "m_ACTION_ID = " + m_ACTION_ID + "\n";
	str += "m_COMMENTS = " + m_COMMENTS + "\n";
	return(str);
    }

    /// <summary>
    /// Null is accepted; only comment text longer than 255 characters throws.
    /// </summary>
    public override void Validate()
    {
	if(m_COMMENTS != null && m_COMMENTS.Length > 255)
	{
	    throw(new StringLengthException(TypeName, Version, "m_COMMENTS", 255, m_COMMENTS.Length));
	}
    }

    #endregion

    #region Private Data

    private int m_TMS_ENTITY_TYPE_ID;
    private bool m_TMS_ENTITY_TYPE_IDIsNull;
    private int m_TMS_ENTITY_ID;
    private bool m_TMS_ENTITY_IDIsNull;
    private int m_ACTION_ID;
    private bool m_ACTION_IDIsNull;
    private string m_COMMENTS;
    private bool m_COMMENTSIsNull;

    #endregion
}
}
