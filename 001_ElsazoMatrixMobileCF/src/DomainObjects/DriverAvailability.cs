/*
 * Holds a driver's dispatch availability along with a device id, IP address, personnel id and
 * coordinates, and round-trips them through a length-prefixed binary format. Most values carry a
 * separate IsNull flag, because value-type fields keep a sentinel default rather than a real null.
 * Serialize writes an outer block holding an object id and, for an object not yet seen, a second
 * length-prefixed block that starts with the version string and then the field values. The
 * instance and static Deserialize methods read the same framing and hand the inner block to
 * DeserializeValues. A DomainObjectSerializationContext maps ids to objects, so an object written
 * twice in one context is emitted the second time as its id alone and resolves back to the same
 * instance when read.
 */
using System;
using System.IO;
using System.Text;
using System.Globalization;
using System.Runtime.Serialization;
using PELVAVIO.Common.CompactFramework;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
    [Serializable()]
    [Obsolete("Profile Upgrade", false)]
    public class DriverAvailability : DomainObject, ISerializable, IBinarySerializable
    {
        /// <summary>
        /// DRIVER_ID has no IsNull flag; whether it is null is carried only by the flag written
        /// just before its string.
        /// </summary>
        private string m_DRIVER_ID = null;
        /// <summary>
        /// Each value-type field starts at a sentinel (false, int.MinValue, decimal.MinValue) with
        /// its IsNull flag true, and the flag stays true until the matching property setter runs.
        /// </summary>
        private Boolean m_AVAILABLE_FOR_DISPATCH = Convert.ToBoolean(false);
        private Boolean m_AVAILABLE_FOR_DISPATCHIsNull = true;
        private string m_DEVICE_ID = null;
        private Boolean m_DEVICE_IDIsNull = true;
        private string m_DEVICE_IP_ADDRESS = null;
        private Boolean m_DEVICE_IP_ADDRESSIsNull = true;
        private int m_PERSONNEL_ID = int.MinValue;
        private Boolean m_PERSONNEL_IDIsNull = true;
        private decimal m_DEVICE_LATITUDE = decimal.MinValue;
        private Boolean m_DEVICE_LATITUDEIsNull = true;
        private decimal m_DEVICE_LONGITUDE = decimal.MinValue;
        private Boolean m_DEVICE_LONGITUDEIsNull = true;

        public DriverAvailability()
            : base()
        {

        }
        /// <summary>
        /// Reads the "data" bytes written by GetObjectData, which hold an outer length, then the
        /// object id, then the value block. This instance is registered under that id before its
        /// values are read, so the context maps the id to this object.
        /// </summary>
        public DriverAvailability(SerializationInfo info, StreamingContext context)
        {
            byte[] serializedBytes = (byte[])info.GetValue("data", typeof(byte[]));
            MemoryStream ms = new MemoryStream(serializedBytes);
            BinaryReader reader = new BinaryReader(ms, new UTF8Encoding(false, true));
            int count = reader.ReadInt32();
            ms = new MemoryStream(reader.ReadBytes(count));
            reader = new BinaryReader(ms, new UTF8Encoding(false, true));
            uint id = reader.ReadUInt32();
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(id, this);
            DeserializeValues(reader, serializationContext);
        }

        #region Properties

        public string DRIVER_ID
        {

            get { return m_DRIVER_ID; }
            set { m_DRIVER_ID = value; }
        }


        public Boolean AVAILABLE_FOR_DISPATCH
        {
            get { return m_AVAILABLE_FOR_DISPATCH; }
            // Assigning a value clears the IsNull flag, but setting the flag back to true does not
            // reset the value, so both are stored and serialized independently.
            set { m_AVAILABLE_FOR_DISPATCH = value; m_AVAILABLE_FOR_DISPATCHIsNull = false; }
        }

        public Boolean AVAILABLE_FOR_DISPATCHIsNull
        {
            get { return m_AVAILABLE_FOR_DISPATCHIsNull; }
            set { m_AVAILABLE_FOR_DISPATCHIsNull = value; }
        }

        public string DEVICE_ID
        {
            get { return m_DEVICE_ID; }
            // String setters derive the flag from null; setting DEVICE_IDIsNull directly can leave
            // a non-null string marked as null.
            set { m_DEVICE_ID = value; if (value == null) { m_DEVICE_IDIsNull = true; } else { m_DEVICE_IDIsNull = false; } }
        }

        public Boolean DEVICE_IDIsNull
        {
            get { return m_DEVICE_IDIsNull; }
            set { m_DEVICE_IDIsNull = value; }
        }

        public string DEVICE_IP_ADDRESS
        {
            get { return m_DEVICE_IP_ADDRESS; }
            set { m_DEVICE_IP_ADDRESS = value; if (value == null) { m_DEVICE_IP_ADDRESSIsNull = true; } else { m_DEVICE_IP_ADDRESSIsNull = false; } }
        }

        public Boolean DEVICE_IP_ADDRESSIsNull
        {
            get { return m_DEVICE_IP_ADDRESSIsNull; }
            set { m_DEVICE_IP_ADDRESSIsNull = value; }
        }

        public int PERSONNEL_ID
        {
            get { return m_PERSONNEL_ID; }
            set { m_PERSONNEL_ID = value; m_PERSONNEL_IDIsNull = false; }
        }

        public Boolean PERSONNEL_IDIsNull
        {
            get { return m_PERSONNEL_IDIsNull; }
            set { m_PERSONNEL_IDIsNull = value; }
        }

        public decimal DEVICE_LATITUDE
        {
            get { return m_DEVICE_LATITUDE; }
            set { m_DEVICE_LATITUDE = value; m_DEVICE_LATITUDEIsNull = false; }
        }

        public Boolean DEVICE_LATITUDEIsNull
        {
            get { return m_DEVICE_LATITUDEIsNull; }
            set { m_DEVICE_LATITUDEIsNull = value; }
        }

        public decimal DEVICE_LONGITUDE
        {
            get { return m_DEVICE_LONGITUDE; }
            set { m_DEVICE_LONGITUDE = value; m_DEVICE_LONGITUDEIsNull = false; }
        }

        public Boolean DEVICE_LONGITUDEIsNull
        {
            get { return m_DEVICE_LONGITUDEIsNull; }
            set { m_DEVICE_LONGITUDEIsNull = value; }
        }
        #endregion

        #region Serialization

        public override string TypeName
        {
            get { return "DriverAvailability"; }
        }

        /// <summary>
        /// This string is written first in every value block and chooses the layout on read, so
        /// changing it changes which fields a reader expects.
        /// </summary>
        public override string Version
        {
            get { return "1.1.0.0"; }
        }

        /// <summary>
        /// Hides the base Deserialize and fills this instance from the reader's current position,
        /// using a fresh context that knows only this object's id.
        /// </summary>
        public new void Deserialize(BinaryReader info)
        {
            int count = info.ReadInt32();
            MemoryStream ms = new MemoryStream(info.ReadBytes(count));
            BinaryReader reader = new BinaryReader(ms, new UTF8Encoding(false, true));
            uint id = reader.ReadUInt32();
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(id, this);
            DeserializeValues(reader, serializationContext);
        }

        /// <summary>
        /// When the id is already in the context, the existing instance is returned and no values
        /// are read, which lets repeated references share one object. Otherwise the new object is
        /// registered before its values are read.
        /// </summary>
        static public DriverAvailability Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
        {
            int count = info.ReadInt32();
            MemoryStream ms = new MemoryStream(info.ReadBytes(count));
            info = new BinaryReader(ms, new UTF8Encoding(false, true));
            uint id = info.ReadUInt32();
            object existingObject = serializationContext.GetObjectById(id);
            if (existingObject != null)
            {
                return (DriverAvailability)existingObject;
            }
            DriverAvailability obj = new DriverAvailability();
            serializationContext.AddObject(id, obj);
            obj.DeserializeValues(info, serializationContext);
            return obj;
        }

        public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
        {
            m_DRIVER_ID = null;
            m_AVAILABLE_FOR_DISPATCH = Convert.ToBoolean(false);
            m_AVAILABLE_FOR_DISPATCHIsNull = true;
            m_DEVICE_ID = null;
            m_DEVICE_IDIsNull = true;
            m_DEVICE_IP_ADDRESS = null;
            m_DEVICE_IP_ADDRESSIsNull = true;
            m_PERSONNEL_ID = int.MinValue;
            m_PERSONNEL_IDIsNull = true;
            m_DEVICE_LATITUDE = decimal.MinValue;
            m_DEVICE_LATITUDEIsNull = true;
            m_DEVICE_LONGITUDE = decimal.MinValue;
            m_DEVICE_LONGITUDEIsNull = true;
            int count = reader.ReadInt32();
            // Reading the value block into its own stream consumes exactly count bytes from the
            // outer reader, so any extra trailing bytes in the block are skipped and the outer
            // position stays correct.
            MemoryStream ms = new MemoryStream(reader.ReadBytes(count));
            BinaryReader vr = new BinaryReader(ms, new UTF8Encoding(false, true));
            string version = vr.ReadString();
            bool isnull = false;
            if (version == "1.0.0.0")
            {
                isnull = vr.ReadBoolean();
                m_DRIVER_ID = isnull ? null : vr.ReadString();
                m_AVAILABLE_FOR_DISPATCH = vr.ReadBoolean();
                m_AVAILABLE_FOR_DISPATCHIsNull = vr.ReadBoolean();
                isnull = vr.ReadBoolean();
                m_DEVICE_ID = isnull ? null : vr.ReadString();
                m_DEVICE_IDIsNull = vr.ReadBoolean();
                isnull = vr.ReadBoolean();
                m_DEVICE_IP_ADDRESS = isnull ? null : vr.ReadString();
                m_DEVICE_IP_ADDRESSIsNull = vr.ReadBoolean();
                m_PERSONNEL_ID = vr.ReadInt32();
                m_PERSONNEL_IDIsNull = vr.ReadBoolean();
            }
            else
            {
                isnull = vr.ReadBoolean();
                m_DRIVER_ID = isnull ? null : vr.ReadString();
                m_AVAILABLE_FOR_DISPATCH = vr.ReadBoolean();
                m_AVAILABLE_FOR_DISPATCHIsNull = vr.ReadBoolean();
                isnull = vr.ReadBoolean();
                m_DEVICE_ID = isnull ? null : vr.ReadString();
                m_DEVICE_IDIsNull = vr.ReadBoolean();
                isnull = vr.ReadBoolean();
                m_DEVICE_IP_ADDRESS = isnull ? null : vr.ReadString();
                m_DEVICE_IP_ADDRESSIsNull = vr.ReadBoolean();
                m_PERSONNEL_ID = vr.ReadInt32();
                m_PERSONNEL_IDIsNull = vr.ReadBoolean();
                // Coordinates are stored as invariant-culture strings, and decimal.Parse throws a
                // FormatException on text it cannot read. A null coordinate is still written as
                // the text of decimal.MinValue, which parses back to the same sentinel.
                m_DEVICE_LATITUDE = decimal.Parse(vr.ReadString(), CultureInfo.InvariantCulture.NumberFormat);
                m_DEVICE_LATITUDEIsNull = vr.ReadBoolean();
                m_DEVICE_LONGITUDE = decimal.Parse(vr.ReadString(), CultureInfo.InvariantCulture.NumberFormat);
                m_DEVICE_LONGITUDEIsNull = vr.ReadBoolean();
            }
        }
        #endregion

        #region Serialization
        /// <summary>
        /// Serializes with a new context, so references are tracked only within this one call, and
        /// stores the full outer block under the "data" key the serialization constructor reads.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter serializationWriter = new BinaryWriter(ms, new UTF8Encoding(false, true));
            this.Serialize(serializationWriter, new DomainObjectSerializationContext());
            serializationWriter.Flush();
            info.AddValue("data", ms.ToArray(), typeof(byte[]));
        }

        public void Serialize(BinaryWriter info)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter serializationWriter = new BinaryWriter(ms, new UTF8Encoding(false, true));
            this.Serialize(serializationWriter, new DomainObjectSerializationContext());
            serializationWriter.Flush();
            // Write(byte[]) adds no length of its own; the bytes already begin with the outer
            // length that Deserialize(BinaryReader) reads first.
            info.Write(ms.ToArray());
        }
        public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
        {
            // An object already in the context is written as a 4-byte id alone inside the outer
            // length-prefixed block.
            uint? existingId = serializationContext.GetObjectId(this);
            MemoryStream ms = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true));
            if (existingId != null)
            {
                writer.Write(existingId.Value);

                writer.Flush();
                byte[] bytes = ms.ToArray();
                info.Write(bytes.Length);
                info.Write(bytes, 0, bytes.Length);
            }
            else
            {
                // The object is registered under the current ObjectIndex, that same index is
                // written, and only then is the counter advanced. For example, with ObjectIndex 5
                // the object is mapped to 5, id 5 is written, and ObjectIndex becomes 6.
                serializationContext.AddObject(serializationContext.ObjectIndex, this);

                writer.Write(serializationContext.ObjectIndex++);
                MemoryStream ms2 = new MemoryStream();
                BinaryWriter vw = new BinaryWriter(ms2, new UTF8Encoding(false, true));
                vw.Write(Version);
                // Each nullable string is written as a bool that is true for null, followed by the
                // string only when it is not null; DeserializeValues reads the same pattern back.
                vw.Write(m_DRIVER_ID == null);
                if (m_DRIVER_ID != null)
                {
                    vw.Write(m_DRIVER_ID);
                }
                vw.Write(m_AVAILABLE_FOR_DISPATCH);
                vw.Write(m_AVAILABLE_FOR_DISPATCHIsNull);
                vw.Write(m_DEVICE_ID == null);
                if (m_DEVICE_ID != null)
                {
                    vw.Write(m_DEVICE_ID);
                }
                vw.Write(m_DEVICE_IDIsNull);
                vw.Write(m_DEVICE_IP_ADDRESS == null);
                if (m_DEVICE_IP_ADDRESS != null)
                {
                    vw.Write(m_DEVICE_IP_ADDRESS);
                }
                vw.Write(m_DEVICE_IP_ADDRESSIsNull);
                vw.Write(m_PERSONNEL_ID);
                vw.Write(m_PERSONNEL_IDIsNull);
                // Formats with up to 16 fractional digits and no grouping, using the invariant
                // culture so the separator is always '.', whatever the device's locale. For
                // example, 47.6062 becomes "47.6062".
                vw.Write(m_DEVICE_LATITUDE.ToString("0.################", CultureInfo.InvariantCulture.NumberFormat));
                vw.Write(m_DEVICE_LATITUDEIsNull);
                vw.Write(m_DEVICE_LONGITUDE.ToString("0.################", CultureInfo.InvariantCulture.NumberFormat));
                vw.Write(m_DEVICE_LONGITUDEIsNull);

                vw.Flush();
                byte[] objectBytes = ms2.ToArray();
                int objectByteCount = objectBytes.Length;
                // The value block gets its own length prefix so a reader can take exactly these
                // bytes and ignore anything appended later.
                writer.Write(objectByteCount);
                writer.Write(objectBytes, 0, objectBytes.Length);

                writer.Flush();
                byte[] bytes = ms.ToArray();
                // The id and value block are framed once more by a length prefix, which the static
                // and instance Deserialize methods read first.
                info.Write(bytes.Length);
                info.Write(bytes, 0, bytes.Length);
            }
        }
        #endregion
        #region ToString
        /// <summary>
        /// Lists the stored values without their IsNull flags, so a null personnel id shows as
        /// -2147483648 and null coordinates show as decimal.MinValue.
        /// </summary>
        public override string ToString()
        {
            string retval = base.ToString() + "\n";

            retval = retval + "version = " + Version + "\n";
            retval = retval + "m_DRIVER_ID = " + m_DRIVER_ID + "\n";
            retval = retval + "m_AVAILABLE_FOR_DISPATCH = " + m_AVAILABLE_FOR_DISPATCH + "\n";
            retval = retval + "m_DEVICE_ID = " + m_DEVICE_ID + "\n";
            retval = retval + "m_DEVICE_IP_ADDRESS = " + m_DEVICE_IP_ADDRESS + "\n";
            retval = retval + "m_PERSONNEL_ID = " + m_PERSONNEL_ID + "\n";
            retval = retval + "m_DEVICE_LATITUDE = " + m_DEVICE_LATITUDE + "\n";
            retval = retval + "m_DEVICE_LONGITUDE = " + m_DEVICE_LONGITUDE + "\n";

            return retval;
        }
        #endregion
        #region Validation

        public override void Validate()
        {
        }

        #endregion

    }
}
