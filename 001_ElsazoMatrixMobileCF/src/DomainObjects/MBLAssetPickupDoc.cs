/*
 * Holds one asset pickup record and converts it to and from a nested, length-prefixed binary form.
 * The record has trip, stop and location ids, a location alias, a handheld device id with its own
 * null flag, an author and an array of Container objects. Serialize(writer, context) writes an
 * outer length and then an object block: an id, a length-prefixed block of the scalar fields, the
 * container count, and each container serialized with the same context. The Deserialize methods
 * read these parts back in the same order. A shared DomainObjectSerializationContext maps ids to
 * objects, so an object already written or read is stored as its id alone. GetObjectData and the
 * SerializationInfo constructor carry the same bytes under the key "data".
 */
using System;
using System.IO;
using System.Text;
using Elsazo.MatrixMobile.CF.DomainObjects;
using PELVAVIO.Common.CompactFramework;


namespace Elsazo.MatrixMobile.CF.DomainObjects{
	[Serializable()]
	public class MBLAssetPickupDoc : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable{
		/// <summary>
		/// Every constructor and the start of DeserializeValues set the three int fields to
		/// int.MinValue.
		/// </summary>
		private int m_TRIP_INSTANCE_ID;
		private int m_STOP_DETAIL_INSTANCE_ID;
		private int m_LOCATION_ID;
		private string m_LOCATION_ALIAS;
		private string m_HANDHELD_DEVICE_ID;
		/// <summary>
		/// The HANDHELD_DEVICE_ID setter keeps this flag in step with the string. The
		/// HANDHELD_DEVICE_IDIsNull setter and DeserializeValues set it on its own, so the flag and
		/// the string can disagree, and it is written as a separate bool.
		/// </summary>
		private bool m_HANDHELD_DEVICE_IDIsNull;
		private string m_AUTHOR;
		/// <summary>
		/// A null array is written as count -1 and read back as null. An empty array is written as
		/// 0 and read back as an empty array.
		/// </summary>
		private Container[] m_Container;

		public MBLAssetPickupDoc() {
			m_TRIP_INSTANCE_ID = int.MinValue;
			m_STOP_DETAIL_INSTANCE_ID = int.MinValue;
			m_LOCATION_ID = int.MinValue;
			m_LOCATION_ALIAS = null;
			m_HANDHELD_DEVICE_ID = null;
			m_HANDHELD_DEVICE_IDIsNull = true;
			m_AUTHOR = null;
			m_Container = null;
		}

		/// <summary>
		/// Rebuilds the object from the "data" bytes that GetObjectData stores. This instance is
		/// registered under the stored id in a fresh context before DeserializeValues runs, so the
		/// context returns this object for that id during the container reads.
		/// </summary>
		[CLSCompliant(false)]
		public MBLAssetPickupDoc(SerializationInfo info, StreamingContext context){
			m_TRIP_INSTANCE_ID = int.MinValue;
			m_STOP_DETAIL_INSTANCE_ID = int.MinValue;
			m_LOCATION_ID = int.MinValue;
			m_LOCATION_ALIAS = null;
			m_HANDHELD_DEVICE_ID = null;
			m_HANDHELD_DEVICE_IDIsNull = true;
			m_AUTHOR = null;
			m_Container = null;
			byte[] data = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream ms = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(ms,new System.Text.UTF8Encoding(false,true));
			
			// The length prefix bounds the object block, so the nested reader below cannot read
			// past this object's bytes.
			int length = reader.ReadInt32();
			ms = new MemoryStream(reader.ReadBytes(length));
			reader = new BinaryReader(ms,new System.Text.UTF8Encoding(false,true));
			
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext context2 = new DomainObjectSerializationContext();
			context2.AddObject(objectId,this);
			DeserializeValues(reader,context2);
		}
		
		public int TRIP_INSTANCE_ID{
			get{ 
				return this.m_TRIP_INSTANCE_ID;
			}		
			set{ 
				this.m_TRIP_INSTANCE_ID = value;
			}
		}
		
		public int STOP_DETAIL_INSTANCE_ID{
			get{ 
				return this.m_STOP_DETAIL_INSTANCE_ID;
			}		
			set{ 
				this.m_STOP_DETAIL_INSTANCE_ID = value;
			}
		}
		
		public int LOCATION_ID{
			get{ 
				return this.m_LOCATION_ID;
			}		
			set{ 
				this.m_LOCATION_ID = value;
			}
		}
		
		public string LOCATION_ALIAS{
			get{ 
				return this.m_LOCATION_ALIAS;
			}		
			set{ 
				this.m_LOCATION_ALIAS = value;
			}
		}
		
		public string HANDHELD_DEVICE_ID{
			get{ 
				return this.m_HANDHELD_DEVICE_ID;
			}		
			set{ 
				this.m_HANDHELD_DEVICE_ID = value;
				if (value == null)
				{
					this.m_HANDHELD_DEVICE_IDIsNull = true;
				}
				else{
					this.m_HANDHELD_DEVICE_IDIsNull = false;
				}
			}
		}
		
		public bool HANDHELD_DEVICE_IDIsNull{
			get{ 
				return this.m_HANDHELD_DEVICE_IDIsNull;
			}		
			set{ 
				this.m_HANDHELD_DEVICE_IDIsNull = value;
			}
		}
		
		public string AUTHOR{
			get{ 
				return this.m_AUTHOR;
			}		
			set{ 
				this.m_AUTHOR = value;
			}
		}
		
		public Container[] Container{
			get{ 
				return this.m_Container;
			}		
			set{ 
				this.m_Container = value;
			}
		}

		public override string TypeName 
		{
			get { return "MBLAssetPickupDoc"; }
		}

		public override string Version 
		{
			get { return "1.0.0.0"; }
		}
		
		/// <summary>
		/// Fills this existing instance from the bytes that Serialize(BinaryWriter) writes. It uses
		/// a fresh context, so ids are matched only within this one read.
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
		/// If the context already holds an object for the id, the block held only that id, and the
		/// earlier object is returned, so a shared reference comes back as one object. Otherwise
		/// the new object is registered before its values are read, so the context can return it
		/// for its own id while the containers are read.
		/// </summary>
		public static MBLAssetPickupDoc Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext){
			int length = info.ReadInt32();
			System.IO.MemoryStream ms = new MemoryStream(info.ReadBytes(length));
			info = new BinaryReader(ms,new System.Text.UTF8Encoding(false,true));
			uint objectId = info.ReadUInt32();
			object existingObject = serializationContext.GetObjectById(objectId);
			if ( existingObject != null )
			{
				return (MBLAssetPickupDoc)existingObject;
			}
			else 
			{
				MBLAssetPickupDoc val = new MBLAssetPickupDoc();
				serializationContext.AddObject(objectId,val);
				val.DeserializeValues(info,serializationContext);
				return val;
			}
		}
		
		/// <summary>
		/// The reader must be positioned just after the object id. The value block and then the
		/// container list are read in the order Serialize writes them.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext){
			// Resetting first means that if a read throws partway, the fields not yet read hold
			// defaults rather than earlier values.
			this.m_TRIP_INSTANCE_ID = int.MinValue;
			this.m_STOP_DETAIL_INSTANCE_ID = int.MinValue;
			this.m_LOCATION_ID = int.MinValue;
			this.m_LOCATION_ALIAS = null;
			this.m_HANDHELD_DEVICE_ID = null;
			this.m_HANDHELD_DEVICE_IDIsNull = true;
			this.m_AUTHOR = null;
			this.m_Container = null;
			int valueLength = reader.ReadInt32();
			System.IO.MemoryStream ms = new MemoryStream(reader.ReadBytes(valueLength));
			System.IO.BinaryReader valueReader = 
				new BinaryReader(ms,new System.Text.UTF8Encoding(false,true));
			// The version string is read only to move past it; it is not compared with Version.
			string version = valueReader.ReadString();
			bool pbIsNull;
			int len;
			this.m_TRIP_INSTANCE_ID = valueReader.ReadInt32();
			this.m_STOP_DETAIL_INSTANCE_ID = valueReader.ReadInt32();
			this.m_LOCATION_ID = valueReader.ReadInt32();
			// Each string is preceded by a bool that is true for null. A null alias is stored as
			// the single byte true, while "AB" is stored as false followed by the length-prefixed
			// UTF-8 string.
			pbIsNull = valueReader.ReadBoolean();
			this.m_LOCATION_ALIAS = pbIsNull?null:valueReader.ReadString();;
			pbIsNull = valueReader.ReadBoolean();
			this.m_HANDHELD_DEVICE_ID = pbIsNull?null:valueReader.ReadString();;
			// The stored flag is taken as written, not derived from the string read just before
			// it.
			this.m_HANDHELD_DEVICE_IDIsNull = valueReader.ReadBoolean();
			pbIsNull = valueReader.ReadBoolean();
			this.m_AUTHOR = pbIsNull?null:valueReader.ReadString();;
			valueReader = reader;
			this.m_Container = null;
			// The count comes from the outer object reader, not the value reader, because the
			// containers follow the value block inside the object block.
			len = reader.ReadInt32();
			if (len >= 0){
				m_Container = new Container[len];
				 for(int iLcv=0;iLcv < len;iLcv++){
					// Each container gets the same context, so an id met again resolves to the
					// object already read.
					m_Container[iLcv] = Elsazo.MatrixMobile.CF.DomainObjects.Container.Deserialize(reader,serializationContext);
				}
			}
		}
		
		/// <summary>
		/// Serializes with a fresh context and stores the bytes under "data", which the
		/// SerializationInfo constructor reads back.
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
			// BinaryWriter.Write(byte[]) adds no length prefix, so the caller's stream gets
			// exactly the outer length plus object block that Deserialize(BinaryReader) expects.
			info.Write(ms.ToArray());
		}
		
		public void Serialize(System.IO.BinaryWriter info,DomainObjectSerializationContext serializationContext)
		{
			// A non-null id means this object was already written with this context, so only a
			// back-reference block is written.
			uint? objectId = serializationContext.GetObjectId(this);
			MemoryStream ms = new MemoryStream();
			System.IO.BinaryWriter objectInfo = 
				new System.IO.BinaryWriter(ms,new System.Text.UTF8Encoding(false,true));
			if ( objectId != null )
			{
				objectInfo.Write((uint)objectId);
				objectInfo.Flush();
				byte[] objectData = ms.ToArray();
				// A back-reference block is just the 4-byte uint id, so its length prefix is 4.
				info.Write(objectData.Length);
				info.Write(objectData,0,objectData.Length);
			}
			else 
			{
				// Because this object is registered before its containers are written, any later
				// Serialize of it with the same context writes only the id.
				serializationContext.AddObject(serializationContext.ObjectIndex,this);
				// The current ObjectIndex becomes this object's id and is then advanced, so each
				// new object written with one context gets a distinct id.
				objectInfo.Write((serializationContext.ObjectIndex++));
				MemoryStream value = new MemoryStream();
				System.IO.BinaryWriter valueWriter = 
					new System.IO.BinaryWriter(value,new System.Text.UTF8Encoding(false,true));
				// Fields must be written in exactly the order DeserializeValues reads them; adding
				// or moving one changes the layout on both sides.
				valueWriter.Write(this.Version);
				valueWriter.Write(this.m_TRIP_INSTANCE_ID);
				valueWriter.Write(this.m_STOP_DETAIL_INSTANCE_ID);
				valueWriter.Write(this.m_LOCATION_ID);
				valueWriter.Write(this.m_LOCATION_ALIAS==null);
				if (this.m_LOCATION_ALIAS != null)
				{
					valueWriter.Write(this.m_LOCATION_ALIAS);
				}
				valueWriter.Write(this.m_HANDHELD_DEVICE_ID==null);
				if (this.m_HANDHELD_DEVICE_ID != null)
				{
					valueWriter.Write(this.m_HANDHELD_DEVICE_ID);
				}
				valueWriter.Write(this.m_HANDHELD_DEVICE_IDIsNull);
				valueWriter.Write(this.m_AUTHOR==null);
				if (this.m_AUTHOR != null)
				{
					valueWriter.Write(this.m_AUTHOR);
				}
				valueWriter.Flush();
				byte[] valueData = value.ToArray();
				int valueLength = valueData.Length;
				// The value block is length-prefixed so the reader can cut it out exactly before
				// reading the container count that follows.
				objectInfo.Write(valueLength);
				objectInfo.Write(valueData,0,valueData.Length);
				// Elements are serialized without a null check, so every element of the array must
				// be non-null.
				if (m_Container != null){
					 objectInfo.Write(this.Container.Length);
					for (int iLcv = 0; iLcv < m_Container.Length; iLcv++ )
					{
						m_Container[iLcv].Serialize(objectInfo,serializationContext);
					}
				}
				else 
				{
					 // -1 marks a null array, keeping it distinct from an empty one, which is
					 // written as 0.
					 objectInfo.Write(-1);
				}
				objectInfo.Flush();
				byte[] objectData = ms.ToArray();
				info.Write(objectData.Length);
				info.Write(objectData,0,objectData.Length);
			}
		}

		/// <summary>
		/// Lists the version, the scalar fields and each container's ToString; the handheld device
		/// null flag is not included.
		/// </summary>
		public override string ToString()
		{
			string result = base.ToString() + "\n";
			result = result + "version = " + this.Version + "\n";
			result = result + "m_TRIP_INSTANCE_ID = " + this.m_TRIP_INSTANCE_ID + "\n";
			result = result + "m_STOP_DETAIL_INSTANCE_ID = " + this.m_STOP_DETAIL_INSTANCE_ID + "\n";
			result = result + "m_LOCATION_ID = " + this.m_LOCATION_ID + "\n";
			result = result + "m_LOCATION_ALIAS = " + this.m_LOCATION_ALIAS + "\n";
			result = result + "m_HANDHELD_DEVICE_ID = " + this.m_HANDHELD_DEVICE_ID + "\n";
			result = result + "m_AUTHOR = " + this.m_AUTHOR + "\n";
			if (m_Container != null){
				foreach(Container val in m_Container)
					result += val.ToString();
			}

			return result;
		}

		/// <summary>
		/// Only the containers are checked; this object's own strings have no length limit here,
		/// and a null array is skipped.
		/// </summary>
		public override void Validate() {
			if (m_Container != null){
				foreach(Container val in m_Container)
				val.Validate();
			}

		}
	}
}
