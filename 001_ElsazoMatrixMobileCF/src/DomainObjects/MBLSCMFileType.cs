/*
 * Holds a file type record and converts it to and from a nested, length-prefixed binary form. The
 * record has an int id, a code, and a description with its own null flag. Serialize(writer,
 * context) writes an outer length and an object block holding an id and a length-prefixed value
 * block. Deserialize reads the id, reuses any object the shared DomainObjectSerializationContext
 * already has for it, and otherwise creates, registers and fills a new one. GetObjectData and the
 * SerializationInfo constructor move the same bytes under the key "data", and Validate checks
 * string lengths.
 */
using System;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;


namespace Elsazo.MatrixMobile.CF.DomainObjects{
	[Serializable()]
	public class MBLSCMFileType : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable{
		private int m_SCM_FILE_TYPE_ID;
		private string m_SCM_FILE_TYPE_CODE;
		private string m_DESCRIPTION;
		/// <summary>
		/// Set by the DESCRIPTION setter to match the string, but the DESCRIPTIONIsNull setter and
		/// DeserializeValues set it on its own. It is stored as a separate bool after the
		/// description.
		/// </summary>
		private bool m_DESCRIPTIONIsNull;

		public MBLSCMFileType() {
			m_SCM_FILE_TYPE_ID = int.MinValue;
			m_SCM_FILE_TYPE_CODE = null;
			m_DESCRIPTION = null;
			m_DESCRIPTIONIsNull = true;
		}

		/// <summary>
		/// Reads the outer length and object block from "data", registers this instance under the
		/// stored id in a new context, and fills its fields from the value block.
		/// </summary>
		[CLSCompliant(false)]
		public MBLSCMFileType(SerializationInfo info, StreamingContext context){
			m_SCM_FILE_TYPE_ID = int.MinValue;
			m_SCM_FILE_TYPE_CODE = null;
			m_DESCRIPTION = null;
			m_DESCRIPTIONIsNull = true;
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
		
		public int SCM_FILE_TYPE_ID{
			get{ 
				return this.m_SCM_FILE_TYPE_ID;
			}		
			set{ 
				this.m_SCM_FILE_TYPE_ID = value;
			}
		}
		
		public string SCM_FILE_TYPE_CODE{
			get{ 
				return this.m_SCM_FILE_TYPE_CODE;
			}		
			set{ 
				this.m_SCM_FILE_TYPE_CODE = value;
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

		public override string TypeName 
		{
			get { return "MBLSCMFileType"; }
		}

		public override string Version 
		{
			get { return "1.0.0.0"; }
		}
		
		/// <summary>
		/// Populates this instance in place; the fresh context means ids are matched only within
		/// this read.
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
		/// An id already known to the context means the block held only that id, so the earlier
		/// object is returned. A new instance is registered before its values are read.
		/// </summary>
		public static MBLSCMFileType Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext){
			int length = info.ReadInt32();
			System.IO.MemoryStream ms = new MemoryStream(info.ReadBytes(length));
			info = new BinaryReader(ms,new System.Text.UTF8Encoding(false,true));
			uint objectId = info.ReadUInt32();
			object existingObject = serializationContext.GetObjectById(objectId);
			if ( existingObject != null )
			{
				return (MBLSCMFileType)existingObject;
			}
			else 
			{
				MBLSCMFileType val = new MBLSCMFileType();
				serializationContext.AddObject(objectId,val);
				val.DeserializeValues(info,serializationContext);
				return val;
			}
		}
		
		/// <summary>
		/// Expects the reader just after the object id. Fields are reset to defaults first, then
		/// read in Serialize's order.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext){
			this.m_SCM_FILE_TYPE_ID = int.MinValue;
			this.m_SCM_FILE_TYPE_CODE = null;
			this.m_DESCRIPTION = null;
			this.m_DESCRIPTIONIsNull = true;
			int valueLength = reader.ReadInt32();
			System.IO.MemoryStream ms = new MemoryStream(reader.ReadBytes(valueLength));
			System.IO.BinaryReader valueReader = 
				new BinaryReader(ms,new System.Text.UTF8Encoding(false,true));
			// Read only to advance past it; the value is not compared with Version.
			string version = valueReader.ReadString();
			bool pbIsNull;
			this.m_SCM_FILE_TYPE_ID = valueReader.ReadInt32();
			// The code and the description are each preceded by a bool that is true for null. A
			// null code is one byte, while a non-null code adds its length-prefixed UTF-8 text.
			pbIsNull = valueReader.ReadBoolean();
			this.m_SCM_FILE_TYPE_CODE = pbIsNull?null:valueReader.ReadString();;
			pbIsNull = valueReader.ReadBoolean();
			this.m_DESCRIPTION = pbIsNull?null:valueReader.ReadString();;
			// The stored flag is kept as written, not derived from the description read above.
			this.m_DESCRIPTIONIsNull = valueReader.ReadBoolean();
			valueReader = reader;
		}
		
		/// <summary>
		/// A fresh context ensures the "data" bytes contain the full values, not a back-reference.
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
			// BinaryWriter.Write(byte[]) writes the bytes without a length prefix, so the stream
			// matches what Deserialize(BinaryReader) expects.
			info.Write(ms.ToArray());
		}
		
		public void Serialize(System.IO.BinaryWriter info,DomainObjectSerializationContext serializationContext)
		{
			// When this object already has an id in the context, only a 4-byte id block is
			// written, with length prefix 4.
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
				// The current ObjectIndex becomes this object's id and is then advanced, so each
				// new object in one context gets its own id.
				serializationContext.AddObject(serializationContext.ObjectIndex,this);
				objectInfo.Write((serializationContext.ObjectIndex++));
				MemoryStream value = new MemoryStream();
				System.IO.BinaryWriter valueWriter = 
					new System.IO.BinaryWriter(value,new System.Text.UTF8Encoding(false,true));
				// Changing the order or set of fields here requires the same change in
				// DeserializeValues, or reads shift out of step.
				valueWriter.Write(this.Version);
				valueWriter.Write(this.m_SCM_FILE_TYPE_ID);
				valueWriter.Write(this.m_SCM_FILE_TYPE_CODE==null);
				if (this.m_SCM_FILE_TYPE_CODE != null)
				{
					valueWriter.Write(this.m_SCM_FILE_TYPE_CODE);
				}
				valueWriter.Write(this.m_DESCRIPTION==null);
				if (this.m_DESCRIPTION != null)
				{
					valueWriter.Write(this.m_DESCRIPTION);
				}
				valueWriter.Write(this.m_DESCRIPTIONIsNull);
				valueWriter.Flush();
				byte[] valueData = value.ToArray();
				int valueLength = valueData.Length;
				// The value block is prefixed with its length so DeserializeValues can cut it out
				// exactly.
				objectInfo.Write(valueLength);
				objectInfo.Write(valueData,0,valueData.Length);
				objectInfo.Flush();
				byte[] objectData = ms.ToArray();
				info.Write(objectData.Length);
				info.Write(objectData,0,objectData.Length);
			}
		}

		/// <summary>
		/// The description null flag is not printed.
		/// </summary>
		public override string ToString()
		{
			string result = base.ToString() + "\n";
			result = result + "version = " + this.Version + "\n";
			result = result + "m_SCM_FILE_TYPE_ID = " + this.m_SCM_FILE_TYPE_ID + "\n";
			result = result + "m_SCM_FILE_TYPE_CODE = " + this.m_SCM_FILE_TYPE_CODE + "\n";
			result = result + "m_DESCRIPTION = " + this.m_DESCRIPTION + "\n";

			return result;
		}

		/// <summary>
		/// Lengths are counted in characters, and the code is checked before the description. A
		/// 31-character code throws with limit 30 and length 31, and null strings pass.
		/// </summary>
		public override void Validate() {
			if (m_SCM_FILE_TYPE_CODE != null && m_SCM_FILE_TYPE_CODE.Length > 30) {
				throw new StringLengthException(TypeName, Version, "m_SCM_FILE_TYPE_CODE", 30, m_SCM_FILE_TYPE_CODE.Length);
			}
			if (m_DESCRIPTION != null && m_DESCRIPTION.Length > 255) {
				throw new StringLengthException(TypeName, Version, "m_DESCRIPTION", 255, m_DESCRIPTION.Length);
			}

		}
	}
}
