/*
 * Converts a shipment document holding a business unit ID and three child arrays (Shipment,
 * ShipmentLegAssn, Trip) to and from a nested, length-prefixed binary frame, both through
 * ISerializable under the key "data" and through direct BinaryReader/BinaryWriter calls.
 * Serialize(writer, context) writes an Int32 frame length, a UInt32 object index and a block with
 * the version and the ID, then each array in that fixed order as a count (-1 for null) and child
 * frames. DeserializeValues must read the same order. All children share one
 * DomainObjectSerializationContext, so an object reached twice in the graph is written once and
 * later sent as its index.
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
    public class MBLShipmentDoc : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
    {


        /// <summary>
        /// Defaults to Int32.MinValue. It has no null flag and is always written as a plain Int32.
        /// </summary>
        private Int32 m_BUSINESS_UNIT_ID;
        /// <summary>
        /// The three child arrays are written after the scalar block, in declaration order; that
        /// order is part of the format.
        /// </summary>
        private Shipment[] m_SHIPMENTS;
        private ShipmentLegAssn[] m_SHIPMENT_LEG_ASSNS;
        private Trip[] m_TRIPS;

        public MBLShipmentDoc()
        {
            m_BUSINESS_UNIT_ID = Int32.MinValue;
            m_SHIPMENTS = null;
            m_SHIPMENT_LEG_ASSNS = null;
            m_TRIPS = null;

        }

        /// <summary>
        /// Reads back what GetObjectData stored. It registers this instance under the frame's index
        /// in a fresh context before reading values, so children that refer back to that index
        /// resolve to this instance.
        /// </summary>
        public MBLShipmentDoc(SerializationInfo info, StreamingContext context)
        {
            m_BUSINESS_UNIT_ID = Int32.MinValue;
            m_SHIPMENTS = null;
            m_SHIPMENT_LEG_ASSNS = null;
            m_TRIPS = null;

            byte[] encodedBytes = (byte[])info.GetValue("data", typeof(byte[]));
            MemoryStream memStream = new MemoryStream(encodedBytes);
            BinaryReader binReader = new BinaryReader(memStream, new UTF8Encoding(false, true));

            // The stored bytes begin with the frame's own length; only that many bytes reach the
            // inner reader.
            Int32 encodedLength = binReader.ReadInt32();
            memStream = new MemoryStream(binReader.ReadBytes(encodedLength));
            binReader = new BinaryReader(memStream, new UTF8Encoding(false, true));

            UInt32 currObjIndex = binReader.ReadUInt32();

            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(currObjIndex, this);

            DeserializeValues(binReader, serializationContext);

        }

        public Int32 BUSINESS_UNIT_ID
        {
            get
            {
                return m_BUSINESS_UNIT_ID;
            }
            set
            {
                m_BUSINESS_UNIT_ID = value;
            }
        }

        public Shipment[] SHIPMENTS
        {
            get
            {
                return m_SHIPMENTS;
            }
            set
            {
                m_SHIPMENTS = value;
            }
        }

        public ShipmentLegAssn[] SHIPMENT_LEG_ASSNS
        {
            get
            {
                return m_SHIPMENT_LEG_ASSNS;
            }
            set
            {
                m_SHIPMENT_LEG_ASSNS = value;
            }
        }

        public Trip[] TRIPS
        {
            get
            {
                return m_TRIPS;
            }
            set
            {
                m_TRIPS = value;
            }
        }
        public override String TypeName
        {
            get
            {
                return "MBLShipmentDoc";
            }
        }

        public override String Version
        {
            get
            {
                // Written at the head of the value block and read back first by DeserializeValues,
                // where it does not change how the fields are read.
                return "1.0.0.0";
            }
        }

        /// <summary>
        /// Fills this existing instance from a frame written by Serialize(BinaryWriter), using a
        /// fresh context.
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
        /// Used when this document is a child of another object. An index already in the context
        /// means the frame was an index-only reference, so the stored instance is returned without
        /// reading values.
        /// </summary>
        public static MBLShipmentDoc Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
        {
            Int32 encodedLength = info.ReadInt32();
            MemoryStream memStream = new MemoryStream(info.ReadBytes(encodedLength));
            info = new BinaryReader(memStream, new UTF8Encoding(false, true));

            UInt32 dataObjectIndexinSerializationContext = info.ReadUInt32();

            Object objectInContext = serializationContext.GetObjectById(dataObjectIndexinSerializationContext);
            if (objectInContext != null)
            {
                return (MBLShipmentDoc)objectInContext;
            }

            MBLShipmentDoc newMBLShipmentDoc = new MBLShipmentDoc();
            // Registering before DeserializeValues lets children that refer back to this index get
            // this instance instead of a second copy.
            serializationContext.AddObject(dataObjectIndexinSerializationContext, newMBLShipmentDoc);
            newMBLShipmentDoc.DeserializeValues(info, serializationContext);
            return newMBLShipmentDoc;
        }

        /// <summary>
        /// Resets every field, reads the length-prefixed scalar block, then reads the three arrays
        /// from the caller's reader, where they follow the block.
        /// </summary>
        public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
        {
            m_BUSINESS_UNIT_ID = Int32.MinValue;
            m_SHIPMENTS = null;
            m_SHIPMENT_LEG_ASSNS = null;
            m_TRIPS = null;

            // The scalar block holds only the version string and the business unit ID; its length
            // prefix keeps it apart from the child frames.
            Int32 encodedLength = reader.ReadInt32();
            MemoryStream memStream = new MemoryStream(reader.ReadBytes(encodedLength));
            BinaryReader binReader = new BinaryReader(memStream, new UTF8Encoding(false, true));

            String currentVersion = binReader.ReadString();
            // START VERSION 1.0.0.0

            m_BUSINESS_UNIT_ID = binReader.ReadInt32();
            // construct the array for the deserialize on the child object
            binReader = reader;
            
            // The child arrays follow the scalar block in the outer frame, so they are read from
            // the reader passed in rather than from the inner block reader.
            m_SHIPMENTS = null;
            Int32 shipmentsLength = binReader.ReadInt32();
            // -1 restores null and 0 restores an empty array; the same rule applies to all three
            // arrays.
            if(shipmentsLength >= 0)
            {
                m_SHIPMENTS = new Shipment[shipmentsLength];
                for (Int32 i = 0; i < shipmentsLength; i++)
                {
                    // Each child frame carries its own length, so the reader is positioned at the
                    // next child or the next count afterwards.
                    m_SHIPMENTS[i] = Shipment.Deserialize(binReader, serializationContext);
                }
            }
             
            m_SHIPMENT_LEG_ASSNS = null;
            Int32 leg_assnsLength = binReader.ReadInt32();
            if(leg_assnsLength >= 0)
            {
                m_SHIPMENT_LEG_ASSNS = new ShipmentLegAssn[leg_assnsLength];
                for (Int32 i = 0; i < leg_assnsLength; i++)
                {
                    m_SHIPMENT_LEG_ASSNS[i] = ShipmentLegAssn.Deserialize(binReader, serializationContext);
                }
            }
             
            m_TRIPS = null;
            // Trips come last, matching the write order in Serialize.
            Int32 tripsLength = binReader.ReadInt32();
            if(tripsLength >= 0)
            {
                m_TRIPS = new Trip[tripsLength];
                for (Int32 i = 0; i < tripsLength; i++)
                {
                    m_TRIPS[i] = Trip.Deserialize(binReader, serializationContext);
                }
            }


        }

        //Begin GetObjectData
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Stores the complete frame, length prefix included, as the "data" value that the
            // deserialization constructor expects.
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

            // Writes the frame bytes with no extra prefix, because the frame begins with its own
            // length.
            info.Write(memStream.ToArray());
        }

        /// <summary>
        /// Example with ID 5 and all three arrays null: the value block is version 8 + ID 4 = 12
        /// bytes. Index 4, block length 4, block 12 and three -1 counts of 4 each make 32 bytes,
        /// and the length prefix brings the frame to 36.
        /// </summary>
        public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
        {
            UInt32? dataObjectIndexinSerializationContext = serializationContext.GetObjectId(this);

            MemoryStream currObjMemStream = new MemoryStream();
            BinaryWriter currObjBinWriter = new BinaryWriter(currObjMemStream, new UTF8Encoding(false, true));

            // Already registered: only the index is framed, and Deserialize maps it back to the
            // same instance.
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

            // Registering before the children are written lets children that point back to this
            // document write index-only frames.
            serializationContext.AddObject(serializationContext.ObjectIndex, this);
            // Post-increment writes the current index and moves the counter on for the next new
            // object.
            currObjBinWriter.Write(serializationContext.ObjectIndex++);

            MemoryStream memStream = new MemoryStream();
            BinaryWriter binWriter = new BinaryWriter(memStream, new UTF8Encoding(false, true));

            binWriter.Write(this.Version);
            // START VERSION 1.0.0.0

            binWriter.Write        ( this.m_BUSINESS_UNIT_ID );
        

            binWriter.Flush();
            Byte[] encodedBytes = memStream.ToArray();
            Int32 encodedLength = encodedBytes.Length;

            currObjBinWriter.Write(encodedLength);
            currObjBinWriter.Write(encodedBytes, 0, encodedBytes.Length);



            // Children are serialized with the same context, so a child met under more than one
            // array is written in full only the first time.
            if(this.m_SHIPMENTS != null)
            {
                currObjBinWriter.Write(this.SHIPMENTS.Length);
                for (int i = 0; i < m_SHIPMENTS.Length; i++)
                {
                    this.m_SHIPMENTS[i].Serialize(currObjBinWriter, serializationContext);
                }
            }
            else
            {
                currObjBinWriter.Write((Int32)(-1));
            }
            if(this.m_SHIPMENT_LEG_ASSNS != null)
            {
                currObjBinWriter.Write(this.SHIPMENT_LEG_ASSNS.Length);
                for (int i = 0; i < m_SHIPMENT_LEG_ASSNS.Length; i++)
                {
                    this.m_SHIPMENT_LEG_ASSNS[i].Serialize(currObjBinWriter, serializationContext);
                }
            }
            else
            {
                currObjBinWriter.Write((Int32)(-1));
            }
            if(this.m_TRIPS != null)
            {
                currObjBinWriter.Write(this.TRIPS.Length);
                for (int i = 0; i < m_TRIPS.Length; i++)
                {
                    this.m_TRIPS[i].Serialize(currObjBinWriter, serializationContext);
                }
            }
            else
            {
                currObjBinWriter.Write((Int32)(-1));
            }

            // The frame is copied to the caller's writer only once complete, because its length
            // has to be written first.
            currObjBinWriter.Flush();
            Byte[] currObjEncodedBytes2 = currObjMemStream.ToArray();
            info.Write(currObjEncodedBytes2.Length);
            info.Write(currObjEncodedBytes2, 0, currObjEncodedBytes2.Length);

        }
        /// <summary>
        /// Lists the version and ID, then each child's text for all three arrays in order, with
        /// nothing between items.
        /// </summary>
        public override string ToString()
        {
            String retVal = base.ToString() + "\n";
            retVal += "version = " + this.Version + "\n";

            retVal += "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
                

            if(m_SHIPMENTS != null) 
            {
                foreach (Shipment m_SHIPMENTS_ITEM in m_SHIPMENTS)
                {
                    retVal += m_SHIPMENTS_ITEM;
                }
            }

            if(m_SHIPMENT_LEG_ASSNS != null) 
            {
                foreach (ShipmentLegAssn m_SHIPMENT_LEG_ASSNS_ITEM in m_SHIPMENT_LEG_ASSNS)
                {
                    retVal += m_SHIPMENT_LEG_ASSNS_ITEM;
                }
            }

            if(m_TRIPS != null) 
            {
                foreach (Trip m_TRIPS_ITEM in m_TRIPS)
                {
                    retVal += m_TRIPS_ITEM;
                }
            }
    

            return retVal;
        }

        /// <summary>
        /// Checks nothing on the ID and only asks each child in the three arrays to validate
        /// itself; null arrays are skipped.
        /// </summary>
        public override void Validate()
        {
            if(m_SHIPMENTS != null)
            {
                foreach (Shipment value in m_SHIPMENTS)
                {
                    value.Validate();
                }
            }
            if(m_SHIPMENT_LEG_ASSNS != null)
            {
                foreach (ShipmentLegAssn value in m_SHIPMENT_LEG_ASSNS)
                {
                    value.Validate();
                }
            }
            if(m_TRIPS != null)
            {
                foreach (Trip value in m_TRIPS)
                {
                    value.Validate();
                }
            }

        }
    }//End Class
}//End namespace
