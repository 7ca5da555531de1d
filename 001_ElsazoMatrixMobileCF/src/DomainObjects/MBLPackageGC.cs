/*
 * Holds a set of integer ids, a nullable quantity, two optional strings and two timestamps, and
 * converts them to and from a length-framed binary record. Integer fields start at Int32.MinValue
 * and dates at DateTime.MinValue; the quantity and both strings also carry IsNull flags. The
 * three-argument Serialize writes an outer length and an object id, plus a values block for an
 * instance not yet seen in the context. DeserializeValues must read the fields in exactly the
 * order that block writes them. Validate checks the two string length limits.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using Elsazo.CF;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	#region Summary

	/// <summary>
	/// MBLPackageGC
	/// 
	/// </summary>

	#endregion
	[Serializable]
    public class MBLPackageGC : DomainObject, ISerializable, IBinarySerializable
	{
		/// <summary>
		/// Each Int32 field is set to Int32.MinValue by both constructors and at the start of
		/// DeserializeValues, marking it as not set.
		/// </summary>
		private Int32 m_GOODS_CONDITION_ID;
		private Int32 m_GOODS_CONDITION_GROUP_ID;
		private Int32 m_DISCREPANCY_TYPE_ID;
		private Int32 m_DISCREPANCY_STATUS_CODE_ID;
		private Int32 m_DISCREPANCY_QUANTITY;
		/// <summary>
		/// An int has no null, so this flag stands beside the quantity. The DISCREPANCY_QUANTITY
		/// setter clears it, but setting the flag back to true leaves the number in place.
		/// </summary>
		private bool   m_DISCREPANCY_QUANTITYIsNull;
		private String m_REFERENCE_NUMBER;
		/// <summary>
		/// The string setters keep these flags in step, but the flags have setters of their own, so
		/// flag and string can disagree; both are serialized separately.
		/// </summary>
		private Boolean   m_REFERENCE_NUMBERIsNull;
		private String m_COMMENTS;
		private Boolean   m_COMMENTSIsNull;
		private DateTime m_REVISION_DATETIME;
		private DateTime m_CREATION_DATETIME;
		private Int32 m_PROCESS_STATE_TYPE_ID;
		private Int32 m_EM_SHIPMENT_PACKAGE_ID;
		private Int32 m_EM_SHIPMENT_ID;

		
		//serialization constructor
		public MBLPackageGC ()
		{
			m_GOODS_CONDITION_ID = Int32.MinValue;
			m_GOODS_CONDITION_GROUP_ID = Int32.MinValue;
			m_DISCREPANCY_TYPE_ID = Int32.MinValue;
			m_DISCREPANCY_STATUS_CODE_ID = Int32.MinValue;
			m_DISCREPANCY_QUANTITY = Int32.MinValue;
			m_DISCREPANCY_QUANTITYIsNull = true;
			m_REFERENCE_NUMBER = null;
			m_REFERENCE_NUMBERIsNull = true;
			m_COMMENTS = null;
			m_COMMENTSIsNull = true;
			m_REVISION_DATETIME = DateTime.MinValue;
			m_CREATION_DATETIME = DateTime.MinValue;
			m_PROCESS_STATE_TYPE_ID = Int32.MinValue;
			m_EM_SHIPMENT_PACKAGE_ID = Int32.MinValue;
			m_EM_SHIPMENT_ID = Int32.MinValue;
		}



		/// <summary>
		/// Reads back the bytes GetObjectData stored under "data". It strips the outer length
		/// frame, registers this instance under the id it reads in a fresh context, then reads the
		/// fields.
		/// </summary>
		public MBLPackageGC (PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			m_GOODS_CONDITION_ID = Int32.MinValue;
			m_GOODS_CONDITION_GROUP_ID = Int32.MinValue;
			m_DISCREPANCY_TYPE_ID = Int32.MinValue;
			m_DISCREPANCY_STATUS_CODE_ID = Int32.MinValue;
			m_DISCREPANCY_QUANTITY = Int32.MinValue;
			m_DISCREPANCY_QUANTITYIsNull = true;
			m_REFERENCE_NUMBER = null;
			m_REFERENCE_NUMBERIsNull = true;
			m_COMMENTS = null;
			m_COMMENTSIsNull = true;
			m_REVISION_DATETIME = DateTime.MinValue;
			m_CREATION_DATETIME = DateTime.MinValue;
			m_PROCESS_STATE_TYPE_ID = Int32.MinValue;
			m_EM_SHIPMENT_PACKAGE_ID = Int32.MinValue;
			m_EM_SHIPMENT_ID = Int32.MinValue;
			byte[] data = (byte[]) info.GetValue("data", typeof(byte[]));
			MemoryStream stream = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(stream, new UTF8Encoding(false, true));

			Int32 dataSize = reader.ReadInt32();
			stream = new MemoryStream(reader.ReadBytes(dataSize));
			// UTF-8 without a byte order mark that throws on invalid bytes, matching every writer
			// here, so the strings round-trip.
			reader = new BinaryReader(stream, new UTF8Encoding(false, true));

			UInt32 objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			DeserializeValues(reader, serializationContext);
		}

		public Int32 GOODS_CONDITION_ID
		{
			get
			{
				return  m_GOODS_CONDITION_ID;
			}
			set
			{
				m_GOODS_CONDITION_ID = value;
			}
		}
		public Int32 GOODS_CONDITION_GROUP_ID
		{
			get
			{
				return  m_GOODS_CONDITION_GROUP_ID;
			}
			set
			{
				m_GOODS_CONDITION_GROUP_ID = value;
			}
		}
		public Int32 DISCREPANCY_TYPE_ID
		{
			get
			{
				return  m_DISCREPANCY_TYPE_ID;
			}
			set
			{
				m_DISCREPANCY_TYPE_ID = value;
			}
		}
		public Int32 DISCREPANCY_STATUS_CODE_ID
		{
			get
			{
				return  m_DISCREPANCY_STATUS_CODE_ID;
			}
			set
			{
				m_DISCREPANCY_STATUS_CODE_ID = value;
			}
		}
		public Int32 DISCREPANCY_QUANTITY
		{
			get
			{
				return  m_DISCREPANCY_QUANTITY;
			}
			set
			{
				m_DISCREPANCY_QUANTITY = value;
				m_DISCREPANCY_QUANTITYIsNull = false;
			}
		}
		public bool DISCREPANCY_QUANTITYIsNull
		{
			get
			{
				return m_DISCREPANCY_QUANTITYIsNull;
			}
			set
			{
				m_DISCREPANCY_QUANTITYIsNull = value;
			}
		}
		public String REFERENCE_NUMBER
		{
			get
			{
				return  m_REFERENCE_NUMBER;
			}
			set
			{
				m_REFERENCE_NUMBER = value;
				// Assigning null sets the flag and any other value clears it; an empty string
				// counts as a value.
				if (value == null)
				{
					m_REFERENCE_NUMBERIsNull = true;
				}
				else
				{
					m_REFERENCE_NUMBERIsNull = false;
				}
			}
		}
		public Boolean REFERENCE_NUMBERIsNull
		{
			get
			{
				return  m_REFERENCE_NUMBERIsNull;
			}
			set
			{
				m_REFERENCE_NUMBERIsNull = value;
			}
		}
		public String COMMENTS
		{
			get
			{
				return  m_COMMENTS;
			}
			set
			{
				m_COMMENTS = value;
				if (value == null)
				{
					m_COMMENTSIsNull = true;
				}
				else
				{
					m_COMMENTSIsNull = false;
				}
			}
		}
		public Boolean COMMENTSIsNull
		{
			get
			{
				return  m_COMMENTSIsNull;
			}
			set
			{
				m_COMMENTSIsNull = value;
			}
		}
		public DateTime REVISION_DATETIME
		{
			get
			{
				return  m_REVISION_DATETIME;
			}
			set
			{
				m_REVISION_DATETIME = value;
			}
		}
		public DateTime CREATION_DATETIME
		{
			get
			{
				return  m_CREATION_DATETIME;
			}
			set
			{
				m_CREATION_DATETIME = value;
			}
		}
		public Int32 PROCESS_STATE_TYPE_ID
		{
			get
			{
				return  m_PROCESS_STATE_TYPE_ID;
			}
			set
			{
				m_PROCESS_STATE_TYPE_ID = value;
			}
		}
		public Int32 EM_SHIPMENT_PACKAGE_ID
		{
			get
			{
				return  m_EM_SHIPMENT_PACKAGE_ID;
			}
			set
			{
				m_EM_SHIPMENT_PACKAGE_ID = value;
			}
		}
		public Int32 EM_SHIPMENT_ID
		{
			get
			{
				return  m_EM_SHIPMENT_ID;
			}
			set
			{
				m_EM_SHIPMENT_ID = value;
			}
		}

		public override String TypeName
		{
			get
			{
				return "MBLPackageGC";
			}
		}

		public override String Version
		{
			get
			{
				return "1.0.0.0";
			}
		}
		
		/// <summary>
		/// Fills this instance from one full record as written by Serialize, using a new context,
		/// so ids are never shared with other calls.
		/// </summary>
		public void Deserialize(BinaryReader info)
		{
			Int32 dataSize = info.ReadInt32();
			MemoryStream stream = new MemoryStream(info.ReadBytes(dataSize));
			BinaryReader reader = new BinaryReader(stream, new UTF8Encoding(false, true));

			UInt32 objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			DeserializeValues(reader, serializationContext);
		}
		
		public static MBLPackageGC Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			Int32 dataSize = info.ReadInt32();
			MemoryStream stream = new MemoryStream(info.ReadBytes(dataSize));
			info = new BinaryReader(stream, new UTF8Encoding(false, true));

			UInt32 objectId = info.ReadUInt32();

			object alreadyDeserializedObject = serializationContext.GetObjectById(objectId);

			// A known id means the record holds only the id, so the earlier instance is returned
			// and no values block is read.
			if (alreadyDeserializedObject != null)
			{
				return (MBLPackageGC) alreadyDeserializedObject;
			}

			MBLPackageGC objectToDeserializeTo = new MBLPackageGC();
			// Registering before the values are read lets a later reference to the same id resolve
			// to this instance.
			serializationContext.AddObject(objectId, objectToDeserializeTo);

			objectToDeserializeTo.DeserializeValues(info, serializationContext);

			return objectToDeserializeTo;
		}
		
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_GOODS_CONDITION_ID = Int32.MinValue;
			m_GOODS_CONDITION_GROUP_ID = Int32.MinValue;
			m_DISCREPANCY_TYPE_ID = Int32.MinValue;
			m_DISCREPANCY_STATUS_CODE_ID = Int32.MinValue;
			m_DISCREPANCY_QUANTITY = Int32.MinValue;
			m_DISCREPANCY_QUANTITYIsNull = true;
			m_REFERENCE_NUMBER = null;
			m_REFERENCE_NUMBERIsNull = true;
			m_COMMENTS = null;
			m_COMMENTSIsNull = true;
			m_REVISION_DATETIME = DateTime.MinValue;
			m_CREATION_DATETIME = DateTime.MinValue;
			m_PROCESS_STATE_TYPE_ID = Int32.MinValue;
			m_EM_SHIPMENT_PACKAGE_ID = Int32.MinValue;
			m_EM_SHIPMENT_ID = Int32.MinValue;
			Int32 dataSize = reader.ReadInt32();
			// The values block is copied into its own stream, so reads cannot run on into the next
			// record.
			MemoryStream stream = new MemoryStream(reader.ReadBytes(dataSize));
			BinaryReader dataReader = new BinaryReader(stream, new UTF8Encoding(false, true));

			// The Version string is read to move past it; the fields below are read the same way
			// whatever it holds.
			String serializedVersion = dataReader.ReadString();

			Boolean isNull;

			m_GOODS_CONDITION_ID = dataReader.ReadInt32();
			m_GOODS_CONDITION_GROUP_ID = dataReader.ReadInt32();
			m_DISCREPANCY_TYPE_ID = dataReader.ReadInt32();
			m_DISCREPANCY_STATUS_CODE_ID = dataReader.ReadInt32();
			m_DISCREPANCY_QUANTITY = dataReader.ReadInt32();
			m_DISCREPANCY_QUANTITYIsNull = dataReader.ReadBoolean();
			// Each string is preceded by a marker that is true when the string is null, and the
			// marker decides whether a string follows. The separate IsNull flag comes after the
			// string.
			isNull = dataReader.ReadBoolean();
			m_REFERENCE_NUMBER = ((!isNull) ? dataReader.ReadString() : null);
			m_REFERENCE_NUMBERIsNull = dataReader.ReadBoolean();
			isNull = dataReader.ReadBoolean();
			m_COMMENTS = ((!isNull) ? dataReader.ReadString() : null);
			m_COMMENTSIsNull = dataReader.ReadBoolean();
			// Dates travel as raw ticks. new DateTime(ticks) yields Kind Unspecified, so a UTC or
			// local marking is not kept, and DateTime.MinValue travels as 0.
			m_REVISION_DATETIME = new DateTime(dataReader.ReadInt64());
			m_CREATION_DATETIME = new DateTime(dataReader.ReadInt64());
			m_PROCESS_STATE_TYPE_ID = dataReader.ReadInt32();
			m_EM_SHIPMENT_PACKAGE_ID = dataReader.ReadInt32();
			m_EM_SHIPMENT_ID = dataReader.ReadInt32();
			

			dataReader = reader;
		}
		
		/// <summary>
		/// Stores one full record under "data", the layout the SerializationInfo constructor reads
		/// back.
		/// </summary>
		public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true));
			
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();

			info.AddValue("data", stream.ToArray(), typeof(byte[]));
		}
		
		/// <summary>
		/// BinaryWriter.Write(byte[]) adds no length prefix, so the output is exactly one record
		/// from the three-argument Serialize under a fresh context.
		/// </summary>
		public void Serialize(BinaryWriter info)
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true));

			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.Write(stream.ToArray());
		}
		
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			UInt32? objectId;
			byte[] data;
			objectId = serializationContext.GetObjectId(this);
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true));
			
			// An instance already written in this context is emitted as its id alone, still inside
			// the outer length frame (length 4).
			if (objectId != null)
			{
				writer.Write(objectId.Value);
				writer.Flush();
				data = stream.ToArray();
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
			}
			else
			{
				// The id is registered and written before the post-increment moves ObjectIndex on.
				// With ObjectIndex at 4, this instance gets 4 and the next new object gets 5.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				writer.Write(serializationContext.ObjectIndex++);
		
				MemoryStream serializedValues = new MemoryStream();
				BinaryWriter serializedValueWriter = new BinaryWriter(serializedValues, new UTF8Encoding(false, true));
				// The write order from here down is the wire format and must stay in step with
				// DeserializeValues. Adding, removing or reordering a field on one side alone
				// shifts every later read.
				serializedValueWriter.Write(Version);
				serializedValueWriter.Write(m_GOODS_CONDITION_ID);
				serializedValueWriter.Write(m_GOODS_CONDITION_GROUP_ID);
				serializedValueWriter.Write(m_DISCREPANCY_TYPE_ID);
				serializedValueWriter.Write(m_DISCREPANCY_STATUS_CODE_ID);
				serializedValueWriter.Write(m_DISCREPANCY_QUANTITY);
				serializedValueWriter.Write(m_DISCREPANCY_QUANTITYIsNull);
				// A null REFERENCE_NUMBER costs one marker byte and no string. "AB" costs the
				// false marker, a one-byte length prefix of 2, and two bytes of text.
				serializedValueWriter.Write(m_REFERENCE_NUMBER == null);
				if (m_REFERENCE_NUMBER != null)
				{
					serializedValueWriter.Write(m_REFERENCE_NUMBER);
				}
				serializedValueWriter.Write(m_REFERENCE_NUMBERIsNull);
				serializedValueWriter.Write(m_COMMENTS == null);
				if (m_COMMENTS != null)
				{
					serializedValueWriter.Write(m_COMMENTS);
				}
				serializedValueWriter.Write(m_COMMENTSIsNull);
				// Only Ticks is written, so the DateTime Kind is lost on the way back.
				serializedValueWriter.Write(m_REVISION_DATETIME.Ticks);
				serializedValueWriter.Write(m_CREATION_DATETIME.Ticks);
				serializedValueWriter.Write(m_PROCESS_STATE_TYPE_ID);
				serializedValueWriter.Write(m_EM_SHIPMENT_PACKAGE_ID);
				serializedValueWriter.Write(m_EM_SHIPMENT_ID);
				serializedValueWriter.Flush();
				byte[] serializedValueData = serializedValues.ToArray();
				Int32 serializedValueLength = serializedValueData.Length;
				writer.Write(serializedValueLength);
				writer.Write(serializedValueData, 0, serializedValueData.Length);
				writer.Flush();
				data = stream.ToArray();
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
			}
		}

		/// <summary>
		/// The IsNull flags are not printed, so an unset quantity shows as -2147483648.
		/// </summary>
		public override String ToString()
		{
			String outStr = base.ToString() + "\n";
			outStr += "version = " + Version + "\n";
			outStr += "m_GOODS_CONDITION_ID = " + m_GOODS_CONDITION_ID + "\n";
			outStr += "m_GOODS_CONDITION_GROUP_ID = " + m_GOODS_CONDITION_GROUP_ID + "\n";
			outStr += "m_DISCREPANCY_TYPE_ID = " + m_DISCREPANCY_TYPE_ID + "\n";
			outStr += "m_DISCREPANCY_STATUS_CODE_ID = " + m_DISCREPANCY_STATUS_CODE_ID + "\n";
			outStr += "m_DISCREPANCY_QUANTITY = " + m_DISCREPANCY_QUANTITY + "\n";
			outStr += "m_REFERENCE_NUMBER = " + m_REFERENCE_NUMBER + "\n";
			outStr += "m_COMMENTS = " + m_COMMENTS + "\n";
			outStr += "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n";
			outStr += "m_CREATION_DATETIME = " + m_CREATION_DATETIME + "\n";
			outStr += "m_PROCESS_STATE_TYPE_ID = " + m_PROCESS_STATE_TYPE_ID + "\n";
			outStr += "m_EM_SHIPMENT_PACKAGE_ID = " + m_EM_SHIPMENT_PACKAGE_ID + "\n";
			outStr += "m_EM_SHIPMENT_ID = " + m_EM_SHIPMENT_ID + "\n";
			return outStr;
		}	

		/// <summary>
		/// Limits count characters through String.Length: up to 30 for the reference number and 255
		/// for the comments, and a null string passes. A 31-character reference throws
		/// StringLengthException with limit 30 and length 31.
		/// </summary>
		public override void Validate()
		{
			if (m_REFERENCE_NUMBER != null && m_REFERENCE_NUMBER.Length > 30)
			{
				throw new StringLengthException(TypeName, Version, "m_REFERENCE_NUMBER", 30, m_REFERENCE_NUMBER.Length);
			}
			if (m_COMMENTS != null && m_COMMENTS.Length > 255)
			{
				throw new StringLengthException(TypeName, Version, "m_COMMENTS", 255, m_COMMENTS.Length);
			}
		}
	} // End of MBLPackageGC
}
