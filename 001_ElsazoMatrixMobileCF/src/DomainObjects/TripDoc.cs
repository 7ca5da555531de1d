/*
 * Holds a business unit id and an optional array of Trip objects and converts them to and from a
 * nested, length-prefixed binary layout. The business unit id goes in a version-tagged value
 * block. The trips follow that block inside the same object block, each written or read through
 * Trip's own Serialize or Deserialize with the document's DomainObjectSerializationContext passed
 * down. ToString and Validate also walk the trip array.
 */
using System;
using System.Runtime.Serialization;
using System.IO;
using PELVAVIO.Common.CompactFramework;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	[Serializable]
	public class TripDoc : DomainObject, ISerializable, IBinarySerializable
	{
		/// <summary>
		/// Int32.MinValue marks an unset business unit.
		/// </summary>
		private int m_BUSINESS_UNIT_ID;
		/// <summary>
		/// Null and empty are kept apart: null is written as count -1 and read back as null, while
		/// an empty array is written as count 0 and read back as an empty array.
		/// </summary>
		private Trip[] m_TRIPS;

    /// <summary>
    /// Starts unset with no trip array, matching the state DeserializeValues resets to.
    /// </summary>
    public TripDoc()
    {
      this.BUSINESS_UNIT_ID = System.Int32.MinValue;
      this.TRIPS = null;
    }

		/// <summary>
		/// 
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public TripDoc(SerializationInfo info, StreamingContext context)
		{
      this.BUSINESS_UNIT_ID = System.Int32.MinValue;
      this.TRIPS = null;

			// Reads the "data" entry written by GetObjectData: an int32 byte count, then the
			// object block.
			byte[] objectBytes = (byte[])info.GetValue("data", typeof(byte[]));
        
			// wrap the serialized data
			MemoryStream dataStream = new MemoryStream(objectBytes);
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

		public Trip[] TRIPS
		{
			get { return m_TRIPS; }
			set { m_TRIPS = value; }
		}

		public override string TypeName
		{
			get { return "TripDoc"; }
		}

		public override string Version
		{
			get { return "2.0.0.0"; }
		}

		/// <summary>
		/// Reads a block written by Serialize(BinaryWriter) into this instance using a new context
		/// that is then handed to each trip.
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
		/// Returns the instance already registered under the id when the context has one. Otherwise
		/// it builds a new document, registers it before its values and trips are read, and fills
		/// it.
		/// </summary>
		public static TripDoc Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
      int byteCount = info.ReadInt32();
      BinaryReader reader = new BinaryReader(new MemoryStream(info.ReadBytes(byteCount)), new System.Text.UTF8Encoding(false, true));

      uint objectId = reader.ReadUInt32();

      // reuse an object already read within this context
      object existing = serializationContext.GetObjectById(objectId);
      if (existing != null)
        return (TripDoc)existing;

      TripDoc doc = new TripDoc();
      serializationContext.AddObject(objectId, doc);
      doc.DeserializeValues(reader, serializationContext);
      return doc;
		}

		/// <summary>
		/// Resets both fields first, so a read that fails leaves defaults in whatever was not yet
		/// read.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
      m_BUSINESS_UNIT_ID = System.Int32.MinValue;
      m_TRIPS = null;

      // the simple values are kept in their own block
      int byteCount = reader.ReadInt32();
      // The value block holds only the version string and the business unit id; the trips are read
      // from the outer reader after it.
      BinaryReader valueReader = new BinaryReader(new MemoryStream(reader.ReadBytes(byteCount)), new System.Text.UTF8Encoding(false, true));

      // skip the version
      valueReader.ReadString();
      m_BUSINESS_UNIT_ID = valueReader.ReadInt32();

      // the trips follow the block, a negative count means none
      int tripCount = reader.ReadInt32();
      // Any negative count leaves TRIPS null. For example, -1 yields null, 0 an empty array and 2
      // an array filled by two Trip.Deserialize calls in order.
      if (tripCount >= 0)
      {
        m_TRIPS = new Trip[tripCount];
        for (int i = 0; i < tripCount; i++)
          m_TRIPS[i] = Trip.Deserialize(reader, serializationContext);
      }
		}

		/// <summary>
		/// Stores the whole binary form under "data" for the deserializing constructor.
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
		/// Writes the length-prefixed block as-is with no extra prefix; the instance Deserialize
		/// reads the block's own length.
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
		/// An object already known to the context is written as its id only. Otherwise it gets the
		/// next ObjectIndex, its value block, and then the trip count and each trip in array order.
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
        // Registered before the trips are written, so this document already has its id while they
        // are written with the same context.
        serializationContext.AddObject(serializationContext.ObjectIndex, this);
        objectWriter.Write(serializationContext.ObjectIndex++);

        MemoryStream valueStream = new MemoryStream();
        BinaryWriter valueWriter = new BinaryWriter(valueStream, new System.Text.UTF8Encoding(false, true));
        valueWriter.Write(this.Version);
        valueWriter.Write(m_BUSINESS_UNIT_ID);
        valueWriter.Flush();

        byte[] valueBytes = valueStream.ToArray();
        objectWriter.Write(valueBytes.Length);
        objectWriter.Write(valueBytes, 0, valueBytes.Length);

        // Every element must be non-null, since each one's Serialize is called directly.
        if (m_TRIPS != null)
        {
          objectWriter.Write(m_TRIPS.Length);
          for (int i = 0; i < m_TRIPS.Length; i++)
            m_TRIPS[i].Serialize(objectWriter, serializationContext);
        }
        else
        {
          // -1 marks a null array; DeserializeValues treats any negative count this way.
          objectWriter.Write(-1);
        }
      }

      objectWriter.Flush();
      byte[] objectBytes = objectStream.ToArray();
      // The object block is buffered so its total length, trips included, can precede it.
      info.Write(objectBytes.Length);
      info.Write(objectBytes, 0, objectBytes.Length);
		}

		/// <summary>
		/// Appends each trip's own text after the document's fields; nothing is added for a null
		/// array.
		/// </summary>
		public override string ToString()
		{
      string text = base.ToString() + "\n";
      text += "version = " + this.Version + "\n";
      text += "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
      if (m_TRIPS != null)
      {
        foreach (Trip trip in m_TRIPS)
          text += trip.ToString();
      }
      return text;
		}

		/// <summary>
		/// Delegates to each trip's Validate; a null array passes and the document's own id is not
		/// checked.
		/// </summary>
		public override void Validate()
		{
      if (m_TRIPS != null)
      {
        foreach (Trip trip in m_TRIPS)
          trip.Validate();
      }
		}
	}
}
