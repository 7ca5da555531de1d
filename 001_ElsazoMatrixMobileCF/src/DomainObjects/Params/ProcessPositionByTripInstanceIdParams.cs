/*
 * Carries one position report for a trip instance: latitude, longitude, a timestamp, and optional
 * altitude, direction and speed, each with its own null flag, plus a trip instance id and an
 * author. It converts this data to and from a length-prefixed binary format. Serialize writes an
 * object id taken from a DomainObjectSerializationContext and then a single block of fields; an
 * object already in the context is written as its id alone. The static Deserialize, the instance
 * Deserialize and the SerializationInfo constructor read the same framing and pass the field block
 * to DeserializeValues. Everything after the id sits in that one block, so writer and reader must
 * keep the field order identical.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Globalization;
using PELVAVIO.Common.CompactFramework;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;

namespace Elsazo.MatrixMobile.CF.DomainObjects.Params
{
    [Serializable()]
    public class ProcessPositionByTripInstanceIdParams : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
    {
        /// <summary>
        /// Latitude and longitude are written as invariant-culture strings, not as binary decimals,
        /// so the format string in Serialize bounds their precision.
        /// </summary>
        private Decimal m_LATITUDE;
        private Decimal m_LONGITUDE;
        private DateTime m_LOCALIZED_DATETIME;
        private System.Double m_ALTITUDE;
        /// <summary>
        /// Each of the three optional doubles is paired with a flag. The double is written whatever
        /// the flag says, and the flag tells the reader whether to treat it as absent.
        /// </summary>
        private bool m_ALTITUDEIsNull;
        private System.Double m_DIRECTION;
        private bool m_DIRECTIONIsNull;
        private System.Double m_SPEED;
        private bool m_SPEEDIsNull;
        private System.Int32 m_TRIP_INSTANCE_ID;
        private string m_AUTHOR;

        public ProcessPositionByTripInstanceIdParams()
        {
            // new Decimal(-1, -1, -1, true, 0) sets all 96 magnitude bits with a negative sign and
            // scale 0, which equals Decimal.MinValue. It is the default for both coordinates,
            // while the other fields default to MinValue or null with the optional flags set.
            this.m_LATITUDE = new Decimal(-1, -1, -1, true, 0);        
            this.m_LONGITUDE = new Decimal(-1, -1, -1, true, 0);        
            this.m_LOCALIZED_DATETIME = DateTime.MinValue;        
            this.m_ALTITUDE = Double.MinValue;
            this.m_ALTITUDEIsNull = true;
            this.m_DIRECTION = Double.MinValue;
            this.m_DIRECTIONIsNull = true;
            this.m_SPEED = Double.MinValue;
            this.m_SPEEDIsNull = true;
            this.m_TRIP_INSTANCE_ID = Int32.MinValue;        
            this.m_AUTHOR = null;        
        }

        /// <summary>
        /// Rebuilds the object from the "data" bytes that GetObjectData stores. It reads the block
        /// length and isolates that many bytes, then reads the id. It registers this instance under
        /// the id in a new context before DeserializeValues fills the fields.
        /// </summary>
        public ProcessPositionByTripInstanceIdParams(SerializationInfo info, StreamingContext context):
            base()
        {
            this.m_LATITUDE = new Decimal(-1, -1, -1, true, 0);        
            this.m_LONGITUDE = new Decimal(-1, -1, -1, true, 0);        
            this.m_LOCALIZED_DATETIME = DateTime.MinValue;        
            this.m_ALTITUDE = Double.MinValue;
            this.m_ALTITUDEIsNull = true;
            this.m_DIRECTION = Double.MinValue;
            this.m_DIRECTIONIsNull = true;
            this.m_SPEED = Double.MinValue;
            this.m_SPEEDIsNull = true;
            this.m_TRIP_INSTANCE_ID = Int32.MinValue;        
            this.m_AUTHOR = null;        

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

        public Decimal LATITUDE
        {
            set
            {
                m_LATITUDE = value;
            }

            get
            {
                return m_LATITUDE;
            }
        }

        public Decimal LONGITUDE
        {
            set
            {
                m_LONGITUDE = value;
            }

            get
            {
                return m_LONGITUDE;
            }
        }

        public DateTime LOCALIZED_DATETIME
        {
            set
            {
                m_LOCALIZED_DATETIME = value;
            }

            get
            {
                return m_LOCALIZED_DATETIME;
            }
        }

        public System.Double ALTITUDE
        {
            set
            {
                // Assigning a value clears the null flag. The flag must be set back to true
                // through ALTITUDEIsNull, which leaves the stored value as it is.
                m_ALTITUDE = value;
                this.m_ALTITUDEIsNull = false;
            }

            get
            {
                return m_ALTITUDE;
            }
        }

        public bool ALTITUDEIsNull
        {
            set
            {
                m_ALTITUDEIsNull = value;
            }

            get
            {
                return m_ALTITUDEIsNull;
            }
        }

        public System.Double DIRECTION
        {
            set
            {
                // Same rule as ALTITUDE: assigning a value clears DIRECTIONIsNull.
                m_DIRECTION = value;
                this.m_DIRECTIONIsNull = false;
            }

            get
            {
                return m_DIRECTION;
            }
        }

        public bool DIRECTIONIsNull
        {
            set
            {
                m_DIRECTIONIsNull = value;
            }

            get
            {
                return m_DIRECTIONIsNull;
            }
        }

        public System.Double SPEED
        {
            set
            {
                // Same rule as ALTITUDE: assigning a value clears SPEEDIsNull.
                m_SPEED = value;
                this.m_SPEEDIsNull = false;
            }

            get
            {
                return m_SPEED;
            }
        }

        public bool SPEEDIsNull
        {
            set
            {
                m_SPEEDIsNull = value;
            }

            get
            {
                return m_SPEEDIsNull;
            }
        }

        public System.Int32 TRIP_INSTANCE_ID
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


        public override String TypeName
        {
            get { return "ProcessPositionByTripInstanceIdParams"; }
        }

        public override String Version
        {
            get { return "2.0.0.0"; }
        }

        #region object deserialization logic
            
        /// <summary>
        /// Reads an int byte count and a block of exactly that size from info, then the id and the
        /// fields from inside it. The outer reader therefore ends just past this object.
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
        /// Shares one context across a graph. A known id returns the instance built earlier,
        /// matching the id-only block Serialize writes for a repeat. An unknown id gets a new
        /// instance, registered before its values are read.
        /// </summary>
        public static ProcessPositionByTripInstanceIdParams Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
        {
            int length = info.ReadInt32();
            MemoryStream stream = new MemoryStream(info.ReadBytes(length));
            info = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));

            uint id = info.ReadUInt32();
            object obj = serializationContext.GetObjectById(id);
            if (obj != null)
                return (ProcessPositionByTripInstanceIdParams)obj;

            ProcessPositionByTripInstanceIdParams newo = new ProcessPositionByTripInstanceIdParams();
            serializationContext.AddObject(id, newo); 
            newo.DeserializeValues(info, serializationContext);
            return newo;
        }

        /// <summary>
        /// Resets all fields, then reads the single length-prefixed block in this order: version,
        /// latitude, longitude, ticks, altitude and its flag, direction and its flag, speed and its
        /// flag, trip instance id, and finally the author behind a null marker.
        /// </summary>
        public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
        {
            this.m_LATITUDE = new Decimal(-1, -1, -1, true, 0);        
            this.m_LONGITUDE = new Decimal(-1, -1, -1, true, 0);        
            this.m_LOCALIZED_DATETIME = DateTime.MinValue;        
            this.m_ALTITUDE = Double.MinValue;
            this.m_ALTITUDEIsNull = true;
            this.m_DIRECTION = Double.MinValue;
            this.m_DIRECTIONIsNull = true;
            this.m_SPEED = Double.MinValue;
            this.m_SPEEDIsNull = true;
            this.m_TRIP_INSTANCE_ID = Int32.MinValue;        
            this.m_AUTHOR = null;        
            {
              int length = reader.ReadInt32();
              MemoryStream stream = new MemoryStream(reader.ReadBytes(length));
              BinaryReader theReader = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));

              string version = theReader.ReadString();

              bool m_AUTHOR_isNull;

              // Parsed with invariant format so that '.' is always the decimal separator whatever
              // the device culture; a value written as "-12.5" comes back as -12.5m.
              m_LATITUDE = Decimal.Parse(theReader.ReadString(), NumberFormatInfo.InvariantInfo); 
              m_LONGITUDE = Decimal.Parse(theReader.ReadString(), NumberFormatInfo.InvariantInfo); 
              // Only the tick count is stored, so the DateTime comes back with
              // DateTimeKind.Unspecified whatever Kind it had when written.
              m_LOCALIZED_DATETIME = new DateTime(theReader.ReadInt64());              
              m_ALTITUDE = theReader.ReadDouble();
              m_ALTITUDEIsNull = theReader.ReadBoolean();
              m_DIRECTION = theReader.ReadDouble();
              m_DIRECTIONIsNull = theReader.ReadBoolean();
              m_SPEED = theReader.ReadDouble();
              m_SPEEDIsNull = theReader.ReadBoolean();
              m_TRIP_INSTANCE_ID = theReader.ReadInt32();              
              m_AUTHOR_isNull = theReader.ReadBoolean();
              m_AUTHOR = m_AUTHOR_isNull ? null : theReader.ReadString();            
            }

        }

        #endregion

        #region object serialization logic
        
        /// <summary>
        /// Serializes with a fresh context and stores the whole result, outer length prefix
        /// included, under "data", which is the layout the SerializationInfo constructor reads.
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
        /// Writes the block's bytes with no extra length, because the inner Serialize already
        /// starts them with one that Deserialize(BinaryReader) reads.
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
            uint? id = serializationContext.GetObjectId(this);
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream, new System.Text.UTF8Encoding(false, true));
            // Back-reference: the block is only the 4-byte id, still behind its own length prefix,
            // so readers handle it like any other block.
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
                // The id written is the index before the increment: for example, 5 is written and
                // the next new object in this context gets 6.
                serializationContext.AddObject(serializationContext.ObjectIndex, this);
                writer.Write(serializationContext.ObjectIndex++);

                
                MemoryStream localStream = new MemoryStream();
                BinaryWriter localWriter = new BinaryWriter(localStream, new System.Text.UTF8Encoding(false, true));

                localWriter.Write(Version);
                // The format keeps up to 16 fractional digits and drops trailing zeros. For
                // example, 12.3456000 is written as "12.3456", and 0.12345678901234567 is rounded
                // to "0.1234567890123457". The default Decimal.MinValue has no fraction and is
                // written as its full 29 digits with a sign.
                localWriter.Write(m_LATITUDE.ToString("0.################", NumberFormatInfo.InvariantInfo));
                localWriter.Write(m_LONGITUDE.ToString("0.################", NumberFormatInfo.InvariantInfo));
                // Ticks are written as a 64-bit integer; the Kind is not stored.
                localWriter.Write(m_LOCALIZED_DATETIME.Ticks);
                localWriter.Write(m_ALTITUDE);
                localWriter.Write(m_ALTITUDEIsNull);
                localWriter.Write(m_DIRECTION);
                localWriter.Write(m_DIRECTIONIsNull);
                localWriter.Write(m_SPEED);
                localWriter.Write(m_SPEEDIsNull);
                localWriter.Write(m_TRIP_INSTANCE_ID);
                // True means the author is null and no string follows.
                localWriter.Write(m_AUTHOR == null);
                if(m_AUTHOR != null)
                {
                    localWriter.Write(m_AUTHOR);
                }
                localWriter.Flush();
                byte[] length = localStream.ToArray();
                int lengthLength = length.Length;
                // The block length lets the reader isolate exactly these bytes in a sub-stream.
                writer.Write(lengthLength);
                writer.Write(length, 0, length.Length);

                writer.Flush();
                byte[] streamArray = stream.ToArray();
                info.Write(streamArray.Length);
                info.Write(streamArray, 0, streamArray.Length);
            }
        }
        
        #endregion

        #region misc
        
        /// <summary>
        /// The null flags are not printed, so an absent altitude, direction or speed shows its
        /// stored double, which by default is Double.MinValue.
        /// </summary>
        public override string ToString()
        {
            string sResult = base.ToString() + "\n";

            sResult += "version = " + Version + "\n";

            sResult += "m_LATITUDE = " + m_LATITUDE + "\n";
            sResult += "m_LONGITUDE = " + m_LONGITUDE + "\n";
            sResult += "m_LOCALIZED_DATETIME = " + m_LOCALIZED_DATETIME + "\n";
            sResult += "m_ALTITUDE = " + m_ALTITUDE + "\n";
            sResult += "m_DIRECTION = " + m_DIRECTION + "\n";
            sResult += "m_SPEED = " + m_SPEED + "\n";
            sResult += "m_TRIP_INSTANCE_ID = " + m_TRIP_INSTANCE_ID + "\n";
            sResult += "m_AUTHOR = " + m_AUTHOR + "\n";

            return sResult;
        }

        /// <summary>
        /// No checks are made, so any combination of field values passes.
        /// </summary>
        public override void Validate()
        {
        }
        
        #endregion

    }

}
