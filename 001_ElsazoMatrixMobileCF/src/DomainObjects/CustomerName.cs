/*
 * Holds a customer's numeric id and name and turns it into a length-prefixed binary block and
 * back. It works either through .NET runtime serialization (GetObjectData and the
 * SerializationInfo constructor, which keep the block under the key "data") or directly on a
 * BinaryReader or BinaryWriter. Every write path ends in Serialize(BinaryWriter,
 * DomainObjectSerializationContext), which emits an outer Int32 length and a UInt32 object id. The
 * first time the object is seen in that context, a second length-prefixed block with the version
 * string and field values follows. Every read path strips the outer length, takes the id,
 * registers the object in a context and hands the rest to DeserializeValues, so reading order must
 * mirror writing order exactly.
 */
using System;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;
using Elsazo.MatrixMobile.CF ;
namespace Elsazo.MatrixMobile.CF.DomainObjects
{
    /// <summary>
    /// [Serializable] together with ISerializable makes the runtime call GetObjectData when saving
    /// and the (SerializationInfo, StreamingContext) constructor when loading, instead of copying
    /// fields itself.
    /// </summary>
    [Serializable]
    public class CustomerName : PELVAVIO.Common.CompactFramework.DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
    {
        #region Fields
        /// <summary>
        /// Int32.MinValue marks an id that was never set; the constructors and DeserializeValues
        /// reset to it.
        /// </summary>
        private int m_CUSTOMER_ID;
        /// <summary>
        /// Null is carried through serialization by a separate bool written before the text, not by
        /// an empty string.
        /// </summary>
        private string m_NAME;
        #endregion // Fields
        #region Contructors

        /// <summary>
        /// Sets the same defaults DeserializeValues restores, so a new object and one about to be
        /// read start from the same state.
        /// </summary>
        public CustomerName()
        {
            //// default values for CF don't have class initializers
            m_CUSTOMER_ID = Int32.MinValue;
            m_NAME = null;
        }

        /// <summary>
        /// Runtime loading entry: rebuilds the object from the "data" bytes stored by
        /// GetObjectData, which hold the same block Serialize writes.
        /// </summary>
        public CustomerName
            (SerializationInfo info, StreamingContext context)
        {
            //// default values for CF don't have class initializers
            m_CUSTOMER_ID = Int32.MinValue;
            m_NAME = null;

            byte[] serializedBytes = (byte[])info.GetValue("data", typeof(byte[]));
            MemoryStream strm = new MemoryStream(serializedBytes);
            BinaryReader reader = new BinaryReader(strm, new UTF8Encoding(false, true));
            // This Int32 is the outer length written by Serialize; only that many bytes are taken
            // as the object's block.
            Int32 byteLength = reader.ReadInt32();

            strm = new MemoryStream(reader.ReadBytes(byteLength));
            reader = new BinaryReader(strm, new UTF8Encoding(false, true));

            uint objectId = reader.ReadUInt32();
            // This object is the root of the read, so it gets a fresh context and is registered
            // under its id before its values are read.
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(objectId, this);

            DeserializeValues(reader, serializationContext);
        }

        #endregion // Constructors

        #region Properties

        public int CUSTOMER_ID
        {
            get
            {
                return m_CUSTOMER_ID;
            }
            set
            {
                m_CUSTOMER_ID = value;
            }
        }
        public string NAME
        {
            get
            {
                return m_NAME;
            }
            set
            {
                m_NAME = value;
            }
        }

        /// <summary>
        /// Used as the type label in the StringLengthException thrown by Validate.
        /// </summary>
        public override string TypeName
        {
            get
            {
                return "Customer";
            }
        }

        /// <summary>
        /// Written at the start of every value block; DeserializeValues reads it back into a local.
        /// </summary>
        public override string Version
        {
            get
            {
                return "1.0.0.0";
            }
        }

        #endregion // Properties

        #region Methods
        /// <summary>
        /// Fills this existing instance from a block written by Serialize(BinaryWriter), using its
        /// own new context, so the block must hold full values rather than only an id.
        /// </summary>
        public void Deserialize(BinaryReader info)
        {
            Int32 byteLength = info.ReadInt32();
            MemoryStream strm = new MemoryStream(info.ReadBytes(byteLength));
            BinaryReader reader = new BinaryReader(strm, new UTF8Encoding(false, true));

            uint objectId = reader.ReadUInt32();
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(objectId, this);

            DeserializeValues(reader, serializationContext);
        }

        /// <summary>
        /// For reads nested in a larger stream: an id already in the context means the writer
        /// emitted only that id, so the earlier instance is returned; otherwise a new object is
        /// registered and then filled.
        /// </summary>
        public static CustomerName Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
        {
            Int32 byteLength = info.ReadInt32();
            MemoryStream strm = new MemoryStream(info.ReadBytes(byteLength));
            info = new BinaryReader(strm, new UTF8Encoding(false, true));

            uint objectId = info.ReadUInt32();
            object deserializedObject = serializationContext.GetObjectById(objectId);
            if (deserializedObject != null)
            {
                return (CustomerName)deserializedObject;
            }

            CustomerName newMethodResult = new CustomerName();
            // Registered before DeserializeValues runs, so a later block carrying the same id
            // resolves to this instance.
            serializationContext.AddObject(objectId, newMethodResult);

            newMethodResult.DeserializeValues(info, serializationContext);
            return newMethodResult;
        }

        /// <summary>
        /// Fields are reset first, so a read that throws partway leaves unread fields at their
        /// defaults instead of old values.
        /// </summary>
        public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
        {
            m_CUSTOMER_ID = Int32.MinValue;
            m_NAME = null;

            Int32 byteLength = reader.ReadInt32();
            MemoryStream strm = new MemoryStream(reader.ReadBytes(byteLength));
            BinaryReader info = new BinaryReader(strm, new UTF8Encoding(false, true));
            // Inner block layout: Int32 length, version string, CUSTOMER_ID, a null flag and, only
            // when that flag is false, NAME.
            string version = info.ReadString();
            bool tempnull;

            m_CUSTOMER_ID = info.ReadInt32();
            tempnull = info.ReadBoolean();
            // The flag is true for null, matching Serialize writing m_NAME == null; an empty name
            // is written as a string and stays distinct from null.
            m_NAME = tempnull ? null : info.ReadString();
            info = reader;

        }


        // this method pulls the fields in a specific order as version 1.0.0 of this object - you should only add new fields ***at the end*** of each method
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the whole block, outer length included, into a temporary stream; the
            // SerializationInfo constructor expects exactly this layout under "data".
            MemoryStream strm = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(strm, new UTF8Encoding(false, true));
            Serialize(writer, new DomainObjectSerializationContext());
            writer.Flush();

            info.AddValue("data", strm.ToArray(), typeof(byte[]));
        }

        // this method pulls the fields in a specific order as version 1.0.0 of this object - you should only add new fields ***at the end*** of each method
        public void Serialize(BinaryWriter info)
        {
            MemoryStream strm = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(strm, new UTF8Encoding(false, true));
            Serialize(writer, new DomainObjectSerializationContext());
            writer.Flush();
            // BinaryWriter.Write(byte[]) adds no length prefix, so the output begins with the
            // block's own Int32 length, which Deserialize(BinaryReader) reads first.
            info.Write(strm.ToArray());
        }

        // this method pulls the fields in a specific order as version 1.0.0 of this object - you should only add new fields ***at the end*** of each method
        public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
        {
            // A non-null id means this instance was already written with this context, so only the
            // id is emitted as a back-reference.
            uint? objectId = serializationContext.GetObjectId(this);
            MemoryStream strm = new MemoryStream();
            BinaryWriter serializationInfo = new BinaryWriter(strm, new UTF8Encoding(false, true));
            if (objectId != null)
            {
                serializationInfo.Write(objectId.Value);
                serializationInfo.Flush();
                byte[] serializedBytes = strm.ToArray();
                info.Write(serializedBytes.Length);
                info.Write(serializedBytes, 0, serializedBytes.Length);
            }
            else
            {
                // The object is registered under the current ObjectIndex, which is written and
                // then advanced; with ObjectIndex 0 this object gets id 0 and the counter becomes
                // 1.
                serializationContext.AddObject(serializationContext.ObjectIndex, this);
                serializationInfo.Write(serializationContext.ObjectIndex++);
                MemoryStream versionstrm = new MemoryStream();
                BinaryWriter versioninfo = new BinaryWriter(versionstrm, new UTF8Encoding(false, true));
                versioninfo.Write(this.Version);
                versioninfo.Write(m_CUSTOMER_ID);
                versioninfo.Write(m_NAME == null);
                if (m_NAME != null)
                {
                    versioninfo.Write(m_NAME);
                }
                versioninfo.Flush();
                byte[] versionBytes = versionstrm.ToArray();
                Int32 byteLength = versionBytes.Length;
                serializationInfo.Write(byteLength);
                serializationInfo.Write(versionBytes, 0, versionBytes.Length);
                serializationInfo.Flush();
                byte[] serializedBytes = strm.ToArray();
                info.Write(serializedBytes.Length); // cannot use WriteBytesAndSize because of the leading int32
                info.Write(serializedBytes, 0, serializedBytes.Length);
            }
        }
        public override string ToString()
        {
            // Debug text: the base text, then one line per field; a null name prints as nothing
            // after the equals sign.
            string result = base.ToString() + "\n";
            result += "version = " + this.Version + "\n";
            result += "m_CUSTOMER_ID = " + m_CUSTOMER_ID + "\n";
            result += "m_NAME = " + m_NAME + "\n";

            return result;
        }

        public override void Validate()
        {
            // A null name passes; a 31-character name throws with limit 30 and length 31.
            if (m_NAME != null && m_NAME.Length > 30)
            {
                throw new StringLengthException(this.TypeName, this.Version, "m_NAME", 30, m_NAME.Length);
            }
        }
        #endregion // Methods

    }
}
