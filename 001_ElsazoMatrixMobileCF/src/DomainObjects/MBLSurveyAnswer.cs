using System;
using PELVAVIO.Common.CompactFramework;
using System.Runtime.Serialization;
using System.IO;
using System.Text;

namespace Elsazo.MatrixMobile.CF.DomainObjects {
	/// <summary>
	/// Represents the structure of the "MBL_SURVEY_ANSWER" table.
	/// </summary>
	[Serializable]
	public class MBLSurveyAnswer : DomainObject, ISerializable, IBinarySerializable {
		#region Instance fields

		/// <summary>
		/// Storage for the <see cref="SCM_SURVEY_ANSWER_ID"/> property.
		/// </summary>
		private int m_SCM_SURVEY_ANSWER_ID;

		/// <summary>
		/// Storage for the <see cref="SCM_SURVEY_INSTANCE_ID"/> property.
		/// </summary>
		private int m_SCM_SURVEY_INSTANCE_ID;

		/// <summary>
		/// Storage for the <see cref="SCM_SURVEY_QUESTION_ID"/> property.
		/// </summary>
		private int m_SCM_SURVEY_QUESTION_ID;

		/// <summary>
		/// Storage for the <see cref="RESULT_VALUE"/> property.
		/// </summary>
		private string m_RESULT_VALUE;

		/// <summary>
		/// Indicates whether the <see cref="RESULT_VALUE"/> property is null.
		/// </summary>
		private bool m_RESULT_VALUEIsNull;

		/// <summary>
		/// Storage for the <see cref="SCM_SURVEY_QUESTION_VALUE_ID"/> property.
		/// </summary>
		private int m_SCM_SURVEY_QUESTION_VALUE_ID;

		/// <summary>
		/// Indicates whether the <see cref="SCM_SURVEY_QUESTION_VALUE_ID"/> property is null.
		/// </summary>
		private bool m_SCM_SURVEY_QUESTION_VALUE_IDIsNull;

		/// <summary>
		/// Storage for the <see cref="RESULT_LANGUAGE_RESOURCE_ID"/> property.
		/// </summary>
		private int m_RESULT_LANGUAGE_RESOURCE_ID;

		/// <summary>
		/// Indicates whether the <see cref="RESULT_LANGUAGE_RESOURCE_ID"/> property is null.
		/// </summary>
		private bool m_RESULT_LANGUAGE_RESOURCE_IDIsNull;

		/// <summary>
		/// Storage for the <see cref="COMMENTS"/> property.
		/// </summary>
		private string m_COMMENTS;

		/// <summary>
		/// Indicates whether the <see cref="COMMENTS"/> property is null.
		/// </summary>
		private bool m_COMMENTSIsNull;

		#endregion


		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="MBLSurveyAnswer"/> class.
		/// </summary>
		public MBLSurveyAnswer() {
			// int.MinValue marks an unset id. The nullable columns also start with IsNull true, so
			// an unset value is never taken as a real zero.
			m_SCM_SURVEY_ANSWER_ID = int.MinValue;
			m_SCM_SURVEY_INSTANCE_ID = int.MinValue;
			m_SCM_SURVEY_QUESTION_ID = int.MinValue;
			m_RESULT_VALUE = null;
			m_RESULT_VALUEIsNull = true;
			m_SCM_SURVEY_QUESTION_VALUE_ID = int.MinValue;
			m_SCM_SURVEY_QUESTION_VALUE_IDIsNull = true;
			m_RESULT_LANGUAGE_RESOURCE_ID = int.MinValue;
			m_RESULT_LANGUAGE_RESOURCE_IDIsNull = true;
			m_COMMENTS = null;
			m_COMMENTSIsNull = true;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MBLSurveyAnswer"/> class and deserializes the object.
		/// </summary>
		/// <param name="info">The serialization information.</param>
		/// <param name="context">The serialization context.</param>
		public MBLSurveyAnswer(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context) {
			m_SCM_SURVEY_ANSWER_ID = int.MinValue;
			m_SCM_SURVEY_INSTANCE_ID = int.MinValue;
			m_SCM_SURVEY_QUESTION_ID = int.MinValue;
			m_RESULT_VALUE = null;
			m_RESULT_VALUEIsNull = true;
			m_SCM_SURVEY_QUESTION_VALUE_ID = int.MinValue;
			m_SCM_SURVEY_QUESTION_VALUE_IDIsNull = true;
			m_RESULT_LANGUAGE_RESOURCE_ID = int.MinValue;
			m_RESULT_LANGUAGE_RESOURCE_IDIsNull = true;
			m_COMMENTS = null;
			m_COMMENTSIsNull = true;
			// The payload under "data" has the same framing that Serialize writes: a length, then
			// the id and the inner block.
			byte[] data = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream stream = new MemoryStream(data);
			// UTF8Encoding(false, true) writes no byte-order mark and throws on invalid bytes
			// rather than replacing them silently. Readers and writers all use the same setting so
			// strings round-trip.
			BinaryReader reader = new BinaryReader(stream, new UTF8Encoding(false, true));
			int length = reader.ReadInt32();
			stream = new MemoryStream(reader.ReadBytes(length));
			reader = new BinaryReader(stream, new UTF8Encoding(false, true));
			uint version = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(version, this);
			DeserializeValues(reader, serializationContext);
		}

		#endregion

		#region Instance properties

		/// <summary>
		/// <para>Gets or sets the value of the <b>SCM_SURVEY_ANSWER_ID</b> column.</para>
		/// <para>
		/// This property represents the value of column "SCM_SURVEY_ANSWER_ID" in the database.
		/// It has the following description:
		/// </para>
		/// <para>
		/// The unique ID of the survey answer record (PK).
		/// </para>
		/// </summary>
		public int SCM_SURVEY_ANSWER_ID {
			get { return m_SCM_SURVEY_ANSWER_ID; }
			set { m_SCM_SURVEY_ANSWER_ID = value; }
		}

		/// <summary>
		/// <para>Gets or sets the value of the <b>SCM_SURVEY_INSTANCE_ID</b> column.</para>
		/// <para>
		/// This property represents the value of column "SCM_SURVEY_INSTANCE_ID" in the database.
		/// It has the following description:
		/// </para>
		/// <para>
		/// FK to SCM_SURVEY_INSTANCE -- the survey instance of which this answer is a part.
		/// </para>
		/// </summary>
		public int SCM_SURVEY_INSTANCE_ID {
			get { return m_SCM_SURVEY_INSTANCE_ID; }
			set { m_SCM_SURVEY_INSTANCE_ID = value; }
		}

		/// <summary>
		/// <para>Gets or sets the value of the <b>SCM_SURVEY_QUESTION_ID</b> column.</para>
		/// <para>
		/// This property represents the value of column "SCM_SURVEY_QUESTION_ID" in the database.
		/// It has the following description:
		/// </para>
		/// <para>
		/// FK to SCM_SURVEY_QUESTION.
		/// </para>
		/// </summary>
		public int SCM_SURVEY_QUESTION_ID {
			get { return m_SCM_SURVEY_QUESTION_ID; }
			set { m_SCM_SURVEY_QUESTION_ID = value; }
		}

		/// <summary>
		/// <para>Gets or sets the value of the <b>RESULT_VALUE</b> column.</para>
		/// <para>
		/// This property represents the value of column "RESULT_VALUE" in the database.
		/// It has the following description:
		/// </para>
		/// <para>
		/// The result answer value
		/// </para>
		/// </summary>
		public string RESULT_VALUE {
			get { return m_RESULT_VALUE; }
			set {
				m_RESULT_VALUE = value;
				// Assigning null sets the flag, and any string, including an empty one, clears it.
				if (value == null) {
					m_RESULT_VALUEIsNull = true;
 				} else  {
					m_RESULT_VALUEIsNull = false;
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the value of <see cref="RESULT_VALUE"/> is null.		/// </summary>
		public bool RESULT_VALUEIsNull {
			get { return m_RESULT_VALUEIsNull; }
			set { m_RESULT_VALUEIsNull = value; }
		}

		/// <summary>
		/// <para>Gets or sets the value of the <b>SCM_SURVEY_QUESTION_VALUE_ID</b> column.</para>
		/// <para>
		/// This property represents the value of column "SCM_SURVEY_QUESTION_VALUE_ID" in the database.
		/// It has the following description:
		/// </para>
		/// <para>
		/// The FK to the survey question value if applicable.
		/// </para>
		/// </summary>
		public int SCM_SURVEY_QUESTION_VALUE_ID {
			get { return m_SCM_SURVEY_QUESTION_VALUE_ID; }
			set {
				m_SCM_SURVEY_QUESTION_VALUE_ID = value;
				// Any assignment, even int.MinValue, marks the value present. Set the IsNull
				// property afterwards to clear it.
				m_SCM_SURVEY_QUESTION_VALUE_IDIsNull = false;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the value of <see cref="SCM_SURVEY_QUESTION_VALUE_ID"/> is null.		/// </summary>
		public bool SCM_SURVEY_QUESTION_VALUE_IDIsNull {
			get { return m_SCM_SURVEY_QUESTION_VALUE_IDIsNull; }
			set { m_SCM_SURVEY_QUESTION_VALUE_IDIsNull = value; }
		}

		/// <summary>
		/// <para>Gets or sets the value of the <b>RESULT_LANGUAGE_RESOURCE_ID</b> column.</para>
		/// <para>
		/// This property represents the value of column "RESULT_LANGUAGE_RESOURCE_ID" in the database.
		/// It has the following description:
		/// </para>
		/// <para>
		/// The result answer language resource ID from an external source
		/// </para>
		/// </summary>
		public int RESULT_LANGUAGE_RESOURCE_ID {
			get { return m_RESULT_LANGUAGE_RESOURCE_ID; }
			set {
				m_RESULT_LANGUAGE_RESOURCE_ID = value;
				// Any assignment marks the value present. Set the IsNull property afterwards to
				// clear it.
				m_RESULT_LANGUAGE_RESOURCE_IDIsNull = false;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the value of <see cref="RESULT_LANGUAGE_RESOURCE_ID"/> is null.		/// </summary>
		public bool RESULT_LANGUAGE_RESOURCE_IDIsNull {
			get { return m_RESULT_LANGUAGE_RESOURCE_IDIsNull; }
			set { m_RESULT_LANGUAGE_RESOURCE_IDIsNull = value; }
		}

		/// <summary>
		/// <para>Gets or sets the value of the <b>COMMENTS</b> column.</para>
		/// <para>
		/// This property represents the value of column "COMMENTS" in the database.
		/// It has the following description:
		/// </para>
		/// <para>
		/// Any comments specific to this answer.
		/// </para>
		/// </summary>
		public string COMMENTS {
			get { return m_COMMENTS; }
			set {
				m_COMMENTS = value;
				// Assigning null sets the flag, and any string, including an empty one, clears it.
				if (value == null) {
					m_COMMENTSIsNull = true;
 				} else  {
					m_COMMENTSIsNull = false;
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the value of <see cref="COMMENTS"/> is null.		/// </summary>
		public bool COMMENTSIsNull {
			get { return m_COMMENTSIsNull; }
			set { m_COMMENTSIsNull = value; }
		}

		#endregion

		#region Properties

		/// <summary>
		/// Defines the type name for this object.  It is used when serializing for persisting all the objects.
		/// </summary>
		override public string TypeName { get { return "MBLSurveyAnswer"; } }

		/// <summary>
		/// Defines the version for this object. It is used when serializing for persisting all the objects.
		/// </summary>
		override public string Version { get { return "1.0.0.0"; } }

		#endregion

		#region IBinarySerializable Members

		/// <summary>
		/// This method is called to deserialize the object.
		/// </summary>
		public void Deserialize(BinaryReader info) {
			// The outer length prefix is read first so exactly this object's frame is taken from
			// the shared reader, whatever the inner reads consume.
			int length = info.ReadInt32();
			MemoryStream stream = new MemoryStream(info.ReadBytes(length));
			BinaryReader reader = new BinaryReader(stream, new UTF8Encoding(false, true));
			uint version = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			// This reader registers itself under the id it read, in a fresh context, so references
			// within its own data resolve to this instance.
			serializationContext.AddObject(version, this);
			DeserializeValues(reader, serializationContext);
		}

		/// <summary>
		/// This method is called to deserialize the object
		/// </summary>
		public static MBLSurveyAnswer Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext) {
			int length = info.ReadInt32();
			MemoryStream stream = new MemoryStream(info.ReadBytes(length));
			info = new BinaryReader(stream, new UTF8Encoding(false, true));
			uint objectId = info.ReadUInt32();
			// If the id is already known in this context, the earlier instance is returned and
			// shared, which keeps shared references and cycles as single objects. Its inner bytes
			// were already read from the outer reader, so the stream stays aligned.
			object objectById = serializationContext.GetObjectById(objectId);
			if (objectById != null)
				return (MBLSurveyAnswer) objectById;
			MBLSurveyAnswer obj = new MBLSurveyAnswer();
			// The new object is registered before its values are read, so any nested reference
			// back to this id resolves to it rather than creating a second instance.
			serializationContext.AddObject(objectId, obj);
			obj.DeserializeValues(info, serializationContext);
			return obj;
		}

		/// <summary>
		/// This method is called to deserialize the values in the object from a BinaryReader stream.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext) {
			// All fields are reset before any read, so values already held never mix with the
			// decoded ones.
			m_SCM_SURVEY_ANSWER_ID = int.MinValue;
			m_SCM_SURVEY_INSTANCE_ID = int.MinValue;
			m_SCM_SURVEY_QUESTION_ID = int.MinValue;
			m_RESULT_VALUE = null;
			m_RESULT_VALUEIsNull = true;
			m_SCM_SURVEY_QUESTION_VALUE_ID = int.MinValue;
			m_SCM_SURVEY_QUESTION_VALUE_IDIsNull = true;
			m_RESULT_LANGUAGE_RESOURCE_ID = int.MinValue;
			m_RESULT_LANGUAGE_RESOURCE_IDIsNull = true;
			m_COMMENTS = null;
			m_COMMENTSIsNull = true;
			int length = reader.ReadInt32();
			MemoryStream stream = new MemoryStream(reader.ReadBytes(length));
			BinaryReader info = new BinaryReader(stream, new UTF8Encoding(false, true));
			// The version string is read only to step past it. Field order here does not depend on
			// its value.
			string version = info.ReadString();
			bool isNull;
			m_SCM_SURVEY_ANSWER_ID = info.ReadInt32();
			m_SCM_SURVEY_INSTANCE_ID = info.ReadInt32();
			m_SCM_SURVEY_QUESTION_ID = info.ReadInt32();
			// The first flag decides whether a string follows. The second restores the stored
			// IsNull state exactly as written, even when it does not match the text.
			isNull = info.ReadBoolean();
			m_RESULT_VALUE = isNull ? null : info.ReadString();
			m_RESULT_VALUEIsNull = info.ReadBoolean();
			m_SCM_SURVEY_QUESTION_VALUE_ID = info.ReadInt32();
			m_SCM_SURVEY_QUESTION_VALUE_IDIsNull = info.ReadBoolean();
			m_RESULT_LANGUAGE_RESOURCE_ID = info.ReadInt32();
			m_RESULT_LANGUAGE_RESOURCE_IDIsNull = info.ReadBoolean();
			isNull = info.ReadBoolean();
			m_COMMENTS = isNull ? null : info.ReadString();
			m_COMMENTSIsNull = info.ReadBoolean();
		}

		/// <summary>
		/// This method is called to serialize the members of this object into the stream.
		/// </summary>
		public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context) {
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true));
			// Each call starts a fresh context, so ids begin again from the context's starting
			// index and no sharing spans separate calls.
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", stream.ToArray(), typeof(byte[]));
		}

		/// <summary>
		/// This method is called to serialize the members of this object into the stream.
		/// </summary>
		public void Serialize(BinaryWriter info) {
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true));
			// The framed bytes are written as they are, and the frame's own length prefix lets
			// Deserialize find where it ends.
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.Write(ms.ToArray());
		}

		/// <summary>
		/// This method is called to serialize the members of this object into the stream.  It uses an object
		/// graph context object to know if it needs to write values out or if there is another reference to an 
		/// object that is already serialized.
		/// </summary>
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext) {
			uint? objectId = serializationContext.GetObjectId(this);
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true));
			// A repeat reference writes a frame holding only the four-byte id. The reader tells it
			// apart because it finds the id already in its context and returns that object without
			// reading any field data.
			if (objectId != null) {
				// In this case, we don't need to serialize the entire thing again since we already have a copy
				// in the serialization context, so just write out the object ID.
				writer.Write(objectId.Value);
				writer.Flush();
				byte[] idData = stream.ToArray();
				info.Write(idData.Length);
				info.Write(idData, 0, idData.Length);
				return;
			}
			// A first-time object takes the current ObjectIndex as its id and is registered before
			// its fields are written, so any later reference to it in the same context writes only
			// that id.
			serializationContext.AddObject(serializationContext.ObjectIndex, this);
			// The post-increment writes the id just registered and then advances the counter, so
			// the next new object gets the next id. For example, with ObjectIndex 0 this object is
			// written as 0 and the next one gets 1.
			writer.Write(serializationContext.ObjectIndex++);
			// Fields go to a separate buffer first so their byte count can be written ahead of
			// them. This gives two length-prefixed layers: an outer frame holding the id and the
			// inner block, and an inner block holding the version string and the fields.
			MemoryStream tempStream = new MemoryStream();
			BinaryWriter tempWriter = new BinaryWriter(tempStream, new UTF8Encoding(false, true));
			tempWriter.Write(Version);
			tempWriter.Write(m_SCM_SURVEY_ANSWER_ID);
			tempWriter.Write(m_SCM_SURVEY_INSTANCE_ID);
			tempWriter.Write(m_SCM_SURVEY_QUESTION_ID);
			// Each string is written as a null flag, then the text only when it is not null, then
			// its separate IsNull flag. DeserializeValues reads in exactly this order, so fields
			// must be added or reordered on both sides together.
			tempWriter.Write(m_RESULT_VALUE == null);
			if (m_RESULT_VALUE != null)
				tempWriter.Write(m_RESULT_VALUE);
			// The IsNull flag is written on its own rather than derived from the text. The public
			// IsNull setters can make it differ from whether the string is null, and the pair must
			// survive a round trip.
			tempWriter.Write(m_RESULT_VALUEIsNull);
			tempWriter.Write(m_SCM_SURVEY_QUESTION_VALUE_ID);
			tempWriter.Write(m_SCM_SURVEY_QUESTION_VALUE_IDIsNull);
			tempWriter.Write(m_RESULT_LANGUAGE_RESOURCE_ID);
			tempWriter.Write(m_RESULT_LANGUAGE_RESOURCE_IDIsNull);
			tempWriter.Write(m_COMMENTS == null);
			if (m_COMMENTS != null)
				tempWriter.Write(m_COMMENTS);
			tempWriter.Write(m_COMMENTSIsNull);
			tempWriter.Flush();
			byte[] data = tempStream.ToArray();
			int length = data.Length;
			writer.Write(length);
			writer.Write(data, 0, data.Length);
			writer.Flush();
			data = stream.ToArray();
			info.Write(data.Length);
			info.Write(data, 0, data.Length);
		}

		#endregion

		#region Utility Methods

		/// <summary>
		/// Utility method that dumps the <see cref="System.Type"/> and the value of each property into a single 
		/// string which is returned.
		/// </summary>
		public override string ToString() {
			string ret = base.ToString() + "\n";
			ret += "version = " + Version + "\n";
			ret += "m_SCM_SURVEY_ANSWER_ID = " + m_SCM_SURVEY_ANSWER_ID + "\n";
			ret += "m_SCM_SURVEY_INSTANCE_ID = " + m_SCM_SURVEY_INSTANCE_ID + "\n";
			ret += "m_SCM_SURVEY_QUESTION_ID = " + m_SCM_SURVEY_QUESTION_ID + "\n";
			// The IsNull flags are not listed, so a field with IsNull true still shows its stored
			// value here, such as -2147483648 for an unset id.
			ret += "m_RESULT_VALUE = " + m_RESULT_VALUE + "\n";
			ret += "m_SCM_SURVEY_QUESTION_VALUE_ID = " + m_SCM_SURVEY_QUESTION_VALUE_ID + "\n";
			ret += "m_RESULT_LANGUAGE_RESOURCE_ID = " + m_RESULT_LANGUAGE_RESOURCE_ID + "\n";
			ret += "m_COMMENTS = " + m_COMMENTS + "\n";
			return ret;
		}

		/// <summary>
		/// Throws an exception if any column is an invalid value.  Checks to make sure all non-nullable fields
		/// do not contain nulls, and that the question foreign key does not contain its sentinel value. The
		/// survey instance id may still hold it: a new survey's answers get that id when the instance is inserted.
		/// </summary>
		override public void Validate() {
			if (m_SCM_SURVEY_QUESTION_ID == int.MinValue)
				throw new InvalidOperationException(TypeName + " " + Version + ": m_SCM_SURVEY_QUESTION_ID is not set.");
			// The limit is 255 characters, not bytes. For example, a 256-character comment throws,
			// while 255 characters passes, even if its UTF-8 form is longer.
			if (m_RESULT_VALUE != null && m_RESULT_VALUE.Length > 255)
				throw new StringLengthException(TypeName, Version, "m_RESULT_VALUE", 255, m_RESULT_VALUE.Length);
			if (m_COMMENTS != null && m_COMMENTS.Length > 255)
				throw new StringLengthException(TypeName, Version, "m_COMMENTS", 255, m_COMMENTS.Length);
		}

		#endregion

	}

}
