using System;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects{

    [Serializable]
    public class MBLSurveyTemplate : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable{

		//Constructors:

		public MBLSurveyTemplate ()
		{
            // Both arrays start null; Serialize writes a null array as count -1 and an empty one
            // as 0, and reading keeps that distinction.
            m_SCM_SURVEY_TEMPLATE_ID = Int32.MinValue;			
			
            m_SCM_SURVEY_TYPE_ID = Int32.MinValue;			
			
            m_SURVEY_NAME = null;
            m_SURVEY_NAMEIsNull = true;
            m_SurveyQuestions = null;
            m_ValueActions = null;
        }

        //Serialization Constructors 
		public MBLSurveyTemplate (SerializationInfo info, StreamingContext context)
		{
			m_SCM_SURVEY_TEMPLATE_ID = Int32.MinValue;
			m_SCM_SURVEY_TYPE_ID = Int32.MinValue;
			m_SURVEY_NAME = null;
			m_SURVEY_NAMEIsNull = true;
			m_SurveyQuestions = null;
			m_ValueActions = null;
			// Decodes the single "data" array from GetObjectData, slicing the frame exactly as
			// Deserialize(BinaryReader) does.
			byte[] domainObjectSerializationData = (byte[]) info.GetValue("data", typeof(byte[]));
				
			MemoryStream domainObjectInfoMemoryStream = new MemoryStream(domainObjectSerializationData);
			BinaryReader domainObjectInfo = new BinaryReader(domainObjectInfoMemoryStream, new UTF8Encoding(false, true));

			int domainObjectLength = domainObjectInfo.ReadInt32();
			domainObjectInfoMemoryStream = new MemoryStream(domainObjectInfo.ReadBytes(domainObjectLength));
			domainObjectInfo = new BinaryReader(domainObjectInfoMemoryStream, new UTF8Encoding(false, true));
			uint objectId = domainObjectInfo.ReadUInt32();

			// A new context matches the new one GetObjectData used, and the same context is passed
			// on to every child read in DeserializeValues.
			DomainObjectSerializationContext domainObjectSerializationContext = new DomainObjectSerializationContext();
			domainObjectSerializationContext.AddObject(objectId, this);
				
			DeserializeValues(domainObjectInfo, domainObjectSerializationContext);
		}	

        #region Properties
		public int SCM_SURVEY_TEMPLATE_ID { 
			get { return m_SCM_SURVEY_TEMPLATE_ID; }
			set { m_SCM_SURVEY_TEMPLATE_ID = value; }
		}

		public int SCM_SURVEY_TYPE_ID { 
			get { return m_SCM_SURVEY_TYPE_ID; }
			set { m_SCM_SURVEY_TYPE_ID = value; }
		}

		public string SURVEY_NAME { 
			get { return m_SURVEY_NAME; }
			set
			{
				m_SURVEY_NAME = value;
				if (value == null)
				{
					m_SURVEY_NAMEIsNull = true;
				}
				else
				{
					m_SURVEY_NAMEIsNull = false;
				}
			}
		}

		public bool SURVEY_NAMEIsNull
		{
			get { return m_SURVEY_NAMEIsNull; }
			set { m_SURVEY_NAMEIsNull = value; }
		}

		/// <summary>
		/// The getter returns the array itself, so replacing its elements changes what Serialize
		/// writes.
		/// </summary>
		public MBLSurveyQuestion[] SurveyQuestions { 
			get { return m_SurveyQuestions; }
			set { m_SurveyQuestions = value; }
		}

		public MBLSurveyValueAction[] ValueActions { 
			get { return m_ValueActions; }
			set { m_ValueActions = value; }
		}

        #endregion

		#region TypeName

		public override string TypeName
		{
			get
			{
				return "MBLSurveyTemplate";
			}
		}

		#endregion

		#region Version
		
		public override string Version
		{
			get
			{
				return "1.1.0.0";
			}
		}
		
		#endregion

		#region Deserialize

		public void Deserialize(BinaryReader info)
		{
			int domainObjectLength = info.ReadInt32();
			MemoryStream domainObjectInfoMemoryStream = new MemoryStream(info.ReadBytes(domainObjectLength));
			BinaryReader domainObjectInfo = new BinaryReader(domainObjectInfoMemoryStream, new UTF8Encoding(false, true));
			uint objectId = domainObjectInfo.ReadUInt32();

			DomainObjectSerializationContext domainObjectSerializationContext = new DomainObjectSerializationContext();
			domainObjectSerializationContext.AddObject(objectId, this);

			DeserializeValues(domainObjectInfo, domainObjectSerializationContext);
		}
		
		/// <summary>
		/// Consumes one frame from the caller's stream; the values block and both child arrays sit
		/// inside that frame and are read from the sliced reader.
		/// </summary>
		public static MBLSurveyTemplate Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int domainObjectLength = info.ReadInt32();
			MemoryStream domainObjectInfoMemoryStream = new MemoryStream(info.ReadBytes(domainObjectLength));
			info = new BinaryReader(domainObjectInfoMemoryStream, new UTF8Encoding(false, true));
			uint objectId = info.ReadUInt32();

			// A known id marks a back-reference frame holding only the id, so the registered
			// template is returned and no children are read.
			object existingObject = serializationContext.GetObjectById(objectId);
			if(existingObject != null)
			{
				return (MBLSurveyTemplate)existingObject;
			}

			MBLSurveyTemplate newDomainObject = new MBLSurveyTemplate();
			// Registered before any child is read, so a back-reference to this id met while
			// reading the children resolves to this instance.
			serializationContext.AddObject(objectId, newDomainObject);

			newDomainObject.DeserializeValues(info, serializationContext);
            return newDomainObject;
		}
		
		/// <summary>
		/// reader is positioned right after the id inside this object's frame; it yields the values
		/// block first and then the child arrays that follow it.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{ 
			//initialize class members
			m_SCM_SURVEY_TEMPLATE_ID = Int32.MinValue;
			m_SCM_SURVEY_TYPE_ID = Int32.MinValue;
			m_SURVEY_NAME = null;
			m_SURVEY_NAMEIsNull = true;
			m_SurveyQuestions = null;
			m_ValueActions = null;
			// The values block is sliced out by its length, so later reads from reader continue
			// exactly at the first child-array count.
			int domainObjectLength = reader.ReadInt32();
			MemoryStream domainObjectInfoMemoryStream = new MemoryStream(reader.ReadBytes(domainObjectLength));
			BinaryReader domainObjectInfo = new BinaryReader(domainObjectInfoMemoryStream, new UTF8Encoding(false, true));

            string version = domainObjectInfo.ReadString();
		
			bool __booleanIsNull;

			if(version == "1.0.0.0")
			{

                m_SCM_SURVEY_TEMPLATE_ID = domainObjectInfo.ReadInt32();
                m_SCM_SURVEY_TYPE_ID = domainObjectInfo.ReadInt32();
                __booleanIsNull = domainObjectInfo.ReadBoolean();
				m_SURVEY_NAME = __booleanIsNull ? null : domainObjectInfo.ReadString();
				m_SURVEY_NAMEIsNull = domainObjectInfo.ReadBoolean();
				domainObjectInfo = reader;

				Int32 __subTypeCount;
				m_SurveyQuestions = null;
				// Counts are read from reader, not from the values block, because Serialize writes
				// the arrays after that block; -1 leaves the array null, and 0 gives an empty
				// array.
				__subTypeCount = reader.ReadInt32();
				if (__subTypeCount >= 0)
				{
					m_SurveyQuestions = new MBLSurveyQuestion[__subTypeCount];
					for(int __i = 0; __i < __subTypeCount; __i++)
					{
						// Each element is read as its own frame through
						// MBLSurveyQuestion.Deserialize, with the same context passed along.
						m_SurveyQuestions[__i] = MBLSurveyQuestion.Deserialize(reader, serializationContext);
					}
				}
			}else
			{
                m_SCM_SURVEY_TEMPLATE_ID = domainObjectInfo.ReadInt32();
                m_SCM_SURVEY_TYPE_ID = domainObjectInfo.ReadInt32();
                __booleanIsNull = domainObjectInfo.ReadBoolean();
				m_SURVEY_NAME = __booleanIsNull ? null : domainObjectInfo.ReadString();
				m_SURVEY_NAMEIsNull = domainObjectInfo.ReadBoolean();
				domainObjectInfo = reader;

				Int32 __subTypeCount;
				m_SurveyQuestions = null;
				m_ValueActions = null;
				__subTypeCount = reader.ReadInt32();
				if (__subTypeCount >= 0)
				{
					m_SurveyQuestions = new MBLSurveyQuestion[__subTypeCount];
					for(int __i = 0; __i < __subTypeCount; __i++)
					{
						m_SurveyQuestions[__i] = MBLSurveyQuestion.Deserialize(reader, serializationContext);
					}
				}

				
				// The value-action count follows the last question frame, so every question must
				// be fully read before it.
				Int32 __subTypeCount2 = reader.ReadInt32();
				if (__subTypeCount2 >= 0)
				{
					m_ValueActions = new MBLSurveyValueAction[__subTypeCount2];
					for(int __i = 0; __i < __subTypeCount2; __i++)
					{
						m_ValueActions[__i] = MBLSurveyValueAction.Deserialize(reader, serializationContext);
					}
				}
				
			}
		}
		#endregion

        #region Serialize

        /// <summary>
        /// Stores the template and all of its children as one "data" byte array, written with a new
        /// context.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream domainObjectInfoMemoryStream = new MemoryStream();
			BinaryWriter domainObjectInfo = new BinaryWriter(domainObjectInfoMemoryStream, new UTF8Encoding(false, true));
			Serialize(domainObjectInfo, new DomainObjectSerializationContext());
			domainObjectInfo.Flush();

			info.AddValue("data", domainObjectInfoMemoryStream.ToArray(), typeof(byte[]));
		}

		public void Serialize(BinaryWriter info)
		{
			MemoryStream domainObjectInfoMemoryStream = new MemoryStream();
			BinaryWriter domainObjectInfo = new BinaryWriter(domainObjectInfoMemoryStream, new UTF8Encoding(false, true));
			Serialize(domainObjectInfo, new DomainObjectSerializationContext());
			domainObjectInfo.Flush();
			info.Write(domainObjectInfoMemoryStream.ToArray());
		}

		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			uint? objectId = serializationContext.GetObjectId(this);
			if(objectId != null)
			{
				MemoryStream domainObjectInfoMemoryStream = new MemoryStream();
				BinaryWriter domainObjectInfo = new BinaryWriter(domainObjectInfoMemoryStream, new UTF8Encoding(false, true));
				domainObjectInfo.Write(objectId.Value);
				domainObjectInfo.Flush();
				byte[] domainObjectData = domainObjectInfoMemoryStream.ToArray();		
				info.Write(domainObjectData.Length);
				info.Write(domainObjectData, 0, domainObjectData.Length);
			}else
			{
				// Registered before the children are written, so any later Serialize of this
				// template with the same context, including one reached through a child, writes
				// only its id.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				MemoryStream domainObjectInfoMemoryStream = new MemoryStream();
				BinaryWriter domainObjectInfo = new BinaryWriter(domainObjectInfoMemoryStream, new UTF8Encoding(false, true));
				domainObjectInfo.Write(serializationContext.ObjectIndex++);

				MemoryStream domainObjectMemoryStream = new MemoryStream();
				BinaryWriter domainObjectValues = new BinaryWriter(domainObjectMemoryStream, new UTF8Encoding(false, true));
				// Only the two ids, the name and its flag go into the values block; its length
				// prefix is what lets a reader find the arrays that follow.
				domainObjectValues.Write(this.Version); //version of this object
				domainObjectValues.Write(m_SCM_SURVEY_TEMPLATE_ID);
				domainObjectValues.Write(m_SCM_SURVEY_TYPE_ID);
				domainObjectValues.Write(m_SURVEY_NAME == null);
				if(m_SURVEY_NAME != null)
				{
					domainObjectValues.Write(m_SURVEY_NAME);
				}
				domainObjectValues.Write(m_SURVEY_NAMEIsNull);
				domainObjectValues.Flush();
				
				byte[] domainObjectValuesData = domainObjectMemoryStream.ToArray();
				int domainObjectValuesLength = domainObjectValuesData.Length;
				
				domainObjectInfo.Write(domainObjectValuesLength);
				domainObjectInfo.Write(domainObjectValuesData, 0, domainObjectValuesData.Length);

				// Arrays are written into the info block after the values block, each as a count
				// (-1 for null) and then one frame per element, all using the same context.
				if(m_SurveyQuestions != null)
				{
					domainObjectInfo.Write(m_SurveyQuestions.Length);
					for(int __i = 0; __i < m_SurveyQuestions.Length; __i++)
					{
						m_SurveyQuestions[__i].Serialize(domainObjectInfo, serializationContext);
					}
				}else
				{
					domainObjectInfo.Write(-1);
				}
				
				if(this.m_ValueActions != null)
				{
					domainObjectInfo.Write(ValueActions.Length);
					for(int __i = 0; __i < m_ValueActions.Length; __i++)
					{
						m_ValueActions[__i].Serialize(domainObjectInfo, serializationContext);
					}
				}else
				{
					domainObjectInfo.Write(-1);
				}

				domainObjectInfo.Flush();
				byte[] domainObjectInfoData = domainObjectInfoMemoryStream.ToArray();		
				info.Write(domainObjectInfoData.Length);
				info.Write(domainObjectInfoData, 0, domainObjectInfoData.Length);
			}
		}

		#endregion

        #region ToString

        /// <summary>
        /// Appends each question's and then each value action's text after the template's own
        /// fields; SURVEY_NAMEIsNull is not shown.
        /// </summary>
        public override string ToString()
		{

			string returnValue = base.ToString() + "\n";
            returnValue += "version = " + this.Version + "\n";

			returnValue += ("m_SCM_SURVEY_TEMPLATE_ID = " + m_SCM_SURVEY_TEMPLATE_ID + "\n");
			returnValue += ("m_SCM_SURVEY_TYPE_ID = " + m_SCM_SURVEY_TYPE_ID + "\n");
			returnValue += "m_SURVEY_NAME = " + m_SURVEY_NAME + "\n";
			if(m_SurveyQuestions != null)
			{
				foreach(MBLSurveyQuestion domainObject in m_SurveyQuestions)
				{
					returnValue += domainObject.ToString();
				}
			}
			if(m_ValueActions != null)
			{
				foreach(MBLSurveyValueAction domainObject in m_ValueActions)
				{
					returnValue += domainObject.ToString();
				}
			}
			return returnValue;
		}
		#endregion

		#region Validate

		/// <summary>
		/// Throws StringLengthException when SURVEY_NAME exceeds 255 characters; a 300-character
		/// name reports limit 255 and length 300. It then validates every question and then every
		/// value action, skipping a null name or array.
		/// </summary>
		public override void Validate()
		{
			if(m_SURVEY_NAME != null && m_SURVEY_NAME.Length > 255)
			{
				throw new StringLengthException(this.TypeName, this.Version, "m_SURVEY_NAME", 255, m_SURVEY_NAME.Length);
			}
			if(m_SurveyQuestions != null)
			{
				foreach(MBLSurveyQuestion domainObject in m_SurveyQuestions)
				{
					domainObject.Validate();
				}
			}
			if(m_ValueActions != null)
			{
				foreach(MBLSurveyValueAction domainObject in m_ValueActions)
				{
					domainObject.Validate();
				}
			}
		}
		#endregion

		#region Data Memebers

		private int m_SCM_SURVEY_TEMPLATE_ID; 
		private int m_SCM_SURVEY_TYPE_ID; 
		private string m_SURVEY_NAME; 
		/// <summary>
		/// SURVEY_NAME's setter keeps this flag in step, but it can also be set on its own and is
		/// serialized separately, so it round-trips even when it disagrees with the name.
		/// </summary>
		private bool m_SURVEY_NAMEIsNull; 
		private MBLSurveyQuestion[] m_SurveyQuestions;
		private MBLSurveyValueAction[] m_ValueActions;
		
		#endregion
    }
}
