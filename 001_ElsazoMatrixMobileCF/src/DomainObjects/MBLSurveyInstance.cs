/*
 * Holds one survey record with its answers and converts it to and from a nested, length-prefixed
 * binary form. Writing goes through Serialize with a DomainObjectSerializationContext. The context
 * numbers each object the first time it is seen, so a repeat reference is written as its ID alone.
 * Reading goes through the static Deserialize, which registers the new object under its ID before
 * DeserializeValues fills it, so later references resolve to that same instance. GetObjectData and
 * the SerializationInfo constructor carry the same bytes under the key "data". The field order in
 * Serialize and DeserializeValues must match exactly.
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
    public class MBLSurveyInstance : PELVAVIO.Common.CompactFramework.DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
    {
        #region Members Variables

        /// <summary>
        /// Int32.MinValue marks an ID that has not been set; the constructors and DeserializeValues
        /// reset every int field to it before anything else happens.
        /// </summary>
        private int m_SCM_SURVEY_INSTANCE_ID;
        private int m_SCM_SURVEY_TYPE_ID;
        private int m_SCM_SURVEY_TEMPLATE_ID;
        /// <summary>
        /// The IsNull flags are kept apart from their values. Setting the paired property clears
        /// the flag, but setting the flag to true leaves the old value in place, so callers should
        /// read the flag before trusting the value.
        /// </summary>
        private bool m_SCM_SURVEY_TEMPLATE_IDIsNull;
        private int m_TMS_ENTITY_TYPE_ID;
        private int m_TMS_ENTITY_ID;
        private int m_STOP_DETAIL_INSTANCE_ID;
        private bool m_STOP_DETAIL_INSTANCE_IDIsNull;
        private string m_COMMENTS;
        /// <summary>
        /// The COMMENTS setter keeps this equal to whether the comment is null, yet the binary form
        /// stores it as its own bool next to the string's null marker.
        /// </summary>
        private bool m_COMMENTSIsNull;
        /// <summary>
        /// Has no IsNull flag; a null author is carried only by the bool written before the string.
        /// </summary>
        private string m_REVISION_AUTHOR;
        private bool m_SURVEY_COMPLETE;
        private bool m_SURVEY_COMPLETEIsNull;
        /// <summary>
        /// Null and empty differ in the binary form: null is written as a count of -1 and read back
        /// as null, while an empty array is written as 0 and read back as an empty array.
        /// </summary>
        private MBLSurveyAnswer[] m_ANSWERS;
        #endregion

        #region Constructors

        public MBLSurveyInstance()
        {
            m_SCM_SURVEY_INSTANCE_ID = Int32.MinValue;
            m_SCM_SURVEY_TYPE_ID = Int32.MinValue;
            m_SCM_SURVEY_TEMPLATE_ID = Int32.MinValue;
            m_SCM_SURVEY_TEMPLATE_IDIsNull = true;
            m_TMS_ENTITY_TYPE_ID = Int32.MinValue;
            m_TMS_ENTITY_ID = Int32.MinValue;
            m_STOP_DETAIL_INSTANCE_ID = Int32.MinValue;
            m_STOP_DETAIL_INSTANCE_IDIsNull = true;
            m_COMMENTS = null;
            m_COMMENTSIsNull = true;
            m_REVISION_AUTHOR = null;
            m_SURVEY_COMPLETE = false;
            m_SURVEY_COMPLETEIsNull = true;
            m_ANSWERS = null;
        }

        /// <summary>
        /// Rebuilds from the bytes GetObjectData stored under "data": an outer length, then that
        /// many bytes holding the object ID, the value block and the answers. A fresh context is
        /// used, so references resolve only among objects inside this one payload.
        /// </summary>
        public MBLSurveyInstance(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
        {
            m_SCM_SURVEY_INSTANCE_ID = Int32.MinValue;
            m_SCM_SURVEY_TYPE_ID = Int32.MinValue;
            m_SCM_SURVEY_TEMPLATE_ID = Int32.MinValue;
            m_SCM_SURVEY_TEMPLATE_IDIsNull = true;
            m_TMS_ENTITY_TYPE_ID = Int32.MinValue;
            m_TMS_ENTITY_ID = Int32.MinValue;
            m_STOP_DETAIL_INSTANCE_ID = Int32.MinValue;
            m_STOP_DETAIL_INSTANCE_IDIsNull = true;
            m_COMMENTS = null;
            m_COMMENTSIsNull = true;
            m_REVISION_AUTHOR = null;
            m_SURVEY_COMPLETE = false;
            m_SURVEY_COMPLETEIsNull = true;
            m_ANSWERS = null;
            byte[] data = (byte[])info.GetValue("data", typeof(byte[]));
            MemoryStream msVer = new MemoryStream(data);
            BinaryReader brVer = new BinaryReader(msVer, new System.Text.UTF8Encoding(false, true));
            int version = brVer.ReadInt32();

            // The outer length bounds a new reader to this object's block; DeserializeValues later
            // reads the answers from this same reader.
            msVer = new MemoryStream(brVer.ReadBytes(version));
            brVer = new BinaryReader(msVer, new System.Text.UTF8Encoding(false, true));
            uint objID = brVer.ReadUInt32();
            DomainObjectSerializationContext context2 = new DomainObjectSerializationContext();
            // Registered before the values are read, so an answer that points back to this survey
            // gets this instance.
            context2.AddObject(objID, this);
            DeserializeValues(brVer, context2);
        }
        #endregion

        #region Properties
        public int SCM_SURVEY_INSTANCE_ID
        {
            get { return m_SCM_SURVEY_INSTANCE_ID; }
            set { m_SCM_SURVEY_INSTANCE_ID = value; }
        }

        public int SCM_SURVEY_TYPE_ID
        {
            get { return m_SCM_SURVEY_TYPE_ID; }
            set { m_SCM_SURVEY_TYPE_ID = value; }
        }

        public int SCM_SURVEY_TEMPLATE_ID
        {
            get { return m_SCM_SURVEY_TEMPLATE_ID; }
            // Assigning a value also clears the matching IsNull flag; the same holds for
            // STOP_DETAIL_INSTANCE_ID and SURVEY_COMPLETE.
            set { m_SCM_SURVEY_TEMPLATE_ID = value; m_SCM_SURVEY_TEMPLATE_IDIsNull = false; }
        }
        
        public bool SCM_SURVEY_TEMPLATE_IDIsNull
        {
            get { return m_SCM_SURVEY_TEMPLATE_IDIsNull; }
            set { m_SCM_SURVEY_TEMPLATE_IDIsNull = value; }
        }
        
        
        public int TMS_ENTITY_TYPE_ID
        {
            get { return m_TMS_ENTITY_TYPE_ID; }
            set { m_TMS_ENTITY_TYPE_ID = value; }
        }

        public int TMS_ENTITY_ID
        {
            get { return m_TMS_ENTITY_ID; }
            set { m_TMS_ENTITY_ID = value; }
        }

        public int STOP_DETAIL_INSTANCE_ID
        {
            get { return m_STOP_DETAIL_INSTANCE_ID; }
            set { m_STOP_DETAIL_INSTANCE_ID = value; m_STOP_DETAIL_INSTANCE_IDIsNull = false; }
        }
        
        public bool STOP_DETAIL_INSTANCE_IDIsNull
        {
            get { return m_STOP_DETAIL_INSTANCE_IDIsNull; }
            set { m_STOP_DETAIL_INSTANCE_IDIsNull = value; }
        }
        
        public string COMMENTS
        {
            get { return m_COMMENTS; }
            set { m_COMMENTS = value; if (value == null) { m_COMMENTSIsNull = true; } else { m_COMMENTSIsNull = false; } }
        }
        
        public bool COMMENTSIsNull
        {
            get { return m_COMMENTSIsNull; }
            set { m_COMMENTSIsNull = value; }
        }
        
        public string REVISION_AUTHOR
        {
            get { return m_REVISION_AUTHOR; }
            set { m_REVISION_AUTHOR = value; }
        }

        public bool SURVEY_COMPLETE
        {
            get { return m_SURVEY_COMPLETE; }
            set { m_SURVEY_COMPLETE = value; m_SURVEY_COMPLETEIsNull = false; }
        }
        
        public bool SURVEY_COMPLETEIsNull
        {
            get { return m_SURVEY_COMPLETEIsNull; }
            set { m_SURVEY_COMPLETEIsNull = value; }
        }
        
        public MBLSurveyAnswer[] ANSWERS
        {
            get { return m_ANSWERS; }
            set { m_ANSWERS = value; }
        }

        public override string TypeName
        {
            get { return "MBLSurveyInstance"; }
        }

        /// <summary>
        /// Written as the first string of every value block.
        /// </summary>
        public override string Version
        {
            get { return "1.0.0.0"; }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Reads the form Serialize(BinaryWriter) writes and fills this existing object rather than
        /// creating a new one, using a fresh context.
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
        /// Reads one object block from a shared stream. If the ID is already in the context, the
        /// earlier instance is returned and only the length and ID are consumed. Otherwise a new
        /// instance is registered under the ID before its values are read, so nested references
        /// back to it resolve to it.
        /// </summary>
        public static MBLSurveyInstance Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext)
        {
            int version = info.ReadInt32();
            MemoryStream msVer = new MemoryStream(info.ReadBytes(version));
            // From here info reads only inside this block, so a read past its end throws
            // EndOfStreamException rather than consuming the next object's bytes.
            info = new BinaryReader(msVer, new System.Text.UTF8Encoding(false, true));
            uint objID = info.ReadUInt32();
            object o = serializationContext.GetObjectById(objID);
            if (o != null) { return (MBLSurveyInstance)o; }
            MBLSurveyInstance retObj = new MBLSurveyInstance();
            serializationContext.AddObject(objID, retObj);
            retObj.DeserializeValues(info, serializationContext);
            return retObj;
        }

        /// <summary>
        /// Expects reader to sit just after the object ID. Fields are reset first, then read in the
        /// exact order Serialize writes them, so changing either method alone breaks every stored
        /// payload.
        /// </summary>
        public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
        {
            m_SCM_SURVEY_INSTANCE_ID = Int32.MinValue;
            m_SCM_SURVEY_TYPE_ID = Int32.MinValue;
            m_SCM_SURVEY_TEMPLATE_ID = Int32.MinValue;
            m_SCM_SURVEY_TEMPLATE_IDIsNull = true;
            m_TMS_ENTITY_TYPE_ID = Int32.MinValue;
            m_TMS_ENTITY_ID = Int32.MinValue;
            m_STOP_DETAIL_INSTANCE_ID = Int32.MinValue;
            m_STOP_DETAIL_INSTANCE_IDIsNull = true;
            m_COMMENTS = null;
            m_COMMENTSIsNull = true;
            m_REVISION_AUTHOR = null;
            m_SURVEY_COMPLETE = false;
            m_SURVEY_COMPLETEIsNull = true;
            m_ANSWERS = null;
            // The scalar values sit in their own length-prefixed block, and brVer is bounded to
            // it.
            int version = reader.ReadInt32();
            MemoryStream msVer = new MemoryStream(reader.ReadBytes(version));
            BinaryReader brVer = new BinaryReader(msVer, new System.Text.UTF8Encoding(false, true));
            // The version string comes first; it is read so that the fields after it line up.
            string s = brVer.ReadString();
            bool isNull = false;
            m_SCM_SURVEY_INSTANCE_ID = brVer.ReadInt32();
            m_SCM_SURVEY_TYPE_ID = brVer.ReadInt32();
            m_SCM_SURVEY_TEMPLATE_ID = brVer.ReadInt32();
            m_SCM_SURVEY_TEMPLATE_IDIsNull = brVer.ReadBoolean();
            m_TMS_ENTITY_TYPE_ID = brVer.ReadInt32();
            m_TMS_ENTITY_ID = brVer.ReadInt32();
            m_STOP_DETAIL_INSTANCE_ID = brVer.ReadInt32();
            m_STOP_DETAIL_INSTANCE_IDIsNull = brVer.ReadBoolean();
            // Each string is preceded by a bool that is true when the string was null; the string
            // itself is present only when that bool is false.
            isNull = brVer.ReadBoolean();
            m_COMMENTS = isNull ? null : brVer.ReadString();
            m_COMMENTSIsNull = brVer.ReadBoolean();
            isNull = brVer.ReadBoolean();
            m_REVISION_AUTHOR = isNull ? null : brVer.ReadString();
            m_SURVEY_COMPLETE = brVer.ReadBoolean();
            m_SURVEY_COMPLETEIsNull = brVer.ReadBoolean();
            // The answers follow the scalar block inside the outer block, so reading switches back
            // to reader. Reading them through the bounded value reader would run past its end.
            brVer = reader;
            m_ANSWERS = null;
            // A count of -1 leaves m_ANSWERS null; 0 gives an empty array.
            int length = brVer.ReadInt32();
            if (length >= 0)
            {
                m_ANSWERS = new MBLSurveyAnswer[length];
                for (int i = 0; i < length; i++)
                {
                    // Each answer reads its own block and shares the context, so an answer written
                    // twice comes back as one instance.
                    m_ANSWERS[i] = MBLSurveyAnswer.Deserialize(brVer, serializationContext);
                }
            }
        }

        /// <summary>
        /// For a Serialization constructor
        /// </summary>
        /// <param name="info">Serialization info target</param>
        public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
        {
            // Stores the whole Serialize output, outer length included, under "data"; the
            // SerializationInfo constructor reads it back.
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
            // Uses a fresh context and writes the bytes raw, because Write(byte[]) adds no length
            // prefix; the outer length written inside Serialize already frames the object.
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
            // Checks whether this object was already written during this pass through the context.
            uint? testID = serializationContext.GetObjectId(this);
            System.IO.MemoryStream bufVer = new System.IO.MemoryStream();
            System.IO.BinaryWriter sw = new System.IO.BinaryWriter(bufVer, new System.Text.UTF8Encoding(false, true));
            // A repeat writes only the ID, framed by its length, and Deserialize resolves it
            // through GetObjectById.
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
                // Registered before the answers are written, so an answer that points back to this
                // survey is written as a reference instead of being followed again.
                serializationContext.AddObject(serializationContext.ObjectIndex, this);
                sw.Write(serializationContext.ObjectIndex++);
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                System.IO.BinaryWriter sw2 = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
                sw2.Write(this.Version);
                sw2.Write(m_SCM_SURVEY_INSTANCE_ID);
                sw2.Write(m_SCM_SURVEY_TYPE_ID);
                sw2.Write(m_SCM_SURVEY_TEMPLATE_ID);
                sw2.Write(m_SCM_SURVEY_TEMPLATE_IDIsNull);
                sw2.Write(m_TMS_ENTITY_TYPE_ID);
                sw2.Write(m_TMS_ENTITY_ID);
                sw2.Write(m_STOP_DETAIL_INSTANCE_ID);
                sw2.Write(m_STOP_DETAIL_INSTANCE_IDIsNull);
                sw2.Write(m_COMMENTS == null);
                if (m_COMMENTS != null)
                {
                    sw2.Write(m_COMMENTS);
                }
                sw2.Write(m_COMMENTSIsNull);
                sw2.Write(m_REVISION_AUTHOR == null);
                if (m_REVISION_AUTHOR != null)
                {
                    sw2.Write(m_REVISION_AUTHOR);
                }
                sw2.Write(m_SURVEY_COMPLETE);
                sw2.Write(m_SURVEY_COMPLETEIsNull);
                sw2.Flush();
                byte[] b = ms.ToArray();
                int length = b.Length;
                // The block length lets the reader bound the value block exactly.
                sw.Write(length);
                sw.Write(b, 0, b.Length);
                // Answers are written after the value block and outside it, which is where
                // DeserializeValues reads them.
                if (m_ANSWERS != null)
                {
                    sw.Write(this.ANSWERS.Length);
                    for (int i = 0; i < m_ANSWERS.Length; i++)
                    {
                        m_ANSWERS[i].Serialize(sw, serializationContext);
                    }
                }
                else
                {
                    // -1 records a null array so that it stays distinct from an empty one.
                    sw.Write(-1);
                }
                sw.Flush();
                byte[] b1 = bufVer.ToArray();
                // The ID, the value block and the answers are framed by one more length, which
                // Deserialize uses to bound its reader.
                info.Write(b1.Length);
                info.Write(b1, 0, b1.Length);
            }
        }

        /// <summary>
        /// To String override
        /// </summary>
        public override string ToString()
        {
            // Lists the values without their IsNull flags, then appends the text of each answer.
            string returnValue = base.ToString() + "\n"
            + "version = " + this.Version + "\n"
            + "m_SCM_SURVEY_INSTANCE_ID = " + m_SCM_SURVEY_INSTANCE_ID + "\n"
            + "m_SCM_SURVEY_TYPE_ID = " + m_SCM_SURVEY_TYPE_ID + "\n"
            + "m_SCM_SURVEY_TEMPLATE_ID = " + m_SCM_SURVEY_TEMPLATE_ID + "\n"
            + "m_TMS_ENTITY_TYPE_ID = " + m_TMS_ENTITY_TYPE_ID + "\n"
            + "m_TMS_ENTITY_ID = " + m_TMS_ENTITY_ID + "\n"
            + "m_STOP_DETAIL_INSTANCE_ID = " + m_STOP_DETAIL_INSTANCE_ID + "\n"
            + "m_COMMENTS = " + m_COMMENTS + "\n"
            + "m_REVISION_AUTHOR = " + m_REVISION_AUTHOR + "\n"
            + "m_SURVEY_COMPLETE = " + m_SURVEY_COMPLETE + "\n";
            if (m_ANSWERS != null)
            {
                foreach (MBLSurveyAnswer o in m_ANSWERS)
                {
                    returnValue += o.ToString();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Validates this instance
        /// </summary>
        public override void Validate()
        {
            // Limits are 255 characters for COMMENTS and 50 for REVISION_AUTHOR, and null passes.
            // Example: a 256-character comment throws StringLengthException carrying 255 and 256.
            // The answers are checked only after both strings pass.
            if ((m_COMMENTS != null && m_COMMENTS.Length > 255))
            {
                throw new StringLengthException(TypeName, Version, "m_COMMENTS", 255, m_COMMENTS.Length);
            }
            if ((m_REVISION_AUTHOR != null && m_REVISION_AUTHOR.Length > 50))
            {
                throw new StringLengthException(TypeName, Version, "m_REVISION_AUTHOR", 50, m_REVISION_AUTHOR.Length);
            }
            if (m_ANSWERS != null)
            {
                foreach (MBLSurveyAnswer o in m_ANSWERS)
                {
                    o.Validate();
                }
            }
        }
        #endregion
    }
}
