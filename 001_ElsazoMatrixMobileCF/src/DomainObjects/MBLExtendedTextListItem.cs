/*
 * Holds an extended text type id, an optional description with its own null marker, and a business
 * unit id, and round-trips them through a nested, length-prefixed binary layout. In a context's
 * first write of an instance, an outer length and object id are followed by an inner length and a
 * member block. The block holds the version string, type id, a null flag, the description when
 * present, the stored marker, then the business unit id. A repeated instance is written as its id
 * alone, and the static Deserialize hands back the context's existing object for it. Validate caps
 * the description at 4000 characters.
 */
using System;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;
using Elsazo.CF;
using System.Runtime.Serialization;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;
using System.Text;

// BO Package includes:
using System;



namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	[Serializable()]
	public class MBLExtendedTextListItem : DomainObject, ISerializable, IBinarySerializable
	{

		#region member variables

		private int m_EXTENDED_TEXT_TYPE_ID;

		private string m_EXTENDED_TEXT_DESCRIPTION;
		/// <summary>
		/// Kept apart from the description: the description setter keeps it in step, but its own
		/// setter can change it alone, and it is serialized and read back as stored rather than
		/// derived from the text.
		/// </summary>
		private bool m_EXTENDED_TEXT_DESCRIPTIONIsNull;

		/// <summary>
		/// Like the type id, starts as int.MinValue rather than 0.
		/// </summary>
		private int m_BUSINESS_UNIT_ID;

	

		#endregion
		
		#region constructors

		public MBLExtendedTextListItem()
		{
			this.m_EXTENDED_TEXT_TYPE_ID = int.MinValue;
			this.m_EXTENDED_TEXT_DESCRIPTION = null;
			this.m_EXTENDED_TEXT_DESCRIPTIONIsNull = true;
			this.m_BUSINESS_UNIT_ID = int.MinValue;
		}

		/// <summary>
		/// Reads the "data" bytes written by GetObjectData, registers this instance under the
		/// stream's object id in a new context, then fills the fields via DeserializeValues.
		/// </summary>
		public MBLExtendedTextListItem(SerializationInfo info, StreamingContext context)
		{
			this.m_EXTENDED_TEXT_TYPE_ID = int.MinValue;
			this.m_EXTENDED_TEXT_DESCRIPTION = null;
			this.m_EXTENDED_TEXT_DESCRIPTIONIsNull = true;
			this.m_BUSINESS_UNIT_ID = int.MinValue;
			byte[] data = (byte[]) info.GetValue("data", typeof(byte[]));
			MemoryStream stream = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			int length = reader.ReadInt32();
			stream = new MemoryStream(reader.ReadBytes(length));
			reader = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			DeserializeValues(reader, serializationContext);
		}
		#endregion


		#region attribute properties

		public int EXTENDED_TEXT_TYPE_ID
		{
			get
			{
				return m_EXTENDED_TEXT_TYPE_ID;
			}
			set
			{
				m_EXTENDED_TEXT_TYPE_ID = value;
			}
		}
		
		public string EXTENDED_TEXT_DESCRIPTION
		{
			get
			{
				return m_EXTENDED_TEXT_DESCRIPTION;
			}
			set
			{
				m_EXTENDED_TEXT_DESCRIPTION = value;
				// Any non-null value, the empty string included, clears the marker; null sets it.
				if (value == null)
				{
					m_EXTENDED_TEXT_DESCRIPTIONIsNull = true;
				}
				else
				{
					m_EXTENDED_TEXT_DESCRIPTIONIsNull = false;
				}
			}
		}
		
		public bool EXTENDED_TEXT_DESCRIPTIONIsNull
		{
			get
			{
				return m_EXTENDED_TEXT_DESCRIPTIONIsNull;
			}
			set
			{
				m_EXTENDED_TEXT_DESCRIPTIONIsNull = value;
			}
		}
		
		public int BUSINESS_UNIT_ID
		{
			get
			{
				return m_BUSINESS_UNIT_ID;
			}
			set
			{
				m_BUSINESS_UNIT_ID = value;
			}
		}

		#endregion
		
		#region implementation of DomainObject abstract properties

		public override string TypeName
		{
			get
			{
				return "MBLExtendedTextListItem";
			}
		}


		public override string Version
		{
			get
			{
				return "1.0.0.0";
			}
		}

		#endregion

	#region implementation of IBinarySerializable
		/// <summary>
		/// Uses a new context registering this instance, so an id in the stream is never resolved
		/// to a different object.
		/// </summary>
		public void Deserialize(BinaryReader info)
		{
			int length = info.ReadInt32();
			MemoryStream stream = new MemoryStream(info.ReadBytes(length));
			BinaryReader reader = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			DeserializeValues(reader, serializationContext);
		}
		/// <summary>
		/// A known id returns the context's object without reading further, matching the bare-id
		/// block Serialize writes for repeats; an unknown id creates, registers and fills a new
		/// instance.
		/// </summary>
		public static MBLExtendedTextListItem Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int length = info.ReadInt32();
			MemoryStream stream = new MemoryStream(info.ReadBytes(length));
			info = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			uint objectId = info.ReadUInt32();
			object objectById = serializationContext.GetObjectById(objectId);
			if (objectById != null)
			{
				return (MBLExtendedTextListItem) objectById;
			}
			else
			{
				MBLExtendedTextListItem newMBLExtendedTextListItem = new MBLExtendedTextListItem();
				serializationContext.AddObject(objectId, newMBLExtendedTextListItem);
				newMBLExtendedTextListItem.DeserializeValues(info, serializationContext);
				return newMBLExtendedTextListItem;
			}
		}

		/// <summary>
		/// Reads the member block in exactly the order Serialize wrote it: version string, type id,
		/// description null flag, description if present, stored marker, business unit id.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			this.m_EXTENDED_TEXT_TYPE_ID = int.MinValue;
			this.m_EXTENDED_TEXT_DESCRIPTION = null;
			this.m_EXTENDED_TEXT_DESCRIPTIONIsNull = true;
			this.m_BUSINESS_UNIT_ID = int.MinValue;
			int length = reader.ReadInt32();
			MemoryStream stream = new MemoryStream(reader.ReadBytes(length));
			BinaryReader memberReader = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			string version = memberReader.ReadString();
			bool isnull;
			this.m_EXTENDED_TEXT_TYPE_ID = memberReader.ReadInt32();
			isnull = memberReader.ReadBoolean();
			this.m_EXTENDED_TEXT_DESCRIPTION = (isnull) ? null : memberReader.ReadString();
			// The marker comes from the stream, so a description and marker that disagreed when
			// written still disagree after reading.
			this.m_EXTENDED_TEXT_DESCRIPTIONIsNull = memberReader.ReadBoolean();
			this.m_BUSINESS_UNIT_ID = memberReader.ReadInt32();
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, new System.Text.UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", stream.ToArray(), typeof(byte[]));
		}


		public void Serialize(BinaryWriter info)
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, new System.Text.UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.Write(stream.ToArray());
		}
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			uint? objectRef = serializationContext.GetObjectId(this);
			MemoryStream memStream = new MemoryStream();
			BinaryWriter memberWriter = new BinaryWriter(memStream, new System.Text.UTF8Encoding(false, true));
			// Repeat of an instance within the same context: the outer block holds only the 4-byte
			// id.
			if (objectRef != null)
			{
				memberWriter.Write((uint) objectRef);
				memberWriter.Flush();
				byte[] byteArray = memStream.ToArray();
				info.Write(byteArray.Length);
				info.Write(byteArray, 0, byteArray.Length);
				return;
			}
			// Registering before writing the id keeps the written id and the context's entry the
			// same; ObjectIndex then moves on for the next new object.
			serializationContext.AddObject(serializationContext.ObjectIndex, this);
			memberWriter.Write(serializationContext.ObjectIndex++);
			// Members are buffered separately so their byte count can precede them as the inner
			// length.
			MemoryStream stream1 = new MemoryStream();
			BinaryWriter writer1 = new BinaryWriter(stream1, new System.Text.UTF8Encoding(false, true));
			writer1.Write(Version);
			writer1.Write(this.m_EXTENDED_TEXT_TYPE_ID);
			// true is written for a null description and no string follows, which
			// DeserializeValues relies on.
			writer1.Write(m_EXTENDED_TEXT_DESCRIPTION == null);
			if (!(m_EXTENDED_TEXT_DESCRIPTION == null))
			{
				writer1.Write(m_EXTENDED_TEXT_DESCRIPTION);
			}
			// Written after the description and before the business unit id; moving it would shift
			// every later read.
			writer1.Write(this.m_EXTENDED_TEXT_DESCRIPTIONIsNull);
			writer1.Write(this.m_BUSINESS_UNIT_ID);
			writer1.Flush();
			byte[] dataArray1 = stream1.ToArray();
			int length = dataArray1.Length;
			memberWriter.Write(length);
			memberWriter.Write(dataArray1, 0, dataArray1.Length);
			memberWriter.Flush();
			byte[] dataArray = memStream.ToArray();
			info.Write(dataArray.Length);
			info.Write(dataArray, 0, dataArray.Length);
					}
		#endregion

		#region implementation of ToString

		/// <summary>
		/// The separate null marker is not included in the text.
		/// </summary>
		public override string ToString()
		{
			string result = base.ToString() + "\n";
			result += "version = " + this.Version + "\n";
			result +=  "m_EXTENDED_TEXT_TYPE_ID = " +  m_EXTENDED_TEXT_TYPE_ID  + "\n";
			result +=  "m_EXTENDED_TEXT_DESCRIPTION = " + m_EXTENDED_TEXT_DESCRIPTION  + "\n";
			result +=  "m_BUSINESS_UNIT_ID = " +  m_BUSINESS_UNIT_ID  + "\n";
			return result;
		}
		#endregion

		#region implementation of Validate

		/// <summary>
		/// Length is counted in string characters, not UTF-8 bytes: 4000 passes, 4001 throws
		/// StringLengthException with limit 4000 and actual 4001; null passes.
		/// </summary>
		public override void Validate()
		{
			if (!(m_EXTENDED_TEXT_DESCRIPTION == null) && (m_EXTENDED_TEXT_DESCRIPTION.Length > 4000))
			{
				throw new StringLengthException(this.TypeName, this.Version, "m_EXTENDED_TEXT_DESCRIPTION", 4000, m_EXTENDED_TEXT_DESCRIPTION.Length);
			}
		}
		#endregion
	}
}
