/*
 * Carries a request made of four integer ids and four optional strings, and turns it into and back
 * from a nested, length-prefixed binary format. Serialize with a context writes either a short
 * back-reference holding only an object id, or a new id followed by the field payload. Deserialize
 * reverses this and looks ids up in a DomainObjectSerializationContext, so a repeated id yields
 * the same instance. GetObjectData and the SerializationInfo constructor carry the same bytes
 * under the "data" key. The write order in the "Serialize self" region and the read order in
 * DeserializeValues must stay identical.
 */
using System;
using System.Runtime.Serialization;
using PELVAVIO.Common.CompactFramework;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	[Serializable()]
	public class MBLReassignFreightRequest : DomainObject, ISerializable, IBinarySerializable
	{

		// private fields
		private int m_BUSINESS_UNIT_ID;
		/// <summary>
		/// Like the other int fields, this one uses int.MinValue as its unset value, both in the
		/// constructors and at the start of DeserializeValues.
		/// </summary>
		private int m_SOURCE_TRIP_INSTANCE_ID;
		private int m_SOURCE_STOP_DETAIL_INSTANCE_ID;
		private int m_TARGET_TRIP_INSTANCE_ID;
		private String m_SHIPFROM_ALIAS;
		private String m_SHIPTO_ALIAS;
		private String m_AUTHOR;
		private String m_HANDHELD_EQUIPMENT_ID;

		/// <summary>
		/// Leaves every int field at int.MinValue and every string at null, so a new request reads
		/// as fully unset.
		/// </summary>
		public MBLReassignFreightRequest()
		{
			this.m_BUSINESS_UNIT_ID = int.MinValue;
			this.m_SOURCE_TRIP_INSTANCE_ID = int.MinValue;
			this.m_SOURCE_STOP_DETAIL_INSTANCE_ID = int.MinValue;
			this.m_TARGET_TRIP_INSTANCE_ID = int.MinValue;
			this.m_SHIPFROM_ALIAS = null;
			this.m_SHIPTO_ALIAS = null;
			this.m_AUTHOR = null;
			this.m_HANDHELD_EQUIPMENT_ID = null;
		}

		public MBLReassignFreightRequest(SerializationInfo info, StreamingContext context)
		{
			this.m_BUSINESS_UNIT_ID = int.MinValue;
			this.m_SOURCE_TRIP_INSTANCE_ID = int.MinValue;
			this.m_SOURCE_STOP_DETAIL_INSTANCE_ID = int.MinValue;
			this.m_TARGET_TRIP_INSTANCE_ID = int.MinValue;
			this.m_SHIPFROM_ALIAS = null;
			this.m_SHIPTO_ALIAS = null;
			this.m_AUTHOR = null;
			this.m_HANDHELD_EQUIPMENT_ID = null;
			
			// The "data" bytes hold an Int32 length, then a block that starts with a uint object
			// id, and then the length-prefixed payload that DeserializeValues reads.
			byte[] buffer = (byte[])info.GetValue("data", typeof(byte[]));
		    System.IO.MemoryStream ms1 = new System.IO.MemoryStream(buffer);
		    // This UTF8Encoding writes no byte-order mark and throws on invalid byte sequences, so
		    // a corrupt string fails loudly instead of being silently replaced.
		    System.IO.BinaryReader br = new System.IO.BinaryReader(ms1, new System.Text.UTF8Encoding(false, true));
		    int length = br.ReadInt32();
		    ms1 = new System.IO.MemoryStream(br.ReadBytes(length));
		    br = new System.IO.BinaryReader(ms1, new System.Text.UTF8Encoding(false, true));
		    uint objectId = br.ReadUInt32();

			// A fresh context means ids are resolved only within this one buffer.
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);

			DeserializeValues(br, serializationContext);
		}

		#region Java / .Net and CF / FW interop support

		public int BUSINESS_UNIT_ID
		{
			get {return this.m_BUSINESS_UNIT_ID;}
			set {this.m_BUSINESS_UNIT_ID = value;}
		}

		public int SOURCE_TRIP_INSTANCE_ID
		{
			get {return this.m_SOURCE_TRIP_INSTANCE_ID;}
			set {this.m_SOURCE_TRIP_INSTANCE_ID = value;}
		}

		public int SOURCE_STOP_DETAIL_INSTANCE_ID
		{
			get {return this.m_SOURCE_STOP_DETAIL_INSTANCE_ID;}
			set {this.m_SOURCE_STOP_DETAIL_INSTANCE_ID = value;}
		}

		public int TARGET_TRIP_INSTANCE_ID
		{
			get {return this.m_TARGET_TRIP_INSTANCE_ID;}
			set {this.m_TARGET_TRIP_INSTANCE_ID = value;}
		}

		public String SHIPFROM_ALIAS
		{
			get {return this.m_SHIPFROM_ALIAS;}
			set {this.m_SHIPFROM_ALIAS = value;}
		}

		public String SHIPTO_ALIAS
		{
			get {return this.m_SHIPTO_ALIAS;}
			set {this.m_SHIPTO_ALIAS = value;}
		}

		public String AUTHOR
		{
			get {return this.m_AUTHOR;}
			set {this.m_AUTHOR = value;}
		}

		public String HANDHELD_EQUIPMENT_ID
		{
			get {return this.m_HANDHELD_EQUIPMENT_ID;}
			set {this.m_HANDHELD_EQUIPMENT_ID = value;}
		}

		/// <summary>
        /// returns the type name of the java version of this class
        /// </summary>
        public override string TypeName
		{
			get {return "MBLReassignFreightRequest";}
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
            // Reads the frame that Serialize(BinaryWriter) writes, which is [length][id][payload
            // length][payload]; the outer length lets the id and payload be read from their own
            // bounded stream.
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
        public static MBLReassignFreightRequest Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext)
        {
            // Only the bytes named by this length are consumed from the caller's reader, so the
            // caller's position lands just after this object's frame.
            int length = info.ReadInt32();

            System.IO.MemoryStream ms1 = new System.IO.MemoryStream(info.ReadBytes(length));
            info = new System.IO.BinaryReader(ms1, new System.Text.UTF8Encoding(false, true));

            uint objectId = info.ReadUInt32();

            // A known id means the frame was a back-reference holding only the id, so the existing
            // instance is returned and nothing more is read.
            object obj = serializationContext.GetObjectById(objectId);
            if (obj != null)
            {
                return (MBLReassignFreightRequest)obj;
            }
            else
            {
                MBLReassignFreightRequest objectInstance = new MBLReassignFreightRequest();
                // The instance is registered under its id before its values are read, so later
                // frames carrying the same id return this same object.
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
			// Resetting first ensures that no values from an earlier use of this instance survive
			// a read that fails partway through.
			this.m_BUSINESS_UNIT_ID = int.MinValue;
			this.m_SOURCE_TRIP_INSTANCE_ID = int.MinValue;
			this.m_SOURCE_STOP_DETAIL_INSTANCE_ID = int.MinValue;
			this.m_TARGET_TRIP_INSTANCE_ID = int.MinValue;
			this.m_SHIPFROM_ALIAS = null;
			this.m_SHIPTO_ALIAS = null;
			this.m_AUTHOR = null;
			this.m_HANDHELD_EQUIPMENT_ID = null;

	        // The payload has its own Int32 length prefix. Its first item is the version string,
	        // written with BinaryWriter's length-prefixed string format, and it must be read to
	        // reach the integers.
	        int length = reader.ReadInt32();
	        System.IO.MemoryStream ms1 = new System.IO.MemoryStream(reader.ReadBytes(length));
	        System.IO.BinaryReader br = new System.IO.BinaryReader(ms1, new System.Text.UTF8Encoding(false, true));
           
			string serializedVersion = br.ReadString();
            bool isNull;

			this.m_BUSINESS_UNIT_ID = br.ReadInt32();
			this.m_SOURCE_TRIP_INSTANCE_ID = br.ReadInt32();
			this.m_SOURCE_STOP_DETAIL_INSTANCE_ID = br.ReadInt32();
			this.m_TARGET_TRIP_INSTANCE_ID = br.ReadInt32();
			
			// A true flag means the string was null and no string bytes follow. For example, a
			// null AUTHOR is stored as a single byte 1.
			isNull = br.ReadBoolean();
			this.m_SHIPFROM_ALIAS = isNull ? null : br.ReadString();

			isNull = br.ReadBoolean();
			this.m_SHIPTO_ALIAS = isNull ? null : br.ReadString();

			isNull = br.ReadBoolean();
			this.m_AUTHOR = isNull ? null : br.ReadString();

			isNull = br.ReadBoolean();
			this.m_HANDHELD_EQUIPMENT_ID = isNull ? null : br.ReadString();
        }

		/// <summary>
        /// serializes an instance of this class into the serialization info
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
			// serialize into a bytestream and add as value to info
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			// Writes a full frame with a fresh context and stores the bytes as a byte array under
			// "data", the form the SerializationInfo constructor reads back.
			System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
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
            // BinaryWriter.Write(byte[]) copies raw bytes without adding a prefix, so the output
            // is exactly the framed bytes, [length][id][payload length][payload], that Deserialize
            // expects.
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
            this.Serialize(bw, new DomainObjectSerializationContext());
            bw.Flush();

            info.Write(ms.ToArray());
        }

		/// <summary>
        /// serializes an instance of this class to a binary writer using the classes serializationContext to keep track of references
        /// </summary>
        public void Serialize(System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext)
        {
            // A non-null id means this instance was already written through the same context.
            uint? objectId = serializationContext.GetObjectId(this);
            
            // serialize into a bytestream and add as value to info
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));

            if (objectId != null)
            {
                // A back-reference frame is just the 4-byte id, so the length written before it is
                // 4.
                bw.Write((uint)objectId);
                bw.Flush();
                    
				byte[] buffer = ms.ToArray();
                info.Write(buffer.Length);
                info.Write(buffer, 0, buffer.Length);
            }
            else
            {
                // The current ObjectIndex becomes this object's id and is then incremented. For
                // example, the first object written with a new context gets id 0, and the next one
                // gets 1.
                serializationContext.AddObject(serializationContext.ObjectIndex, this);
                bw.Write(serializationContext.ObjectIndex++);

                System.IO.MemoryStream ms1 = new System.IO.MemoryStream();
                System.IO.BinaryWriter bw1 = new System.IO.BinaryWriter(ms1, new System.Text.UTF8Encoding(false, true));

				#region Serialize self

				// The order here is version, the four integers, then each string behind a null
				// flag. DeserializeValues reads in exactly this order.
				bw1.Write(this.Version);
				bw1.Write(this.m_BUSINESS_UNIT_ID);
				bw1.Write(this.m_SOURCE_TRIP_INSTANCE_ID);
				bw1.Write(this.m_SOURCE_STOP_DETAIL_INSTANCE_ID);
				bw1.Write(this.m_TARGET_TRIP_INSTANCE_ID);
				// The flag is true when the value is null. A string follows only when the flag is
				// false, which matches the isNull checks in DeserializeValues.
				bw1.Write(m_SHIPFROM_ALIAS == null);
				if(m_SHIPFROM_ALIAS != null)
				{
					bw1.Write(m_SHIPFROM_ALIAS);
				}

				bw1.Write(m_SHIPTO_ALIAS == null);
				if(m_SHIPTO_ALIAS != null)
				{
					bw1.Write(m_SHIPTO_ALIAS);
				}

				bw1.Write(m_AUTHOR == null);
				if(m_AUTHOR != null)
				{
					bw1.Write(m_AUTHOR);
				}

				bw1.Write(m_HANDHELD_EQUIPMENT_ID == null);
				if(m_HANDHELD_EQUIPMENT_ID != null)
				{
					bw1.Write(m_HANDHELD_EQUIPMENT_ID);
				}
				#endregion
				
				bw1.Flush();
                
				// Two length prefixes are used: the payload length goes inside the id block, and
				// the whole block's length goes in front of it when written to info.
				byte[] buffer1 = ms1.ToArray();
                int length = buffer1.Length;

                bw.Write(length);
                bw.Write(buffer1, 0, buffer1.Length);
                bw.Flush();

                byte[] buffer = ms.ToArray();
                info.Write(buffer.Length);
                info.Write(buffer, 0, buffer.Length);
            }
        }

		public override string ToString()
		{
		   // Null strings concatenate as empty text, so a null alias prints as "m_SHIPFROM_ALIAS =
		   // " followed by nothing.
		   string str = base.ToString() + "\n";
		   str += "version = " + this.Version + "\n";
			str = str + "m_BUSINESS_UNIT_ID = " + this.m_BUSINESS_UNIT_ID + "\n";
			str = str + "m_SOURCE_TRIP_INSTANCE_ID = " + this.m_SOURCE_TRIP_INSTANCE_ID + "\n";
			str = str + "m_SOURCE_STOP_DETAIL_INSTANCE_ID = " + this.m_SOURCE_STOP_DETAIL_INSTANCE_ID + "\n";
			str = str + "m_TARGET_TRIP_INSTANCE_ID = " + this.m_TARGET_TRIP_INSTANCE_ID + "\n";
			str = str + "m_SHIPFROM_ALIAS = " + this.m_SHIPFROM_ALIAS + "\n";
			str = str + "m_SHIPTO_ALIAS = " + this.m_SHIPTO_ALIAS + "\n";
			str = str + "m_AUTHOR = " + this.m_AUTHOR + "\n";
			str = str + "m_HANDHELD_EQUIPMENT_ID = " + this.m_HANDHELD_EQUIPMENT_ID + "\n";
		   return str;
		}
		#endregion // Java / .Net and CF / FW interop support

		/// <summary>
		/// Overrides the base Validate with an empty body, so no field checks are made for this
		/// request.
		/// </summary>
		public override void Validate()
		{
		}
	}
}
