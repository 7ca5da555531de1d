/*
 * Carries an array of BusinessUnit objects and converts it to and from the length-prefixed binary
 * frame format shared by these domain objects. The frame payload holds a uint object id and an
 * inner block that contains only the version string. The array count and the elements follow that
 * block in the same payload. Elements are written and read through one shared
 * DomainObjectSerializationContext. A unit that appears twice is written once in full and then as
 * its id, and it comes back as a single instance. A null array and an empty array stay distinct
 * through a count of -1 versus 0.
 */
namespace Elsazo.MatrixMobile.CF.DomainObjects.Params
{   
    using System;
    using System.Collections.Generic;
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
    public class GetAllBusinessUnitsResponse : DomainObject, System.Runtime.Serialization.ISerializable, PELVAVIO.Common.CompactFramework.IBinarySerializable
    {
        
        /// <summary>
        /// Null and empty are kept apart on the wire: null is written as count -1, empty as 0.
        /// </summary>
        private BusinessUnit[] m_BusinessUnits;
        
        public GetAllBusinessUnitsResponse() : 
        base()
        {
            this.m_BusinessUnits = null;
        }
        
        /// <summary>
        /// Unwraps the "data" array from GetObjectData, reading the outer frame length before the
        /// id. Nested BusinessUnits share the fresh context in which this object is registered
        /// first.
        /// </summary>
        public GetAllBusinessUnitsResponse(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context) : 
        base()
        {
            this.m_BusinessUnits = null;
            byte[] data = ((byte[])(info.GetValue("data", typeof(byte[]))));
            MemoryStream mems = new MemoryStream(data);
            BinaryReader r = new BinaryReader(mems, new UTF8Encoding(false, true));

            int rootlen = r.ReadInt32();
            mems = new MemoryStream(r.ReadBytes(rootlen));
            r = new BinaryReader(mems, new UTF8Encoding(false, true));

            uint id = r.ReadUInt32();
            PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext = new PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext();
            serializationContext.AddObject(id, this);
            DeserializeValues(r, serializationContext);
        }
        
        public BusinessUnit[] BusinessUnits
        {
            get
            {
                return this.m_BusinessUnits;
            }
            set
            {
                this.m_BusinessUnits = value;
            }
        }
        
        public override string TypeName
        {
            get
            {
                return "GetAllBusinessUnitsResponse";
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

        public static GetAllBusinessUnitsResponse Deserialize(BinaryReader info, PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
        {
            int remainingSize = info.ReadInt32();
            MemoryStream mems = new MemoryStream(info.ReadBytes(remainingSize));
            info = new BinaryReader(mems, new UTF8Encoding(false, true));

            uint id = info.ReadUInt32();

            object ret = serializationContext.GetObjectById(id);
            if(ret != null)
            {
                return (GetAllBusinessUnitsResponse)ret;
            }
            GetAllBusinessUnitsResponse newObj = new GetAllBusinessUnitsResponse();
            serializationContext.AddObject(id, newObj);
            newObj.DeserializeValues(info, serializationContext);
            return newObj;
        }

        /// <summary>
        /// Only the version lives in the inner block r. The array count and elements are then read
        /// from reader, the object's payload stream, because Serialize writes them after that block
        /// rather than inside it.
        /// </summary>
        public virtual void DeserializeValues(BinaryReader reader, PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
        {
        this.m_BusinessUnits = null;
        int remainingSize = reader.ReadInt32();
            MemoryStream mems = new MemoryStream(reader.ReadBytes(remainingSize));
            BinaryReader r = new BinaryReader(mems, new UTF8Encoding(false, true));

        string version = r.ReadString();
         int lenBusinessUnits ;
            // Switching to the outer reader here is what lines the reads up with the writes;
            // reading the array from r would hit the end of the version block.
            BinaryReader info = reader;


        this.m_BusinessUnits = null;
            // A negative count leaves the array null, 0 yields an empty array, and n reads n
            // element frames in order.
            lenBusinessUnits = info.ReadInt32();
            if(lenBusinessUnits >= 0)
            {
                List<BusinessUnit> businessUnits = new List<BusinessUnit>();
                for (int ii=0; ii < lenBusinessUnits; ii++)
                {
                    // Each element reads its own frame through the shared context, so an id
                    // already seen returns the existing BusinessUnit instead of a copy.
                    businessUnits.Add(BusinessUnit.Deserialize(info, serializationContext));
                }
                this.m_BusinessUnits = businessUnits.ToArray();
            }
        }

        public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
        {
            MemoryStream serializationStream = new MemoryStream();
            BinaryWriter w = new BinaryWriter(serializationStream, new UTF8Encoding(false, true));
            Serialize(w, new PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext());
            w.Flush();            
            info.AddValue("data", serializationStream.ToArray(), typeof(byte[]));
        }
        
        public void Serialize(BinaryWriter info)
        {
            MemoryStream serializationStream = new MemoryStream();
            BinaryWriter w = new BinaryWriter(serializationStream, new UTF8Encoding(false, true));
            Serialize(w, new PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext());
            w.Flush();            
            info.Write(serializationStream.ToArray());
        }

        /// <summary>
        /// The same frame layout as the other domain objects, except that the array data is
        /// appended to the payload after the version block.
        /// </summary>
        public void Serialize(BinaryWriter info, PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
        {
            uint? idValue = serializationContext.GetObjectId(this);
            MemoryStream newMemoryStream = new MemoryStream();
            BinaryWriter newWriter = new BinaryWriter(newMemoryStream, new UTF8Encoding(false, true));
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
                serializationContext.AddObject(serializationContext.ObjectIndex, this);
                newWriter.Write(serializationContext.ObjectIndex++);

                MemoryStream oldMemoryStream = new MemoryStream();
                BinaryWriter oldWriter = new BinaryWriter(oldMemoryStream, new UTF8Encoding(false, true));

        // The inner block carries only the version string; the array is not counted in oldLen.
        oldWriter.Write(this.Version);

                oldWriter.Flush();
                byte[] oldBytes = oldMemoryStream.ToArray();
                int oldLen = oldBytes.Length;
                newWriter.Write(oldLen);
                newWriter.Write(oldBytes, 0, oldBytes.Length);
                //serialize m_BusinessUnits - BusinessUnit array
        BinaryWriter w = newWriter;
        // Count first, then one frame per element; a null array writes -1 and no elements.
        if(this.m_BusinessUnits != null)
        {
            w.Write(this.BusinessUnits.Length);
            for( int ii=0; ii < this.m_BusinessUnits.Length; ii++)
            {
                // Passing the same context lets a BusinessUnit that was already written, here or
                // elsewhere in the graph, go out as an id-only frame.
                this.m_BusinessUnits[ii].Serialize(w, serializationContext);
            }
        }
        else
        {
                w.Write(-1);
        }
                newWriter.Flush();

                byte[] bytes = newMemoryStream.ToArray();
                info.Write(bytes.Length);
                info.Write(bytes, 0, bytes.Length);
            }
        }

        #endregion
        
        /// <summary>
        /// Concatenates the version and each element's own ToString output, with no separator
        /// beyond what the elements produce.
        /// </summary>
        public override string ToString()
        {
            string s = base.ToString() + "\n";
        s = s + "version = " + Version + "\n";
            //Generate BusinessUnits Business Object collection -  BusinessUnit array
            if (m_BusinessUnits != null)
            {
                foreach(BusinessUnit businessObject in m_BusinessUnits)
                {
                    s = s + businessObject.ToString();
                }
            }
            return s;
        }
    
        /// <summary>
        /// Validation is delegated to each BusinessUnit; a null array skips it entirely.
        /// </summary>
        public override void Validate()
        {
        if(this.m_BusinessUnits != null)
        {
            foreach (BusinessUnit businessObject in m_BusinessUnits)
            {
                businessObject.Validate();                
            }
        }
        }
    }
}
