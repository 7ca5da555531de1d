using System;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Text;
using System.IO;
using System.Data.SqlTypes;
using System.Security.Cryptography;
using System.Runtime.Serialization;
using PELVAVIO.Common.CompactFramework;
using System.Data;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;


namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	/// <summary>Class implements domain object: MBLSurveyValueAction</summary>
	[Serializable]
	public class MBLSurveyValueAction : DomainObject, ISerializable, IBinarySerializable
	{
		//attributes for MBLSurveyValueAction
		private int m_SCM_SURVEY_QUESTION_VALUE_ID;
		private int m_SCM_SURVEY_QUESTION_ID;
		private int m_SCM_SURVEY_TEMPLATE_ID;
		private int m_GO_TO_QUESTION_ID;
		private bool m_GO_TO_QUESTION_IDIsNull;
		private bool m_GO_TO_END;
		private bool m_GO_TO_ENDIsNull;

		/// <summary>Default construcor, initializes MBLSurveyValueAction object</summary>
		public MBLSurveyValueAction() 
		{
			// int.MinValue marks an ID as never set, because int has no null. The IsNull flags
			// carry nullness for the two GO_TO fields only.
			m_SCM_SURVEY_QUESTION_VALUE_ID = int.MinValue;
			m_SCM_SURVEY_QUESTION_ID = int.MinValue;
			m_SCM_SURVEY_TEMPLATE_ID = int.MinValue;
			m_GO_TO_QUESTION_ID = int.MinValue;
			// Both GO_TO fields start out null. They stay null until their setters run or a stream
			// is read.
			m_GO_TO_QUESTION_IDIsNull = true;
			m_GO_TO_END = false;
			m_GO_TO_ENDIsNull = true;

		}

		/// <summary>
		/// Constructor, initializes MBLSurveyValueAction object from the binary
		/// data stored under "data" in the SerializationInfo
		/// </summary>
		public MBLSurveyValueAction(SerializationInfo info, StreamingContext context)
		{

			// These are reset to the same defaults as the default constructor, so a read that
			// stops partway leaves no stale values.
			m_SCM_SURVEY_QUESTION_VALUE_ID = int.MinValue;
			m_SCM_SURVEY_QUESTION_ID = int.MinValue;
			m_SCM_SURVEY_TEMPLATE_ID = int.MinValue;
			m_GO_TO_QUESTION_ID = int.MinValue;
			m_GO_TO_QUESTION_IDIsNull = true;
			m_GO_TO_END = false;
			m_GO_TO_ENDIsNull = true;

			// The payload under "data" is exactly what GetObjectData wrote: an outer Int32 length,
			// then the object id, then the value block.
			byte[] data = (byte[])info.GetValue("data", typeof(byte[]));

			MemoryStream oMemoryStream = new MemoryStream(data);
			BinaryReader oBinaryReader = new BinaryReader(oMemoryStream, new UTF8Encoding(false, true));

			// This peels the outer length prefix that Serialize(BinaryWriter,
			// DomainObjectSerializationContext) always writes. Only that many bytes are consumed,
			// so a longer buffer is not overread.
			int binaryLength = oBinaryReader.ReadInt32();
			oMemoryStream = new MemoryStream(oBinaryReader.ReadBytes(binaryLength));
			oBinaryReader = new BinaryReader(oMemoryStream, new UTF8Encoding(false, true));
			uint objectId = oBinaryReader.ReadUInt32();

			// A fresh context is used because this object is the root of its own stream and no
			// earlier ids can be referenced.
			DomainObjectSerializationContext context2 = new DomainObjectSerializationContext();

			// The id is registered before values are read, so a nested reference to the same id
			// resolves to this instance.
			context2.AddObject(objectId, this);

			DeserializeValues(oBinaryReader, context2);

		}

		/// <summary>
		/// Readwrite property, gets/sets value of SCM_SURVEY_QUESTION_VALUE_ID
		/// </summary>
		public int SCM_SURVEY_QUESTION_VALUE_ID
		{
			get 
			{
				return m_SCM_SURVEY_QUESTION_VALUE_ID;
			}
			set 
			{
				m_SCM_SURVEY_QUESTION_VALUE_ID = value;
			}
		} //SCM_SURVEY_QUESTION_VALUE_ID


		/// <summary>
		/// Readwrite property, gets/sets value of SCM_SURVEY_QUESTION_ID
		/// </summary>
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
		} //SCM_SURVEY_QUESTION_ID


		/// <summary>
		/// Readwrite property, gets/sets value of SCM_SURVEY_TEMPLATE_ID
		/// </summary>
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
		} //SCM_SURVEY_TEMPLATE_ID


		/// <summary>
		/// Readwrite property, gets/sets value of GO_TO_QUESTION_ID
		/// </summary>
		/// <remarks>
		/// Setting a value marks GO_TO_QUESTION_ID as not null.
		/// </remarks>
		public int GO_TO_QUESTION_ID
		{
			get
			{
				return m_GO_TO_QUESTION_ID;
			}
			set
			{
				// Assigning any value, even int.MinValue, clears the null flag. Set
				// GO_TO_QUESTION_IDIsNull afterwards to make it null again.
				m_GO_TO_QUESTION_ID = value;
				m_GO_TO_QUESTION_IDIsNull = false;
			}
		} //GO_TO_QUESTION_ID


		/// <summary>
		/// Readwrite property, indicates whether the value of GO_TO_QUESTION_ID is null or not
		/// </summary>
		public bool GO_TO_QUESTION_IDIsNull
		{
			get 
			{
				return m_GO_TO_QUESTION_IDIsNull;
			}
			set 
			{
				m_GO_TO_QUESTION_IDIsNull = value;
			}
		} //GO_TO_QUESTION_IDIsNull


		/// <summary>
		/// Readwrite property, gets/sets value of GO_TO_END
		/// </summary>
		/// <remarks>
		/// Setting a value marks GO_TO_END as not null.
		/// </remarks>
		public bool GO_TO_END
		{
			get
			{
				return m_GO_TO_END;
			}
			set
			{
				// Assigning false still clears the null flag, so false here means "do not end"
				// rather than "unknown".
				m_GO_TO_END = value;
				m_GO_TO_ENDIsNull = false;
			}
		} //GO_TO_END


		/// <summary>
		/// Readwrite property, indicates whether the value of GO_TO_END is null or not
		/// </summary>
		public bool GO_TO_ENDIsNull
		{
			get 
			{
				return m_GO_TO_ENDIsNull;
			}
			set 
			{
				m_GO_TO_ENDIsNull = value;
			}
		} //GO_TO_ENDIsNull


		/// <summary>
		/// Returns string indicating the type name of this object
		/// </summary>
		public override string TypeName
		{
			get { return "MBLSurveyValueAction"; }
		}

		/// <summary>
		/// Returns string indicating the version of this DomainObject
		/// </summary>
		public override string Version
		{
			// This string is written at the head of every value block. Changing it changes the
			// stored bytes but not the field layout that is read back.
			get { return "1.0.0.0"; }
		}

		/// <summary>
		/// Deserializes binary data into this MBLSurveyValueAction
		/// </summary>
		public void Deserialize(BinaryReader info)
		{
			// The reader must be positioned at an outer length prefix, as written by
			// Serialize(BinaryWriter, DomainObjectSerializationContext).
			int binaryLength = info.ReadInt32();
			MemoryStream oMemoryStream = new MemoryStream(info.ReadBytes(binaryLength));			
			BinaryReader oBinaryReader = new BinaryReader(oMemoryStream, new UTF8Encoding(false, true));
			uint objectId = oBinaryReader.ReadUInt32();
			DomainObjectSerializationContext context = new DomainObjectSerializationContext();
			context.AddObject(objectId, this);
			DeserializeValues(oBinaryReader, context);
		} //Deserialize 


		/// <summary>
		/// Deserializes binary data into a MBLSurveyValueAction
		/// </summary>
		/// <remarks>
		/// If the serialization context already holds an object with the
		/// read object id, that object is returned instead of a new one.
		/// </remarks>
		/// <returns>A MBLSurveyValueAction containing the deserialized information in the binaryreader</returns>
		public static MBLSurveyValueAction Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			// The outer block is read fully even when the id turns out to be known, so the
			// caller's reader always ends just past this object.
			int binaryLength = info.ReadInt32();
			MemoryStream oMemoryStream = new MemoryStream(info.ReadBytes(binaryLength));			
			BinaryReader oBinaryReader = new BinaryReader(oMemoryStream, new UTF8Encoding(false, true));
			// From here on, reads come only from this object's bytes and never from the caller's
			// stream.
			info = oBinaryReader;
			uint objectId = info.ReadUInt32();
			object o = serializationContext.GetObjectById(objectId);
			// A known id means this is a back reference. In that case the block holds only the
			// 4-byte id, with no values after it.
			if (o != null)
			{
				return (MBLSurveyValueAction) o;
			}
			MBLSurveyValueAction item = new MBLSurveyValueAction();
			// The object is added before its values are read, so cycles through this id return the
			// same instance.
			serializationContext.AddObject(objectId, item);
			item.DeserializeValues(info, serializationContext);
			return item;
		} //Deserialize 

		/// <summary>
		/// Virtual deserialization method, reads the versioned property values
		/// of this class from the reader.
		/// </summary>
		/// <remarks>
		/// When overriding this method the base class's deserializevalues method should NOT be called.
		/// </remarks>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			// Defaults are restored first, so a reused instance keeps nothing from a previous
			// read.
			m_SCM_SURVEY_QUESTION_VALUE_ID = int.MinValue;
			m_SCM_SURVEY_QUESTION_ID = int.MinValue;
			m_SCM_SURVEY_TEMPLATE_ID = int.MinValue;
			m_GO_TO_QUESTION_ID = int.MinValue;
			m_GO_TO_QUESTION_IDIsNull = true;
			m_GO_TO_END = false;
			m_GO_TO_ENDIsNull = true;
			// The inner length bounds the value block. Fields added by a later writer after these
			// would be skipped rather than misread.
			int binaryLength = reader.ReadInt32();
			MemoryStream oMemoryStream = new MemoryStream(reader.ReadBytes(binaryLength));			
			BinaryReader oBinaryReader = new BinaryReader(oMemoryStream, new UTF8Encoding(false, true));
			string version = oBinaryReader.ReadString();
			// The field order must match Serialize exactly: four Int32 values, then three one-byte
			// bools.
			m_SCM_SURVEY_QUESTION_VALUE_ID = oBinaryReader.ReadInt32();
			m_SCM_SURVEY_QUESTION_ID = oBinaryReader.ReadInt32();
			m_SCM_SURVEY_TEMPLATE_ID = oBinaryReader.ReadInt32();
			m_GO_TO_QUESTION_ID = oBinaryReader.ReadInt32();
			m_GO_TO_QUESTION_IDIsNull = oBinaryReader.ReadBoolean();
			m_GO_TO_END = oBinaryReader.ReadBoolean();
			m_GO_TO_ENDIsNull = oBinaryReader.ReadBoolean();
		} //DeserializeValues 

		/// <summary>
		/// Serializes a MBLSurveyValueAction using a SerializationInfo and StreamingContext
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// This produces the same bytes as the outer form, so the matching constructor can read
			// the "data" value back.
			MemoryStream oMemoryStream = new MemoryStream();
			BinaryWriter oBinaryWriter = new BinaryWriter(oMemoryStream, new UTF8Encoding(false, true));
			this.Serialize(oBinaryWriter, new DomainObjectSerializationContext());
			oBinaryWriter.Flush();
			info.AddValue("data", oMemoryStream.ToArray(), typeof(byte[]));
		} //GetObjectData 

		/// <summary>
		/// Serializes a MBLSurveyValueAction using a BinaryWriter
		/// </summary>
		/// <remarks>
		/// Use this Serialize method for normal use. The other Serialize(BinaryWriter,
		/// DomainObjectSerializationContext) method is used by this method 
		/// to handle references to objects.
		/// </remarks>
		public void Serialize(BinaryWriter info)
		{
			MemoryStream oMemoryStream = new MemoryStream();
			BinaryWriter oBinaryWriter = new BinaryWriter(oMemoryStream, new UTF8Encoding(false, true));
			this.Serialize(oBinaryWriter, new DomainObjectSerializationContext());
			oBinaryWriter.Flush();
			// The buffer already begins with its own Int32 length, and this Write adds no second
			// prefix. The result can be read by Deserialize(BinaryReader).
			info.Write(oMemoryStream.ToArray());
		} //Serialize 


		/// <summary>
		/// Serializes a MBLSurveyValueAction using a BinaryWriter
		/// </summary>
		/// <remarks>
		/// If the object was already serialized in the given context only
		/// its object id is written.
		/// </remarks>
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			// A non-null id means this object was already written in this context.
			uint? objectId = serializationContext.GetObjectId(this);
			MemoryStream oMemoryStream = new MemoryStream();
			BinaryWriter oBinaryWriter = new BinaryWriter(oMemoryStream, new UTF8Encoding(false, true));
			if (objectId != null)
			{
				// Back-reference form: an outer length of 4, then the id, for 8 bytes in total.
				oBinaryWriter.Write((uint) objectId);
				oBinaryWriter.Flush();
				byte[] data = oMemoryStream.ToArray();
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
				return;
			}
			// ObjectIndex is registered first and then written and incremented, so ids go 0, 1, 2,
			// … in first-write order within one context.
			serializationContext.AddObject(serializationContext.ObjectIndex, this);
			oBinaryWriter.Write(serializationContext.ObjectIndex++);
			// The values go into a separate buffer so that their byte count can be written ahead
			// of them.
			MemoryStream oTempMemoryStream = new MemoryStream();
			BinaryWriter oTempBinaryWriter = new BinaryWriter(oTempMemoryStream, new UTF8Encoding(false, true));
			// The value block is 8 bytes of version, 16 for the IDs and 3 for the flags, 27 bytes
			// in all.
			oTempBinaryWriter.Write(Version);
			oTempBinaryWriter.Write(m_SCM_SURVEY_QUESTION_VALUE_ID);
			oTempBinaryWriter.Write(m_SCM_SURVEY_QUESTION_ID);
			oTempBinaryWriter.Write(m_SCM_SURVEY_TEMPLATE_ID);
			oTempBinaryWriter.Write(m_GO_TO_QUESTION_ID);
			oTempBinaryWriter.Write(m_GO_TO_QUESTION_IDIsNull);
			oTempBinaryWriter.Write(m_GO_TO_END);
			oTempBinaryWriter.Write(m_GO_TO_ENDIsNull);
			oTempBinaryWriter.Flush();
			byte[] objectData = oTempMemoryStream.ToArray();
			int cb = objectData.Length;
			oBinaryWriter.Write(cb);
			oBinaryWriter.Write(objectData, 0, objectData.Length);
			oBinaryWriter.Flush();
			byte[] data2 = oMemoryStream.ToArray();
			// Worked example with a new object: 4 (id) + 4 (inner length) + 27 = 35 bytes of body,
			// plus the 4-byte outer prefix gives 39 bytes.
			info.Write(data2.Length);
			info.Write(data2, 0, data2.Length);
		} //Serialize 

		/// <summary>
		/// Returns a string containing the property names and values of a MBLSurveyValueAction object
		/// </summary>
		public override string ToString()
		{
			string sReturn = base.ToString() + "\n";
			sReturn += "version = " + this.Version + "\n";
			sReturn += "m_SCM_SURVEY_QUESTION_VALUE_ID = " + m_SCM_SURVEY_QUESTION_VALUE_ID + "\n";
			sReturn += "m_SCM_SURVEY_QUESTION_ID = " + m_SCM_SURVEY_QUESTION_ID + "\n";
			sReturn += "m_SCM_SURVEY_TEMPLATE_ID = " + m_SCM_SURVEY_TEMPLATE_ID + "\n";
			sReturn += "m_GO_TO_QUESTION_ID = " + m_GO_TO_QUESTION_ID + "\n";
			sReturn += "m_GO_TO_END = " + m_GO_TO_END + "\n";
			return sReturn;
		} //ToString

		/// <summary>Validates the object; performs no checks</summary>
		public override void Validate()
		{
		} //Validate 
	} //MBLSurveyValueAction 
} //Elsazo.MatrixMobile.CF.DomainObjects
