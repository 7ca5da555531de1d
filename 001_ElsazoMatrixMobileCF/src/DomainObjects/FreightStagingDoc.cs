/*
 * Converts a freight staging document and its AdHocPackage children to and from a nested,
 * length-prefixed binary frame, both through ISerializable (a byte array under "data") and through
 * direct BinaryReader/BinaryWriter calls. Every write path goes through Serialize(writer, context)
 * and every read path through DeserializeValues, so the field order in those two methods must
 * match exactly. A frame is an Int32 length, a UInt32 object index, a length-prefixed block of
 * version string and scalar fields, then an Int32 package count (-1 for null) and each package's
 * own frame. A shared DomainObjectSerializationContext maps objects to indexes, so a repeated
 * object is written once and read back as one instance.
 */
using System;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{

    /// <summary>
    /// Offers two entry points, ISerializable and IBinarySerializable, and both produce the same
    /// frame layout.
    /// </summary>
    [Serializable]
    //Begin class
    public class FreightStagingDoc : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
    {


        /// <summary>
        /// Defaults to Int32.MinValue and has no null flag; it is always written as a plain Int32.
        /// </summary>
        private Int32 m_FREIGHT_STAGING_DELIVERY_ID;
        private String m_HANDHELD_EQUIPMENT_ID;
        /// <summary>
        /// Each IsNull flag is stored and serialized separately from its value. The string setters
        /// keep the two in step, but the public IsNull setters can set a flag that disagrees with
        /// the value.
        /// </summary>
        private Boolean m_HANDHELD_EQUIPMENT_IDIsNull;
        private String m_AUTHOR;
        private Boolean m_AUTHORIsNull;
        /// <summary>
        /// Setting RELEASED, even to false, clears m_RELEASEDIsNull, so only the constructors,
        /// DeserializeValues or the RELEASEDIsNull setter leave it true.
        /// </summary>
        private Boolean m_RELEASED;
        private Boolean m_RELEASEDIsNull;
        /// <summary>
        /// Written after the scalar block as a count followed by one child frame per package.
        /// </summary>
        private AdHocPackage[] m_Packages;

        public FreightStagingDoc()
        {
            m_FREIGHT_STAGING_DELIVERY_ID = Int32.MinValue;
            m_HANDHELD_EQUIPMENT_ID = null;
            m_HANDHELD_EQUIPMENT_IDIsNull = true;
            m_AUTHOR = null;
            m_AUTHORIsNull = true;
            m_RELEASED = false;
            m_RELEASEDIsNull = true;
            m_Packages = null;

        }

        /// <summary>
        /// Reads back what GetObjectData stored: it strips the outer length, reads this object's
        /// index and registers this instance under it in a fresh context before the values are
        /// read, so a package that refers back to that index resolves to this instance.
        /// </summary>
        public FreightStagingDoc(SerializationInfo info, StreamingContext context)
        {
            m_FREIGHT_STAGING_DELIVERY_ID = Int32.MinValue;
            m_HANDHELD_EQUIPMENT_ID = null;
            m_HANDHELD_EQUIPMENT_IDIsNull = true;
            m_AUTHOR = null;
            m_AUTHORIsNull = true;
            m_RELEASED = false;
            m_RELEASEDIsNull = true;
            m_Packages = null;

            byte[] encodedBytes = (byte[])info.GetValue("data", typeof(byte[]));
            MemoryStream memStream = new MemoryStream(encodedBytes);
            BinaryReader binReader = new BinaryReader(memStream, new UTF8Encoding(false, true));

            // The frame begins with its own length, so only that many bytes are handed to the
            // inner reader.
            Int32 encodedLength = binReader.ReadInt32();
            memStream = new MemoryStream(binReader.ReadBytes(encodedLength));
            binReader = new BinaryReader(memStream, new UTF8Encoding(false, true));

            UInt32 currObjIndex = binReader.ReadUInt32();

            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(currObjIndex, this);

            DeserializeValues(binReader, serializationContext);

        }

        public Int32 FREIGHT_STAGING_DELIVERY_ID
        {
            get
            {
                return m_FREIGHT_STAGING_DELIVERY_ID;
            }
            set
            {
                m_FREIGHT_STAGING_DELIVERY_ID = value;
            }
        }

        public String HANDHELD_EQUIPMENT_ID
        {
            get
            {
                return m_HANDHELD_EQUIPMENT_ID;
            }
            set
            {
                m_HANDHELD_EQUIPMENT_ID = value;
                // Keeps the null flag in step with the value; assigning null sets it to true.
                if (value == null)
                {
                    m_HANDHELD_EQUIPMENT_IDIsNull = true;
                }
                else
                {
                    m_HANDHELD_EQUIPMENT_IDIsNull = false;
                }
            }
        }

        public Boolean HANDHELD_EQUIPMENT_IDIsNull
        {
            get
            {
                return m_HANDHELD_EQUIPMENT_IDIsNull;
            }
            set
            {
                m_HANDHELD_EQUIPMENT_IDIsNull = value;
            }
        }

        public String AUTHOR
        {
            get
            {
                return m_AUTHOR;
            }
            set
            {
                m_AUTHOR = value;
                if (value == null)
                {
                    m_AUTHORIsNull = true;
                }
                else
                {
                    m_AUTHORIsNull = false;
                }
            }
        }

        public Boolean AUTHORIsNull
        {
            get
            {
                return m_AUTHORIsNull;
            }
            set
            {
                m_AUTHORIsNull = value;
            }
        }

        public Boolean RELEASED
        {
            get
            {
                return m_RELEASED;
            }
            set
            {
                m_RELEASED = value;
                m_RELEASEDIsNull = false;
            }
        }

        public Boolean RELEASEDIsNull
        {
            get
            {
                return m_RELEASEDIsNull;
            }
            set
            {
                m_RELEASEDIsNull = value;
            }
        }

        public AdHocPackage[] Packages
        {
            get
            {
                return m_Packages;
            }
            set
            {
                m_Packages = value;
            }
        }
        public override String TypeName
        {
            get
            {
                return "FreightStagingDoc";
            }
        }

        /// <summary>
        /// Written at the head of every value block. DeserializeValues reads it back first, but its
        /// value does not change how the fields are read.
        /// </summary>
        public override String Version
        {
            get
            {
                return "1.0.0.0";
            }
        }

        /// <summary>
        /// Reads a frame written by Serialize(BinaryWriter) into this existing instance, using a
        /// fresh context; the frame carries its own length, so no outer prefix is expected.
        /// </summary>
        public void Deserialize(BinaryReader info)
        {
            Int32 encodedLength = info.ReadInt32();
            MemoryStream memStream = new MemoryStream(info.ReadBytes(encodedLength));
            BinaryReader binReader = new BinaryReader(memStream, new UTF8Encoding(false, true));

            UInt32 currObjIndex = binReader.ReadUInt32();

            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(currObjIndex, this);

            DeserializeValues(binReader, serializationContext);
        }

        /// <summary>
        /// Reads a child frame within a parent's context. If the index is already registered, the
        /// frame was an index-only back-reference and the stored instance is returned; its bytes
        /// have already been consumed from the caller's reader by ReadBytes.
        /// </summary>
        public static FreightStagingDoc Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
        {
            Int32 encodedLength = info.ReadInt32();
            MemoryStream memStream = new MemoryStream(info.ReadBytes(encodedLength));
            info = new BinaryReader(memStream, new UTF8Encoding(false, true));

            UInt32 dataObjectIndexinSerializationContext = info.ReadUInt32();

            Object objectInContext = serializationContext.GetObjectById(dataObjectIndexinSerializationContext);
            if (objectInContext != null)
            {
                return (FreightStagingDoc)objectInContext;
            }

            FreightStagingDoc newFreightStagingDoc = new FreightStagingDoc();
            // Registering before DeserializeValues lets packages that refer back to this index get
            // this new instance instead of a second copy.
            serializationContext.AddObject(dataObjectIndexinSerializationContext, newFreightStagingDoc);
            newFreightStagingDoc.DeserializeValues(info, serializationContext);
            return newFreightStagingDoc;
        }

        /// <summary>
        /// Reads the value block and then the package frames from the same reader. All fields are
        /// reset first, so if reading fails partway the remaining fields hold defaults rather than
        /// earlier values.
        /// </summary>
        public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
        {
            m_FREIGHT_STAGING_DELIVERY_ID = Int32.MinValue;
            m_HANDHELD_EQUIPMENT_ID = null;
            m_HANDHELD_EQUIPMENT_IDIsNull = true;
            m_AUTHOR = null;
            m_AUTHORIsNull = true;
            m_RELEASED = false;
            m_RELEASEDIsNull = true;
            m_Packages = null;

            // The scalar fields sit in their own length-prefixed block, so reading them cannot run
            // into the package data that follows.
            Int32 encodedLength = reader.ReadInt32();
            MemoryStream memStream = new MemoryStream(reader.ReadBytes(encodedLength));
            BinaryReader binReader = new BinaryReader(memStream, new UTF8Encoding(false, true));

            String currentVersion = binReader.ReadString();
            // START VERSION 1.0.0.0

            Boolean valueIsNull;
            m_FREIGHT_STAGING_DELIVERY_ID = binReader.ReadInt32();
            // Each string is stored as a null marker, then the string only when the marker is
            // false, then the separate IsNull flag. For example, "H1" with its flag false reads as
            // false, "H1", false, and a null AUTHOR reads as true, true.
            valueIsNull = binReader.ReadBoolean();
            m_HANDHELD_EQUIPMENT_ID = (valueIsNull) ? null : binReader.ReadString();
            m_HANDHELD_EQUIPMENT_IDIsNull = binReader.ReadBoolean();
            valueIsNull = binReader.ReadBoolean();
            m_AUTHOR = (valueIsNull) ? null : binReader.ReadString();
            m_AUTHORIsNull = binReader.ReadBoolean();
            m_RELEASED = binReader.ReadBoolean();
            m_RELEASEDIsNull = binReader.ReadBoolean();
            // construct the array for the deserialize on the child object
            binReader = reader;
            
            // The package count and frames come after the scalar block in the outer frame, so
            // reading switches from the inner block reader back to the reader passed in.
            m_Packages = null;
            Int32 packagesLength = binReader.ReadInt32();
            // A count of -1 restores a null array, while 0 gives an empty array.
            if(packagesLength >= 0)
            {
                m_Packages = new AdHocPackage[packagesLength];
                for (Int32 i = 0; i < packagesLength; i++)
                {
                    // Each package frame carries its own length, so the reader stays aligned for
                    // the next package.
                    m_Packages[i] = AdHocPackage.Deserialize(binReader, serializationContext);
                }
            }


        }

        //Begin GetObjectData
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Serializes with a fresh context and stores the whole frame, length prefix included,
            // as the "data" byte array that the deserialization constructor reads.
            MemoryStream memStream = new MemoryStream();
            BinaryWriter binWriter = new BinaryWriter(memStream, new UTF8Encoding(false, true));

            this.Serialize(binWriter, new DomainObjectSerializationContext());
            binWriter.Flush();

            info.AddValue("data", memStream.ToArray(), typeof(byte[]));

        }

        public void Serialize(BinaryWriter info)
        {
            MemoryStream memStream = new MemoryStream();
            BinaryWriter binWriter = new BinaryWriter(memStream, new UTF8Encoding(false, true));

            this.Serialize(binWriter, new DomainObjectSerializationContext());
            binWriter.Flush();

            // Writes the frame bytes raw with no extra prefix, because the frame already begins
            // with its own length.
            info.Write(memStream.ToArray());
        }

        /// <summary>
        /// Example: ID 7, equipment "H1", author null, released true, no packages. The value block
        /// is version 8 + ID 4 + marker 1 + "H1" 3 + flag 1 + marker 1 + flag 1 + released 1 + flag
        /// 1 = 21 bytes. Index 4, block length 4, block 21 and count -1 4 make 33 bytes, and the
        /// length prefix brings the frame to 37.
        /// </summary>
        public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
        {
            UInt32? dataObjectIndexinSerializationContext = serializationContext.GetObjectId(this);

            MemoryStream currObjMemStream = new MemoryStream();
            BinaryWriter currObjBinWriter = new BinaryWriter(currObjMemStream, new UTF8Encoding(false, true));

            // An object already in the context is written as a frame holding only its index, which
            // Deserialize turns back into the stored instance.
            if(dataObjectIndexinSerializationContext != null)
            {
                // current object already exists; just write its index
                currObjBinWriter.Write(dataObjectIndexinSerializationContext.Value);
                currObjBinWriter.Flush();
                Byte[] currObjEncodedBytes = currObjMemStream.ToArray();
                info.Write(currObjEncodedBytes.Length);
                info.Write(currObjEncodedBytes, 0, currObjEncodedBytes.Length);
                return;
            }

            // Registering before the packages are written lets any package that refers back to
            // this document write an index-only frame.
            serializationContext.AddObject(serializationContext.ObjectIndex, this);
            // Post-increment writes the current index and advances the counter for the next new
            // object.
            currObjBinWriter.Write(serializationContext.ObjectIndex++);

            MemoryStream memStream = new MemoryStream();
            BinaryWriter binWriter = new BinaryWriter(memStream, new UTF8Encoding(false, true));

            binWriter.Write(this.Version);
            // START VERSION 1.0.0.0

            binWriter.Write        ( this.m_FREIGHT_STAGING_DELIVERY_ID );
        
            // The marker records whether the string itself is null. It is written even when an
            // IsNull flag says otherwise, and it decides whether a string follows.
            binWriter.Write        ( (this.m_HANDHELD_EQUIPMENT_ID == null) ? true : false);
            if (this.m_HANDHELD_EQUIPMENT_ID != null) 
            {
                binWriter.Write        ( this.m_HANDHELD_EQUIPMENT_ID );
            }
            binWriter.Write        ( this.m_HANDHELD_EQUIPMENT_IDIsNull );
        
            binWriter.Write        ( (this.m_AUTHOR == null) ? true : false);
            if (this.m_AUTHOR != null) 
            {
                binWriter.Write        ( this.m_AUTHOR );
            }
            binWriter.Write        ( this.m_AUTHORIsNull );
        
            binWriter.Write        ( this.m_RELEASED );
        
            binWriter.Write        ( this.m_RELEASEDIsNull );
        

            binWriter.Flush();
            Byte[] encodedBytes = memStream.ToArray();
            Int32 encodedLength = encodedBytes.Length;

            // The value block is written with its length so the reader can take it as a unit
            // before the packages.
            currObjBinWriter.Write(encodedLength);
            currObjBinWriter.Write(encodedBytes, 0, encodedBytes.Length);



            // -1 marks a null array so that it stays distinct from an empty one on reading.
            if(this.m_Packages != null)
            {
                currObjBinWriter.Write(this.Packages.Length);
                for (int i = 0; i < m_Packages.Length; i++)
                {
                    this.m_Packages[i].Serialize(currObjBinWriter, serializationContext);
                }
            }
            else
            {
                currObjBinWriter.Write((Int32)(-1));
            }

            currObjBinWriter.Flush();
            Byte[] currObjEncodedBytes2 = currObjMemStream.ToArray();
            // The whole frame goes to the caller's writer only once it is complete, because its
            // length must come first.
            info.Write(currObjEncodedBytes2.Length);
            info.Write(currObjEncodedBytes2, 0, currObjEncodedBytes2.Length);

        }
        /// <summary>
        /// Lists the version, the scalar fields and each package's text. The IsNull flags are left
        /// out, and a null string shows as empty.
        /// </summary>
        public override string ToString()
        {
            String retVal = base.ToString() + "\n";
            retVal += "version = " + this.Version + "\n";

            retVal += "m_FREIGHT_STAGING_DELIVERY_ID = " + m_FREIGHT_STAGING_DELIVERY_ID + "\n";
                
            retVal += "m_HANDHELD_EQUIPMENT_ID = " + m_HANDHELD_EQUIPMENT_ID + "\n";
                
            retVal += "m_AUTHOR = " + m_AUTHOR + "\n";
                
            retVal += "m_RELEASED = " + m_RELEASED + "\n";
                

            if(m_Packages != null) 
            {
                foreach (AdHocPackage m_Packages_ITEM in m_Packages)
                {
                    retVal += m_Packages_ITEM;
                }
            }
    

            return retVal;
        }

        /// <summary>
        /// Checks nothing on its own fields and only asks each package to validate itself.
        /// </summary>
        public override void Validate()
        {
            if(m_Packages != null)
            {
                foreach (AdHocPackage value in m_Packages)
                {
                    value.Validate();
                }
            }

        }
    }//End Class
}//End namespace
