/*
 * Holds one stop detail's survey settings, with an ID, six survey template IDs and six "required"
 * flags, plus an optional array of reason codes, and turns them to and from a nested,
 * length-prefixed binary form. Each template ID and each required flag has its own IsNull flag,
 * because plain int and bool fields cannot hold null. Serialize registers the object in a
 * DomainObjectSerializationContext and writes an object ID, a versioned field block, then the
 * reason codes through the same context. The Deserialize overloads reverse those layers, and
 * DeserializeValues picks the field layout from the stored version string. GetObjectData and the
 * SerializationInfo constructor wrap the same bytes under the key "data".
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.Serialization;

using PELVAVIO.Common.CompactFramework;

using ISerializable = System.Runtime.Serialization.ISerializable;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	/// <summary>
	/// Implements both the platform-style ISerializable and IBinarySerializable, and both paths end
	/// in Serialize(BinaryWriter, DomainObjectSerializationContext) and DeserializeValues, so they
	/// share one byte layout.
	/// </summary>
	[Serializable()]
	public class MBLStopSurveyDoc : DomainObject, ISerializable, IBinarySerializable
	{
		#region Private data members

		/// <summary>
		/// Int32.MinValue marks this ID as unset; unlike the other IDs it has no IsNull companion,
		/// and that sentinel is also written and read as an ordinary value.
		/// </summary>
		int m_STOP_DETAIL_INSTANCE_ID;
		/// <summary>
		/// Each value from here to the reason codes pairs with an IsNull flag that follows it; the
		/// value setters clear the flag, but setting the flag to true leaves the stored value
		/// unchanged.
		/// </summary>
		int m_DELV_PRE_INSPECTION_SURVEY_TEMPLATE_ID;
		bool m_DELV_PRE_INSPECTION_SURVEY_TEMPLATE_IDIsNull;
		int m_DELV_POST_INSPECTION_SURVEY_TEMPLATE_ID;
		bool m_DELV_POST_INSPECTION_SURVEY_TEMPLATE_IDIsNull;
		int m_CONSIGNEE_SURVEY_TEMPLATE_ID;
		bool m_CONSIGNEE_SURVEY_TEMPLATE_IDIsNull;
		int m_PU_PRE_INSPECTION_SURVEY_TEMPLATE_ID;
		bool m_PU_PRE_INSPECTION_SURVEY_TEMPLATE_IDIsNull;
		int m_PU_POST_INSPECTION_SURVEY_TEMPLATE_ID;
		bool m_PU_POST_INSPECTION_SURVEY_TEMPLATE_IDIsNull;
		int m_CONSIGNOR_SURVEY_TEMPLATE_ID;
		bool m_CONSIGNOR_SURVEY_TEMPLATE_IDIsNull;
		bool m_CONSIGNEE_SURVEY_REQUIRED;
		bool m_CONSIGNEE_SURVEY_REQUIREDIsNull;
		bool m_CONSIGNOR_SURVEY_REQUIRED;
		bool m_CONSIGNOR_SURVEY_REQUIREDIsNull;
		bool m_DELV_PRE_INSPECTION_SURVEY_REQUIRED;
		bool m_DELV_PRE_INSPECTION_SURVEY_REQUIREDIsNull;
		bool m_DELV_POST_INSPECTION_SURVEY_REQUIRED;
		bool m_DELV_POST_INSPECTION_SURVEY_REQUIREDIsNull;
		bool m_PU_PRE_INSPECTION_SURVEY_REQUIRED;
		bool m_PU_PRE_INSPECTION_SURVEY_REQUIREDIsNull;
		bool m_PU_POST_INSPECTION_SURVEY_REQUIRED;
		bool m_PU_POST_INSPECTION_SURVEY_REQUIREDIsNull;
	
		/// <summary>
		/// Null and an empty array are kept apart on the wire: null is written as count -1 and an
		/// empty array as count 0.
		/// </summary>
		MBLSurveyTemplateReasonCode[] m_REASON_CODES;
		#endregion

		#region Constructors
		/// <summary>
		/// Starts every ID at Int32.MinValue and every flag at false, with all IsNull flags true,
		/// the same defaults DeserializeValues applies before it reads.
		/// </summary>
		public MBLStopSurveyDoc()
		{
			m_STOP_DETAIL_INSTANCE_ID = Int32.MinValue;
			m_DELV_PRE_INSPECTION_SURVEY_TEMPLATE_ID = Int32.MinValue;
			m_DELV_PRE_INSPECTION_SURVEY_TEMPLATE_IDIsNull = true;
			m_DELV_POST_INSPECTION_SURVEY_TEMPLATE_ID = Int32.MinValue;
			m_DELV_POST_INSPECTION_SURVEY_TEMPLATE_IDIsNull = true;
			m_CONSIGNEE_SURVEY_TEMPLATE_ID = Int32.MinValue;
			m_CONSIGNEE_SURVEY_TEMPLATE_IDIsNull = true;
			m_PU_PRE_INSPECTION_SURVEY_TEMPLATE_ID = Int32.MinValue;
			m_PU_PRE_INSPECTION_SURVEY_TEMPLATE_IDIsNull = true;
			m_PU_POST_INSPECTION_SURVEY_TEMPLATE_ID = Int32.MinValue;
			m_PU_POST_INSPECTION_SURVEY_TEMPLATE_IDIsNull = true;
			m_CONSIGNOR_SURVEY_TEMPLATE_ID = Int32.MinValue;
			m_CONSIGNOR_SURVEY_TEMPLATE_IDIsNull = true;
			m_CONSIGNEE_SURVEY_REQUIRED = false;
			m_CONSIGNEE_SURVEY_REQUIREDIsNull = true;
			m_CONSIGNOR_SURVEY_REQUIRED = false;
			m_CONSIGNOR_SURVEY_REQUIREDIsNull = true;
			m_DELV_PRE_INSPECTION_SURVEY_REQUIRED = false;
			m_DELV_PRE_INSPECTION_SURVEY_REQUIREDIsNull = true;
			m_DELV_POST_INSPECTION_SURVEY_REQUIRED = false;
			m_DELV_POST_INSPECTION_SURVEY_REQUIREDIsNull = true;
			m_PU_PRE_INSPECTION_SURVEY_REQUIRED = false;
			m_PU_PRE_INSPECTION_SURVEY_REQUIREDIsNull = true;
			m_PU_POST_INSPECTION_SURVEY_REQUIRED = false;
			m_PU_POST_INSPECTION_SURVEY_REQUIREDIsNull = true;
			m_REASON_CODES = null;
		}

		/// <summary>
		/// Rebuilds the object from the byte array that GetObjectData stored, using a fresh
		/// context, so object IDs are resolved only within this one payload.
		/// </summary>
		public MBLStopSurveyDoc(SerializationInfo info, StreamingContext context)
		{
			m_STOP_DETAIL_INSTANCE_ID = Int32.MinValue;
			m_DELV_PRE_INSPECTION_SURVEY_TEMPLATE_ID = Int32.MinValue;
			m_DELV_PRE_INSPECTION_SURVEY_TEMPLATE_IDIsNull = true;
			m_DELV_POST_INSPECTION_SURVEY_TEMPLATE_ID = Int32.MinValue;
			m_DELV_POST_INSPECTION_SURVEY_TEMPLATE_IDIsNull = true;
			m_CONSIGNEE_SURVEY_TEMPLATE_ID = Int32.MinValue;
			m_CONSIGNEE_SURVEY_TEMPLATE_IDIsNull = true;
			m_PU_PRE_INSPECTION_SURVEY_TEMPLATE_ID = Int32.MinValue;
			m_PU_PRE_INSPECTION_SURVEY_TEMPLATE_IDIsNull = true;
			m_PU_POST_INSPECTION_SURVEY_TEMPLATE_ID = Int32.MinValue;
			m_PU_POST_INSPECTION_SURVEY_TEMPLATE_IDIsNull = true;
			m_CONSIGNOR_SURVEY_TEMPLATE_ID = Int32.MinValue;
			m_CONSIGNOR_SURVEY_TEMPLATE_IDIsNull = true;
			m_CONSIGNEE_SURVEY_REQUIRED = false;
			m_CONSIGNEE_SURVEY_REQUIREDIsNull = true;
			m_CONSIGNOR_SURVEY_REQUIRED = false;
			m_CONSIGNOR_SURVEY_REQUIREDIsNull = true;
			m_DELV_PRE_INSPECTION_SURVEY_REQUIRED = false;
			m_DELV_PRE_INSPECTION_SURVEY_REQUIREDIsNull = true;
			m_DELV_POST_INSPECTION_SURVEY_REQUIRED = false;
			m_DELV_POST_INSPECTION_SURVEY_REQUIREDIsNull = true;
			m_PU_PRE_INSPECTION_SURVEY_REQUIRED = false;
			m_PU_PRE_INSPECTION_SURVEY_REQUIREDIsNull = true;
			m_PU_POST_INSPECTION_SURVEY_REQUIRED = false;
			m_PU_POST_INSPECTION_SURVEY_REQUIREDIsNull = true;
			m_REASON_CODES = null;
			// The "data" bytes begin with the outer length prefix written by Serialize, which is
			// why the next steps read an Int32 before the block.
			byte[] objBytes = (byte[])info.GetValue("data", typeof(byte[]));

			MemoryStream reader0 = new MemoryStream(objBytes);
			// A UTF8Encoding built with (false, true) writes no byte order mark and throws on
			// invalid byte sequences, so decoding a bad string fails instead of being replaced.
			BinaryReader reader = new BinaryReader(reader0, new UTF8Encoding(false, true));
			int objMemBlockSize = reader.ReadInt32();
			// Reading the whole block into its own stream limits every later read to this object's
			// bytes, even if some of them go unread.
			reader0 = new MemoryStream(reader.ReadBytes(objMemBlockSize));
			reader = new BinaryReader(reader0, new UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			// Registering this instance before its values are read lets a reason code that refers
			// back to this object's ID resolve to this same instance.
			serializationContext.AddObject(objectId, this);

			DeserializeValues(reader, serializationContext);
		}

		#endregion



		#region Public properties

		#region STOP_DETAIL_INSTANCE_ID

		/// <summary>
		/// No IsNull flag exists here; callers test for Int32.MinValue if they need to know whether
		/// it was set.
		/// </summary>
		public int STOP_DETAIL_INSTANCE_ID
		{
			set { m_STOP_DETAIL_INSTANCE_ID = value; }
			get { return m_STOP_DETAIL_INSTANCE_ID; }
		}

		#endregion

		#region DELV_PRE_INSPECTION_SURVEY_TEMPLATE_ID

		/// <summary>
		/// Assigning any value, Int32.MinValue included, marks the ID as present; only the IsNull
		/// setter can mark it absent again.
		/// </summary>
		public int DELV_PRE_INSPECTION_SURVEY_TEMPLATE_ID
		{
			set { m_DELV_PRE_INSPECTION_SURVEY_TEMPLATE_ID = value; m_DELV_PRE_INSPECTION_SURVEY_TEMPLATE_IDIsNull = false; }
			get { return m_DELV_PRE_INSPECTION_SURVEY_TEMPLATE_ID; }
		}

		/// <summary>
		/// Setting this to true does not clear the stored ID, so readers should check this flag
		/// before they use the value.
		/// </summary>
		public bool DELV_PRE_INSPECTION_SURVEY_TEMPLATE_IDIsNull
		{
			set { m_DELV_PRE_INSPECTION_SURVEY_TEMPLATE_IDIsNull = value; }
			get { return m_DELV_PRE_INSPECTION_SURVEY_TEMPLATE_IDIsNull; }
		}
		#endregion

		#region DELV_POST_INSPECTION_SURVEY_TEMPLATE_ID

		public int DELV_POST_INSPECTION_SURVEY_TEMPLATE_ID
		{
			set { m_DELV_POST_INSPECTION_SURVEY_TEMPLATE_ID = value; m_DELV_POST_INSPECTION_SURVEY_TEMPLATE_IDIsNull = false; }
			get { return m_DELV_POST_INSPECTION_SURVEY_TEMPLATE_ID; }
		}

		public bool DELV_POST_INSPECTION_SURVEY_TEMPLATE_IDIsNull
		{
			set { m_DELV_POST_INSPECTION_SURVEY_TEMPLATE_IDIsNull = value; }
			get { return m_DELV_POST_INSPECTION_SURVEY_TEMPLATE_IDIsNull; }
		}
		#endregion

		#region CONSIGNEE_SURVEY_TEMPLATE_ID

		public int CONSIGNEE_SURVEY_TEMPLATE_ID
		{
			set { m_CONSIGNEE_SURVEY_TEMPLATE_ID = value; m_CONSIGNEE_SURVEY_TEMPLATE_IDIsNull = false; }
			get { return m_CONSIGNEE_SURVEY_TEMPLATE_ID; }
		}

		public bool CONSIGNEE_SURVEY_TEMPLATE_IDIsNull
		{
			set { m_CONSIGNEE_SURVEY_TEMPLATE_IDIsNull = value; }
			get { return m_CONSIGNEE_SURVEY_TEMPLATE_IDIsNull; }
		}
		#endregion

		#region PU_PRE_INSPECTION_SURVEY_TEMPLATE_ID

		public int PU_PRE_INSPECTION_SURVEY_TEMPLATE_ID
		{
			set { m_PU_PRE_INSPECTION_SURVEY_TEMPLATE_ID = value; m_PU_PRE_INSPECTION_SURVEY_TEMPLATE_IDIsNull = false; }
			get { return m_PU_PRE_INSPECTION_SURVEY_TEMPLATE_ID; }
		}

		public bool PU_PRE_INSPECTION_SURVEY_TEMPLATE_IDIsNull
		{
			set { m_PU_PRE_INSPECTION_SURVEY_TEMPLATE_IDIsNull = value; }
			get { return m_PU_PRE_INSPECTION_SURVEY_TEMPLATE_IDIsNull; }
		}
		#endregion

		#region PU_POST_INSPECTION_SURVEY_TEMPLATE_ID

		public int PU_POST_INSPECTION_SURVEY_TEMPLATE_ID
		{
			set { m_PU_POST_INSPECTION_SURVEY_TEMPLATE_ID = value; m_PU_POST_INSPECTION_SURVEY_TEMPLATE_IDIsNull = false; }
			get { return m_PU_POST_INSPECTION_SURVEY_TEMPLATE_ID; }
		}

		public bool PU_POST_INSPECTION_SURVEY_TEMPLATE_IDIsNull
		{
			set { m_PU_POST_INSPECTION_SURVEY_TEMPLATE_IDIsNull = value; }
			get { return m_PU_POST_INSPECTION_SURVEY_TEMPLATE_IDIsNull; }
		}
		#endregion

		#region CONSIGNOR_SURVEY_TEMPLATE_ID

		public int CONSIGNOR_SURVEY_TEMPLATE_ID
		{
			set { m_CONSIGNOR_SURVEY_TEMPLATE_ID = value; m_CONSIGNOR_SURVEY_TEMPLATE_IDIsNull = false; }
			get { return m_CONSIGNOR_SURVEY_TEMPLATE_ID; }
		}

		public bool CONSIGNOR_SURVEY_TEMPLATE_IDIsNull
		{
			set { m_CONSIGNOR_SURVEY_TEMPLATE_IDIsNull = value; }
			get { return m_CONSIGNOR_SURVEY_TEMPLATE_IDIsNull; }
		}
		#endregion

		#region CONSIGNEE_SURVEY_REQUIRED

		/// <summary>
		/// As with the template IDs, false is a real value only while the matching IsNull flag is
		/// false.
		/// </summary>
		public bool CONSIGNEE_SURVEY_REQUIRED
		{
			set { m_CONSIGNEE_SURVEY_REQUIRED = value; m_CONSIGNEE_SURVEY_REQUIREDIsNull = false; }
			get { return m_CONSIGNEE_SURVEY_REQUIRED; }
		}

		public bool CONSIGNEE_SURVEY_REQUIREDIsNull
		{
			set { m_CONSIGNEE_SURVEY_REQUIREDIsNull = value; }
			get { return m_CONSIGNEE_SURVEY_REQUIREDIsNull; }
		}
		#endregion

		#region CONSIGNOR_SURVEY_REQUIRED

		public bool CONSIGNOR_SURVEY_REQUIRED
		{
			set { m_CONSIGNOR_SURVEY_REQUIRED = value; m_CONSIGNOR_SURVEY_REQUIREDIsNull = false; }
			get { return m_CONSIGNOR_SURVEY_REQUIRED; }
		}

		public bool CONSIGNOR_SURVEY_REQUIREDIsNull
		{
			set { m_CONSIGNOR_SURVEY_REQUIREDIsNull = value; }
			get { return m_CONSIGNOR_SURVEY_REQUIREDIsNull; }
		}
		#endregion

		#region DELV_PRE_INSPECTION_SURVEY_REQUIRED

		public bool DELV_PRE_INSPECTION_SURVEY_REQUIRED
		{
			set { m_DELV_PRE_INSPECTION_SURVEY_REQUIRED = value; m_DELV_PRE_INSPECTION_SURVEY_REQUIREDIsNull = false; }
			get { return m_DELV_PRE_INSPECTION_SURVEY_REQUIRED; }
		}

		public bool DELV_PRE_INSPECTION_SURVEY_REQUIREDIsNull
		{
			set { m_DELV_PRE_INSPECTION_SURVEY_REQUIREDIsNull = value; }
			get { return m_DELV_PRE_INSPECTION_SURVEY_REQUIREDIsNull; }
		}
		#endregion

		#region DELV_POST_INSPECTION_SURVEY_REQUIRED

		public bool DELV_POST_INSPECTION_SURVEY_REQUIRED
		{
			set { m_DELV_POST_INSPECTION_SURVEY_REQUIRED = value; m_DELV_POST_INSPECTION_SURVEY_REQUIREDIsNull = false; }
			get { return m_DELV_POST_INSPECTION_SURVEY_REQUIRED; }
		}

		public bool DELV_POST_INSPECTION_SURVEY_REQUIREDIsNull
		{
			set { m_DELV_POST_INSPECTION_SURVEY_REQUIREDIsNull = value; }
			get { return m_DELV_POST_INSPECTION_SURVEY_REQUIREDIsNull; }
		}
		#endregion

		#region PU_PRE_INSPECTION_SURVEY_REQUIRED

		public bool PU_PRE_INSPECTION_SURVEY_REQUIRED
		{
			set { m_PU_PRE_INSPECTION_SURVEY_REQUIRED = value; m_PU_PRE_INSPECTION_SURVEY_REQUIREDIsNull = false; }
			get { return m_PU_PRE_INSPECTION_SURVEY_REQUIRED; }
		}

		public bool PU_PRE_INSPECTION_SURVEY_REQUIREDIsNull
		{
			set { m_PU_PRE_INSPECTION_SURVEY_REQUIREDIsNull = value; }
			get { return m_PU_PRE_INSPECTION_SURVEY_REQUIREDIsNull; }
		}
		#endregion

		#region PU_POST_INSPECTION_SURVEY_REQUIRED

		public bool PU_POST_INSPECTION_SURVEY_REQUIRED
		{
			set { m_PU_POST_INSPECTION_SURVEY_REQUIRED = value; m_PU_POST_INSPECTION_SURVEY_REQUIREDIsNull = false; }
			get { return m_PU_POST_INSPECTION_SURVEY_REQUIRED; }
		}

		public bool PU_POST_INSPECTION_SURVEY_REQUIREDIsNull
		{
			set { m_PU_POST_INSPECTION_SURVEY_REQUIREDIsNull = value; }
			get { return m_PU_POST_INSPECTION_SURVEY_REQUIREDIsNull; }
		}
		#endregion
		

		#region REASON_CODES

		/// <summary>
		/// Replaces the array reference and does not copy it, so changes the caller makes to the
		/// array show up here.
		/// </summary>
		public MBLSurveyTemplateReasonCode[] REASON_CODES
		{
			set { m_REASON_CODES = value; }
			get { return m_REASON_CODES; }
		}
		#endregion

		/// <summary>
		/// Returns a fixed type label that does not follow the runtime type of a subclass.
		/// </summary>
		public override string TypeName
		{
			get { return "MBLStopSurveyDoc"; }
		}

		public override string Version
		{
			get { return "1.1.0.0"; }
		}
		#endregion

		#region Methods

		#region Deserialization methods

		/// <summary>
		/// Reads one length-prefixed object written by Serialize(BinaryWriter), starting a new
		/// context so IDs from earlier calls are not shared.
		/// </summary>
		public void Deserialize(BinaryReader info)
		{
			int objMemBlockSize = info.ReadInt32();

			MemoryStream reader0 = new MemoryStream(info.ReadBytes(objMemBlockSize));
			BinaryReader reader = new BinaryReader(reader0, new UTF8Encoding(false, true));
			// The first four bytes of the block are the object ID given by the writer's context.
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);

			DeserializeValues(reader, serializationContext);
		}

		/// <summary>
		/// Reads one object within a shared context; if the ID is already known, the earlier
		/// instance is returned, which is how repeated references come back as one object.
		/// </summary>
		public static MBLStopSurveyDoc Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int objMemBlockSize = info.ReadInt32();

			MemoryStream reader0 = new MemoryStream(info.ReadBytes(objMemBlockSize));
			// The parameter is reassigned to a reader over the block, so all later reads stay
			// inside this object's bytes while the caller's reader has already moved past the
			// whole block.
			info = new BinaryReader(reader0, new UTF8Encoding(false, true));
			uint objectId = info.ReadUInt32();
			// A back-reference block written by Serialize holds only the ID, so here nothing else
			// needs to be read.
			object returnObject = serializationContext.GetObjectById(objectId);
			if (returnObject != null)
				return (MBLStopSurveyDoc)returnObject;
			MBLStopSurveyDoc retVal = new MBLStopSurveyDoc();
			// The new instance is registered under its ID before DeserializeValues runs, so nested
			// reason codes that refer back to it get this instance.
			serializationContext.AddObject(objectId, retVal);
			retVal.DeserializeValues(info, serializationContext);
			return retVal;
		}

		/// <summary>
		/// Expects the reader to sit just after the object ID: first the length-prefixed field
		/// block, then the reason code count and items in the enclosing stream.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			// All fields are reset first so that values missing from an older layout keep their
			// defaults instead of old data.
			m_STOP_DETAIL_INSTANCE_ID = Int32.MinValue;
			m_DELV_PRE_INSPECTION_SURVEY_TEMPLATE_ID = Int32.MinValue;
			m_DELV_PRE_INSPECTION_SURVEY_TEMPLATE_IDIsNull = true;
			m_DELV_POST_INSPECTION_SURVEY_TEMPLATE_ID = Int32.MinValue;
			m_DELV_POST_INSPECTION_SURVEY_TEMPLATE_IDIsNull = true;
			m_CONSIGNEE_SURVEY_TEMPLATE_ID = Int32.MinValue;
			m_CONSIGNEE_SURVEY_TEMPLATE_IDIsNull = true;
			m_PU_PRE_INSPECTION_SURVEY_TEMPLATE_ID = Int32.MinValue;
			m_PU_PRE_INSPECTION_SURVEY_TEMPLATE_IDIsNull = true;
			m_PU_POST_INSPECTION_SURVEY_TEMPLATE_ID = Int32.MinValue;
			m_PU_POST_INSPECTION_SURVEY_TEMPLATE_IDIsNull = true;
			m_CONSIGNOR_SURVEY_TEMPLATE_ID = Int32.MinValue;
			m_CONSIGNOR_SURVEY_TEMPLATE_IDIsNull = true;
			m_CONSIGNEE_SURVEY_REQUIRED = false;
			m_CONSIGNEE_SURVEY_REQUIREDIsNull = true;
			m_CONSIGNOR_SURVEY_REQUIRED = false;
			m_CONSIGNOR_SURVEY_REQUIREDIsNull = true;
			m_DELV_PRE_INSPECTION_SURVEY_REQUIRED = false;
			m_DELV_PRE_INSPECTION_SURVEY_REQUIREDIsNull = true;
			m_DELV_POST_INSPECTION_SURVEY_REQUIRED = false;
			m_DELV_POST_INSPECTION_SURVEY_REQUIREDIsNull = true;
			m_PU_PRE_INSPECTION_SURVEY_REQUIRED = false;
			m_PU_PRE_INSPECTION_SURVEY_REQUIREDIsNull = true;
			m_PU_POST_INSPECTION_SURVEY_REQUIRED = false;
			m_PU_POST_INSPECTION_SURVEY_REQUIREDIsNull = true;
			m_REASON_CODES = null;
			// The field block carries its own length so that a reader can isolate it whatever
			// version wrote it.
			int objMemBlockSize = reader.ReadInt32();

			MemoryStream reader0 = new MemoryStream(reader.ReadBytes(objMemBlockSize));
			BinaryReader info = new BinaryReader(reader0, new UTF8Encoding(false, true));
			// BinaryReader.ReadString reads a length-prefixed UTF-8 string, matching
			// BinaryWriter.Write(string) in Serialize.
			string version = info.ReadString();
			if (version == "1.0.0.0")
			{
				m_STOP_DETAIL_INSTANCE_ID = info.ReadInt32();
				m_DELV_PRE_INSPECTION_SURVEY_TEMPLATE_ID = info.ReadInt32();
				m_DELV_PRE_INSPECTION_SURVEY_TEMPLATE_IDIsNull = info.ReadBoolean();
				m_DELV_POST_INSPECTION_SURVEY_TEMPLATE_ID = info.ReadInt32();
				m_DELV_POST_INSPECTION_SURVEY_TEMPLATE_IDIsNull = info.ReadBoolean();
				m_CONSIGNEE_SURVEY_TEMPLATE_ID = info.ReadInt32();
				m_CONSIGNEE_SURVEY_TEMPLATE_IDIsNull = info.ReadBoolean();
				m_PU_PRE_INSPECTION_SURVEY_TEMPLATE_ID = info.ReadInt32();
				m_PU_PRE_INSPECTION_SURVEY_TEMPLATE_IDIsNull = info.ReadBoolean();
				m_PU_POST_INSPECTION_SURVEY_TEMPLATE_ID = info.ReadInt32();
				m_PU_POST_INSPECTION_SURVEY_TEMPLATE_IDIsNull = info.ReadBoolean();
				m_CONSIGNOR_SURVEY_TEMPLATE_ID = info.ReadInt32();
				m_CONSIGNOR_SURVEY_TEMPLATE_IDIsNull = info.ReadBoolean();
			}
			else
			{
				// The full layout must be read in exactly the order Serialize writes it, so any
				// field added to one method has to be added to the other at the same position.
				m_STOP_DETAIL_INSTANCE_ID = info.ReadInt32();
				m_DELV_PRE_INSPECTION_SURVEY_TEMPLATE_ID = info.ReadInt32();
				m_DELV_PRE_INSPECTION_SURVEY_TEMPLATE_IDIsNull = info.ReadBoolean();
				m_DELV_POST_INSPECTION_SURVEY_TEMPLATE_ID = info.ReadInt32();
				m_DELV_POST_INSPECTION_SURVEY_TEMPLATE_IDIsNull = info.ReadBoolean();
				m_CONSIGNEE_SURVEY_TEMPLATE_ID = info.ReadInt32();
				m_CONSIGNEE_SURVEY_TEMPLATE_IDIsNull = info.ReadBoolean();
				m_PU_PRE_INSPECTION_SURVEY_TEMPLATE_ID = info.ReadInt32();
				m_PU_PRE_INSPECTION_SURVEY_TEMPLATE_IDIsNull = info.ReadBoolean();
				m_PU_POST_INSPECTION_SURVEY_TEMPLATE_ID = info.ReadInt32();
				m_PU_POST_INSPECTION_SURVEY_TEMPLATE_IDIsNull = info.ReadBoolean();
				m_CONSIGNOR_SURVEY_TEMPLATE_ID = info.ReadInt32();
				m_CONSIGNOR_SURVEY_TEMPLATE_IDIsNull = info.ReadBoolean();
				// The six required flags follow the template IDs, each written as a value byte and
				// then its IsNull byte.
				m_CONSIGNEE_SURVEY_REQUIRED = info.ReadBoolean();
				m_CONSIGNEE_SURVEY_REQUIREDIsNull = info.ReadBoolean();
				m_CONSIGNOR_SURVEY_REQUIRED = info.ReadBoolean();
				m_CONSIGNOR_SURVEY_REQUIREDIsNull = info.ReadBoolean();
				m_DELV_PRE_INSPECTION_SURVEY_REQUIRED = info.ReadBoolean();
				m_DELV_PRE_INSPECTION_SURVEY_REQUIREDIsNull = info.ReadBoolean();
				m_DELV_POST_INSPECTION_SURVEY_REQUIRED = info.ReadBoolean();
				m_DELV_POST_INSPECTION_SURVEY_REQUIREDIsNull = info.ReadBoolean();
				m_PU_PRE_INSPECTION_SURVEY_REQUIRED = info.ReadBoolean();
				m_PU_PRE_INSPECTION_SURVEY_REQUIREDIsNull = info.ReadBoolean();
				m_PU_POST_INSPECTION_SURVEY_REQUIRED = info.ReadBoolean();
				m_PU_POST_INSPECTION_SURVEY_REQUIREDIsNull = info.ReadBoolean();
				int count;
				// The count is read from the enclosing reader, not from the field block, because
				// Serialize writes reason codes after that block; a negative count means null, and
				// 0 gives an empty array.
				if (((count = reader.ReadInt32())) >= 0)
				{
					m_REASON_CODES = new MBLSurveyTemplateReasonCode[count];
					for (int i = 0; i < count; i++)
					{
						// Each reason code reads from the same enclosing reader and context, so
						// one shared with this document or another reason code comes back as one
						// instance.
						m_REASON_CODES[i] = MBLSurveyTemplateReasonCode.Deserialize(reader, serializationContext);
					}
				}
				else m_REASON_CODES = null;
			}
		}
		#endregion

		#region Serialization methods

		/// <summary>
		/// Serializes with a new context into memory and stores the bytes, outer length prefix
		/// included, under "data" for the SerializationInfo constructor.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", ms.ToArray(), typeof(byte[]));
		}

		/// <summary>
		/// Writes the object with a new context, so reason codes shared with other top-level
		/// objects are written again in full for each call.
		/// </summary>
		public void Serialize(BinaryWriter info)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			// BinaryWriter.Write(byte[]) writes raw bytes with no extra prefix; the length
			// Deserialize(BinaryReader) expects is already the first four bytes of this array.
			info.Write(ms.ToArray());
		}

		/// <summary>
		/// Writes the object as a length-prefixed block, which Deserialize reads back; an object
		/// already in the context is written as its ID only.
		/// </summary>
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			uint? existingObjectId = serializationContext.GetObjectId(this);
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true));
			// A back-reference block is 8 bytes in all: a length of 4, then the 4-byte ID.
			if (existingObjectId.HasValue)
			{
				writer.Write(existingObjectId.Value);
				writer.Flush();
				byte[] bytes1 = ms.ToArray();
				info.Write(bytes1.Length);
				info.Write(bytes1, 0, bytes1.Length);
				return;
			}
			// The object is registered before the reason codes are written, so a reason code that
			// reaches this object again writes only its ID.
			serializationContext.AddObject(serializationContext.ObjectIndex, this);
			// The post-increment writes the current index and moves it on; for example, an index
			// of 5 writes 5 here and leaves 6 for the next new object, such as the first reason
			// code.
			writer.Write(serializationContext.ObjectIndex++);
			MemoryStream mb = new MemoryStream();
			BinaryWriter blockWriter = new BinaryWriter(mb, new UTF8Encoding(false, true));
			// The version string goes first so the reader can pick a layout before it reads any
			// field.
			blockWriter.Write(Version);
			blockWriter.Write(m_STOP_DETAIL_INSTANCE_ID);
			blockWriter.Write(m_DELV_PRE_INSPECTION_SURVEY_TEMPLATE_ID);
			blockWriter.Write(m_DELV_PRE_INSPECTION_SURVEY_TEMPLATE_IDIsNull);
			blockWriter.Write(m_DELV_POST_INSPECTION_SURVEY_TEMPLATE_ID);
			blockWriter.Write(m_DELV_POST_INSPECTION_SURVEY_TEMPLATE_IDIsNull);
			blockWriter.Write(m_CONSIGNEE_SURVEY_TEMPLATE_ID);
			blockWriter.Write(m_CONSIGNEE_SURVEY_TEMPLATE_IDIsNull);
			blockWriter.Write(m_PU_PRE_INSPECTION_SURVEY_TEMPLATE_ID);
			blockWriter.Write(m_PU_PRE_INSPECTION_SURVEY_TEMPLATE_IDIsNull);
			blockWriter.Write(m_PU_POST_INSPECTION_SURVEY_TEMPLATE_ID);
			blockWriter.Write(m_PU_POST_INSPECTION_SURVEY_TEMPLATE_IDIsNull);
			blockWriter.Write(m_CONSIGNOR_SURVEY_TEMPLATE_ID);
			blockWriter.Write(m_CONSIGNOR_SURVEY_TEMPLATE_IDIsNull);
			blockWriter.Write(m_CONSIGNEE_SURVEY_REQUIRED);
			blockWriter.Write(m_CONSIGNEE_SURVEY_REQUIREDIsNull);
			blockWriter.Write(m_CONSIGNOR_SURVEY_REQUIRED);
			blockWriter.Write(m_CONSIGNOR_SURVEY_REQUIREDIsNull);
			blockWriter.Write(m_DELV_PRE_INSPECTION_SURVEY_REQUIRED);
			blockWriter.Write(m_DELV_PRE_INSPECTION_SURVEY_REQUIREDIsNull);
			blockWriter.Write(m_DELV_POST_INSPECTION_SURVEY_REQUIRED);
			blockWriter.Write(m_DELV_POST_INSPECTION_SURVEY_REQUIREDIsNull);
			blockWriter.Write(m_PU_PRE_INSPECTION_SURVEY_REQUIRED);
			blockWriter.Write(m_PU_PRE_INSPECTION_SURVEY_REQUIREDIsNull);
			blockWriter.Write(m_PU_POST_INSPECTION_SURVEY_REQUIRED);
			blockWriter.Write(m_PU_POST_INSPECTION_SURVEY_REQUIREDIsNull);
			blockWriter.Flush();
			byte[] blockBytes = mb.ToArray();
			int memoryBlockSize = blockBytes.Length;
			writer.Write(memoryBlockSize);
			writer.Write(blockBytes, 0, blockBytes.Length);
			// The reason codes go outside the field block but inside this object's outer block,
			// which is why DeserializeValues reads them from the enclosing reader.
			if (m_REASON_CODES != null)
			{
				writer.Write(REASON_CODES.Length);
				for (int i = 0; i < m_REASON_CODES.Length; i++)
					m_REASON_CODES[i].Serialize(writer, serializationContext);
			}
			else
			{
				// A count of -1 stands for a null array; for example, with no reason codes the
				// outer block is 4 ID + 4 size + 54 + 4 count = 66 bytes, written after its own
				// 4-byte length.
				writer.Write(-1);
			}
			writer.Flush();
			byte[] bytes2 = ms.ToArray();
			// The outer length lets a reader load the whole object, reason codes included, into
			// its own stream before it parses anything.
			info.Write(bytes2.Length);
			info.Write(bytes2, 0, bytes2.Length);
		}
		#endregion

		/// <summary>
		/// Lists the version and every value but none of the IsNull flags, so an unset ID shows as
		/// Int32.MinValue and an unset flag as False.
		/// </summary>
		public override string ToString()
		{
			string retVal = base.ToString() + "\n";
			retVal += "version = " + Version + "\n";
			retVal += "m_STOP_DETAIL_INSTANCE_ID = " + m_STOP_DETAIL_INSTANCE_ID + "\n";
			retVal += "m_DELV_PRE_INSPECTION_SURVEY_TEMPLATE_ID = " + m_DELV_PRE_INSPECTION_SURVEY_TEMPLATE_ID + "\n";
			retVal += "m_DELV_POST_INSPECTION_SURVEY_TEMPLATE_ID = " + m_DELV_POST_INSPECTION_SURVEY_TEMPLATE_ID + "\n";
			retVal += "m_CONSIGNEE_SURVEY_TEMPLATE_ID = " + m_CONSIGNEE_SURVEY_TEMPLATE_ID + "\n";
			retVal += "m_PU_PRE_INSPECTION_SURVEY_TEMPLATE_ID = " + m_PU_PRE_INSPECTION_SURVEY_TEMPLATE_ID + "\n";
			retVal += "m_PU_POST_INSPECTION_SURVEY_TEMPLATE_ID = " + m_PU_POST_INSPECTION_SURVEY_TEMPLATE_ID + "\n";
			retVal += "m_CONSIGNOR_SURVEY_TEMPLATE_ID = " + m_CONSIGNOR_SURVEY_TEMPLATE_ID + "\n";
			retVal += "m_CONSIGNEE_SURVEY_REQUIRED = " + m_CONSIGNEE_SURVEY_REQUIRED + "\n";
			retVal += "m_CONSIGNOR_SURVEY_REQUIRED = " + m_CONSIGNOR_SURVEY_REQUIRED + "\n";
			retVal += "m_DELV_PRE_INSPECTION_SURVEY_REQUIRED = " + m_DELV_PRE_INSPECTION_SURVEY_REQUIRED + "\n";
			retVal += "m_DELV_POST_INSPECTION_SURVEY_REQUIRED = " + m_DELV_POST_INSPECTION_SURVEY_REQUIRED + "\n";
			retVal += "m_PU_PRE_INSPECTION_SURVEY_REQUIRED = " + m_PU_PRE_INSPECTION_SURVEY_REQUIRED + "\n";
			retVal += "m_PU_POST_INSPECTION_SURVEY_REQUIRED = " + m_PU_POST_INSPECTION_SURVEY_REQUIRED + "\n";
			// Reason codes are appended with their own ToString and no separator, and a null array
			// adds nothing.
			if (m_REASON_CODES != null)
				foreach (MBLSurveyTemplateReasonCode detail in m_REASON_CODES)
					retVal += detail;
			return retVal;
		}

		/// <summary>
		/// Checks nothing on this object's own fields; it only passes validation to each reason
		/// code, and does nothing when the array is null.
		/// </summary>
		public override void Validate()
		{
			if (m_REASON_CODES != null)
				foreach (MBLSurveyTemplateReasonCode detail in m_REASON_CODES)
					detail.Validate();
		}



		#endregion
	}
}
