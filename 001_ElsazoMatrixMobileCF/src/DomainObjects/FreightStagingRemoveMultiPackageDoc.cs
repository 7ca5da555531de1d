/*
 * Converts a request to take several labelled packages off a freight staging delivery to and from
 * the same nested, length-prefixed frame of outer length, uint32 id and, for a first occurrence, a
 * length-prefixed body. Serialize registers the object in a DomainObjectSerializationContext and
 * writes the version and fields. The Deserialize overloads and the SerializationInfo constructor
 * read the frame and id, and DeserializeValues reads the body back in the same order. The label
 * array is written as a count followed by that many strings, and a count of -1 stands for a null
 * array.
 */
namespace Elsazo.MatrixMobile.CF.DomainObjects
{
using System;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;

/// <summary>
/// The delivery id has no null flag and is always sent, with int.MinValue as its default. The two
/// string fields each carry a separate IsNull flag that is serialized alongside the value.
/// </summary>
[Serializable]
public class FreightStagingRemoveMultiPackageDoc : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
{
    #region Construction

    public FreightStagingRemoveMultiPackageDoc() :
        base()
    {
	m_FREIGHT_STAGING_DELIVERY_ID = int.MinValue;
	m_HANDHELD_EQUIPMENT_ID = null;
	m_HANDHELD_EQUIPMENT_IDIsNull = true;
	m_AUTHOR = null;
	m_AUTHORIsNull = true;
	m_PACKAGE_LABELS = null;
    }

    /// <summary>
    /// Reads the "data" bytes written by GetObjectData and registers this instance under the stored
    /// id in a new context before reading the body.
    /// </summary>
    public FreightStagingRemoveMultiPackageDoc(SerializationInfo info, StreamingContext context) :
        base()
    {
	m_FREIGHT_STAGING_DELIVERY_ID = int.MinValue;
	m_HANDHELD_EQUIPMENT_ID = null;
	m_HANDHELD_EQUIPMENT_IDIsNull = true;
	m_AUTHOR = null;
	m_AUTHORIsNull = true;
	m_PACKAGE_LABELS = null;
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

    public int FREIGHT_STAGING_DELIVERY_ID
    {
	get
	{
	    return(m_FREIGHT_STAGING_DELIVERY_ID);
	}

	set
	{
	    m_FREIGHT_STAGING_DELIVERY_ID = value;
	}
    }

    /// <summary>
    /// Assigning null sets the flag and any other string clears it. The flag's own setter can later
    /// make it disagree with the value.
    /// </summary>
    public string HANDHELD_EQUIPMENT_ID
    {
	get
	{
	    return(m_HANDHELD_EQUIPMENT_ID);
	}

	set
	{
	    m_HANDHELD_EQUIPMENT_ID = value;
	    if(value == null)
	    {
		m_HANDHELD_EQUIPMENT_IDIsNull = true;
	    }
	    else
	    {
		m_HANDHELD_EQUIPMENT_IDIsNull = false;
	    }
	}
    }

    public bool HANDHELD_EQUIPMENT_IDIsNull
    {
	get
	{
	    return(m_HANDHELD_EQUIPMENT_IDIsNull);
	}

	set
	{
	    m_HANDHELD_EQUIPMENT_IDIsNull = value;
	}
    }

    public string AUTHOR
    {
	get
	{
	    return(m_AUTHOR);
	}

	set
	{
	    m_AUTHOR = value;
	    if(value == null)
	    {
		m_AUTHORIsNull = true;
	    }
	    else
	    {
		m_AUTHORIsNull = false;
	    }
	}
    }

    public bool AUTHORIsNull
    {
	get
	{
	    return(m_AUTHORIsNull);
	}

	set
	{
	    m_AUTHORIsNull = value;
	}
    }

    /// <summary>
    /// The array is stored by reference with no copy, so later changes by the caller to its
    /// elements appear when the object is serialized.
    /// </summary>
    public string[] PACKAGE_LABELS
    {
	get
	{
	    return(m_PACKAGE_LABELS);
	}

	set
	{
	    m_PACKAGE_LABELS = value;
	}
    }

    public override string TypeName
    {
	get
	{
	    return("FreightStagingRemoveMultiPackageDoc");
	}
    }

    public override string Version
    {
	get
	{
	    return("1.0.0.0");
	}
    }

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
    /// An id already known to the context returns the existing instance without reading further.
    /// Otherwise the new object is registered before its body is read, so references back to it
    /// during the read resolve to it.
    /// </summary>
    public static FreightStagingRemoveMultiPackageDoc Deserialize(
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
	    return((FreightStagingRemoveMultiPackageDoc) obj);
	}
	else
	{
	    FreightStagingRemoveMultiPackageDoc domainObject = new FreightStagingRemoveMultiPackageDoc();
	    serializationContext.AddObject(id, domainObject);
	    domainObject.DeserializeValues(info, serializationContext);
	    return(domainObject);
	}
    }

    /// <summary>
    /// All fields are reset first, then read in the order Serialize writes them. The body is taken
    /// as one length-prefixed block, so the outer reader ends just past it, and the version string
    /// is read only to advance.
    /// </summary>
    public virtual void DeserializeValues(
	BinaryReader reader,
	DomainObjectSerializationContext serializationContext)
    {
	m_FREIGHT_STAGING_DELIVERY_ID = int.MinValue;
	m_HANDHELD_EQUIPMENT_ID = null;
	m_HANDHELD_EQUIPMENT_IDIsNull = true;
	m_AUTHOR = null;
	m_AUTHORIsNull = true;
	m_PACKAGE_LABELS = null;
	int byte_count = reader.ReadInt32();
	MemoryStream ms = new MemoryStream(reader.ReadBytes(byte_count));
	BinaryReader r =
	    new BinaryReader(ms, new UTF8Encoding(false, true));
	string version = r.ReadString();
	bool isNull;
	int count;
	bool errorFound = false;
        m_FREIGHT_STAGING_DELIVERY_ID = r.ReadInt32();
	isNull = r.ReadBoolean();
        m_HANDHELD_EQUIPMENT_ID = isNull ? null : r.ReadString();
	m_HANDHELD_EQUIPMENT_IDIsNull = r.ReadBoolean();
	isNull = r.ReadBoolean();
        m_AUTHOR = isNull ? null : r.ReadString();
	m_AUTHORIsNull = r.ReadBoolean();
        // A negative count, which is -1 as written, leaves the labels null. Zero gives an empty
        // array.
        count = r.ReadInt32();
	errorFound = false;
        if(count >= 0)
        {
	    m_PACKAGE_LABELS = new string[count];
            for(int i = 0;!errorFound && i < count;i++)
            {
                m_PACKAGE_LABELS[i] = r.ReadString();
            }
        }
	r = reader;
    }

    /// <summary>
    /// A fresh context is used, so the stored bytes always hold the complete body.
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
    /// The bytes written already begin with their own int32 length, as Deserialize(BinaryReader)
    /// expects.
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
    /// A second call with the same context writes only the id assigned on the first call. A new
    /// object takes the current ObjectIndex as its id, and the index is then incremented.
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
            serializationContext.AddObject(serializationContext.ObjectIndex, this);
            writer.Write(serializationContext.ObjectIndex++);
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms, new UTF8Encoding(false, true));
            w.Write(Version);
            w.Write(m_FREIGHT_STAGING_DELIVERY_ID);
	    w.Write(m_HANDHELD_EQUIPMENT_ID == null);
	    if(m_HANDHELD_EQUIPMENT_ID != null)
	    {
		w.Write(m_HANDHELD_EQUIPMENT_ID);
	    }
	    w.Write(m_HANDHELD_EQUIPMENT_IDIsNull);
	    w.Write(m_AUTHOR == null);
	    if(m_AUTHOR != null)
	    {
		w.Write(m_AUTHOR);
	    }
	    w.Write(m_AUTHORIsNull);
	    // Example: labels {"A","BC"} are written as the int32 2, then 1+1 bytes for "A" and 1+2
	    // bytes for "BC". A null element would make BinaryWriter.Write throw
	    // ArgumentNullException.
	    if(m_PACKAGE_LABELS != null)
	    {
		w.Write(m_PACKAGE_LABELS.Length);
		for(int i = 0, count = m_PACKAGE_LABELS.Length;i < count;i++)
		{
			w.Write(m_PACKAGE_LABELS[i]);
		}
	    }
	    else
	    {
		w.Write((int)-1);
	    }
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
	str += "m_FREIGHT_STAGING_DELIVERY_ID = " + m_FREIGHT_STAGING_DELIVERY_ID + "\n";
	str += "m_HANDHELD_EQUIPMENT_ID = " + m_HANDHELD_EQUIPMENT_ID + "\n";
	str += "m_AUTHOR = " + m_AUTHOR + "\n";
	str += "m_PACKAGE_LABELS = " + m_PACKAGE_LABELS + "\n";
	return(str);
    }

    /// <summary>
    /// No field is checked, so any label count and any string lengths pass.
    /// </summary>
    public override void Validate()
    {
    }

    #endregion

    #region Private Data

    private int m_FREIGHT_STAGING_DELIVERY_ID;
    private string m_HANDHELD_EQUIPMENT_ID;
    private bool m_HANDHELD_EQUIPMENT_IDIsNull;
    private string m_AUTHOR;
    private bool m_AUTHORIsNull;
    private string[] m_PACKAGE_LABELS;

    #endregion
}
}
