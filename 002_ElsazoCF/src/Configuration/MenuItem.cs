/*
 * Holds one menu item id and converts it to and from a framed binary form, using
 * DomainObjectSerializationContext to give each object an id. Serialize and Deserialize share that
 * context's id table. The first time an item is written, it is registered under the next
 * ObjectIndex and its values follow. Any later write of the same instance emits only that id.
 * Deserialize mirrors this: it registers a new item before reading its values, then passes the
 * value block to DeserializeValues, which expects a reader positioned at that block's length
 * prefix.
 */
namespace Elsazo.CF.Configuration {
    using System;
    using PELVAVIO.Common.CompactFramework;

    /// <summary>
    /// The item a MenuStructure places under a menu, written as a framed block holding its id.
    /// </summary>
    [System.Serializable()]
    public class MenuItem : DomainObject
    {
        private int m_MENU_ITEM_ID;

        public MenuItem()
        {
            // Int32.MinValue marks an id that is not yet set, and DeserializeValues resets the
            // field to it before reading.
            m_MENU_ITEM_ID = System.Int32.MinValue;
        }

        public int MENU_ITEM_ID
        {
            get
            {
                return m_MENU_ITEM_ID;
            }
            set
            {
                m_MENU_ITEM_ID = value;
            }
        }

        public override System.String TypeName
        {
            get { return "MenuItem"; }
        }

        public override System.String Version
        {
            get { return "1.0.0.0"; }
        }

        public static MenuItem Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext)
        {
            int dataLength = info.ReadInt32();
            // The whole outer frame is read by its Int32 length, so the rest of this item is
            // parsed from its own stream and the caller's reader always ends just past the frame;
            // the decoder throws on invalid UTF-8 bytes.
            System.IO.MemoryStream ms = new System.IO.MemoryStream(info.ReadBytes(dataLength));
            info = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
            uint objId = info.ReadUInt32();
            // A known id means the frame holds only the id of an item already read.
            object obj = serializationContext.GetObjectById(objId);
            if (obj != null)
            {
                return (MenuItem)obj;
            }
            else
            {
                MenuItem retVal = new MenuItem();
                // The item is registered before its values are read, so a later frame carrying
                // only this id resolves to this same instance.
                serializationContext.AddObject(objId, retVal);
                retVal.DeserializeValues(info, serializationContext);
                return retVal;
            }
        }

        public virtual void DeserializeValues(System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext)
        {
            m_MENU_ITEM_ID = System.Int32.MinValue;
            int dataLength = reader.ReadInt32();
            System.IO.MemoryStream ms = new System.IO.MemoryStream(reader.ReadBytes(dataLength));
            System.IO.BinaryReader br = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
            System.String packageVersion = br.ReadString();
            m_MENU_ITEM_ID = br.ReadInt32();
        }

        public void Serialize(System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext)
        {
            System.Nullable<uint> existingObjectId = serializationContext.GetObjectId(this);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
            byte[] buffer;
            if (existingObjectId.HasValue)
            {
                bw.Write(existingObjectId.Value);
            }
            else
            {
                // The current ObjectIndex is both registered and written, and only then
                // incremented, so the next new object gets the following id.
                serializationContext.AddObject(serializationContext.ObjectIndex, this);
                bw.Write(serializationContext.ObjectIndex++);
                System.IO.MemoryStream buffer_ms = new System.IO.MemoryStream();
                System.IO.BinaryWriter buffer_bw = new System.IO.BinaryWriter(buffer_ms, new System.Text.UTF8Encoding(false, true));
                buffer_bw.Write(Version);
                buffer_bw.Write(m_MENU_ITEM_ID);
                buffer_bw.Flush();
                byte[] buffer_data = buffer_ms.ToArray();
                // The values get their own length-prefixed block, which is the layout
                // DeserializeValues reads.
                bw.Write(buffer_data.Length);
                bw.Write(buffer_data, 0, buffer_data.Length);
            }
            bw.Flush();
            buffer = ms.ToArray();
            // The whole item is wrapped in an outer length prefix, which matches the first read in
            // Deserialize.
            info.Write(buffer.Length);
            info.Write(buffer, 0, buffer.Length);
        }

        public override System.String ToString()
        {
            System.String retVal = base.ToString() + "\n";
            retVal += "version = " + this.Version + "\n";
            retVal += "m_MENU_ITEM_ID = " + m_MENU_ITEM_ID + "\n";
            return retVal;
        }

        // Validate is inherited: the item has no field with a limit.
    }
}
