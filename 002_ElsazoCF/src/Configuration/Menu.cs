/*
 * Defines two binary-serializable configuration objects: a Menu that holds an array of
 * MenuStructure entries, each of which may point to a MenuItem. Each object writes itself as a
 * length-prefixed record made of an object id, then a length-prefixed block of its own scalar
 * fields led by the Version string, then its children, all written through one shared
 * DomainObjectSerializationContext so an instance already written appears again only as its id.
 * Reading mirrors this: the static Deserialize either returns the instance already registered
 * under an id or creates one, registers it, and lets DeserializeValues read scalars and then
 * children. Serialize(BinaryWriter) with Deserialize(BinaryReader), and GetObjectData with the
 * SerializationInfo constructor, are matching entry points that each start a fresh context.
 * Validate walks the same tree, checking string lengths on Menu.
 */
namespace Elsazo.CF.Configuration {
    using System;
    using PELVAVIO.Common.CompactFramework;

    /// <summary>
    /// One entry in a menu's array, holding its ids, sequence, enabled flag and revision time, plus
    /// an optional MenuItem that is serialized after the scalar block as a null flag followed by
    /// the item's own record.
    /// </summary>
    [System.Serializable()]
    public class MenuStructure : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
    {
        /// <summary>
        /// All int fields start at Int32.MinValue, the bool at false, the date at DateTime.MinValue
        /// and the MenuItem at null, in both constructors and at the top of DeserializeValues.
        /// </summary>
        private int m_MENU_STRUCTURE_ID;
        private int m_MENU_ID;
        private int m_PARENT_MENU_ITEM_ID;
        private int m_MENU_ITEM_ID;
        private int m_SEQUENCE;
        private bool m_ENABLED;
        private System.DateTime m_REVISION_DATETIME;
        /// <summary>
        /// Child object; null is written as a true flag with no record, and a non-null value is
        /// written as false followed by MenuItem.Serialize with the same context.
        /// </summary>
        private MenuItem m_MenuItem;

        public MenuStructure()
        {
            m_MENU_STRUCTURE_ID = System.Int32.MinValue;
            m_MENU_ID = System.Int32.MinValue;
            m_PARENT_MENU_ITEM_ID = System.Int32.MinValue;
            m_MENU_ITEM_ID = System.Int32.MinValue;
            m_SEQUENCE = System.Int32.MinValue;
            m_ENABLED = false;
            m_REVISION_DATETIME = System.DateTime.MinValue;
            m_MenuItem = null;
        }

        /// <summary>
        /// Called by a formatter through ISerializable; the "data" byte array holds exactly what
        /// GetObjectData stored, an int record length followed by the record.
        /// </summary>
        public MenuStructure(SerializationInfo info, StreamingContext context)
        {
            m_MENU_STRUCTURE_ID = System.Int32.MinValue;
            m_MENU_ID = System.Int32.MinValue;
            m_PARENT_MENU_ITEM_ID = System.Int32.MinValue;
            m_MENU_ITEM_ID = System.Int32.MinValue;
            m_SEQUENCE = System.Int32.MinValue;
            m_ENABLED = false;
            m_REVISION_DATETIME = System.DateTime.MinValue;
            m_MenuItem = null;
            // The outer reader only reads the record length and the record bytes; everything after
            // that is read from a second reader over just those bytes, so a short or long record
            // cannot shift later reads.
            byte[] bArray = (byte[])info.GetValue("data", typeof(byte[]));
            System.IO.MemoryStream ms = new System.IO.MemoryStream(bArray);
            System.IO.BinaryReader br = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
            int dataLength = br.ReadInt32();
            ms = new System.IO.MemoryStream(br.ReadBytes(dataLength));
            br = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
            // The id is registered for this instance before any field is read, so a nested object
            // that refers back to this one by the same id resolves to this instance rather than a
            // new one.
            uint objId = br.ReadUInt32();
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(objId, this);
            DeserializeValues(br, serializationContext);
        }

        public int MENU_STRUCTURE_ID
        {
            get
            {
                return m_MENU_STRUCTURE_ID;
            }
            set
            {
                m_MENU_STRUCTURE_ID = value;
            }
        }

        public int MENU_ID
        {
            get
            {
                return m_MENU_ID;
            }
            set
            {
                m_MENU_ID = value;
            }
        }

        public int PARENT_MENU_ITEM_ID
        {
            get
            {
                return m_PARENT_MENU_ITEM_ID;
            }
            set
            {
                m_PARENT_MENU_ITEM_ID = value;
            }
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

        public int SEQUENCE
        {
            get
            {
                return m_SEQUENCE;
            }
            set
            {
                m_SEQUENCE = value;
            }
        }

        public bool ENABLED
        {
            get
            {
                return m_ENABLED;
            }
            set
            {
                m_ENABLED = value;
            }
        }

        public System.DateTime REVISION_DATETIME
        {
            get
            {
                return m_REVISION_DATETIME;
            }
            set
            {
                m_REVISION_DATETIME = value;
            }
        }

        public MenuItem MenuItem
        {
            get
            {
                return m_MenuItem;
            }
            set
            {
                m_MenuItem = value;
            }
        }

        /// <summary>
        /// Returned name and version are written into StringLengthException by Validate; Version is
        /// also written as the first value of the scalar block.
        /// </summary>
        public override System.String TypeName
        {
            get { return "MenuStructure"; }
        }

        public override System.String Version
        {
            get { return "2.0.0.0"; }
        }

        /// <summary>
        /// Reads the output of Serialize(BinaryWriter) into this existing instance, using a new
        /// context so ids are matched only within this one record tree.
        /// </summary>
        public void Deserialize(System.IO.BinaryReader info)
        {
            int dataLength = info.ReadInt32();
            System.IO.MemoryStream ms = new System.IO.MemoryStream(info.ReadBytes(dataLength));
            System.IO.BinaryReader br = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
            uint objId = br.ReadUInt32();
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(objId, this);
            DeserializeValues(br, serializationContext);
        }

        /// <summary>
        /// Reads one record from info, which moves forward by 4 plus the record length. If the id
        /// is already in the context the record holds only that id, so the stored instance is
        /// returned with no further reads; otherwise a new instance is registered before its values
        /// are read.
        /// </summary>
        public static MenuStructure Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext)
        {
            int dataLength = info.ReadInt32();
            System.IO.MemoryStream ms = new System.IO.MemoryStream(info.ReadBytes(dataLength));
            // The parameter is replaced by a reader over the record bytes alone; the caller keeps
            // its own reader, already positioned after the record.
            info = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
            uint objId = info.ReadUInt32();
            object obj = serializationContext.GetObjectById(objId);
            if (obj != null)
            {
                return (MenuStructure)obj;
            }
            else
            {
                MenuStructure retVal = new MenuStructure();
                serializationContext.AddObject(objId, retVal);
                retVal.DeserializeValues(info, serializationContext);
                return retVal;
            }
        }

        /// <summary>
        /// Expects reader positioned just after the object id inside a record. It reads the scalar
        /// block through its own length-prefixed sub-reader, then switches back to reader for the
        /// MenuItem flag and record, which follow the block. Fields are reset first so a reused
        /// instance carries nothing over.
        /// </summary>
        public virtual void DeserializeValues(System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext)
        {
            m_MENU_STRUCTURE_ID = System.Int32.MinValue;
            m_MENU_ID = System.Int32.MinValue;
            m_PARENT_MENU_ITEM_ID = System.Int32.MinValue;
            m_MENU_ITEM_ID = System.Int32.MinValue;
            m_SEQUENCE = System.Int32.MinValue;
            m_ENABLED = false;
            m_REVISION_DATETIME = System.DateTime.MinValue;
            m_MenuItem = null;
            int dataLength = reader.ReadInt32();
            System.IO.MemoryStream ms = new System.IO.MemoryStream(reader.ReadBytes(dataLength));
            System.IO.BinaryReader br = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
            // The version string is read here so the sub-reader moves past it to the field values;
            // its value is not compared with Version.
            System.String packageVersion = br.ReadString();
            bool isDBNull;
            m_MENU_STRUCTURE_ID = br.ReadInt32();
            m_MENU_ID = br.ReadInt32();
            m_PARENT_MENU_ITEM_ID = br.ReadInt32();
            m_MENU_ITEM_ID = br.ReadInt32();
            m_SEQUENCE = br.ReadInt32();
            m_ENABLED = br.ReadBoolean();
            // Only Ticks are stored, so the restored value always has DateTimeKind.Unspecified
            // whatever kind was serialized.
            m_REVISION_DATETIME = new System.DateTime(br.ReadInt64());
            // The scalar block is fully consumed; the MenuItem null flag and record lie in the
            // outer record stream after the block.
            br = reader;
            m_MenuItem = null;
            // A true flag means the MenuItem was null when written, and nothing further was
            // written for it.
            isDBNull = br.ReadBoolean();
            if (!isDBNull)
            {
                m_MenuItem = MenuItem.Deserialize(br, serializationContext);
            }
        }

        /// <summary>
        /// Stores the same bytes that Serialize(BinaryWriter) writes, under the key "data", which
        /// the SerializationInfo constructor reads back.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
            Serialize(bw, new DomainObjectSerializationContext());
            bw.Flush();
            info.AddValue("data", ms.ToArray(), typeof(byte[]));
        }

        /// <summary>
        /// Writes a complete record tree with a fresh context. BinaryWriter.Write(byte[]) adds no
        /// prefix of its own, so the output starts directly with the int record length that
        /// Deserialize(BinaryReader) reads first.
        /// </summary>
        public void Serialize(System.IO.BinaryWriter info)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
            Serialize(bw, new DomainObjectSerializationContext());
            bw.Flush();
            info.Write(ms.ToArray());
        }

        /// <summary>
        /// Builds the record in a memory buffer, then writes its length and bytes to info. Example:
        /// an object already in the context gives a 4-byte record holding only its id, so info
        /// receives 8 bytes in all. A new object with a null MenuItem gives 4 id bytes, 4
        /// block-length bytes, a 37-byte block (8 for the version string, 20 for five ints, 1 for
        /// the bool, 8 for ticks) and 1 null flag: 46, so 50 written to info.
        /// </summary>
        public void Serialize(System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext)
        {
            System.Nullable<uint> existingObjectId = serializationContext.GetObjectId(this);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
            byte[] buffer;
            if (existingObjectId.HasValue)
            {
                bw.Write(existingObjectId.Value);
                bw.Flush();
                buffer = ms.ToArray();
                info.Write(buffer.Length);
                info.Write(buffer, 0, buffer.Length);
            }
            else
            {
                System.IO.MemoryStream buffer_ms;
                System.IO.BinaryWriter buffer_bw = null;
                byte[] buffer_data;
                int buffer_dataLength;

                // Registering before writing children means a child that refers back to this
                // object is written as an id-only record instead of recursing again.
                serializationContext.AddObject(serializationContext.ObjectIndex, this);
                // Post-increment writes the current ObjectIndex and then advances it, so the next
                // new object in this context gets the following number.
                bw.Write(serializationContext.ObjectIndex++);
                buffer_ms = new System.IO.MemoryStream();
                buffer_bw = new System.IO.BinaryWriter(buffer_ms, new System.Text.UTF8Encoding(false, true));
                // The order of writes here must match the order of reads in DeserializeValues
                // exactly, since the block carries no field names.
                buffer_bw.Write(Version);
                buffer_bw.Write(m_MENU_STRUCTURE_ID);
                buffer_bw.Write(m_MENU_ID);
                buffer_bw.Write(m_PARENT_MENU_ITEM_ID);
                buffer_bw.Write(m_MENU_ITEM_ID);
                buffer_bw.Write(m_SEQUENCE);
                buffer_bw.Write(m_ENABLED);
                buffer_bw.Write(m_REVISION_DATETIME.Ticks);
                buffer_bw.Flush();
                buffer_data = buffer_ms.ToArray();
                buffer_dataLength = buffer_data.Length;
                bw.Write(buffer_dataLength);
                bw.Write(buffer_data, 0, buffer_data.Length);
                // Written into bw after the scalar block, not into buffer_bw, because
                // DeserializeValues reads this flag from the record reader after finishing the
                // block.
                if (m_MenuItem == null)
                {
                    bw.Write(true);
                }
                else
                {
                    bw.Write(false);
                    m_MenuItem.Serialize(bw, serializationContext);
                }
                bw.Flush();
                buffer = ms.ToArray();
                info.Write(buffer.Length);
                info.Write(buffer, 0, buffer.Length);
            }
        }
        public override System.String ToString()
        {
            // Lists the base text, version and each field on its own line, then appends the
            // MenuItem's text when one is set.
            System.String retVal = base.ToString() + "\n";
            retVal += "version = " + this.Version + "\n";
            retVal += "m_MENU_STRUCTURE_ID = " + m_MENU_STRUCTURE_ID + "\n";
            retVal += "m_MENU_ID = " + m_MENU_ID + "\n";
            retVal += "m_PARENT_MENU_ITEM_ID = " + m_PARENT_MENU_ITEM_ID + "\n";
            retVal += "m_MENU_ITEM_ID = " + m_MENU_ITEM_ID + "\n";
            retVal += "m_SEQUENCE = " + m_SEQUENCE + "\n";
            retVal += "m_ENABLED = " + m_ENABLED + "\n";
            retVal += "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n";
            if (m_MenuItem != null)
            {
                retVal += m_MenuItem.ToString();
            }
            return retVal;
        }
        /// <summary>
        /// Only the child MenuItem is checked; the scalar fields of this class have no limits here.
        /// </summary>
        public override void Validate()
        {
            if (m_MenuItem != null)
            {
                m_MenuItem.Validate();
            }
        }
    }

    /// <summary>
    /// A menu with application and subtype ids, a name, an optional description and description id
    /// each tracked with a separate null flag, and an array of MenuStructure entries serialized
    /// after the scalar block.
    /// </summary>
    [System.Serializable()]
    public class Menu : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
    {
        private int m_MENU_ID;
        private int m_APPLICATION_ID;
        private int m_MENU_SUBTYPE_ID;
        /// <summary>
        /// Serialized behind its own null flag, so null and an empty string round-trip as different
        /// values; limited to 60 characters by Validate.
        /// </summary>
        private string m_NAME;
        private string m_DESCRIPTION;
        /// <summary>
        /// Kept in step with m_DESCRIPTION by the DESCRIPTION setter but settable on its own
        /// through DESCRIPTIONIsNull, and serialized as a separate bool after the description
        /// itself.
        /// </summary>
        private bool m_DESCRIPTIONIsNull;
        private int m_DESCRIPTION_SLR_ID;
        /// <summary>
        /// Set to false by the DESCRIPTION_SLR_ID setter; only the DESCRIPTION_SLR_IDIsNull setter
        /// or construction sets it to true.
        /// </summary>
        private bool m_DESCRIPTION_SLR_IDIsNull;
        private bool m_ENABLED;
        private System.DateTime m_REVISION_DATETIME;
        /// <summary>
        /// Serialized as a count, with -1 for null, followed by one MenuStructure record per
        /// element; an empty array round-trips as an empty array rather than null.
        /// </summary>
        private MenuStructure[] m_MenuStructures;

        public Menu()
        {
            m_MENU_ID = System.Int32.MinValue;
            m_APPLICATION_ID = System.Int32.MinValue;
            m_MENU_SUBTYPE_ID = System.Int32.MinValue;
            m_NAME = null;
            m_DESCRIPTION = null;
            m_DESCRIPTIONIsNull = true;
            m_DESCRIPTION_SLR_ID = System.Int32.MinValue;
            m_DESCRIPTION_SLR_IDIsNull = true;
            m_ENABLED = false;
            m_REVISION_DATETIME = System.DateTime.MinValue;
            m_MenuStructures = null;
        }

        /// <summary>
        /// Formatter entry point reading the "data" bytes written by GetObjectData, in the same
        /// record format as Deserialize(BinaryReader).
        /// </summary>
        public Menu(SerializationInfo info, StreamingContext context)
        {
            m_MENU_ID = System.Int32.MinValue;
            m_APPLICATION_ID = System.Int32.MinValue;
            m_MENU_SUBTYPE_ID = System.Int32.MinValue;
            m_NAME = null;
            m_DESCRIPTION = null;
            m_DESCRIPTIONIsNull = true;
            m_DESCRIPTION_SLR_ID = System.Int32.MinValue;
            m_DESCRIPTION_SLR_IDIsNull = true;
            m_ENABLED = false;
            m_REVISION_DATETIME = System.DateTime.MinValue;
            m_MenuStructures = null;
            byte[] bArray = (byte[])info.GetValue("data", typeof(byte[]));
            System.IO.MemoryStream ms = new System.IO.MemoryStream(bArray);
            System.IO.BinaryReader br = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
            int dataLength = br.ReadInt32();
            ms = new System.IO.MemoryStream(br.ReadBytes(dataLength));
            br = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
            // The menu is registered under its record id first, so any MenuStructure or deeper
            // object that refers back to this id gets this instance.
            uint objId = br.ReadUInt32();
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(objId, this);
            DeserializeValues(br, serializationContext);
        }

        public int MENU_ID
        {
            get
            {
                return m_MENU_ID;
            }
            set
            {
                m_MENU_ID = value;
            }
        }

        public int APPLICATION_ID
        {
            get
            {
                return m_APPLICATION_ID;
            }
            set
            {
                m_APPLICATION_ID = value;
            }
        }

        public int MENU_SUBTYPE_ID
        {
            get
            {
                return m_MENU_SUBTYPE_ID;
            }
            set
            {
                m_MENU_SUBTYPE_ID = value;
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

        public string DESCRIPTION
        {
            get
            {
                return m_DESCRIPTION;
            }
            // Assigning a value also sets the null flag: null gives true, any other string
            // including an empty one gives false.
            set
            {
                m_DESCRIPTION = value;
                if (value == null)
                {
                    m_DESCRIPTIONIsNull = true;
                }
                else
                {
                    m_DESCRIPTIONIsNull = false;
                }
            }
        }

        public bool DESCRIPTIONIsNull
        {
            get
            {
                return m_DESCRIPTIONIsNull;
            }
            // Changes only the flag; m_DESCRIPTION keeps its value, and both are serialized
            // independently.
            set
            {
                m_DESCRIPTIONIsNull = value;
            }
        }

        public int DESCRIPTION_SLR_ID
        {
            get
            {
                return m_DESCRIPTION_SLR_ID;
            }
            // Any assignment, including Int32.MinValue, marks the id as present.
            set
            {
                m_DESCRIPTION_SLR_ID = value;
                m_DESCRIPTION_SLR_IDIsNull = false;
            }
        }

        public bool DESCRIPTION_SLR_IDIsNull
        {
            get
            {
                return m_DESCRIPTION_SLR_IDIsNull;
            }
            // Changes only the flag; m_DESCRIPTION_SLR_ID keeps whatever value it holds and is
            // still serialized.
            set
            {
                m_DESCRIPTION_SLR_IDIsNull = value;
            }
        }

        public bool ENABLED
        {
            get
            {
                return m_ENABLED;
            }
            set
            {
                m_ENABLED = value;
            }
        }

        public System.DateTime REVISION_DATETIME
        {
            get
            {
                return m_REVISION_DATETIME;
            }
            set
            {
                m_REVISION_DATETIME = value;
            }
        }

        public MenuStructure[] MenuStructures
        {
            get
            {
                return m_MenuStructures;
            }
            set
            {
                m_MenuStructures = value;
            }
        }

        public override System.String TypeName
        {
            get { return "Menu"; }
        }

        public override System.String Version
        {
            get { return "2.0.0.0"; }
        }

        /// <summary>
        /// Reads the output of Serialize(BinaryWriter) into this instance with a new context, so
        /// shared-reference ids apply only within this one tree.
        /// </summary>
        public void Deserialize(System.IO.BinaryReader info)
        {
            int dataLength = info.ReadInt32();
            System.IO.MemoryStream ms = new System.IO.MemoryStream(info.ReadBytes(dataLength));
            System.IO.BinaryReader br = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
            uint objId = br.ReadUInt32();
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(objId, this);
            DeserializeValues(br, serializationContext);
        }

        /// <summary>
        /// Reads one record from info, advancing it by 4 plus the record length. A known id returns
        /// the stored Menu at once, since such a record holds nothing but the id; an unknown id
        /// creates, registers and then fills a new Menu.
        /// </summary>
        public static Menu Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext)
        {
            int dataLength = info.ReadInt32();
            System.IO.MemoryStream ms = new System.IO.MemoryStream(info.ReadBytes(dataLength));
            info = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
            uint objId = info.ReadUInt32();
            object obj = serializationContext.GetObjectById(objId);
            if (obj != null)
            {
                return (Menu)obj;
            }
            else
            {
                Menu retVal = new Menu();
                serializationContext.AddObject(objId, retVal);
                retVal.DeserializeValues(info, serializationContext);
                return retVal;
            }
        }

        /// <summary>
        /// Expects reader just past the object id. The scalar block is read through its own
        /// sub-reader, then the MenuStructures count and records are read from reader, where
        /// Serialize placed them after the block.
        /// </summary>
        public virtual void DeserializeValues(System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext)
        {
            m_MENU_ID = System.Int32.MinValue;
            m_APPLICATION_ID = System.Int32.MinValue;
            m_MENU_SUBTYPE_ID = System.Int32.MinValue;
            m_NAME = null;
            m_DESCRIPTION = null;
            m_DESCRIPTIONIsNull = true;
            m_DESCRIPTION_SLR_ID = System.Int32.MinValue;
            m_DESCRIPTION_SLR_IDIsNull = true;
            m_ENABLED = false;
            m_REVISION_DATETIME = System.DateTime.MinValue;
            m_MenuStructures = null;
            int dataLength = reader.ReadInt32();
            System.IO.MemoryStream ms = new System.IO.MemoryStream(reader.ReadBytes(dataLength));
            System.IO.BinaryReader br = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
            // Consumed only to reach the field values; its value is not checked against Version.
            System.String packageVersion = br.ReadString();
            bool isDBNull;
            m_MENU_ID = br.ReadInt32();
            m_APPLICATION_ID = br.ReadInt32();
            m_MENU_SUBTYPE_ID = br.ReadInt32();
            // A true flag means the string was null when written and no string follows; false
            // means a length-prefixed UTF-8 string follows.
            isDBNull = br.ReadBoolean();
            m_NAME = isDBNull ? null : br.ReadString();
            isDBNull = br.ReadBoolean();
            m_DESCRIPTION = isDBNull ? null : br.ReadString();
            // Read separately from the DESCRIPTION flag above, so the restored DESCRIPTIONIsNull
            // is exactly what was serialized even if it disagrees with m_DESCRIPTION.
            m_DESCRIPTIONIsNull = br.ReadBoolean();
            m_DESCRIPTION_SLR_ID = br.ReadInt32();
            m_DESCRIPTION_SLR_IDIsNull = br.ReadBoolean();
            m_ENABLED = br.ReadBoolean();
            // Restored from ticks alone, so DateTimeKind is always Unspecified after reading.
            m_REVISION_DATETIME = new System.DateTime(br.ReadInt64());
            br = reader;
            m_MenuStructures = null;
            // A count of -1, as written for a null array, leaves m_MenuStructures null; 0 gives an
            // empty array; 3 reads three MenuStructure records in order.
            int m_MenuStructures_length = br.ReadInt32();
            if (m_MenuStructures_length >= 0)
            {
                m_MenuStructures = new MenuStructure[m_MenuStructures_length];
                for (int m_MenuStructures_index = 0; m_MenuStructures_index < m_MenuStructures_length; m_MenuStructures_index++)
                {
                    // Each element shares the context, so an element written as an id-only record
                    // resolves to the instance read earlier under that id.
                    m_MenuStructures[m_MenuStructures_index] = MenuStructure.Deserialize(br, serializationContext);
                }
            }
        }

        /// <summary>
        /// Produces the same bytes as Serialize(BinaryWriter) and stores them under "data" for the
        /// SerializationInfo constructor.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
            Serialize(bw, new DomainObjectSerializationContext());
            bw.Flush();
            info.AddValue("data", ms.ToArray(), typeof(byte[]));
        }

        /// <summary>
        /// Writes a full record tree with a new context; Write(byte[]) adds no extra length, so the
        /// stream starts with the int record length.
        /// </summary>
        public void Serialize(System.IO.BinaryWriter info)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
            Serialize(bw, new DomainObjectSerializationContext());
            bw.Flush();
            info.Write(ms.ToArray());
        }

        /// <summary>
        /// Buffers the record, then writes its length and bytes to info. An already seen Menu gives
        /// an 8-byte output of length 4 and its id. A new Menu with null name and description has a
        /// 37-byte scalar block: 8 version, 12 for three ints, 1 and 1 null flags, 1
        /// DESCRIPTIONIsNull, 4 id, 1 id flag, 1 ENABLED, 8 ticks. A name of "Main" adds 5 bytes
        /// for its length prefix and characters.
        /// </summary>
        public void Serialize(System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext)
        {
            System.Nullable<uint> existingObjectId = serializationContext.GetObjectId(this);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
            byte[] buffer;
            if (existingObjectId.HasValue)
            {
                bw.Write(existingObjectId.Value);
                bw.Flush();
                buffer = ms.ToArray();
                info.Write(buffer.Length);
                info.Write(buffer, 0, buffer.Length);
            }
            else
            {
                System.IO.MemoryStream buffer_ms;
                System.IO.BinaryWriter buffer_bw = null;
                byte[] buffer_data;
                int buffer_dataLength;

                // Registering before the structures are written lets a reference back to this menu
                // be written as its id only.
                serializationContext.AddObject(serializationContext.ObjectIndex, this);
                // Writes the current index and then advances it, so each new object in one context
                // gets a distinct number.
                bw.Write(serializationContext.ObjectIndex++);
                buffer_ms = new System.IO.MemoryStream();
                buffer_bw = new System.IO.BinaryWriter(buffer_ms, new System.Text.UTF8Encoding(false, true));
                buffer_bw.Write(Version);
                buffer_bw.Write(m_MENU_ID);
                buffer_bw.Write(m_APPLICATION_ID);
                buffer_bw.Write(m_MENU_SUBTYPE_ID);
                // Null check and flag come first so DeserializeValues knows whether a string
                // follows; BinaryWriter.Write(string) would throw on null.
                if (m_NAME == null)
                {
                    buffer_bw.Write(true);
                }
                else
                {
                    buffer_bw.Write(false);
                    buffer_bw.Write(m_NAME);
                }
                if (m_DESCRIPTION == null)
                {
                    buffer_bw.Write(true);
                }
                else
                {
                    buffer_bw.Write(false);
                    buffer_bw.Write(m_DESCRIPTION);
                }
                buffer_bw.Write(m_DESCRIPTIONIsNull);
                buffer_bw.Write(m_DESCRIPTION_SLR_ID);
                buffer_bw.Write(m_DESCRIPTION_SLR_IDIsNull);
                buffer_bw.Write(m_ENABLED);
                buffer_bw.Write(m_REVISION_DATETIME.Ticks);
                buffer_bw.Flush();
                buffer_data = buffer_ms.ToArray();
                buffer_dataLength = buffer_data.Length;
                bw.Write(buffer_dataLength);
                bw.Write(buffer_data, 0, buffer_data.Length);
                // Written after the scalar block into bw, matching DeserializeValues, which reads
                // the count from the record reader once the block is done.
                if (m_MenuStructures == null)
                {
                    bw.Write(-1);
                }
                else
                {
                    bw.Write(this.MenuStructures.Length);
                    for (int MenuStructures_index = 0; MenuStructures_index < m_MenuStructures.Length; MenuStructures_index++)
                    {
                        // The same context is passed on, so a MenuStructure instance placed in the
                        // array twice is written in full once and then as its id.
                        m_MenuStructures[MenuStructures_index].Serialize(bw, serializationContext);
                    }
                }
                bw.Flush();
                buffer = ms.ToArray();
                info.Write(buffer.Length);
                info.Write(buffer, 0, buffer.Length);
            }
        }
        public override System.String ToString()
        {
            // Concatenates the base text, version and fields line by line, then each structure's
            // own text; the two null flags are not shown.
            System.String retVal = base.ToString() + "\n";
            retVal += "version = " + this.Version + "\n";
            retVal += "m_MENU_ID = " + m_MENU_ID + "\n";
            retVal += "m_APPLICATION_ID = " + m_APPLICATION_ID + "\n";
            retVal += "m_MENU_SUBTYPE_ID = " + m_MENU_SUBTYPE_ID + "\n";
            retVal += "m_NAME = " + m_NAME + "\n";
            retVal += "m_DESCRIPTION = " + m_DESCRIPTION + "\n";
            retVal += "m_DESCRIPTION_SLR_ID = " + m_DESCRIPTION_SLR_ID + "\n";
            retVal += "m_ENABLED = " + m_ENABLED + "\n";
            retVal += "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n";
            if (m_MenuStructures != null)
            {
                foreach (MenuStructure item in m_MenuStructures)
                {
                    retVal += item.ToString();
                }
            }
            return retVal;
        }
        /// <summary>
        /// Throws StringLengthException with the type name, version, field name, limit and actual
        /// length for the first string over its limit. Example: a 61-character name fails with
        /// limit 60 and length 61; a 255-character description passes. Then each structure is
        /// validated in array order.
        /// </summary>
        public override void Validate()
        {
            if (m_NAME != null && m_NAME.Length > 60)
            {
                throw new PELVAVIO.Common.CompactFramework.StringLengthException(TypeName, Version, "m_NAME", 60, m_NAME.Length);
            }
            if (m_DESCRIPTION != null && m_DESCRIPTION.Length > 255)
            {
                throw new PELVAVIO.Common.CompactFramework.StringLengthException(TypeName, Version, "m_DESCRIPTION", 255, m_DESCRIPTION.Length);
            }
            if (m_MenuStructures != null)
            {
                foreach (MenuStructure item in m_MenuStructures)
                {
                    item.Validate();
                }
            }
        }
    }
}
