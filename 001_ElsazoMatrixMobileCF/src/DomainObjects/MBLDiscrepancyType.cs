/*
 * Holds a discrepancy type record and converts it to and from a nested, length-prefixed binary
 * form. The record has an int id, a description with a separate null flag, and a qualifier.
 * Serialize(writer, context) writes an outer length, then an object block with an id and a
 * length-prefixed value block. Deserialize reads the id and returns the object the shared
 * DomainObjectSerializationContext already holds for it; otherwise it creates, registers and fills
 * a new one through DeserializeValues. GetObjectData and the SerializationInfo constructor store
 * and read the same bytes under "data", and Validate enforces the string length limits.
 */
using System;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;


namespace Elsazo.MatrixMobile.CF.DomainObjects{
	[Serializable()]
	public class MBLDiscrepancyType : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable{
		private int m_DISCREPANCY_TYPE_ID;
		private string m_DESCRIPTION;
		/// <summary>
		/// The DESCRIPTION setter keeps this flag in step with the string. The DESCRIPTIONIsNull
		/// setter and DeserializeValues set it alone, and it is written as its own bool after the
		/// description.
		/// </summary>
		private bool m_DESCRIPTIONIsNull;
		private string m_QUALIFIER;

		public MBLDiscrepancyType() {
			m_DISCREPANCY_TYPE_ID = int.MinValue;
			m_DESCRIPTION = null;
			m_DESCRIPTIONIsNull = true;
			m_QUALIFIER = null;
		}

		/// <summary>
		/// Cuts the object block out of the "data" bytes and reads its id. It registers this
		/// instance under that id in a fresh context, then fills the fields.
		/// </summary>
		[CLSCompliant(false)]
		public MBLDiscrepancyType(SerializationInfo info, StreamingContext context){
			m_DISCREPANCY_TYPE_ID = int.MinValue;
			m_DESCRIPTION = null;
			m_DESCRIPTIONIsNull = true;
			m_QUALIFIER = null;
			byte[] data = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream ms = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(ms,new System.Text.UTF8Encoding(false,true));
			
			int length = reader.ReadInt32();
			ms = new MemoryStream(reader.ReadBytes(length));
			reader = new BinaryReader(ms,new System.Text.UTF8Encoding(false,true));
			
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext context2 = new DomainObjectSerializationContext();
			context2.AddObject(objectId,this);
			DeserializeValues(reader,context2);
		}
		
		public int DISCREPANCY_TYPE_ID{
			get{ 
				return this.m_DISCREPANCY_TYPE_ID;
			}		
			set{ 
				this.m_DISCREPANCY_TYPE_ID = value;
			}
		}
		
		public string DESCRIPTION{
			get{ 
				return this.m_DESCRIPTION;
			}		
			set{ 
				this.m_DESCRIPTION = value;
				if (value == null)
				{
					this.m_DESCRIPTIONIsNull = true;
				}
				else{
					this.m_DESCRIPTIONIsNull = false;
				}
			}
		}
		
		public bool DESCRIPTIONIsNull{
			get{ 
				return this.m_DESCRIPTIONIsNull;
			}		
			set{ 
				this.m_DESCRIPTIONIsNull = value;
			}
		}
		
		public string QUALIFIER{
			get{ 
				return this.m_QUALIFIER;
			}		
			set{ 
				this.m_QUALIFIER = value;
			}
		}

		public override string TypeName 
		{
			get { return "MBLDiscrepancyType"; }
		}

		public override string Version 
		{
			get { return "1.0.0.0"; }
		}
		
		/// <summary>
		/// Fills this instance from bytes written by Serialize(BinaryWriter), resolving ids only
		/// within a fresh context.
		/// </summary>
		public void Deserialize(BinaryReader info){
			int length = info.ReadInt32();
			System.IO.MemoryStream ms = new MemoryStream(info.ReadBytes(length));
			System.IO.BinaryReader objectReader = 
				new BinaryReader(ms,new System.Text.UTF8Encoding(false,true));
			uint objectId = objectReader.ReadUInt32();
			DomainObjectSerializationContext context = new DomainObjectSerializationContext();
			context.AddObject(objectId,this);
			DeserializeValues(objectReader,context);
		}

		/// <summary>
		/// When the context already holds an object for the id, that object is returned, since such
		/// a block carries only the id. Otherwise a new instance is registered before it is filled.
		/// </summary>
		public static MBLDiscrepancyType Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext){
			int length = info.ReadInt32();
			System.IO.MemoryStream ms = new MemoryStream(info.ReadBytes(length));
			info = new BinaryReader(ms,new System.Text.UTF8Encoding(false,true));
			uint objectId = info.ReadUInt32();
			object existingObject = serializationContext.GetObjectById(objectId);
			if ( existingObject != null )
			{
				return (MBLDiscrepancyType)existingObject;
			}
			else 
			{
				MBLDiscrepancyType val = new MBLDiscrepancyType();
				serializationContext.AddObject(objectId,val);
				val.DeserializeValues(info,serializationContext);
				return val;
			}
		}
		
		/// <summary>
		/// The reader must sit just after the object id. Fields are read in the same order
		/// Serialize writes them, after resetting them to their defaults.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext){
			this.m_DISCREPANCY_TYPE_ID = int.MinValue;
			this.m_DESCRIPTION = null;
			this.m_DESCRIPTIONIsNull = true;
			this.m_QUALIFIER = null;
			int valueLength = reader.ReadInt32();
			System.IO.MemoryStream ms = new MemoryStream(reader.ReadBytes(valueLength));
			System.IO.BinaryReader valueReader = 
				new BinaryReader(ms,new System.Text.UTF8Encoding(false,true));
			// The version string is read to move past it; no check against Version is made.
			string version = valueReader.ReadString();
			bool pbIsNull;
			this.m_DISCREPANCY_TYPE_ID = valueReader.ReadInt32();
			// A true bool means null and no string follows. False is followed by a length-prefixed
			// UTF-8 string.
			pbIsNull = valueReader.ReadBoolean();
			this.m_DESCRIPTION = pbIsNull?null:valueReader.ReadString();;
			// The stored flag is taken as written, not recomputed from the description just read.
			this.m_DESCRIPTIONIsNull = valueReader.ReadBoolean();
			pbIsNull = valueReader.ReadBoolean();
			this.m_QUALIFIER = pbIsNull?null:valueReader.ReadString();;
			valueReader = reader;
		}
		
		/// <summary>
		/// Uses a fresh context, so the stored bytes always hold the full values of this object
		/// rather than a back-reference.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream ms = new MemoryStream();
			System.IO.BinaryWriter binaryWriter = 
				new System.IO.BinaryWriter(ms,new System.Text.UTF8Encoding(false,true));
			this.Serialize(binaryWriter,new DomainObjectSerializationContext());
			binaryWriter.Flush();
			info.AddValue("data",ms.ToArray(),typeof(Byte[]));
		}

		public void Serialize(System.IO.BinaryWriter info)
		{
			MemoryStream ms = new MemoryStream();
			System.IO.BinaryWriter binaryWriter = 
				new System.IO.BinaryWriter(ms,new System.Text.UTF8Encoding(false,true));
			this.Serialize(binaryWriter,new DomainObjectSerializationContext());
			binaryWriter.Flush();
			// No length prefix is added here, so the output is the outer length plus object block
			// that Deserialize(BinaryReader) reads.
			info.Write(ms.ToArray());
		}
		
		public void Serialize(System.IO.BinaryWriter info,DomainObjectSerializationContext serializationContext)
		{
			// A non-null id means this object was already written with this context. Only the
			// 4-byte id is then written, with a length prefix of 4.
			uint? objectId = serializationContext.GetObjectId(this);
			MemoryStream ms = new MemoryStream();
			System.IO.BinaryWriter objectInfo = 
				new System.IO.BinaryWriter(ms,new System.Text.UTF8Encoding(false,true));
			if ( objectId != null )
			{
				objectInfo.Write((uint)objectId);
				objectInfo.Flush();
				byte[] objectData = ms.ToArray();
				info.Write(objectData.Length);
				info.Write(objectData,0,objectData.Length);
			}
			else 
			{
				// The object is registered under the current ObjectIndex, which is then advanced,
				// so the next new object in the same context gets a different id.
				serializationContext.AddObject(serializationContext.ObjectIndex,this);
				objectInfo.Write((serializationContext.ObjectIndex++));
				MemoryStream value = new MemoryStream();
				System.IO.BinaryWriter valueWriter = 
					new System.IO.BinaryWriter(value,new System.Text.UTF8Encoding(false,true));
				// The write order here must match DeserializeValues exactly, including the
				// separate description null flag.
				valueWriter.Write(this.Version);
				valueWriter.Write(this.m_DISCREPANCY_TYPE_ID);
				valueWriter.Write(this.m_DESCRIPTION==null);
				if (this.m_DESCRIPTION != null)
				{
					valueWriter.Write(this.m_DESCRIPTION);
				}
				valueWriter.Write(this.m_DESCRIPTIONIsNull);
				valueWriter.Write(this.m_QUALIFIER==null);
				if (this.m_QUALIFIER != null)
				{
					valueWriter.Write(this.m_QUALIFIER);
				}
				valueWriter.Flush();
				byte[] valueData = value.ToArray();
				int valueLength = valueData.Length;
				// The value block carries its own length so the reader can cut it out as one
				// piece.
				objectInfo.Write(valueLength);
				objectInfo.Write(valueData,0,valueData.Length);
				objectInfo.Flush();
				byte[] objectData = ms.ToArray();
				info.Write(objectData.Length);
				info.Write(objectData,0,objectData.Length);
			}
		}

		/// <summary>
		/// The description null flag is not included in the text.
		/// </summary>
		public override string ToString()
		{
			string result = base.ToString() + "\n";
			result = result + "version = " + this.Version + "\n";
			result = result + "m_DISCREPANCY_TYPE_ID = " + this.m_DISCREPANCY_TYPE_ID + "\n";
			result = result + "m_DESCRIPTION = " + this.m_DESCRIPTION + "\n";
			result = result + "m_QUALIFIER = " + this.m_QUALIFIER + "\n";

			return result;
		}

		/// <summary>
		/// Lengths are counted in characters and checked in order, so if both strings are too long
		/// only the description error is thrown. For example, a 31-character qualifier throws with
		/// limit 30 and length 31. Null strings pass.
		/// </summary>
		public override void Validate() {
			if (m_DESCRIPTION != null && m_DESCRIPTION.Length > 255) {
				throw new StringLengthException(TypeName, Version, "m_DESCRIPTION", 255, m_DESCRIPTION.Length);
			}
			if (m_QUALIFIER != null && m_QUALIFIER.Length > 30) {
				throw new StringLengthException(TypeName, Version, "m_QUALIFIER", 30, m_QUALIFIER.Length);
			}

		}
	}
}
