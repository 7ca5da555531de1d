/*
 * Holds a trip measure update: a trip instance id, an author, a handheld equipment id with its own
 * null flag, a business unit id and an array of MBLMeasure. It converts this data to and from a
 * nested, length-prefixed binary format. Serialize takes a DomainObjectSerializationContext. The
 * first time it meets an object, it gives the object the context's next index and writes the
 * scalar fields and then each measure. Each later time, it writes only that index. The static
 * Deserialize looks the index up in the same context and returns the instance it already built, so
 * an object written twice is rebuilt once. GetObjectData and the SerializationInfo constructor
 * carry the same bytes under the key "data".
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using PELVAVIO.Common.CompactFramework;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;
using Elsazo.MatrixMobile.CF.DomainObjects.Params;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
    [Serializable()]
    public class MBLTripMeasureUpdateDoc : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
    {
        /// <summary>
        /// Int32.MinValue is the default for this field and for m_BUSINESS_UNIT_ID, and the
        /// constructors and DeserializeValues put it back before reading.
        /// </summary>
        private int m_TRIP_INSTANCE_ID;
        private string m_AUTHOR;
        private string m_HANDHELD_EQUIPMENT_ID;
        /// <summary>
        /// Written to the stream as its own boolean beside the string. Because
        /// HANDHELD_EQUIPMENT_IDIsNull can set it directly, it can differ from whether the string
        /// is actually null.
        /// </summary>
        private bool m_HANDHELD_EQUIPMENT_IDIsNull;
        private int m_BUSINESS_UNIT_ID;
        /// <summary>
        /// Null and empty differ on the wire: a null array is written as count -1 and an empty
        /// array as count 0.
        /// </summary>
        private MBLMeasure[] m_MEASURES;

        public MBLTripMeasureUpdateDoc()
        {
            this.m_TRIP_INSTANCE_ID = Int32.MinValue;        
            this.m_AUTHOR = null;        
            this.m_HANDHELD_EQUIPMENT_ID = null;
            this.m_HANDHELD_EQUIPMENT_IDIsNull = true;
            this.m_BUSINESS_UNIT_ID = Int32.MinValue;        
            this.m_MEASURES = null;        
        }

        /// <summary>
        /// Rebuilds the object from the "data" byte array that GetObjectData stores. It reads the
        /// int length of the object block and isolates exactly that many bytes. It then reads the
        /// object id and registers this instance under it in a new context before reading the
        /// fields, so a nested back-reference to that id resolves to this instance.
        /// </summary>
        public MBLTripMeasureUpdateDoc(SerializationInfo info, StreamingContext context):
            base()
        {
            this.m_TRIP_INSTANCE_ID = Int32.MinValue;        
            this.m_AUTHOR = null;        
            this.m_HANDHELD_EQUIPMENT_ID = null;
            this.m_HANDHELD_EQUIPMENT_IDIsNull = true;
            this.m_BUSINESS_UNIT_ID = Int32.MinValue;        
            this.m_MEASURES = null;        

            byte[] data = (byte[])info.GetValue("data", typeof(byte[]));
            MemoryStream stream = new MemoryStream(data);
            BinaryReader reader = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));

            int length = reader.ReadInt32();
            stream = new MemoryStream(reader.ReadBytes(length));
            reader = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));

            uint id = reader.ReadUInt32();
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(id, this);

            DeserializeValues(reader, serializationContext);
        }

        public int TRIP_INSTANCE_ID
        {
            set
            {
                m_TRIP_INSTANCE_ID = value;
            }

            get
            {
                return m_TRIP_INSTANCE_ID;
            }
        }

        public string AUTHOR
        {
            set
            {
                m_AUTHOR = value;
            }

            get
            {
                return m_AUTHOR;
            }
        }

        public string HANDHELD_EQUIPMENT_ID
        {
            set
            {
                // Setting the string keeps the null flag in step with it, but setting the flag
                // through its own property leaves the string unchanged.
                m_HANDHELD_EQUIPMENT_ID = value;
                if (value == null)
                {
                    this.m_HANDHELD_EQUIPMENT_IDIsNull = true;
                }
                else
                {
                    this.m_HANDHELD_EQUIPMENT_IDIsNull = false;
                }
            }

            get
            {
                return m_HANDHELD_EQUIPMENT_ID;
            }
        }

        public bool HANDHELD_EQUIPMENT_IDIsNull
        {
            set
            {
                m_HANDHELD_EQUIPMENT_IDIsNull = value;
            }

            get
            {
                return m_HANDHELD_EQUIPMENT_IDIsNull;
            }
        }

        public int BUSINESS_UNIT_ID
        {
            set
            {
                m_BUSINESS_UNIT_ID = value;
            }

            get
            {
                return m_BUSINESS_UNIT_ID;
            }
        }

        public MBLMeasure[] MEASURES
        {
            set
            {
                m_MEASURES = value;
            }

            get
            {
                return m_MEASURES;
            }
        }


        public override String TypeName
        {
            get { return "MBLTripMeasureUpdateDoc"; }
        }

        public override String Version
        {
            get { return "1.0.0.0"; }
        }

        #region object deserialization logic
            
        /// <summary>
        /// Reads one block written by Serialize(BinaryWriter): an int byte count, then, inside
        /// those bytes, the id and the values. ReadBytes takes the whole counted block from the
        /// outer reader, so the outer reader ends at the next block however many bytes the values
        /// use.
        /// </summary>
        public void Deserialize(BinaryReader info)
        {
            int length = info.ReadInt32();
            MemoryStream stream = new MemoryStream(info.ReadBytes(length));
            BinaryReader reader = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));

            uint id = reader.ReadUInt32();
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(id, this);

            DeserializeValues(reader, serializationContext);
        }

        /// <summary>
        /// Used for nested objects that share one context across a whole graph. If the id is
        /// already known, the stored instance is returned, since Serialize writes only the id for
        /// an object it has seen before. Otherwise a new instance is registered before its values
        /// are read, so a reference back to it from inside its own measures finds it.
        /// </summary>
        public static MBLTripMeasureUpdateDoc Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
        {
            int length = info.ReadInt32();
            MemoryStream stream = new MemoryStream(info.ReadBytes(length));
            info = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));

            uint id = info.ReadUInt32();
            object obj = serializationContext.GetObjectById(id);
            if (obj != null)
                return (MBLTripMeasureUpdateDoc)obj;

            MBLTripMeasureUpdateDoc newo = new MBLTripMeasureUpdateDoc();
            serializationContext.AddObject(id, newo); 
            newo.DeserializeValues(info, serializationContext);
            return newo;
        }

        /// <summary>
        /// Resets every field to its default, then reads two parts in order: a length-prefixed
        /// block of scalar fields, and after it, directly from reader, the measure count and each
        /// measure. The field order must match Serialize exactly. Each string is preceded by a
        /// boolean that is true when the string is null.
        /// </summary>
        public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
        {
            this.m_TRIP_INSTANCE_ID = Int32.MinValue;        
            this.m_AUTHOR = null;        
            this.m_HANDHELD_EQUIPMENT_ID = null;
            this.m_HANDHELD_EQUIPMENT_IDIsNull = true;
            this.m_BUSINESS_UNIT_ID = Int32.MinValue;        
            this.m_MEASURES = null;        
            {
              int length = reader.ReadInt32();
              MemoryStream stream = new MemoryStream(reader.ReadBytes(length));
              BinaryReader theReader = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));

              // The version string leads the block and has to be consumed so that the fields after
              // it line up.
              string version = theReader.ReadString();

              bool m_AUTHOR_isNull;
              bool m_HANDHELD_EQUIPMENT_ID_isNull;

              m_TRIP_INSTANCE_ID = theReader.ReadInt32();              
              m_AUTHOR_isNull = theReader.ReadBoolean();
              m_AUTHOR = m_AUTHOR_isNull ? null : theReader.ReadString();            
              m_HANDHELD_EQUIPMENT_ID_isNull = theReader.ReadBoolean();
              m_HANDHELD_EQUIPMENT_ID = m_HANDHELD_EQUIPMENT_ID_isNull ? null : theReader.ReadString();            
              // Read after the string, so the stored flag wins over whatever the string's nullness
              // implies.
              m_HANDHELD_EQUIPMENT_IDIsNull = theReader.ReadBoolean();
              m_BUSINESS_UNIT_ID = theReader.ReadInt32();              
            }

            {
              this.m_MEASURES = (MBLMeasure[])null;
              int lengthMEASURES = reader.ReadInt32();

              // Any negative count, including the -1 written for a null array, leaves m_MEASURES
              // null.
              if (lengthMEASURES >= 0)
              {
                    // every serialized measure starts with its own 4-byte length prefix
                    Stream baseStream = reader.BaseStream;
                    // Example: with 40 bytes left in a seekable stream, at most 10 measures are
                    // accepted, so a count of 1,000,000 fails here instead of allocating a huge
                    // array. On a stream that cannot seek, the check is skipped.
                    if (baseStream.CanSeek && lengthMEASURES > (baseStream.Length - baseStream.Position) / 4)
                    {
                        throw new SerializationException("MEASURES count exceeds the available data.");
                    }
                    m_MEASURES = new MBLMeasure[ lengthMEASURES ];
                    for(int iterMEASURES = 0; iterMEASURES < lengthMEASURES; iterMEASURES++)
                    {
                        m_MEASURES[iterMEASURES] = MBLMeasure.Deserialize(reader, serializationContext);
                    }
               }
            }

        }

        #endregion

        #region object serialization logic
        
        /// <summary>
        /// Serializes with a fresh context and stores the whole result, outer length prefix
        /// included, under "data". This is the layout the SerializationInfo constructor reads.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream, new System.Text.UTF8Encoding(false, true));

            Serialize(writer, new DomainObjectSerializationContext());
            writer.Flush();
            info.AddValue("data", stream.ToArray(), typeof(byte[]));
        }

        /// <summary>
        /// Writes the block's bytes with no extra length of its own, because the inner Serialize
        /// already starts them with one; Deserialize(BinaryReader) reads that prefix back.
        /// </summary>
        public void Serialize(BinaryWriter info)
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream, new System.Text.UTF8Encoding(false, true));

            Serialize(writer, new DomainObjectSerializationContext());
            writer.Flush();
            info.Write(stream.ToArray());
        }

        public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
        {
            // A non-null id means this instance was already written in this context.
            uint? id = serializationContext.GetObjectId(this);
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream, new System.Text.UTF8Encoding(false, true));
            // Back-reference: the block is just the 4-byte id, still behind its own length prefix
            // (4), so readers handle it like any other block.
            if(id != null)
            {
                writer.Write((uint) id);
                writer.Flush();
                byte[] streamArray = stream.ToArray();
                info.Write(streamArray.Length);
                info.Write(streamArray, 0, streamArray.Length);
            }
            else
            {
                // Registers before writing the measures, so a measure that points back to this
                // object is written as a back-reference instead of recursing. The id written is
                // the index before the increment: for example, 3 is written and the next new
                // object gets 4.
                serializationContext.AddObject(serializationContext.ObjectIndex, this);
                writer.Write(serializationContext.ObjectIndex++);

                
                MemoryStream localStream = new MemoryStream();
                BinaryWriter localWriter = new BinaryWriter(localStream, new System.Text.UTF8Encoding(false, true));

                // Scalar fields go to a separate buffer so that their byte count can be written in
                // front of them, matching the sub-stream DeserializeValues reads.
                localWriter.Write(Version);
                localWriter.Write(m_TRIP_INSTANCE_ID);
                localWriter.Write(m_AUTHOR == null);
                if(m_AUTHOR != null)
                {
                    localWriter.Write(m_AUTHOR);
                }
                localWriter.Write(m_HANDHELD_EQUIPMENT_ID == null);
                if(m_HANDHELD_EQUIPMENT_ID != null)
                {
                    localWriter.Write(m_HANDHELD_EQUIPMENT_ID);
                }
                localWriter.Write(m_HANDHELD_EQUIPMENT_IDIsNull);
                localWriter.Write(m_BUSINESS_UNIT_ID);
                localWriter.Flush();
                byte[] length = localStream.ToArray();
                int lengthLength = length.Length;
                writer.Write(lengthLength);
                writer.Write(length, 0, length.Length);
                // Measures follow the scalar block directly inside the object block, each written
                // with the same shared context.
                if(m_MEASURES != null)
                {
                    writer.Write(this.MEASURES.Length);
                    for(int iterMEASURES = 0; iterMEASURES < this.MEASURES.Length; iterMEASURES++)
                    {
                        this.m_MEASURES[iterMEASURES].Serialize(writer, serializationContext);
                    }
                }
                else
                {
                    writer.Write(-1);
                }
                writer.Flush();
                byte[] streamArray = stream.ToArray();
                info.Write(streamArray.Length);
                info.Write(streamArray, 0, streamArray.Length);
            }
        }
        
        #endregion

        #region misc
        
        /// <summary>
        /// Lists the version and the field values, followed by each measure's own text. When the
        /// array is null, nothing is added for the measures.
        /// </summary>
        public override string ToString()
        {
            string sResult = base.ToString() + "\n";

            sResult += "version = " + Version + "\n";

            sResult += "m_TRIP_INSTANCE_ID = " + m_TRIP_INSTANCE_ID + "\n";
            sResult += "m_AUTHOR = " + m_AUTHOR + "\n";
            sResult += "m_HANDHELD_EQUIPMENT_ID = " + m_HANDHELD_EQUIPMENT_ID + "\n";
            sResult += "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
            if (m_MEASURES != null)
            {
                foreach(MBLMeasure mEASURES in m_MEASURES )
                {
                    sResult += mEASURES.ToString();
                }
            }

            return sResult;
        }

        /// <summary>
        /// Checks only the measures, by calling each one's Validate in turn; the scalar fields are
        /// not checked here.
        /// </summary>
        public override void Validate()
        {
            if (m_MEASURES != null)
            {
                foreach(MBLMeasure mEASURES in m_MEASURES )
                {
                    mEASURES.Validate();
                }
            }
        }
        
        #endregion

    }

}
