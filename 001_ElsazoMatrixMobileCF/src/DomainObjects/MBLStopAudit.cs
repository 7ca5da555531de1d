/*
 * Holds one stop-detail audit record and converts it to and from a nested, length-prefixed binary
 * format. Serialize(writer, context) is the core writer. An object the context already knows is
 * written as its id alone. A new object gets the next context index, followed by a block that
 * starts with the version string and then holds each field, with every string preceded by a null
 * flag. DeserializeValues reads that block in the same order, after the two Deserialize methods
 * and the ISerializable constructor have stripped the outer length and id, and Validate enforces
 * the string length limits.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using PELVAVIO.Common.CompactFramework;
using Elsazo.MatrixMobile.CF;
using Elsazo.MatrixMobile.CF.DomainObjects;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	[Serializable]
	public class MBLStopAudit : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		/// <summary>
		/// The Int32 fields start at Int32.MinValue rather than 0 in both constructors and again in
		/// DeserializeValues.
		/// </summary>
		private Int32 m_STOP_DETAIL_INSTANCE_ID;
		private String m_SOURCE ;
		private Int32 m_ACTION_ID;
		private Int32 m_CATEGORY_ID;
		private String m_DESCRIPTION ;
		/// <summary>
		/// The IsNull flags are separate fields. The string setters keep them in step, but the
		/// flags' own setters can change them independently, and Serialize writes both the flag and
		/// the string's own null marker.
		/// </summary>
		private Boolean m_DESCRIPTIONIsNull ;
		private String m_COMMENTS ;
		private Boolean m_COMMENTSIsNull ;
		
		public MBLStopAudit()
		: base()
		{
			m_STOP_DETAIL_INSTANCE_ID = Int32.MinValue;
			m_SOURCE = null;
			m_ACTION_ID = Int32.MinValue;
			m_CATEGORY_ID = Int32.MinValue;
			m_DESCRIPTION = null ;
			m_DESCRIPTIONIsNull = true;
			m_COMMENTS = null ;
			m_COMMENTSIsNull = true;
		}
		
		/// <summary>
		/// Serialization constructor
		/// </summary>
		/// <param name="info">stores the serialized information</param>
		/// <param name="context">streaming context</param>
		public MBLStopAudit(SerializationInfo info, StreamingContext context)
		{
			m_STOP_DETAIL_INSTANCE_ID = Int32.MinValue;
			m_SOURCE = null;
			m_ACTION_ID = Int32.MinValue;
			m_CATEGORY_ID = Int32.MinValue;
			m_DESCRIPTION = null ;
			m_DESCRIPTIONIsNull = true;
			m_COMMENTS = null ;
			m_COMMENTSIsNull = true;
			
			// Unpacks the byte array that GetObjectData stored as "data": first the outer Int32
			// length, then the UInt32 id, then the field block that DeserializeValues reads. The
			// context here is new and holds only this object.
			byte[] byteArray = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream ms = new MemoryStream(byteArray);
			BinaryReader reader = new BinaryReader(ms, new UTF8Encoding(false, true));
			Int32 cnt = reader.ReadInt32();
			ms = new MemoryStream(reader.ReadBytes(cnt));
			reader = new BinaryReader(ms, new UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			DeserializeValues(reader, serializationContext);
		}
		
		public Int32 STOP_DETAIL_INSTANCE_ID
		{
			get
			{
				return m_STOP_DETAIL_INSTANCE_ID;
			}
			set
			{
				m_STOP_DETAIL_INSTANCE_ID = value;
			}
		}
		
		
		
		
		public String SOURCE
		{
			get
			{
				return m_SOURCE;
			}
			set
			{
				m_SOURCE = value;
			}
		}
		
		
		
		
		public Int32 ACTION_ID
		{
			get
			{
				return m_ACTION_ID;
			}
			set
			{
				m_ACTION_ID = value;
			}
		}
		
		
		
		
		public Int32 CATEGORY_ID
		{
			get
			{
				return m_CATEGORY_ID;
			}
			set
			{
				m_CATEGORY_ID = value;
			}
		}
		
		
		
		
		public String DESCRIPTION
		{
			get
			{
				return m_DESCRIPTION ;
			}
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
		
		/// <summary>
		/// Setting this does not change DESCRIPTION, so the flag and the string can disagree. For
		/// example, DESCRIPTIONIsNull = true with DESCRIPTION "x" serializes both values unchanged.
		/// </summary>
		public Boolean DESCRIPTIONIsNull
		{
			get
			{
				return m_DESCRIPTIONIsNull ;
			}
			set
			{
				m_DESCRIPTIONIsNull = value;
			}
		}
		
		
		
		
		public String COMMENTS
		{
			get
			{
				return m_COMMENTS ;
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
				return m_COMMENTSIsNull ;
			}
			set
			{
				m_COMMENTSIsNull = value;
			}
		}
		
		public override string TypeName
		{
			get
			{
				return "MBLStopAudit";
			}
		}
		
		
		public override string Version
		{
			get
			{
				return "1.0.0.0";
			}
		}
		
		#region IBinarySerialize
		
		#region Serialization
		
		
		/// <summary>
		/// Lists field values only. The IsNull flags are left out, and a null string shows as empty
		/// text after the equals sign.
		/// </summary>
		public override string ToString()
		{
			string str = base.ToString() + "\n";
			
			
			str += "version = " + this.Version + "\n";
			
			str += "m_STOP_DETAIL_INSTANCE_ID = " + m_STOP_DETAIL_INSTANCE_ID + "\n";
			
			str += "m_SOURCE = " + m_SOURCE+ "\n";
			
			str += "m_ACTION_ID = " + m_ACTION_ID + "\n";
			
			str += "m_CATEGORY_ID = " + m_CATEGORY_ID + "\n";
			
			str += "m_DESCRIPTION = " + m_DESCRIPTION + "\n";
			
			str += "m_COMMENTS = " + m_COMMENTS + "\n";
			return str;
		}
		
		
		
		/// <summary>
		/// Null strings pass. The limits are 30 characters for SOURCE and 255 for DESCRIPTION and
		/// COMMENTS; a 31-character SOURCE throws StringLengthException carrying 30 and 31. The
		/// checks run in field order, so only the first violation is reported, and the integer
		/// fields are not checked.
		/// </summary>
		public override void Validate()
		{
			if (m_SOURCE  != null && m_SOURCE.Length > 30)
			{
				throw new StringLengthException(this.TypeName, this.Version, "m_SOURCE", 30, m_SOURCE .Length );
			}
			
			if (m_DESCRIPTION  != null && m_DESCRIPTION.Length > 255)
			{
				throw new StringLengthException(this.TypeName, this.Version, "m_DESCRIPTION", 255, m_DESCRIPTION .Length );
			}
			
			if (m_COMMENTS  != null && m_COMMENTS.Length > 255)
			{
				throw new StringLengthException(this.TypeName, this.Version, "m_COMMENTS", 255, m_COMMENTS .Length );
			}
		}
		
		
		
		/// <summary>
		/// Reads a single record with a new context, so no references are shared with other
		/// records. This object is registered under the id from the block before its fields are
		/// filled.
		/// </summary>
		public void Deserialize(System.IO.BinaryReader info)
		{
			Int32 cnt = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(cnt));
			BinaryReader reader = new BinaryReader(ms, new UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			DeserializeValues(reader, serializationContext);
		}
		
		/// <summary>
		/// Reads the whole length-prefixed block first, then returns any instance the shared
		/// context already holds for that id. Otherwise it registers a new object before filling
		/// it, so repeated ids resolve to one object.
		/// </summary>
		public static MBLStopAudit Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			Int32 cnt = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(cnt));
			info = new BinaryReader(ms, new UTF8Encoding(false, true));
			uint objectId = info.ReadUInt32();
			object o = serializationContext.GetObjectById(objectId);
			if (o != null)
			{
				return (MBLStopAudit)o;
			}
			MBLStopAudit obj = new MBLStopAudit();
			serializationContext.AddObject(objectId, obj);
			obj.DeserializeValues(info, serializationContext);
			return obj;
		}
		
		
		
		/// <summary>
		/// Fields are reset first, so if a read throws partway, the fields not yet reached hold
		/// defaults instead of earlier values. The read order must match Serialize exactly:
		/// version, STOP_DETAIL_INSTANCE_ID, SOURCE flag and text, ACTION_ID, CATEGORY_ID, then
		/// DESCRIPTION and COMMENTS, each as a null flag, optional text and IsNull flag.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_STOP_DETAIL_INSTANCE_ID = Int32.MinValue;
			m_SOURCE = null;
			m_ACTION_ID = Int32.MinValue;
			m_CATEGORY_ID = Int32.MinValue;
			m_DESCRIPTION = null ;
			m_DESCRIPTIONIsNull = true;
			m_COMMENTS = null ;
			m_COMMENTSIsNull = true;
			Int32 cnt = reader.ReadInt32();
			MemoryStream ms = new MemoryStream(reader.ReadBytes(cnt));
			BinaryReader info = new BinaryReader(ms, new UTF8Encoding(false, true));
			// Consumed to advance to the fields that follow.
			string version = info.ReadString();
			bool bIsNull = false;
			m_STOP_DETAIL_INSTANCE_ID = info.ReadInt32();
			// A true flag means the string was written as absent, and no string bytes follow.
			bIsNull = info.ReadBoolean() ;
			m_SOURCE = bIsNull ? null : info.ReadString();
			m_ACTION_ID = info.ReadInt32();
			m_CATEGORY_ID = info.ReadInt32();
			bIsNull = info.ReadBoolean() ;
			m_DESCRIPTION = bIsNull ? null : info.ReadString();
			m_DESCRIPTIONIsNull = info.ReadBoolean();
			bIsNull = info.ReadBoolean() ;
			m_COMMENTS = bIsNull ? null : info.ReadString();
			m_COMMENTSIsNull = info.ReadBoolean();
			info = reader;
		}
		
		
		/// <summary>
		/// Serialization method
		/// </summary>
		/// <param name="info">stores the serialized information</param>
		/// <param name="context">streaming context</param>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Stores the full serialized bytes, including the outer Int32 length, under the name
			// "data", which the serialization constructor reads back.
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true));
			this.Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", ms.ToArray(), typeof(byte[]));
		}
		
		/// <summary>
		/// Serializes with a fresh context into a buffer. The inner call already writes its own
		/// Int32 length, and Write(byte[]) copies the bytes with no extra prefix, so the result
		/// matches calling the two-argument overload directly.
		/// </summary>
		public void Serialize(System.IO.BinaryWriter info)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true));
			this.Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.Write(ms.ToArray());
		}
		
		public void Serialize(System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			// A known object is written as a back-reference: an outer length of 4 followed by only
			// its UInt32 id, with no field block.
			uint? objectId = serializationContext.GetObjectId(this);
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true));
			if (objectId.HasValue)
			{
				writer.Write(objectId.Value);
				writer.Flush();
				byte[] buffer = ms.ToArray();
				info.Write(buffer.Length);
				info.Write(buffer, 0, buffer.Length);
				return;
			}
			// A new object is registered under the current ObjectIndex, which is then
			// post-incremented so the next new object gets the following index. Registering first
			// means any later reference to this object in the same pass is written as an id.
			serializationContext.AddObject(serializationContext.ObjectIndex, this);
			writer.Write(serializationContext.ObjectIndex++);
			MemoryStream ms1 = new MemoryStream();
			BinaryWriter info1 = new BinaryWriter(ms1, new UTF8Encoding(false, true));
			info1.Write(this.Version);
			info1.Write(m_STOP_DETAIL_INSTANCE_ID);
			info1.Write(m_SOURCE == null);
			if (m_SOURCE != null)
			{
				info1.Write(m_SOURCE);
			}
			info1.Write(m_ACTION_ID);
			info1.Write(m_CATEGORY_ID);
			info1.Write(m_DESCRIPTION == null);
			if (m_DESCRIPTION != null)
			{
				info1.Write(m_DESCRIPTION);
			}
			info1.Write(m_DESCRIPTIONIsNull);
			info1.Write(m_COMMENTS == null);
			if (m_COMMENTS != null)
			{
				info1.Write(m_COMMENTS);
			}
			info1.Write(m_COMMENTSIsNull);
			info1.Flush();
			byte[] buffer1 = ms1.ToArray();
			// A new object is laid out as an Int32 outer length, the UInt32 id, an Int32
			// field-block length, then the field block. For example, a 20-byte field block gives
			// an inner length of 20 and an outer length of 4 + 4 + 20 = 28.
			int bufferLength1 = (int)(buffer1.Length);
			writer.Write(bufferLength1);
			writer.Write(buffer1, 0, buffer1.Length);
			writer.Flush();
			byte[] buffer2 = ms.ToArray();
			info.Write(buffer2.Length);
			info.Write(buffer2, 0, buffer2.Length);
			return;
		}
		#endregion Serialization
		#endregion IBinarySerialize
	}
}
