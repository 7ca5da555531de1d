/*
 * Holds the four integer parameters for a pending profile tender lookup, plus a flag marking the
 * trip instance ID as absent, and converts them to and from a nested, length-prefixed binary
 * format. Each object is written as an int length followed by a payload. The payload holds a uint
 * object id, then an inner length-prefixed block with the version string and the field values. A
 * DomainObjectSerializationContext maps ids to instances, so an object already written is emitted
 * as its id alone and resolves to the same instance on read. GetObjectData and the info/context
 * constructor wrap the same frame in a "data" byte array.
 */
namespace Elsazo.MatrixMobile.CF.DomainObjects
{   
    using System;
    using System.Data;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using System.Text;
    using System.Web;
    using System.Security;
    using System.Security.Permissions;
    
    using PELVAVIO.Common.CompactFramework;
    
    
    [System.Serializable()]
    public class GetPendingProfileTendersForDriverParams : DomainObject, System.Runtime.Serialization.ISerializable, PELVAVIO.Common.CompactFramework.IBinarySerializable
    {
        
        private int m_BUSINESS_UNIT_ID;
        
        private int m_PROFILE_ID;
        
        private int m_PROFILE_TENDER_TYPE_ID;
        
        private int m_TRIP_INSTANCE_ID;
        
        /// <summary>
        /// Null marker for the trip instance ID, kept apart from the int itself; it starts true and
        /// only the TRIP_INSTANCE_ID setter or its own setter changes it.
        /// </summary>
        private bool m_TRIP_INSTANCE_IDIsNull;
        
        public GetPendingProfileTendersForDriverParams() : 
        base()
        {
            // The ints are not nullable, so int.MinValue stands for "not set" here and in every
            // other reset.
            this.m_BUSINESS_UNIT_ID = int.MinValue;
            this.m_PROFILE_ID = int.MinValue;
            this.m_PROFILE_TENDER_TYPE_ID = int.MinValue;
            this.m_TRIP_INSTANCE_ID = int.MinValue;
            this.m_TRIP_INSTANCE_IDIsNull = true;
        }
        
        /// <summary>
        /// Reads the "data" array that GetObjectData stores, so the first int read is the outer
        /// frame length, not part of the payload.
        /// </summary>
        public GetPendingProfileTendersForDriverParams(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context) : 
        base()
        {
            this.m_BUSINESS_UNIT_ID = int.MinValue;
            this.m_PROFILE_ID = int.MinValue;
            this.m_PROFILE_TENDER_TYPE_ID = int.MinValue;
            this.m_TRIP_INSTANCE_ID = int.MinValue;
            this.m_TRIP_INSTANCE_IDIsNull = true;
            byte[] data = ((byte[])(info.GetValue("data", typeof(byte[]))));
            MemoryStream mems = new MemoryStream(data);
            BinaryReader r = new BinaryReader(mems, new UTF8Encoding(false, true));

            int rootlen = r.ReadInt32();
            mems = new MemoryStream(r.ReadBytes(rootlen));
            r = new BinaryReader(mems, new UTF8Encoding(false, true));

            uint id = r.ReadUInt32();
            // This instance is registered under the read id before its values are read, so a
            // reference back to that id resolves to this object.
            PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext = new PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext();
            serializationContext.AddObject(id, this);
            DeserializeValues(r, serializationContext);
        }
        
        public int BUSINESS_UNIT_ID
        {
            get
            {
                return this.m_BUSINESS_UNIT_ID;
            }
            set
            {
                this.m_BUSINESS_UNIT_ID = value;
            }
        }
        
        public int PROFILE_ID
        {
            get
            {
                return this.m_PROFILE_ID;
            }
            set
            {
                this.m_PROFILE_ID = value;
            }
        }
        
        public int PROFILE_TENDER_TYPE_ID
        {
            get
            {
                return this.m_PROFILE_TENDER_TYPE_ID;
            }
            set
            {
                this.m_PROFILE_TENDER_TYPE_ID = value;
            }
        }
        
        public int TRIP_INSTANCE_ID
        {
            get
            {
                return this.m_TRIP_INSTANCE_ID;
            }
            // Assigning any value, including int.MinValue, marks the trip instance as present.
            set
            {
                this.m_TRIP_INSTANCE_ID = value;
                this.m_TRIP_INSTANCE_IDIsNull = false;
            }
        }
        
        public bool TRIP_INSTANCE_IDIsNull
        {
            get
            {
                return this.m_TRIP_INSTANCE_IDIsNull;
            }
            set
            {
                this.m_TRIP_INSTANCE_IDIsNull = value;
            }
        }
        
        public override string TypeName
        {
            get
            {
                return "GetPendingProfileTendersForDriverParams";
            }
        }
        
        public override string Version
        {
            get
            {
                return "1.0.0.0";
            }
        }
        
        #region Serialization
        /// <summary>
        /// Reads one frame as written by Serialize(BinaryWriter) into this existing instance, using
        /// a new context that knows only this object.
        /// </summary>
        public void Deserialize(BinaryReader info)
        {
        
            int remainingSize = info.ReadInt32();
            MemoryStream mems = new MemoryStream(info.ReadBytes(remainingSize));
            BinaryReader r = new BinaryReader(mems, new UTF8Encoding(false, true));

        uint id = r.ReadUInt32();
            PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext = new PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext();
            serializationContext.AddObject(id, this);
            DeserializeValues(r, serializationContext);
        }

        /// <summary>
        /// A back-reference frame contains only the id, so when the context already holds that id,
        /// the stored instance is returned and nothing further is read.
        /// </summary>
        public static GetPendingProfileTendersForDriverParams Deserialize(BinaryReader info, PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
        {
            int remainingSize = info.ReadInt32();
            MemoryStream mems = new MemoryStream(info.ReadBytes(remainingSize));
            info = new BinaryReader(mems, new UTF8Encoding(false, true));

            uint id = info.ReadUInt32();

            object ret = serializationContext.GetObjectById(id);
            if(ret != null)
            {
                return (GetPendingProfileTendersForDriverParams)ret;
            }
            // Registered before DeserializeValues runs, for the same reason as in the constructor:
            // nested references to this id must find it.
            GetPendingProfileTendersForDriverParams newObj = new GetPendingProfileTendersForDriverParams();
            serializationContext.AddObject(id, newObj);
            newObj.DeserializeValues(info, serializationContext);
            return newObj;
        }

        /// <summary>
        /// Clears the fields to their unset values, then reads the inner version block; the read
        /// order must match the write order in Serialize field for field, or every later value
        /// shifts.
        /// </summary>
        public virtual void DeserializeValues(BinaryReader reader, PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
        {
        this.m_BUSINESS_UNIT_ID = int.MinValue;
            this.m_PROFILE_ID = int.MinValue;
            this.m_PROFILE_TENDER_TYPE_ID = int.MinValue;
            this.m_TRIP_INSTANCE_ID = int.MinValue;
            this.m_TRIP_INSTANCE_IDIsNull = true;
        int remainingSize = reader.ReadInt32();
            MemoryStream mems = new MemoryStream(reader.ReadBytes(remainingSize));
            BinaryReader r = new BinaryReader(mems, new UTF8Encoding(false, true));

        // The version is read to advance past it but is not compared with Version.
        string version = r.ReadString();

        this.m_BUSINESS_UNIT_ID = r.ReadInt32();
        this.m_PROFILE_ID = r.ReadInt32();
        this.m_PROFILE_TENDER_TYPE_ID = r.ReadInt32();
        this.m_TRIP_INSTANCE_ID = r.ReadInt32();
        this.m_TRIP_INSTANCE_IDIsNull = r.ReadBoolean();
        }

        /// <summary>
        /// Serializes with a fresh context and stores the whole length-prefixed frame as the "data"
        /// value.
        /// </summary>
        public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
        {
            MemoryStream serializationStream = new MemoryStream();
            BinaryWriter w = new BinaryWriter(serializationStream, new UTF8Encoding(false, true));
            Serialize(w, new PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext());
            w.Flush();            
            info.AddValue("data", serializationStream.ToArray(), typeof(byte[]));
        }
        
        /// <summary>
        /// BinaryWriter.Write(byte[]) writes the raw bytes with no count in front, so the caller's
        /// stream receives exactly one [length][payload] frame.
        /// </summary>
        public void Serialize(BinaryWriter info)
        {
            MemoryStream serializationStream = new MemoryStream();
            BinaryWriter w = new BinaryWriter(serializationStream, new UTF8Encoding(false, true));
            Serialize(w, new PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext());
            w.Flush();            
            info.Write(serializationStream.ToArray());
        }

        public void Serialize(BinaryWriter info, PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
        {
            uint? idValue = serializationContext.GetObjectId(this);
            MemoryStream newMemoryStream = new MemoryStream();
            BinaryWriter newWriter = new BinaryWriter(newMemoryStream, new UTF8Encoding(false, true));
            // Already written in this context: only the id is emitted, and the static Deserialize
            // turns it back into the shared instance.
            if(idValue != null)
            {
                newWriter.Write((uint)idValue);
                newWriter.Flush();

                byte[] bytes = newMemoryStream.ToArray();
                info.Write(bytes.Length);
                info.Write(bytes, 0, bytes.Length);
            }
            else
            {
                // Registers under the current index and writes that index before incrementing it.
                // With ObjectIndex 0, id 0 is written and the next new object gets 1.
                serializationContext.AddObject(serializationContext.ObjectIndex, this);
                newWriter.Write(serializationContext.ObjectIndex++);

                MemoryStream oldMemoryStream = new MemoryStream();
                BinaryWriter oldWriter = new BinaryWriter(oldMemoryStream, new UTF8Encoding(false, true));

        oldWriter.Write(this.Version);
        oldWriter.Write(this.m_BUSINESS_UNIT_ID);
        oldWriter.Write(this.m_PROFILE_ID);
        oldWriter.Write(this.m_PROFILE_TENDER_TYPE_ID);
        oldWriter.Write(this.m_TRIP_INSTANCE_ID);
        oldWriter.Write(this.m_TRIP_INSTANCE_IDIsNull);

                oldWriter.Flush();
                byte[] oldBytes = oldMemoryStream.ToArray();
                int oldLen = oldBytes.Length;
                newWriter.Write(oldLen);
                newWriter.Write(oldBytes, 0, oldBytes.Length);                
                newWriter.Flush();

                byte[] bytes = newMemoryStream.ToArray();
                info.Write(bytes.Length);
                info.Write(bytes, 0, bytes.Length);
            }
        }

        #endregion
        
        /// <summary>
        /// Lists the version and the four ID values; an unset ID shows as int.MinValue.
        /// </summary>
        public override string ToString()
        {
            string s = base.ToString() + "\n";
        s = s + "version = " + Version + "\n";
        s += "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
        s += "m_PROFILE_ID = " + m_PROFILE_ID + "\n";
        s += "m_PROFILE_TENDER_TYPE_ID = " + m_PROFILE_TENDER_TYPE_ID + "\n";
        s += "m_TRIP_INSTANCE_ID = " + m_TRIP_INSTANCE_ID + "\n";
            return s;
        }
    
        /// <summary>
        /// No checks are made, so any field values, sentinels included, pass.
        /// </summary>
        public override void Validate()
        {
        }
    }
}
