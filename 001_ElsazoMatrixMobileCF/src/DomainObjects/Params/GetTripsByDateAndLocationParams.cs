/*
 * Carries the six filter values of a trips-by-date-and-location request and converts them to and
 * from a nested, length-prefixed binary layout. All three writers go through the context-taking
 * Serialize. The constructor, the instance Deserialize and the static Deserialize each unwrap the
 * outer length block, read the object id, register the target in a
 * DomainObjectSerializationContext and then call DeserializeValues. The id is registered before
 * the values are read, and the writer and reader must keep the field order in lockstep.
 */
using System;
using System.Runtime.Serialization;
using System.IO;
using PELVAVIO.Common.CompactFramework;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;

namespace Elsazo.MatrixMobile.CF.DomainObjects.Params
{
  [Serializable]
  public class GetTripsByDateAndLocationParams : DomainObject, ISerializable, IBinarySerializable
  {
    /// <summary>
    /// Int32.MinValue marks an unset integer, DateTime.MinValue an unset date and null an unset
    /// alias; both constructors and DeserializeValues start from these same values.
    /// </summary>
    private int m_BUSINESS_UNIT_ID;
    private int m_CUSTOMER_ID;
    private string m_LOCATION_ALIAS;
    private DateTime m_ROUTE_START_DATE_1;
    private DateTime m_ROUTE_START_DATE_2;
    private int m_LCID;

    /// <summary>
    /// Sets every field to its unset value, with LCID defaulting to 1033, so a new request matches
    /// the state DeserializeValues resets to.
    /// </summary>
    public GetTripsByDateAndLocationParams()
    {
      this.BUSINESS_UNIT_ID = System.Int32.MinValue;
      this.CUSTOMER_ID = System.Int32.MinValue;
      this.LOCATION_ALIAS = null;
      this.ROUTE_START_DATE_1 = System.DateTime.MinValue;
      this.ROUTE_START_DATE_2 = System.DateTime.MinValue;
      this.LCID = 1033;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="info"></param>
    /// <param name="context"></param>
    public GetTripsByDateAndLocationParams(SerializationInfo info, StreamingContext context)
    {
      this.BUSINESS_UNIT_ID = System.Int32.MinValue;
      this.CUSTOMER_ID = System.Int32.MinValue;
      this.LOCATION_ALIAS = null;
      this.ROUTE_START_DATE_1 = System.DateTime.MinValue;
      this.ROUTE_START_DATE_2 = System.DateTime.MinValue;
      this.LCID = 1033;

      // The "data" entry written by GetObjectData holds an int32 byte count followed by the object
      // block from the context-taking Serialize.
      byte[] objectBytes = (byte[])info.GetValue("data", typeof(byte[]));

      // wrap the serialized data
      MemoryStream dataStream = new MemoryStream(objectBytes);
      // The encoding writes no byte order mark and throws on invalid UTF-8, so a damaged string
      // fails the read instead of yielding replacement characters.
      BinaryReader reader = new BinaryReader(dataStream, new System.Text.UTF8Encoding(false, true));

      // grab the number of bytes that was serialized
      int byteCount = reader.ReadInt32();

      // create memory stream and binary reader only for the bytes serialized
      dataStream = new MemoryStream(reader.ReadBytes(byteCount));
       reader = new BinaryReader(dataStream, new System.Text.UTF8Encoding(false, true));

      // grab the object Id
      uint objectId = reader.ReadUInt32();

      // create a new serialization context
      DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();

      // add this object to the context as being deserialized
      serializationContext.AddObject(objectId, this);

      // deserialize
      this.DeserializeValues(reader, serializationContext);
    }

    public int BUSINESS_UNIT_ID
    {
      get { return m_BUSINESS_UNIT_ID; }
      set { m_BUSINESS_UNIT_ID = value; }
    }

    public int CUSTOMER_ID
    {
      get { return m_CUSTOMER_ID; }
      set { m_CUSTOMER_ID = value; }
    }

    public string LOCATION_ALIAS
    {
      get { return m_LOCATION_ALIAS; }
      set { m_LOCATION_ALIAS = value; }
    }

    public DateTime ROUTE_START_DATE_1
    {
      get { return m_ROUTE_START_DATE_1; }
      set { m_ROUTE_START_DATE_1 = value; }
    }

    public DateTime ROUTE_START_DATE_2
    {
      get { return m_ROUTE_START_DATE_2; }
      set { m_ROUTE_START_DATE_2 = value; }
    }

    public int LCID
    {
      get { return m_LCID; }
      set { m_LCID = value; }
    }

    public override string TypeName
    {
      get { return "GetTripsByDateAndLocationParams"; }
    }

    public override string Version
    {
      get { return "2.0.0.0"; }
    }

    /// <summary>
    /// Reads a block produced by Serialize(BinaryWriter) into this instance with a fresh context;
    /// unlike the static overload it never looks up an existing object, so the id must be followed
    /// by a value block.
    /// </summary>
    public void Deserialize(BinaryReader info)
    {
      int byteCount = info.ReadInt32();
      BinaryReader reader = new BinaryReader(new MemoryStream(info.ReadBytes(byteCount)), new System.Text.UTF8Encoding(false, true));

      uint objectId = reader.ReadUInt32();

      DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
      serializationContext.AddObject(objectId, this);

      this.DeserializeValues(reader, serializationContext);
    }

    /// <summary>
    /// Used when this object is read inside another. The shared context maps ids to objects already
    /// built, so a block holding only an id returns the earlier instance instead of a copy, and
    /// shared references stay shared.
    /// </summary>
    public static GetTripsByDateAndLocationParams Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
    {
      int byteCount = info.ReadInt32();
      BinaryReader reader = new BinaryReader(new MemoryStream(info.ReadBytes(byteCount)), new System.Text.UTF8Encoding(false, true));

      uint objectId = reader.ReadUInt32();

      // reuse an object already read within this context
      object existing = serializationContext.GetObjectById(objectId);
      if (existing != null)
        return (GetTripsByDateAndLocationParams)existing;

      GetTripsByDateAndLocationParams result = new GetTripsByDateAndLocationParams();
      // Registered before its values are read, so a later reference to the same id within this
      // read resolves to this instance.
      serializationContext.AddObject(objectId, result);
      result.DeserializeValues(reader, serializationContext);
      return result;
    }

    /// <summary>
    /// Resets the fields to their defaults first, so if a read throws partway, the fields after the
    /// failure keep unset values rather than stale ones.
    /// </summary>
    public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
    {
      m_BUSINESS_UNIT_ID = System.Int32.MinValue;
      m_CUSTOMER_ID = System.Int32.MinValue;
      m_LOCATION_ALIAS = null;
      m_ROUTE_START_DATE_1 = System.DateTime.MinValue;
      m_ROUTE_START_DATE_2 = System.DateTime.MinValue;
      m_LCID = 1033;

      // the values are kept in their own block
      int byteCount = reader.ReadInt32();
      // Takes the whole value block by its length prefix and reads fields from that block alone,
      // so the outer reader ends just past the block however many fields are consumed.
      BinaryReader valueReader = new BinaryReader(new MemoryStream(reader.ReadBytes(byteCount)), new System.Text.UTF8Encoding(false, true));

      // skip the version
      valueReader.ReadString();
      // The version string just read is not compared with Version, so the layout below is assumed
      // whatever text it holds.
      m_BUSINESS_UNIT_ID = valueReader.ReadInt32();
      m_CUSTOMER_ID = valueReader.ReadInt32();

      // a flag tells whether the alias was null
      bool aliasIsNull = valueReader.ReadBoolean();
      // A true flag means no string follows. For example, a null alias costs one byte, while "A1"
      // writes the false flag, a one-byte length and two bytes of text.
      m_LOCATION_ALIAS = aliasIsNull ? null : valueReader.ReadString();

      // Dates travel as raw ticks only, so the rebuilt values have DateTimeKind.Unspecified
      // whatever kind they had when written.
      m_ROUTE_START_DATE_1 = new DateTime(valueReader.ReadInt64());
      m_ROUTE_START_DATE_2 = new DateTime(valueReader.ReadInt64());
      m_LCID = valueReader.ReadInt32();
    }

    /// <summary>
    /// Wraps the binary form under the single "data" entry that the deserializing constructor reads
    /// back; a fresh context means ids are tracked only within this one call.
    /// </summary>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      MemoryStream dataStream = new MemoryStream();
      BinaryWriter writer = new BinaryWriter(dataStream, new System.Text.UTF8Encoding(false, true));
      this.Serialize(writer, new DomainObjectSerializationContext());
      writer.Flush();
      info.AddValue("data", dataStream.ToArray(), typeof(byte[]));
    }

    /// <summary>
    /// Copies the complete length-prefixed block into the caller's writer without adding another
    /// prefix; the instance Deserialize reads that block's own prefix.
    /// </summary>
    public void Serialize(BinaryWriter info)
    {
      MemoryStream dataStream = new MemoryStream();
      BinaryWriter writer = new BinaryWriter(dataStream, new System.Text.UTF8Encoding(false, true));
      this.Serialize(writer, new DomainObjectSerializationContext());
      writer.Flush();
      info.Write(dataStream.ToArray());
    }

    /// <summary>
    /// Writes an int32 length and then the object block. That block holds the object id and, for an
    /// object not yet in the context, an int32 length and its value bytes; an object already in the
    /// context gets its id only.
    /// </summary>
    public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
    {
      uint? objectId = serializationContext.GetObjectId(this);

      MemoryStream objectStream = new MemoryStream();
      BinaryWriter objectWriter = new BinaryWriter(objectStream, new System.Text.UTF8Encoding(false, true));

      if (objectId.HasValue)
      {
        // already written in this context, only write the reference
        objectWriter.Write(objectId.Value);
      }
      else
      {
        // The current ObjectIndex becomes this object's id and is then incremented. For example,
        // at index 4 the object is registered and written as 4, and the next new object gets 5.
        serializationContext.AddObject(serializationContext.ObjectIndex, this);
        objectWriter.Write(serializationContext.ObjectIndex++);

        MemoryStream valueStream = new MemoryStream();
        BinaryWriter valueWriter = new BinaryWriter(valueStream, new System.Text.UTF8Encoding(false, true));
        valueWriter.Write(this.Version);
        valueWriter.Write(m_BUSINESS_UNIT_ID);
        valueWriter.Write(m_CUSTOMER_ID);
        // Writes true when the alias is null and the string only when it is not, matching the flag
        // read in DeserializeValues.
        valueWriter.Write(m_LOCATION_ALIAS == null);
        if (m_LOCATION_ALIAS != null)
          valueWriter.Write(m_LOCATION_ALIAS);
        valueWriter.Write(m_ROUTE_START_DATE_1.Ticks);
        valueWriter.Write(m_ROUTE_START_DATE_2.Ticks);
        valueWriter.Write(m_LCID);
        valueWriter.Flush();

        byte[] valueBytes = valueStream.ToArray();
        objectWriter.Write(valueBytes.Length);
        objectWriter.Write(valueBytes, 0, valueBytes.Length);
      }

      objectWriter.Flush();
      byte[] objectBytes = objectStream.ToArray();
      // Buffering the object block first is what lets its byte length be written ahead of it.
      info.Write(objectBytes.Length);
      info.Write(objectBytes, 0, objectBytes.Length);
    }

    public override string ToString()
    {
      // Lists the version and every field; a null alias shows as an empty value and dates use the
      // current culture's format.
      string text = base.ToString() + "\n";
      text += "version = " + this.Version + "\n";
      text += "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
      text += "m_CUSTOMER_ID = " + m_CUSTOMER_ID + "\n";
      text += "m_LOCATION_ALIAS = " + m_LOCATION_ALIAS + "\n";
      text += "m_ROUTE_START_DATE_1 = " + m_ROUTE_START_DATE_1 + "\n";
      text += "m_ROUTE_START_DATE_2 = " + m_ROUTE_START_DATE_2 + "\n";
      text += "m_LCID = " + m_LCID + "\n";
      return text;
    }

    /// <summary>
    /// Performs no checks, so any combination of values is accepted.
    /// </summary>
    public override void Validate()
    {
    }
  }
}
