/*
 * Holds one survey question's ids, description and flags plus its array of MBLSurveyValue answers,
 * and turns it into a length-prefixed binary block and back. Writing goes through
 * Serialize(BinaryWriter, DomainObjectSerializationContext): an outer Int32 length and a UInt32 id
 * come first. A length-prefixed block of version and scalar fields follows, then an element count
 * and each MBLSurveyValue written with the same context. DeserializeValues reads in that order,
 * taking the scalars from the inner block and the array from the outer one. Two nullable values
 * carry their own IsNull flags, which the setters and both serialization directions keep alongside
 * the values.
 */
using System;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;
using Elsazo.MatrixMobile.CF ;
namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	/// <summary>
	/// [Serializable] with ISerializable routes runtime serialization through GetObjectData and the
	/// SerializationInfo constructor.
	/// </summary>
	[Serializable] public class MBLSurveyQuestion : PELVAVIO.Common.CompactFramework.DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		#region Fields

		private int m_SCM_SURVEY_TEMPLATE_ID;
		private int m_SCM_SURVEY_QUESTION_ID;
		private string m_DESCRIPTION;
		/// <summary>
		/// Tracks null apart from m_DESCRIPTION; the DESCRIPTION setter keeps them in step, but the
		/// DESCRIPTIONIsNull setter changes the flag alone.
		/// </summary>
		private bool m_DESCRIPTIONIsNull;
		private int m_DATA_SOURCE_TYPE_ID;
		private int m_DATA_SOURCE_NAME_ID;
		/// <summary>
		/// An int cannot be null, so this flag marks a missing DATA_SOURCE_NAME_ID; it starts true
		/// and assigning the id clears it.
		/// </summary>
		private bool m_DATA_SOURCE_NAME_IDIsNull;
		private int m_RESPONSE_DATA_TYPE_ID;
		private bool m_IS_MULTIPLE_CHOICE;
		private int m_SEQUENCE_NBR;
		private bool m_IS_REQUIRED;
		private bool m_IS_LOCKED;
		/// <summary>
		/// Null and empty differ on the wire: null is written as count -1, an empty array as count
		/// 0.
		/// </summary>
		private MBLSurveyValue[] m_SurveyValues;

		#endregion // Fields
		#region Contructors

		/// <summary>
		/// Same defaults that DeserializeValues resets to; both IsNull flags start true.
		/// </summary>
		public MBLSurveyQuestion()
		{
			// default values for CF don't have class initializers
			m_SCM_SURVEY_TEMPLATE_ID = Int32.MinValue;
			m_SCM_SURVEY_QUESTION_ID = Int32.MinValue;
			m_DESCRIPTION = null;
			m_DESCRIPTIONIsNull = true;
			m_DATA_SOURCE_TYPE_ID = Int32.MinValue;
			m_DATA_SOURCE_NAME_ID = Int32.MinValue;
			m_DATA_SOURCE_NAME_IDIsNull = true;
			m_RESPONSE_DATA_TYPE_ID = Int32.MinValue;
			m_IS_MULTIPLE_CHOICE = false;
			m_SEQUENCE_NBR = Int32.MinValue;
			m_IS_REQUIRED = false;
			m_IS_LOCKED = false;
			m_SurveyValues = null;

		}

		/// <summary>
		/// Runtime loading entry: reads the "data" bytes stored by GetObjectData; the context
		/// created here is the one passed down to each MBLSurveyValue.Deserialize call.
		/// </summary>
		public MBLSurveyQuestion
		(SerializationInfo info, StreamingContext context)
		{
			// default values for CF don't have class initializers
			m_SCM_SURVEY_TEMPLATE_ID = Int32.MinValue;
			m_SCM_SURVEY_QUESTION_ID = Int32.MinValue;
			m_DESCRIPTION = null;
			m_DESCRIPTIONIsNull = true;
			m_DATA_SOURCE_TYPE_ID = Int32.MinValue;
			m_DATA_SOURCE_NAME_ID = Int32.MinValue;
			m_DATA_SOURCE_NAME_IDIsNull = true;
			m_RESPONSE_DATA_TYPE_ID = Int32.MinValue;
			m_IS_MULTIPLE_CHOICE = false;
			m_SEQUENCE_NBR = Int32.MinValue;
			m_IS_REQUIRED = false;
			m_IS_LOCKED = false;
			m_SurveyValues = null;

			byte[] serializedBytes = (byte[])info.GetValue("data",typeof(byte[]));
			MemoryStream  strm = new MemoryStream(serializedBytes);
			BinaryReader reader = new BinaryReader(strm,new UTF8Encoding(false,true));
			Int32 byteLength = reader.ReadInt32();

			strm = new MemoryStream(reader.ReadBytes(byteLength));
			reader = new BinaryReader(strm,new UTF8Encoding(false,true));

			uint objectId = reader.ReadUInt32() ;
		 	DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext() ;
		 	// Registered before values are read, so the id is already mapped when the nested
		 	// survey values are read with this context.
		 	serializationContext.AddObject(objectId,this) ;

		 	DeserializeValues(reader,serializationContext) ;	
		} 

		#endregion // Constructors

		#region Properties

		public int SCM_SURVEY_TEMPLATE_ID
		{
			get
			{
				return m_SCM_SURVEY_TEMPLATE_ID;
			}
			set
			{
				m_SCM_SURVEY_TEMPLATE_ID = value;
			}
		}
		public int SCM_SURVEY_QUESTION_ID
		{
			get
			{
				return m_SCM_SURVEY_QUESTION_ID;
			}
			set
			{
				m_SCM_SURVEY_QUESTION_ID = value;
			}
		}
		public string DESCRIPTION
		{
			get
			{
				return m_DESCRIPTION;
			}
			set
			{
				m_DESCRIPTION = value;
				// Null sets the flag; any string, empty included, clears it.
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
			set
			{
				m_DESCRIPTIONIsNull = value;
			}
		}
		public int DATA_SOURCE_TYPE_ID
		{
			get
			{
				return m_DATA_SOURCE_TYPE_ID;
			}
			set
			{
				m_DATA_SOURCE_TYPE_ID = value;
			}
		}
		public int DATA_SOURCE_NAME_ID
		{
			get
			{
				return m_DATA_SOURCE_NAME_ID;
			}
			set
			{
				// Any assigned value, Int32.MinValue included, marks the id as present; only the
				// DATA_SOURCE_NAME_IDIsNull setter can mark it missing again.
				m_DATA_SOURCE_NAME_ID = value;
				m_DATA_SOURCE_NAME_IDIsNull = false;
			}
		}
		public bool DATA_SOURCE_NAME_IDIsNull
		{
			get
			{
				return m_DATA_SOURCE_NAME_IDIsNull;
			}
			set
			{
				// Changing the flag leaves the stored id unchanged, and both are serialized.
				m_DATA_SOURCE_NAME_IDIsNull = value;
			}
		}
		public int RESPONSE_DATA_TYPE_ID
		{
			get
			{
				return m_RESPONSE_DATA_TYPE_ID;
			}
			set
			{
				m_RESPONSE_DATA_TYPE_ID = value;
			}
		}
		public bool IS_MULTIPLE_CHOICE
		{
			get
			{
				return m_IS_MULTIPLE_CHOICE;
			}
			set
			{
				m_IS_MULTIPLE_CHOICE = value;
			}
		}
		public int SEQUENCE_NBR
		{
			get
			{
				return m_SEQUENCE_NBR;
			}
			set
			{
				m_SEQUENCE_NBR = value;
			}
		}
		public bool IS_REQUIRED
		{
			get
			{
				return m_IS_REQUIRED;
			}
			set
			{
				m_IS_REQUIRED = value;
			}
		}
		public bool IS_LOCKED
		{
			get
			{
				return m_IS_LOCKED;
			}
			set
			{
				m_IS_LOCKED = value;
			}
		}
		public MBLSurveyValue[] SurveyValues
		{
			get
			{
				return m_SurveyValues;
			}
			set
			{
				m_SurveyValues = value;
			}
		}

		public override string TypeName
		{
			get
			{
				return "MBLSurveyQuestion";
			}
		}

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
		/// Fills this instance from a block written by Serialize(BinaryWriter) with a new context,
		/// so the block must hold full values, not only an id.
		/// </summary>
		public void Deserialize(BinaryReader info)
		{
			Int32 byteLength = info.ReadInt32();
			MemoryStream  strm = new MemoryStream(info.ReadBytes(byteLength));
			BinaryReader reader = new BinaryReader(strm,new UTF8Encoding(false,true));

			uint objectId = reader.ReadUInt32() ;
		 	DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext() ;
		 	serializationContext.AddObject(objectId,this) ;

		 	DeserializeValues(reader,serializationContext) ;	
		} 
		/// <summary>
		/// For nested reads: an id already in the context means the block held only that id, so the
		/// earlier instance is returned; otherwise a new question is registered, then filled with
		/// the same context its survey values use.
		/// </summary>
		public static MBLSurveyQuestion Deserialize(BinaryReader info,DomainObjectSerializationContext serializationContext)
		{
			Int32 byteLength = info.ReadInt32();
			MemoryStream  strm = new MemoryStream(info.ReadBytes(byteLength));
			info = new BinaryReader(strm,new UTF8Encoding(false,true));

			uint objectId = info.ReadUInt32() ;
		 	 object deserializedObject = serializationContext.GetObjectById(objectId) ;
		 	if (deserializedObject != null)
		 	{
		 		return (MBLSurveyQuestion)deserializedObject;
		 	}

		 	MBLSurveyQuestion newMethodResult = new MBLSurveyQuestion() ;
		 	serializationContext.AddObject(objectId,newMethodResult) ;

		 	newMethodResult.DeserializeValues(info,serializationContext) ;	
		 	return newMethodResult;
		}

		/// <summary>
		/// Fields are reset first, so a read that throws partway leaves unread fields at defaults
		/// rather than old values.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader,DomainObjectSerializationContext serializationContext)
		{
			m_SCM_SURVEY_TEMPLATE_ID = Int32.MinValue;
			m_SCM_SURVEY_QUESTION_ID = Int32.MinValue;
			m_DESCRIPTION = null;
			m_DESCRIPTIONIsNull = true;
			m_DATA_SOURCE_TYPE_ID = Int32.MinValue;
			m_DATA_SOURCE_NAME_ID = Int32.MinValue;
			m_DATA_SOURCE_NAME_IDIsNull = true;
			m_RESPONSE_DATA_TYPE_ID = Int32.MinValue;
			m_IS_MULTIPLE_CHOICE = false;
			m_SEQUENCE_NBR = Int32.MinValue;
			m_IS_REQUIRED = false;
			m_IS_LOCKED = false;
			m_SurveyValues = null;

			// The scalar fields sit in their own length-prefixed block; the array comes after it
			// in the caller's stream.
			Int32 byteLength = reader.ReadInt32();
			MemoryStream  strm = new MemoryStream(reader.ReadBytes(byteLength));
			BinaryReader info = new BinaryReader(strm,new UTF8Encoding(false,true));
			string version = info.ReadString();
			bool tempnull;
			Int32 count;
			Int32 counter;
			bool notDone1 = false;

			m_SCM_SURVEY_TEMPLATE_ID = info.ReadInt32();
			m_SCM_SURVEY_QUESTION_ID = info.ReadInt32();
			tempnull = info.ReadBoolean();
			// The first bool is the null marker for the text itself; the second restores the
			// separate m_DESCRIPTIONIsNull flag, so the two can differ.
			m_DESCRIPTION = tempnull ? null : info.ReadString();
			m_DESCRIPTIONIsNull = info.ReadBoolean();
			m_DATA_SOURCE_TYPE_ID = info.ReadInt32();
			m_DATA_SOURCE_NAME_ID = info.ReadInt32();
			m_DATA_SOURCE_NAME_IDIsNull = info.ReadBoolean();
			m_RESPONSE_DATA_TYPE_ID = info.ReadInt32();
			m_IS_MULTIPLE_CHOICE = info.ReadBoolean();
			m_SEQUENCE_NBR = info.ReadInt32();
			m_IS_REQUIRED = info.ReadBoolean();
			m_IS_LOCKED = info.ReadBoolean();
			// Switches back to the outer reader, because Serialize writes the array after the
			// value block rather than inside it.
			info = reader;
			m_SurveyValues = null;
			count = info.ReadInt32();
			// Any negative count, such as the -1 Serialize writes, leaves the array null; zero
			// gives an empty array, and count 3 reads three MBLSurveyValue blocks in order.
			notDone1 = count < 0;
			if (!notDone1)
			{
				m_SurveyValues = new MBLSurveyValue[count];
				counter = 0;
				while (counter < count)
				{
					// Each element gets the shared context, so it can be matched against ids
					// already read in this stream.
					m_SurveyValues[counter] = MBLSurveyValue.Deserialize(info,serializationContext) ;
					counter++;
				}
			}

		}


		// this method pulls the fields in a specific order as version 1.0.0 of this object - you should only add new fields ***at the end*** of each method
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream  strm = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(strm,new UTF8Encoding(false,true));
			// Writes the whole block, outer length included, which the SerializationInfo
			// constructor reads back from "data".
			Serialize(writer,new DomainObjectSerializationContext());
			writer.Flush();

			info.AddValue("data",strm.ToArray(),typeof(byte[]));
		}

		// this method pulls the fields in a specific order as version 1.0.0 of this object - you should only add new fields ***at the end*** of each method
		public void Serialize(BinaryWriter info)
		{
			MemoryStream  strm = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(strm,new UTF8Encoding(false,true));
			Serialize(writer,new DomainObjectSerializationContext());
			writer.Flush();
			// Write(byte[]) adds no length prefix, so the output starts with the block's own Int32
			// length, as Deserialize(BinaryReader) expects.
			info.Write(strm.ToArray());
		}

		// this method pulls the fields in a specific order as version 1.0.0 of this object - you should only add new fields ***at the end*** of each method
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			uint? objectId = serializationContext.GetObjectId(this) ;
			MemoryStream  strm = new MemoryStream();
			BinaryWriter serializationInfo = new BinaryWriter(strm,new UTF8Encoding(false,true));
			// A known id means this question was already written with this context, so only the id
			// goes out as a back-reference.
			if (objectId != null)
			{
				serializationInfo.Write(objectId.Value);
				serializationInfo.Flush();
				byte[] serializedBytes = strm.ToArray();
				info.Write(serializedBytes.Length);
				info.Write(serializedBytes,0,serializedBytes.Length);
			}
			else
			{
				// The question is registered under the current ObjectIndex, which is written and
				// then advanced before any survey value is written.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
                serializationInfo.Write(serializationContext.ObjectIndex++);
				MemoryStream versionstrm = new MemoryStream() ;
				BinaryWriter versioninfo = new BinaryWriter(versionstrm,new UTF8Encoding(false,true));
				// Version first, then scalars in the exact order DeserializeValues reads them,
				// with a null marker ahead of the optional description.
				versioninfo.Write(this.Version);
				versioninfo.Write(m_SCM_SURVEY_TEMPLATE_ID);
				versioninfo.Write(m_SCM_SURVEY_QUESTION_ID);
				versioninfo.Write(m_DESCRIPTION == null);
				if (m_DESCRIPTION != null)
				{
					versioninfo.Write(m_DESCRIPTION);
				}
				versioninfo.Write(m_DESCRIPTIONIsNull);
				versioninfo.Write(m_DATA_SOURCE_TYPE_ID);
				versioninfo.Write(m_DATA_SOURCE_NAME_ID);
				versioninfo.Write(m_DATA_SOURCE_NAME_IDIsNull);
				versioninfo.Write(m_RESPONSE_DATA_TYPE_ID);
				versioninfo.Write(m_IS_MULTIPLE_CHOICE);
				versioninfo.Write(m_SEQUENCE_NBR);
				versioninfo.Write(m_IS_REQUIRED);
				versioninfo.Write(m_IS_LOCKED);
				versioninfo.Flush();
				byte[] versionBytes = versionstrm.ToArray();
				Int32 byteLength = versionBytes.Length;
				serializationInfo.Write(byteLength);            
				serializationInfo.Write(versionBytes,0,versionBytes.Length);
				// The count and elements follow the value block in the outer stream, each element
				// written with this same context.
				if (m_SurveyValues != null)
				{
					serializationInfo.Write(SurveyValues.Length); // First write number of elements in this Array.
					int i;
					for (i=0; i<m_SurveyValues.Length; i++)
					{
						m_SurveyValues[i].Serialize(serializationInfo,serializationContext);
					}
				}
				else
				{
					// -1 marks a null array; DeserializeValues treats any negative count as null.
					serializationInfo.Write(-1);
				}
				serializationInfo.Flush();
				// Example with two survey values: 4 bytes of id, 4 of value length, the value
				// bytes, 4 of count and both element blocks, all preceded by an Int32 of their
				// total.
				byte[] serializedBytes = strm.ToArray();
				info.Write(serializedBytes.Length); // cannot use WriteBytesAndSize because of the leading int32
				info.Write(serializedBytes, 0, serializedBytes.Length);
			}
		}
		public override string ToString()
		{
			// Debug text: one line per scalar field, then each survey value's own text; the IsNull
			// flags are not printed.
			string result = base.ToString() + "\n";
			MBLSurveyValue model;
			result += "version = " + this.Version + "\n";
			result += "m_SCM_SURVEY_TEMPLATE_ID = " + m_SCM_SURVEY_TEMPLATE_ID + "\n";
			result += "m_SCM_SURVEY_QUESTION_ID = " + m_SCM_SURVEY_QUESTION_ID + "\n";
			result += "m_DESCRIPTION = " + m_DESCRIPTION + "\n";
			result += "m_DATA_SOURCE_TYPE_ID = " + m_DATA_SOURCE_TYPE_ID + "\n";
			result += "m_DATA_SOURCE_NAME_ID = " + m_DATA_SOURCE_NAME_ID + "\n";
			result += "m_RESPONSE_DATA_TYPE_ID = " + m_RESPONSE_DATA_TYPE_ID + "\n";
			result += "m_IS_MULTIPLE_CHOICE = " + m_IS_MULTIPLE_CHOICE + "\n";
			result += "m_SEQUENCE_NBR = " + m_SEQUENCE_NBR + "\n";
			result += "m_IS_REQUIRED = " + m_IS_REQUIRED + "\n";
			result += "m_IS_LOCKED = " + m_IS_LOCKED + "\n";
			if (m_SurveyValues != null) { foreach (MBLSurveyValue loopVariable1 in m_SurveyValues) { model = loopVariable1; result += model.ToString(); } }

			return result;
		}

		public override void Validate()
		{
			MBLSurveyValue model;
			// A null description passes and 255 characters is the limit; the survey values are
			// then checked in order, so the first failing one throws.
			if (m_DESCRIPTION != null && m_DESCRIPTION.Length > 255)
			{
				throw new StringLengthException(this.TypeName, this.Version, "m_DESCRIPTION", 255, m_DESCRIPTION.Length);
			}

			if (m_SurveyValues!=null) { foreach (MBLSurveyValue loopVariable1 in m_SurveyValues) { model = loopVariable1; model.Validate(); } }
		}
		#endregion // Methods

	}
}
