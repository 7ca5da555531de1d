/*
 * Holds one address and contact record and converts it to and from a length-prefixed binary form.
 * It supports .NET runtime serialization through a single "data" byte array, and it also reads and
 * writes BinaryReader and BinaryWriter streams directly. Every write path ends in Serialize with a
 * DomainObjectSerializationContext, which hands out numeric ids, so an instance already written to
 * the same stream is stored as its id alone. The read paths read the id, register the instance
 * under it and then call DeserializeValues. Each string field is paired with an IsNull flag that
 * the setters keep in step, and Validate checks string lengths against fixed limits.
 */
using System;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	/// <summary>
	/// The binary form carries no field names, so Serialize and DeserializeValues must list the
	/// fields in exactly the same order. Adding a field means changing both methods, and Validate
	/// if the field has a length limit.
	/// </summary>
	[Serializable()]
	public class AddressDetail: 	DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		/// <summary>
		/// ENTITY_ID has no IsNull partner. It starts at int.MinValue and is written and read as a
		/// plain 4-byte integer.
		/// </summary>
		private int m_ENTITY_ID;
		
		/// <summary>
		/// Each string field has a companion IsNull flag. The string setter sets the flag from the
		/// value, but the flag also has its own public setter and is serialized separately, so the
		/// two can disagree if a caller sets the flag directly.
		/// </summary>
		private string m_ENTITY_NAME;
		
		private bool m_ENTITY_NAMEIsNull;
		
		private string m_ADDRESS1;
		
		private bool m_ADDRESS1IsNull;
		
		private string m_ADDRESS2;
		
		private bool m_ADDRESS2IsNull;
		
		private string m_CITY;
		
		private bool m_CITYIsNull;
		
		private string m_STATE;
		
		private bool m_STATEIsNull;
		
		private string m_POSTAL_CODE;
		
		private bool m_POSTAL_CODEIsNull;
		
		private string m_COUNTRY_CODE;
		
		private bool m_COUNTRY_CODEIsNull;
		
		private string m_CONTACT_NAME;
		
		private bool m_CONTACT_NAMEIsNull;
		
		private string m_BUSINESS_PHONE;
		
		private bool m_BUSINESS_PHONEIsNull;
		
		private string m_OTHER_PHONE;
		
		private bool m_OTHER_PHONEIsNull;

		/// <summary>
		/// Every string starts null with its flag true, and ENTITY_ID starts at int.MinValue.
		/// DeserializeValues resets to this same state before it reads.
		/// </summary>
		public AddressDetail()
		{
			m_ENTITY_ID = int.MinValue;
			m_ENTITY_NAME = null;
			m_ENTITY_NAMEIsNull = true;
			m_ADDRESS1 = null;
			m_ADDRESS1IsNull = true;
			m_ADDRESS2 = null;
			m_ADDRESS2IsNull = true;
			m_CITY = null;
			m_CITYIsNull = true;
			m_STATE = null;
			m_STATEIsNull = true;
			m_POSTAL_CODE = null;
			m_POSTAL_CODEIsNull = true;
			m_COUNTRY_CODE = null;
			m_COUNTRY_CODEIsNull = true;
			m_CONTACT_NAME = null;
			m_CONTACT_NAMEIsNull = true;
			m_BUSINESS_PHONE = null;
			m_BUSINESS_PHONEIsNull = true;
			m_OTHER_PHONE = null;
			m_OTHER_PHONEIsNull = true;
		}

		/// <summary>
		/// This is the runtime deserialization constructor that matches GetObjectData. The "data"
		/// entry holds a 4-byte length followed by that many bytes, which begin with the object id.
		/// A fresh context registers this instance under that id before the fields are read, so the
		/// id has meaning only inside this one blob.
		/// </summary>
		public AddressDetail(SerializationInfo info, StreamingContext context)
		{
			m_ENTITY_ID = int.MinValue;
			m_ENTITY_NAME = null;
			m_ENTITY_NAMEIsNull = true;
			m_ADDRESS1 = null;
			m_ADDRESS1IsNull = true;
			m_ADDRESS2 = null;
			m_ADDRESS2IsNull = true;
			m_CITY = null;
			m_CITYIsNull = true;
			m_STATE = null;
			m_STATEIsNull = true;
			m_POSTAL_CODE = null;
			m_POSTAL_CODEIsNull = true;
			m_COUNTRY_CODE = null;
			m_COUNTRY_CODEIsNull = true;
			m_CONTACT_NAME = null;
			m_CONTACT_NAMEIsNull = true;
			m_BUSINESS_PHONE = null;
			m_BUSINESS_PHONEIsNull = true;
			m_OTHER_PHONE = null;
			m_OTHER_PHONEIsNull = true;

			byte[] data = (byte[])info.GetValue("data",typeof(byte[]));
			MemoryStream stm = new MemoryStream(data);
			// UTF8Encoding(false, true) throws on invalid byte sequences instead of substituting
			// characters, so a corrupt string stops the read with an exception.
			BinaryReader reader = new BinaryReader(stm, new UTF8Encoding(false,true));
			int size = reader.ReadInt32();
			stm = new MemoryStream(reader.ReadBytes(size));
			reader = new BinaryReader(stm, new UTF8Encoding(false,true));
			uint idx = reader.ReadUInt32();
			DomainObjectSerializationContext ctx = new DomainObjectSerializationContext();
				ctx.AddObject(idx,this);
			DeserializeValues(reader,ctx);
		}
  

		public int ENTITY_ID
		{
			get {return m_ENTITY_ID;}		
			set
			{ 
				m_ENTITY_ID = value;
			}
		}

		public string ENTITY_NAME
		{
			get {return m_ENTITY_NAME;}		
			// Assigning null sets the flag to true. Any other value, including an empty string,
			// sets it to false.
			set
			{ 
				m_ENTITY_NAME = value;
				if ((object) value == null)
					m_ENTITY_NAMEIsNull = true;
				else
					m_ENTITY_NAMEIsNull = false;
			}
		}

		/// <summary>
		/// Setting the flag leaves the string value unchanged. Serialize writes the value and the
		/// flag independently, so both round-trip exactly as they were set.
		/// </summary>
		public bool ENTITY_NAMEIsNull
		{
			get {return m_ENTITY_NAMEIsNull;}		
			set { m_ENTITY_NAMEIsNull = value;}
		}

		public string ADDRESS1
		{
			get {return m_ADDRESS1;}		
			set
			{ 
				m_ADDRESS1 = value;
				if ((object) value == null)
					m_ADDRESS1IsNull = true;
				else
					m_ADDRESS1IsNull = false;
			}
		}

		public bool ADDRESS1IsNull
		{
			get {return m_ADDRESS1IsNull;}		
			set { m_ADDRESS1IsNull = value;}
		}

		public string ADDRESS2
		{
			get {return m_ADDRESS2;}		
			set
			{ 
				m_ADDRESS2 = value;
				if ((object) value == null)
					m_ADDRESS2IsNull = true;
				else
					m_ADDRESS2IsNull = false;
			}
		}

		public bool ADDRESS2IsNull
		{
			get {return m_ADDRESS2IsNull;}		
			set { m_ADDRESS2IsNull = value;}
		}

		public string CITY
		{
			get {return m_CITY;}		
			set
			{ 
				m_CITY = value;
				if ((object) value == null)
					m_CITYIsNull = true;
				else
					m_CITYIsNull = false;
			}
		}

		public bool CITYIsNull
		{
			get {return m_CITYIsNull;}		
			set { m_CITYIsNull = value;}
		}

		public string STATE
		{
			get {return m_STATE;}		
			set
			{ 
				m_STATE = value;
				if ((object) value == null)
					m_STATEIsNull = true;
				else
					m_STATEIsNull = false;
			}
		}

		public bool STATEIsNull
		{
			get {return m_STATEIsNull;}		
			set { m_STATEIsNull = value;}
		}

		public string POSTAL_CODE
		{
			get {return m_POSTAL_CODE;}		
			set
			{ 
				m_POSTAL_CODE = value;
				if ((object) value == null)
					m_POSTAL_CODEIsNull = true;
				else
					m_POSTAL_CODEIsNull = false;
			}
		}

		public bool POSTAL_CODEIsNull
		{
			get {return m_POSTAL_CODEIsNull;}		
			set { m_POSTAL_CODEIsNull = value;}
		}

		public string COUNTRY_CODE
		{
			get {return m_COUNTRY_CODE;}		
			set
			{ 
				m_COUNTRY_CODE = value;
				if ((object) value == null)
					m_COUNTRY_CODEIsNull = true;
				else
					m_COUNTRY_CODEIsNull = false;
			}
		}

		public bool COUNTRY_CODEIsNull
		{
			get {return m_COUNTRY_CODEIsNull;}		
			set { m_COUNTRY_CODEIsNull = value;}
		}

		public string CONTACT_NAME
		{
			get {return m_CONTACT_NAME;}		
			set
			{ 
				m_CONTACT_NAME = value;
				if ((object) value == null)
					m_CONTACT_NAMEIsNull = true;
				else
					m_CONTACT_NAMEIsNull = false;
			}
		}

		public bool CONTACT_NAMEIsNull
		{
			get {return m_CONTACT_NAMEIsNull;}		
			set { m_CONTACT_NAMEIsNull = value;}
		}

		public string BUSINESS_PHONE
		{
			get {return m_BUSINESS_PHONE;}		
			set
			{ 
				m_BUSINESS_PHONE = value;
				if ((object) value == null)
					m_BUSINESS_PHONEIsNull = true;
				else
					m_BUSINESS_PHONEIsNull = false;
			}
		}

		public bool BUSINESS_PHONEIsNull
		{
			get {return m_BUSINESS_PHONEIsNull;}		
			set { m_BUSINESS_PHONEIsNull = value;}
		}

		public string OTHER_PHONE
		{
			get {return m_OTHER_PHONE;}		
			set
			{ 
				m_OTHER_PHONE = value;
				if ((object) value == null)
					m_OTHER_PHONEIsNull = true;
				else
					m_OTHER_PHONEIsNull = false;
			}
		}

		public bool OTHER_PHONEIsNull
		{
			get {return m_OTHER_PHONEIsNull;}		
			set { m_OTHER_PHONEIsNull = value;}
		}
  
		/// <summary>
		/// Validate passes TypeName and Version into StringLengthException, and Version is written
		/// as the first value of every serialized body.
		/// </summary>
		override public string TypeName { get { return "AddressDetail";}}
		override public string Version { get { return "2.0.0.0";}}

		/// <summary>
		/// Reads a block written by Serialize(BinaryWriter): a 4-byte length, then that many bytes
		/// holding the id and the value block. The context is new, so the id is only recorded for
		/// this instance. The caller's reader advances by exactly 4 bytes plus the length.
		/// </summary>
		public void Deserialize(BinaryReader info)
		{
			int size = info.ReadInt32();
			MemoryStream stm = new MemoryStream(info.ReadBytes(size));
			BinaryReader reader = new BinaryReader(stm, new UTF8Encoding(false,true));
			uint idx = reader.ReadUInt32();
			DomainObjectSerializationContext ctx = new DomainObjectSerializationContext();
				ctx.AddObject(idx,this);
			DeserializeValues(reader,ctx);
		}

		/// <summary>
		/// Reads one AddressDetail from a stream shared with other objects. If the context already
		/// holds an object under the id that was read, that object is returned and no value block
		/// is read, which matches Serialize writing only the id for an instance it has already
		/// seen. Otherwise a new instance is registered before its values are read.
		/// </summary>
		public static AddressDetail Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int size = info.ReadInt32();
			MemoryStream stm = new MemoryStream(info.ReadBytes(size));
			// The parameter is replaced by a reader over only this object's bytes. The caller's
			// reader has already moved past the whole block.
			info = new BinaryReader(stm, new UTF8Encoding(false,true));
			uint idx = info.ReadUInt32();
			object o = serializationContext.GetObjectById(idx);
			if (o != null)
				return (AddressDetail)o;
			else
			{
				AddressDetail retObj = new AddressDetail();
				serializationContext.AddObject(idx,retObj);
				retObj.DeserializeValues(info,serializationContext);
				return retObj;
			}
		}

		/// <summary>
		/// Reads a 4-byte length, then a body of: the Version string, ENTITY_ID, and for each
		/// string field in declaration order a bool that is true when the value was null, the
		/// string only when that bool is false, and then the stored IsNull flag.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_ENTITY_ID = int.MinValue;
			m_ENTITY_NAME = null;
			m_ENTITY_NAMEIsNull = true;
			m_ADDRESS1 = null;
			m_ADDRESS1IsNull = true;
			m_ADDRESS2 = null;
			m_ADDRESS2IsNull = true;
			m_CITY = null;
			m_CITYIsNull = true;
			m_STATE = null;
			m_STATEIsNull = true;
			m_POSTAL_CODE = null;
			m_POSTAL_CODEIsNull = true;
			m_COUNTRY_CODE = null;
			m_COUNTRY_CODEIsNull = true;
			m_CONTACT_NAME = null;
			m_CONTACT_NAMEIsNull = true;
			m_BUSINESS_PHONE = null;
			m_BUSINESS_PHONEIsNull = true;
			m_OTHER_PHONE = null;
			m_OTHER_PHONEIsNull = true;
			// The whole block is read into its own stream, so the caller's reader ends at the
			// right position even when the body holds bytes beyond these fields.
			int size = reader.ReadInt32();
			MemoryStream stm = new MemoryStream(reader.ReadBytes(size));
			BinaryReader r = new BinaryReader(stm,new UTF8Encoding(false,true));
			string version = r.ReadString();
			
			bool isNull;
			m_ENTITY_ID = r.ReadInt32();
				isNull = r.ReadBoolean();
				m_ENTITY_NAME = isNull? null :r.ReadString();
				m_ENTITY_NAMEIsNull = r.ReadBoolean();
				isNull = r.ReadBoolean();
				m_ADDRESS1 = isNull? null :r.ReadString();
				m_ADDRESS1IsNull = r.ReadBoolean();
				isNull = r.ReadBoolean();
				m_ADDRESS2 = isNull? null :r.ReadString();
				m_ADDRESS2IsNull = r.ReadBoolean();
				isNull = r.ReadBoolean();
				m_CITY = isNull? null :r.ReadString();
				m_CITYIsNull = r.ReadBoolean();
				isNull = r.ReadBoolean();
				m_STATE = isNull? null :r.ReadString();
				m_STATEIsNull = r.ReadBoolean();
				isNull = r.ReadBoolean();
				m_POSTAL_CODE = isNull? null :r.ReadString();
				m_POSTAL_CODEIsNull = r.ReadBoolean();
				isNull = r.ReadBoolean();
				m_COUNTRY_CODE = isNull? null :r.ReadString();
				m_COUNTRY_CODEIsNull = r.ReadBoolean();
				isNull = r.ReadBoolean();
				m_CONTACT_NAME = isNull? null :r.ReadString();
				m_CONTACT_NAMEIsNull = r.ReadBoolean();
				isNull = r.ReadBoolean();
				m_BUSINESS_PHONE = isNull? null :r.ReadString();
				m_BUSINESS_PHONEIsNull = r.ReadBoolean();
				isNull = r.ReadBoolean();
				m_OTHER_PHONE = isNull? null :r.ReadString();
				m_OTHER_PHONEIsNull = r.ReadBoolean();
			r = reader;
		}

		/// <summary>
		/// Uses a fresh context, so this object always gets a full value block. The resulting bytes
		/// are stored under "data" for the SerializationInfo constructor to read back.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream stm = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stm, new UTF8Encoding(false,true));
			Serialize(writer,new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data",stm.ToArray(),typeof(byte[]));
		}

		/// <summary>
		/// Write(byte[]) adds no length of its own. The length prefix written inside
		/// Serialize(writer, context) is what Deserialize(BinaryReader) reads first.
		/// </summary>
		public void Serialize(BinaryWriter info)
		{
			MemoryStream stm = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stm, new UTF8Encoding(false,true));
			Serialize(writer,new DomainObjectSerializationContext());
			writer.Flush();
			info.Write(stm.ToArray());
		}

		/// <summary>
		/// Writes a 4-byte length, then either only the 4-byte id when the context already knows
		/// this instance, or the id followed by the length-prefixed value block. Example: with all
		/// strings null, the body is 8 bytes for the 7-character Version string, 4 for ENTITY_ID
		/// and 20 for the ten flag pairs, 32 in all. Adding the id and the block length gives 40,
		/// so 44 bytes are written.
		/// </summary>
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			uint? refId = serializationContext.GetObjectId(this);
			MemoryStream stm = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stm, new UTF8Encoding(false,true));
			if (refId != null)
			{
				writer.Write(refId.Value);
				writer.Flush();
				byte[] data = stm.ToArray();
				info.Write(data.Length);
				info.Write(data,0,data.Length);
			}
			else
			{
				// The instance is registered under the current ObjectIndex, that number is
				// written, and then the counter increases. With ObjectIndex at 5, this object is
				// stored as 5 and the next new object gets 6.
				serializationContext.AddObject(serializationContext.ObjectIndex,this);
				writer.Write(serializationContext.ObjectIndex++);
				MemoryStream s = new MemoryStream();
				BinaryWriter w = new BinaryWriter(s, new UTF8Encoding(false,true));
				w.Write(this.Version);
				w.Write(m_ENTITY_ID);
				// Each string is written as a null marker, then the value only when it is present,
				// then the separate IsNull flag. DeserializeValues reads in this same order.
				w.Write(m_ENTITY_NAME==null);
				if (m_ENTITY_NAME != null) w.Write(m_ENTITY_NAME);
				w.Write(m_ENTITY_NAMEIsNull);
				w.Write(m_ADDRESS1==null);
				if (m_ADDRESS1 != null) w.Write(m_ADDRESS1);
				w.Write(m_ADDRESS1IsNull);
				w.Write(m_ADDRESS2==null);
				if (m_ADDRESS2 != null) w.Write(m_ADDRESS2);
				w.Write(m_ADDRESS2IsNull);
				w.Write(m_CITY==null);
				if (m_CITY != null) w.Write(m_CITY);
				w.Write(m_CITYIsNull);
				w.Write(m_STATE==null);
				if (m_STATE != null) w.Write(m_STATE);
				w.Write(m_STATEIsNull);
				w.Write(m_POSTAL_CODE==null);
				if (m_POSTAL_CODE != null) w.Write(m_POSTAL_CODE);
				w.Write(m_POSTAL_CODEIsNull);
				w.Write(m_COUNTRY_CODE==null);
				if (m_COUNTRY_CODE != null) w.Write(m_COUNTRY_CODE);
				w.Write(m_COUNTRY_CODEIsNull);
				w.Write(m_CONTACT_NAME==null);
				if (m_CONTACT_NAME != null) w.Write(m_CONTACT_NAME);
				w.Write(m_CONTACT_NAMEIsNull);
				w.Write(m_BUSINESS_PHONE==null);
				if (m_BUSINESS_PHONE != null) w.Write(m_BUSINESS_PHONE);
				w.Write(m_BUSINESS_PHONEIsNull);
				w.Write(m_OTHER_PHONE==null);
				if (m_OTHER_PHONE != null) w.Write(m_OTHER_PHONE);
				w.Write(m_OTHER_PHONEIsNull);
				w.Flush();
				byte[] data1 = s.ToArray();
				int size = data1.Length;
				writer.Write(size);
				writer.Write(data1,0,data1.Length);
				writer.Flush();
				byte[] data = stm.ToArray();
				info.Write(data.Length);
				info.Write(data,0,data.Length);
			}
		}

		/// <summary>
		/// Null strings print as empty text, and the IsNull flags are not listed.
		/// </summary>
		public override string ToString()
		{
			string result = base.ToString()+"\n";
			result += "version = "+this.Version+"\n";
			result += "m_ENTITY_ID = "+m_ENTITY_ID+"\n";
			result += "m_ENTITY_NAME = "+m_ENTITY_NAME+"\n";
			result += "m_ADDRESS1 = "+m_ADDRESS1+"\n";
			result += "m_ADDRESS2 = "+m_ADDRESS2+"\n";
			result += "m_CITY = "+m_CITY+"\n";
			result += "m_STATE = "+m_STATE+"\n";
			result += "m_POSTAL_CODE = "+m_POSTAL_CODE+"\n";
			result += "m_COUNTRY_CODE = "+m_COUNTRY_CODE+"\n";
			result += "m_CONTACT_NAME = "+m_CONTACT_NAME+"\n";
			result += "m_BUSINESS_PHONE = "+m_BUSINESS_PHONE+"\n";
			result += "m_OTHER_PHONE = "+m_OTHER_PHONE+"\n";
			return result;
		}
		/// <summary>
		/// Checks the validity of the properties of this object when represented in
		/// the database.  It does not check for specific null values.
		/// </summary>
		public override void Validate()
		{
			// Fields are checked in declaration order, and the first one over its limit throws
			// with its name, the limit and its actual length. Example: a 4-character COUNTRY_CODE
			// fails with limit 3 and length 4, and the fields after it are not checked.
			if(m_ENTITY_NAME != null && m_ENTITY_NAME.Length > 30)
				throw new StringLengthException(this.TypeName,this.Version,"m_ENTITY_NAME",30,m_ENTITY_NAME.Length);
			if(m_ADDRESS1 != null && m_ADDRESS1.Length > 255)
				throw new StringLengthException(this.TypeName,this.Version,"m_ADDRESS1",255,m_ADDRESS1.Length);
			if(m_ADDRESS2 != null && m_ADDRESS2.Length > 40)
				throw new StringLengthException(this.TypeName,this.Version,"m_ADDRESS2",40,m_ADDRESS2.Length);
			if(m_CITY != null && m_CITY.Length > 255)
				throw new StringLengthException(this.TypeName,this.Version,"m_CITY",255,m_CITY.Length);
			if(m_STATE != null && m_STATE.Length > 255)
				throw new StringLengthException(this.TypeName,this.Version,"m_STATE",255,m_STATE.Length);
			if(m_POSTAL_CODE != null && m_POSTAL_CODE.Length > 20)
				throw new StringLengthException(this.TypeName,this.Version,"m_POSTAL_CODE",20,m_POSTAL_CODE.Length);
			if(m_COUNTRY_CODE != null && m_COUNTRY_CODE.Length > 3)
				throw new StringLengthException(this.TypeName,this.Version,"m_COUNTRY_CODE",3,m_COUNTRY_CODE.Length);
			if(m_CONTACT_NAME != null && m_CONTACT_NAME.Length > 80)
				throw new StringLengthException(this.TypeName,this.Version,"m_CONTACT_NAME",80,m_CONTACT_NAME.Length);
			if(m_BUSINESS_PHONE != null && m_BUSINESS_PHONE.Length > 80)
				throw new StringLengthException(this.TypeName,this.Version,"m_BUSINESS_PHONE",80,m_BUSINESS_PHONE.Length);
			if(m_OTHER_PHONE != null && m_OTHER_PHONE.Length > 80)
				throw new StringLengthException(this.TypeName,this.Version,"m_OTHER_PHONE",80,m_OTHER_PHONE.Length);

		}	
	}
}
