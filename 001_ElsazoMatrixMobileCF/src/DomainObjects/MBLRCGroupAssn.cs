using System;
using System.Runtime.Serialization;
using PELVAVIO.Common.CompactFramework;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	/// <summary>
	/// Links a reason code to a business unit's reason-code group. Uses the same framed binary
	/// layout as the other domain records.
	/// </summary>
	public class MBLRCGroupAssn : DomainObject, ISerializable, IBinarySerializable
	{

		// private fields
		private int m_BUSINESS_UNIT_REASON_CODE_GROUP_ID;
		private int m_REASON_CODE_ID;

		public MBLRCGroupAssn()
		{
			// int.MinValue marks an id as not set, and it is sent to the server as is.
			this.m_BUSINESS_UNIT_REASON_CODE_GROUP_ID = int.MinValue;
			this.m_REASON_CODE_ID = int.MinValue;
		}

		public MBLRCGroupAssn(SerializationInfo info, StreamingContext context)
		{
			this.m_BUSINESS_UNIT_REASON_CODE_GROUP_ID = int.MinValue;
			this.m_REASON_CODE_ID = int.MinValue;
			
			// Layout: a length, then the object id, then the value block. The id is registered to
			// this instance before the values are read.
			byte[] buffer = (byte[])info.GetValue("data", typeof(byte[]));
		    System.IO.MemoryStream ms1 = new System.IO.MemoryStream(buffer);
		    System.IO.BinaryReader br = new System.IO.BinaryReader(ms1, new System.Text.UTF8Encoding(false, true));
		    int length = br.ReadInt32();
		    ms1 = new System.IO.MemoryStream(br.ReadBytes(length));
		    br = new System.IO.BinaryReader(ms1, new System.Text.UTF8Encoding(false, true));
		    uint objectId = br.ReadUInt32();

			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);

			DeserializeValues(br, serializationContext);
		}

		#region Java / .Net and CF / FW interop support

		public int BUSINESS_UNIT_REASON_CODE_GROUP_ID
		{
			get {return this.m_BUSINESS_UNIT_REASON_CODE_GROUP_ID;}
			set {this.m_BUSINESS_UNIT_REASON_CODE_GROUP_ID = value;}
		}

		public int REASON_CODE_ID
		{
			get {return this.m_REASON_CODE_ID;}
			set {this.m_REASON_CODE_ID = value;}
		}

		/// <summary>
        /// returns the type name of the java version of this class
        /// </summary>
        public override string TypeName
		{
			get {return "MBLRCGroupAssn";}
		}

		/// <summary>
        /// returns the version for our class as it is called on the java side
        /// </summary>
        public override string Version
		{
			get {return "1.0.0.0";}
		}
		
		/// <summary>
        /// deserializes an instance of this class using a binary reader to read from a binary stream
        /// </summary>
        public void Deserialize(System.IO.BinaryReader info)
        {
            int length = info.ReadInt32();
            System.IO.MemoryStream ms1 = new System.IO.MemoryStream(info.ReadBytes(length));
            System.IO.BinaryReader br = new System.IO.BinaryReader(ms1, new System.Text.UTF8Encoding(false, true));
            uint objectId = br.ReadUInt32();

            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(objectId, this);

            DeserializeValues(br, serializationContext);
        }

		/// <summary>
        /// deserializes an instance of this class from a binary stream
        /// </summary>
        public static MBLRCGroupAssn Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext)
        {
            int length = info.ReadInt32();

            System.IO.MemoryStream ms1 = new System.IO.MemoryStream(info.ReadBytes(length));
            info = new System.IO.BinaryReader(ms1, new System.Text.UTF8Encoding(false, true));

            uint objectId = info.ReadUInt32();

            // An id already in the context means only the id was written, so the instance
            // registered earlier is returned.
            object obj = serializationContext.GetObjectById(objectId);
            if (obj != null)
            {
                return (MBLRCGroupAssn)obj;
            }
            else
            {
                MBLRCGroupAssn objectInstance = new MBLRCGroupAssn();
                // Added before the values are read, so references to this id inside them resolve
                // to this instance.
                serializationContext.AddObject(objectId, objectInstance);
                objectInstance.DeserializeValues(info, serializationContext);

                return objectInstance;
            }
        }

		/// <summary>
        /// deserializes a class version from a binary stream using the classes serializationContext to keep track of forward references
        /// </summary>
        public virtual void DeserializeValues(System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext)
        {
			// Reset first so that a failed or partial read never leaves old ids behind.
			this.m_BUSINESS_UNIT_REASON_CODE_GROUP_ID = int.MinValue;
			this.m_REASON_CODE_ID = int.MinValue;

	        int length = reader.ReadInt32();
	        System.IO.MemoryStream ms1 = new System.IO.MemoryStream(reader.ReadBytes(length));
	        System.IO.BinaryReader br = new System.IO.BinaryReader(ms1, new System.Text.UTF8Encoding(false, true));
           
			// The version is read only to skip past it and is not checked.
			string serializedVersion = br.ReadString();

			// The read order must match Serialize: the group id and then the reason code id.
			this.m_BUSINESS_UNIT_REASON_CODE_GROUP_ID = br.ReadInt32();
			this.m_REASON_CODE_ID = br.ReadInt32();
        }

		/// <summary>
        /// serializes an instance of this class into the serialization info
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
			// serialize into a bytestream and add as value to info
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
			// A new context means this record is always written in full and never as a
			// back-reference.
			this.Serialize(bw, new DomainObjectSerializationContext());
			bw.Flush();

			info.AddValue("data", ms.ToArray(), typeof(byte[]));
        }

        /// <summary>
        /// serializes an instance of this class to a binary writer
        /// </summary>
        public void Serialize(System.IO.BinaryWriter info)
        {
            // serialize into a bytestream 
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
            this.Serialize(bw, new DomainObjectSerializationContext());
            bw.Flush();

            // The frame is written with no extra length prefix, so it matches what
            // Serialize(writer, context) emits.
            info.Write(ms.ToArray());
        }

		/// <summary>
        /// serializes an instance of this class to a binary writer using the classes serializationContext to keep track of references
        /// </summary>
        public void Serialize(System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext)
        {
            uint? objectId = serializationContext.GetObjectId(this);
            
            // serialize into a bytestream and add as value to info
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));

            if (objectId != null)
            {
                // Back-reference: an outer length of 4, then only the id.
                bw.Write((uint)objectId);
                bw.Flush();
                    
				byte[] buffer = ms.ToArray();
                info.Write(buffer.Length);
                info.Write(buffer, 0, buffer.Length);
            }
            else
            {
                // The current index becomes this object's id, and the post-increment moves the
                // context on for the next new object.
                serializationContext.AddObject(serializationContext.ObjectIndex, this);
                bw.Write(serializationContext.ObjectIndex++);

                System.IO.MemoryStream ms1 = new System.IO.MemoryStream();
                System.IO.BinaryWriter bw1 = new System.IO.BinaryWriter(ms1, new System.Text.UTF8Encoding(false, true));

				#region Serialize self

				// The value block is the version string followed by two 4-byte ints.
				bw1.Write(this.Version);
				bw1.Write(this.m_BUSINESS_UNIT_REASON_CODE_GROUP_ID);
				bw1.Write(this.m_REASON_CODE_ID);
				#endregion
				
				bw1.Flush();
                
				byte[] buffer1 = ms1.ToArray();
                int length = buffer1.Length;

                bw.Write(length);
                bw.Write(buffer1, 0, buffer1.Length);
                bw.Flush();

                // Outer length = 4 id bytes + 4 length bytes + the inner block.
                byte[] buffer = ms.ToArray();
                info.Write(buffer.Length);
                info.Write(buffer, 0, buffer.Length);
            }
        }

		public override string ToString()
		{
		   string str = base.ToString() + "\n";
		   str += "version = " + this.Version + "\n";
			str = str + "m_BUSINESS_UNIT_REASON_CODE_GROUP_ID = " + this.m_BUSINESS_UNIT_REASON_CODE_GROUP_ID + "\n";
			str = str + "m_REASON_CODE_ID = " + this.m_REASON_CODE_ID + "\n";
		   return str;
		}
		#endregion // Java / .Net and CF / FW interop support

		public override void Validate()
		{
		}
	}
}
