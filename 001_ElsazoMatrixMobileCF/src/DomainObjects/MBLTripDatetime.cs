/*
 * Holds one date-time value of a trip, keyed by a trip ID and a date-time type ID, and converts it
 * to and from the same nested, length-prefixed binary form as the other domain objects. Serialize
 * numbers the object in a DomainObjectSerializationContext and writes its ID, then a value block.
 * Deserialize reads the ID and either returns an instance already seen or registers a new one
 * before DeserializeValues reads the block. GetObjectData and the SerializationInfo constructor
 * carry the same bytes under "data". There are no child objects, so each object's block ends right
 * after its value block.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using PELVAVIO.Common;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
    [Serializable()]
    public class MBLTripDatetime : PELVAVIO.Common.CompactFramework.DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
    {
        #region Members Variables

        /// <summary>
        /// Both IDs use Int32.MinValue as the unset value, and the date uses DateTime.MinValue; the
        /// constructors and DeserializeValues reset all three to these before reading.
        /// </summary>
        private int m_TRIP_INSTANCE_ID;
        private int m_DATETIME_TYPE_ID;
        /// <summary>
        /// Only Ticks is stored. Kind is not written, so a value read back always has
        /// DateTimeKind.Unspecified, and a UTC or local value loses that marking.
        /// </summary>
        private System.DateTime m_DATETIME_VALUE;
        #endregion

        #region Constructors

        public MBLTripDatetime()
        {
            m_TRIP_INSTANCE_ID = Int32.MinValue;
            m_DATETIME_TYPE_ID = Int32.MinValue;
            m_DATETIME_VALUE = DateTime.MinValue;
        }

        /// <summary>
        /// Reads the bytes GetObjectData stored under "data": an outer length, then the object ID
        /// and the value block, using a fresh context.
        /// </summary>
        public MBLTripDatetime(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
        {
            m_TRIP_INSTANCE_ID = Int32.MinValue;
            m_DATETIME_TYPE_ID = Int32.MinValue;

            m_DATETIME_VALUE = DateTime.MinValue;
            byte[] data = (byte[])info.GetValue("data", typeof(byte[]));
            MemoryStream msVer = new MemoryStream(data);
            BinaryReader brVer = new BinaryReader(msVer, new System.Text.UTF8Encoding(false, true));
            int version = brVer.ReadInt32();

            // The outer length bounds the reader to this object's block.
            msVer = new MemoryStream(brVer.ReadBytes(version));
            brVer = new BinaryReader(msVer, new System.Text.UTF8Encoding(false, true));
            uint objID = brVer.ReadUInt32();
            DomainObjectSerializationContext context2 = new DomainObjectSerializationContext();
            // Registered under the stored ID before the values are read.
            context2.AddObject(objID, this);
            DeserializeValues(brVer, context2);
        }
        #endregion

        #region Properties
        public int TRIP_INSTANCE_ID
        {
            get { return m_TRIP_INSTANCE_ID; }
            set { m_TRIP_INSTANCE_ID = value; }
        }

        public int DATETIME_TYPE_ID
        {
            get { return m_DATETIME_TYPE_ID; }
            set { m_DATETIME_TYPE_ID = value; }
        }

        public DateTime DATETIME_VALUE
        {
            get { return m_DATETIME_VALUE; }
            set { m_DATETIME_VALUE = value; }
        }

        public override string TypeName
        {
            get { return "MBLTripDatetime"; }
        }

        public override string Version
        {
            get { return "1.0.0.0"; }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Fills this existing instance from the form Serialize(BinaryWriter) writes, using a fresh
        /// context.
        /// </summary>
        public void Deserialize(System.IO.BinaryReader info)
        {
            int version = info.ReadInt32();
            MemoryStream msVer = new MemoryStream(info.ReadBytes(version));
            BinaryReader brVer = new BinaryReader(msVer, new System.Text.UTF8Encoding(false, true));
            uint objID = brVer.ReadUInt32(); DomainObjectSerializationContext context = new DomainObjectSerializationContext();
            context.AddObject(objID, this);
            DeserializeValues(brVer, context);
        }
        /// <summary>
        /// Returns the instance already registered for the ID, or registers a new one before
        /// reading its values, so an object written twice is read back as one shared instance.
        /// </summary>
        public static MBLTripDatetime Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext)
        {
            int version = info.ReadInt32();
            MemoryStream msVer = new MemoryStream(info.ReadBytes(version));
            // From here info reads only inside this object's block.
            info = new BinaryReader(msVer, new System.Text.UTF8Encoding(false, true));
            uint objID = info.ReadUInt32();
            object o = serializationContext.GetObjectById(objID);
            if (o != null) { return (MBLTripDatetime)o; }
            MBLTripDatetime retObj = new MBLTripDatetime();
            serializationContext.AddObject(objID, retObj);
            retObj.DeserializeValues(info, serializationContext);
            return retObj;
        }

        /// <summary>
        /// Expects reader to sit just after the object ID. It resets the fields, then reads them in
        /// the order Serialize writes them.
        /// </summary>
        public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
        {
            m_TRIP_INSTANCE_ID = Int32.MinValue;
            m_DATETIME_TYPE_ID = Int32.MinValue;

            m_DATETIME_VALUE = DateTime.MinValue;
            int version = reader.ReadInt32();
            MemoryStream msVer = new MemoryStream(reader.ReadBytes(version));
            BinaryReader brVer = new BinaryReader(msVer, new System.Text.UTF8Encoding(false, true));
            // The version string comes first; it is read so that the fields after it line up.
            string s = brVer.ReadString();
            m_TRIP_INSTANCE_ID = brVer.ReadInt32();
            m_DATETIME_TYPE_ID = brVer.ReadInt32();
            // Rebuilds the date from its 64-bit tick count.
            m_DATETIME_VALUE = new DateTime(brVer.ReadInt64());
        }

        /// <summary>
        /// For a Serialization constructor
        /// </summary>
        /// <param name="info">Serialization info target</param>
        public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
        {
            // Stores the whole framed output under "data" for the SerializationInfo constructor.
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter sw = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
            this.Serialize(sw, new DomainObjectSerializationContext());
            sw.Flush();
            info.AddValue("data", ms.ToArray(), typeof(byte[]));
        }

        /// <summary>
        /// This serialized the Instance to a binary writer
        /// </summary>
        /// <param name="info">Binary Writer Target</param>
        public void Serialize(System.IO.BinaryWriter info)
        {
            // Writes the bytes raw; the length written inside Serialize already frames the object.
            System.IO.MemoryStream bufVer = new System.IO.MemoryStream();
            System.IO.BinaryWriter sw = new System.IO.BinaryWriter(bufVer, new System.Text.UTF8Encoding(false, true));
            this.Serialize(sw, new DomainObjectSerializationContext());
            sw.Flush();
            info.Write(bufVer.ToArray());
        }
        /// <summary>
        /// This serialized the Instance to a binary writer
        /// </summary>
        /// <param name="info">Binary Writer Target</param>
        public void Serialize(System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext)
        {
            // An object already in the context is written as its ID alone.
            uint? testID = serializationContext.GetObjectId(this);
            System.IO.MemoryStream bufVer = new System.IO.MemoryStream();
            System.IO.BinaryWriter sw = new System.IO.BinaryWriter(bufVer, new System.Text.UTF8Encoding(false, true));
            if (testID != null)
            {
                sw.Write(testID.Value);
                sw.Flush();
                byte[] b1 = bufVer.ToArray();
                info.Write(b1.Length);
                info.Write(b1, 0, b1.Length);
            }
            else
            {
                // Registers this object under the next index, writes that index, and then advances
                // it.
                serializationContext.AddObject(serializationContext.ObjectIndex, this);
                sw.Write(serializationContext.ObjectIndex++);
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                System.IO.BinaryWriter sw2 = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
                sw2.Write(this.Version);
                sw2.Write(m_TRIP_INSTANCE_ID);
                sw2.Write(m_DATETIME_TYPE_ID);
                sw2.Write(m_DATETIME_VALUE.Ticks);
                sw2.Flush();
                byte[] b = ms.ToArray();
                int length = b.Length;
                sw.Write(length);
                sw.Write(b, 0, b.Length);
                sw.Flush();
                byte[] b1 = bufVer.ToArray();
                // The ID and the value block are framed by an outer length, which Deserialize uses
                // to bound its reader.
                info.Write(b1.Length);
                info.Write(b1, 0, b1.Length);
            }
        }

        /// <summary>
        /// To String override
        /// </summary>
        public override string ToString()
        {
            // The date is formatted by DateTime's default ToString, so the text follows the
            // current culture.
            string returnValue = base.ToString() + "\n"
            + "version = " + this.Version + "\n"
            + "m_TRIP_INSTANCE_ID = " + m_TRIP_INSTANCE_ID + "\n"
            + "m_DATETIME_TYPE_ID = " + m_DATETIME_TYPE_ID + "\n"
            + "m_DATETIME_VALUE = " + m_DATETIME_VALUE + "\n";
            return returnValue;
        }

        /// <summary>
        /// Validates this instance
        /// </summary>
        public override void Validate()
        {
        }
        #endregion
    }
}
