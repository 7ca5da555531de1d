/*
 * Holds one service record as a set of fields and reads and writes it in a nested, length-prefixed
 * binary form. Serialize writes a record as an outer length, then an object index, then, the first
 * time an instance is met in a DomainObjectSerializationContext, a second length and a values
 * block. Later meetings write only the index, so an instance reached twice is stored once. The
 * Deserialize methods and the serialization constructor read the same frame, register the object
 * under its index before reading values, and hand the values block to DeserializeValues.
 * GetObjectData and the serialization constructor carry that same byte frame under the single key
 * "data".
 */
using System;
using System.Xml.XPath;
using System.Text;

using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects 
{
    /// <summary>
    /// Provides business entity properties and methods for <see cref="Service"/> Business Entities 
    /// </summary>
    /// <remarks>
		/// <para>Version: 2.0.0.0</para>
    /// </remarks>
	[System.Serializable()]
	public class Service : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		/// <summary>
		/// Integer fields start at Int32.MinValue when unset; the string fields use null; the
		/// IsNull flags are kept and serialized separately from the values they describe.
		/// </summary>
		private int	m_SERVICE_ID;
		private int	m_SERVICE_TYPE_ID;
		private string	m_SERVICE_TYPE_DESCRIPTION;
		private string	m_DESCRIPTION;
		private bool m_DESCRIPTIONIsNull;
		private int	m_DURATION;
		private bool m_DURATIONIsNull;
		private string	m_SERVICE_CODE;
		private int	m_SERVICE_TRANSACTION_TYPE_ID;
		private bool m_SERVICE_TRANSACTION_TYPE_IDIsNull;
		private string	m_SERVICE_TRANSACTION_TYPE_CODE;
		private bool m_SERVICE_TRANSACTION_TYPE_CODEIsNull;
		private string	m_SERVICE_TRANSACTION_TYPE_DESCRIPTION;
		private bool m_SERVICE_TRANSACTION_TYPE_DESCRIPTIONIsNull;



		/// <summary>
		/// Initializes the <see cref="Service"/> class.
		/// </summary>
		public Service()
		{
			// Every field starts in its unset state: integers at Int32.MinValue, strings null, and
			// each IsNull flag true.
			m_SERVICE_ID = Int32.MinValue;
			m_SERVICE_TYPE_ID = Int32.MinValue;
			m_SERVICE_TYPE_DESCRIPTION = null;
			m_DESCRIPTION = null;
			m_DESCRIPTIONIsNull =  true;
			m_DURATION = Int32.MinValue;
			m_DURATIONIsNull =  true;
			m_SERVICE_CODE = null;
			m_SERVICE_TRANSACTION_TYPE_ID = Int32.MinValue;
			m_SERVICE_TRANSACTION_TYPE_IDIsNull =  true;
			m_SERVICE_TRANSACTION_TYPE_CODE = null;
			m_SERVICE_TRANSACTION_TYPE_CODEIsNull =  true;
			m_SERVICE_TRANSACTION_TYPE_DESCRIPTION = null;
			m_SERVICE_TRANSACTION_TYPE_DESCRIPTIONIsNull =  true;
		}


		/// <summary>
		/// Initializes the <see cref="Service"/> class.
		/// </summary>
		public Service(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context): base()
		{
			m_SERVICE_ID = Int32.MinValue;
			m_SERVICE_TYPE_ID = Int32.MinValue;
			m_SERVICE_TYPE_DESCRIPTION = null;
			m_DESCRIPTION = null;
			m_DESCRIPTIONIsNull =  true;
			m_DURATION = Int32.MinValue;
			m_DURATIONIsNull =  true;
			m_SERVICE_CODE = null;
			m_SERVICE_TRANSACTION_TYPE_ID = Int32.MinValue;
			m_SERVICE_TRANSACTION_TYPE_IDIsNull =  true;
			m_SERVICE_TRANSACTION_TYPE_CODE = null;
			m_SERVICE_TRANSACTION_TYPE_CODEIsNull =  true;
			m_SERVICE_TRANSACTION_TYPE_DESCRIPTION = null;
			m_SERVICE_TRANSACTION_TYPE_DESCRIPTIONIsNull =  true;

			// The "data" bytes hold a full frame as GetObjectData writes it: an Int32 length, then
			// that many bytes of index plus values block.
			byte[] data = (byte[])info.GetValue("data", typeof(System.Byte[]));
			System.IO.MemoryStream ms = new System.IO.MemoryStream(data);
			// UTF8Encoding(false, true) writes no byte-order mark and throws on invalid byte
			// sequences instead of replacing them.
			System.IO.BinaryReader reader = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false,true));
			int len = reader.ReadInt32();
			// The reader is rebuilt over only the length-prefixed block, so reading stays inside
			// this record's bytes.
			ms = new System.IO.MemoryStream(reader.ReadBytes(len));
			reader = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false,true));
			uint uniqueIndex = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			// A fresh context is used here, so this object is registered as the only known
			// instance before its values are read.
			serializationContext.AddObject( uniqueIndex, this );
			DeserializeValues( reader, serializationContext );
		}

		/// <summary>
		/// Initializes or sets the <see cref="SERVICE_ID"/>
		/// </summary>
		  
		public int SERVICE_ID
		{
			get { return m_SERVICE_ID; }
			set 
			{ 
				m_SERVICE_ID = value; 

			}
		}

		/// <summary>
		/// Initializes or sets the <see cref="SERVICE_TYPE_ID"/>
		/// </summary>
		  
		public int SERVICE_TYPE_ID
		{
			get { return m_SERVICE_TYPE_ID; }
			set 
			{ 
				m_SERVICE_TYPE_ID = value; 

			}
		}

		/// <summary>
		/// Initializes or sets the <see cref="SERVICE_TYPE_DESCRIPTION"/>
		/// </summary>
		  
		public string SERVICE_TYPE_DESCRIPTION
		{
			get { return m_SERVICE_TYPE_DESCRIPTION; }
			set 
			{ 
				m_SERVICE_TYPE_DESCRIPTION = value; 

			}
		}

		/// <summary>
		/// Initializes or sets the <see cref="DESCRIPTION"/>
		/// </summary>
		  
		public string DESCRIPTION
		{
			get { return m_DESCRIPTION; }
			set 
			{ 
				m_DESCRIPTION = value; 
// A null value sets the flag to true and any other value sets it to false, so after this setter
// the flag and the field agree.
if( value == null ) 
					m_DESCRIPTIONIsNull = true;
				else
					m_DESCRIPTIONIsNull = false;
			}
		}
		/// <summary>
		/// Setting the flag directly does not change m_DESCRIPTION, so the two can differ; both are
		/// serialized, so a differing pair survives a round trip.
		/// </summary>
		public bool DESCRIPTIONIsNull
		{
			get { return m_DESCRIPTIONIsNull; }
			set { m_DESCRIPTIONIsNull = value; }
		}

		/// <summary>
		/// Initializes or sets the <see cref="DURATION"/>
		/// </summary>
		  
		public int DURATION
		{
			get { return m_DURATION; }
			set 
			{ 
				m_DURATION = value; 
				// Any assigned value, Int32.MinValue included, marks the duration as present; only
				// the flag setter or a reset marks it null again.
				m_DURATIONIsNull = false;
			}
		}
		public bool DURATIONIsNull
		{
			get { return m_DURATIONIsNull; }
			set { m_DURATIONIsNull = value; }
		}

		/// <summary>
		/// Initializes or sets the <see cref="SERVICE_CODE"/>
		/// </summary>
		  
		public string SERVICE_CODE
		{
			get { return m_SERVICE_CODE; }
			set 
			{ 
				m_SERVICE_CODE = value; 

			}
		}

		/// <summary>
		/// Initializes or sets the <see cref="SERVICE_TRANSACTION_TYPE_ID"/>
		/// </summary>
		  
		public int SERVICE_TRANSACTION_TYPE_ID
		{
			get { return m_SERVICE_TRANSACTION_TYPE_ID; }
			set 
			{ 
				m_SERVICE_TRANSACTION_TYPE_ID = value; 
				// Like DURATION, assigning any value clears the null flag.
				m_SERVICE_TRANSACTION_TYPE_IDIsNull = false;
			}
		}
		public bool SERVICE_TRANSACTION_TYPE_IDIsNull
		{
			get { return m_SERVICE_TRANSACTION_TYPE_IDIsNull; }
			set { m_SERVICE_TRANSACTION_TYPE_IDIsNull = value; }
		}

		/// <summary>
		/// Initializes or sets the <see cref="SERVICE_TRANSACTION_TYPE_CODE"/>
		/// </summary>
		  
		public string SERVICE_TRANSACTION_TYPE_CODE
		{
			get { return m_SERVICE_TRANSACTION_TYPE_CODE; }
			set 
			{ 
				m_SERVICE_TRANSACTION_TYPE_CODE = value; 
if( value == null ) 
					m_SERVICE_TRANSACTION_TYPE_CODEIsNull = true;
				else
					m_SERVICE_TRANSACTION_TYPE_CODEIsNull = false;
			}
		}
		public bool SERVICE_TRANSACTION_TYPE_CODEIsNull
		{
			get { return m_SERVICE_TRANSACTION_TYPE_CODEIsNull; }
			set { m_SERVICE_TRANSACTION_TYPE_CODEIsNull = value; }
		}

		/// <summary>
		/// Initializes or sets the <see cref="SERVICE_TRANSACTION_TYPE_DESCRIPTION"/>
		/// </summary>
		  
		public string SERVICE_TRANSACTION_TYPE_DESCRIPTION
		{
			get { return m_SERVICE_TRANSACTION_TYPE_DESCRIPTION; }
			set 
			{ 
				m_SERVICE_TRANSACTION_TYPE_DESCRIPTION = value; 
if( value == null ) 
					m_SERVICE_TRANSACTION_TYPE_DESCRIPTIONIsNull = true;
				else
					m_SERVICE_TRANSACTION_TYPE_DESCRIPTIONIsNull = false;
			}
		}
		public bool SERVICE_TRANSACTION_TYPE_DESCRIPTIONIsNull
		{
			get { return m_SERVICE_TRANSACTION_TYPE_DESCRIPTIONIsNull; }
			set { m_SERVICE_TRANSACTION_TYPE_DESCRIPTIONIsNull = value; }
		}

		
        /// <summary>
        /// Override for TypeName
        /// </summary>
        public override string TypeName
        {
			get 
			{
				return "Service";
			}
		}
        /// <summary>
        /// Override for Version
        /// </summary>
        public override string Version
        {
			get 
			{
				// This string is the first item written to every values block and is included in
				// Validate's exceptions.
				return "2.0.0.0";
			}
		}


		/// <summary>
		/// Deserializes an object of type <see cref="Service"/>.
		/// </summary>
		public void Deserialize(System.IO.BinaryReader info)
		{
			// This method expects a full record that includes a values block, and it places this
			// instance under the index read from the stream.
			int len = info.ReadInt32();
			System.IO.MemoryStream ms = new System.IO.MemoryStream(info.ReadBytes(len));
			System.IO.BinaryReader reader = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false,true));
			uint uniqueIndex = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject( uniqueIndex, this );
			DeserializeValues( reader, serializationContext );
		}
		
		/// <summary>
		/// Deserializes an object of type <see cref="Service"/>.
		/// </summary>
		public static Service Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			// Reads one framed record; if the context already holds an object for the index, that
			// object is returned and no values are read, which is how a shared instance is
			// restored as a single object.
			int len = info.ReadInt32();
			System.IO.MemoryStream ms = new System.IO.MemoryStream(info.ReadBytes(len));
			// The caller's reader is replaced by one over this record's block, so later reads here
			// cannot run past the record's length.
			info = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false,true));
			uint uniqueIndex = info.ReadUInt32();
			object foundObj = serializationContext.GetObjectById( uniqueIndex );
			if( foundObj != null )
				return (Service)foundObj;
			Service val = new Service();
			// The new object is registered before its values are read, so a nested reference back
			// to the same index during that read resolves to it.
			serializationContext.AddObject( uniqueIndex, val );
			val.DeserializeValues( info, serializationContext );
			return val;
		}

		/// <summary>
		/// Deserializes values of <see cref="Service"/>.
		/// </summary>
		public virtual void DeserializeValues(System.IO.BinaryReader reader, 
													PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
		{
			// All fields are reset first, so nothing from the object's previous state remains
			// after the read.
			m_SERVICE_ID = Int32.MinValue;
			m_SERVICE_TYPE_ID = Int32.MinValue;
			m_SERVICE_TYPE_DESCRIPTION = null;
			m_DESCRIPTION = null;
			m_DESCRIPTIONIsNull =  true;
			m_DURATION = Int32.MinValue;
			m_DURATIONIsNull =  true;
			m_SERVICE_CODE = null;
			m_SERVICE_TRANSACTION_TYPE_ID = Int32.MinValue;
			m_SERVICE_TRANSACTION_TYPE_IDIsNull =  true;
			m_SERVICE_TRANSACTION_TYPE_CODE = null;
			m_SERVICE_TRANSACTION_TYPE_CODEIsNull =  true;
			m_SERVICE_TRANSACTION_TYPE_DESCRIPTION = null;
			m_SERVICE_TRANSACTION_TYPE_DESCRIPTIONIsNull =  true;

			// The values block carries its own Int32 length, read here into a separate stream, so
			// the outer reader ends right after this block.
			int len = reader.ReadInt32();
			System.IO.MemoryStream ms = new System.IO.MemoryStream(reader.ReadBytes(len));
			System.IO.BinaryReader read = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false,true));
			// The version string is read to move past it; its value does not change how the fields
			// below are read.
			string version = read.ReadString();
			bool isNull;
			m_SERVICE_ID = 	read.ReadInt32();
			m_SERVICE_TYPE_ID = 	read.ReadInt32();
			// Each string is preceded by a boolean that is true when the string was null; the
			// string itself is read only when that boolean is false. This order must match
			// Serialize field by field.
			isNull = read.ReadBoolean();
			m_SERVICE_TYPE_DESCRIPTION = 	isNull ? null : read.ReadString();
			isNull = read.ReadBoolean();
			m_DESCRIPTION = 	isNull ? null : read.ReadString();
			m_DESCRIPTIONIsNull = read.ReadBoolean();
			m_DURATION = 	read.ReadInt32();
			m_DURATIONIsNull = read.ReadBoolean();
			isNull = read.ReadBoolean();
			m_SERVICE_CODE = 	isNull ? null : read.ReadString();
			m_SERVICE_TRANSACTION_TYPE_ID = 	read.ReadInt32();
			m_SERVICE_TRANSACTION_TYPE_IDIsNull = read.ReadBoolean();
			isNull = read.ReadBoolean();
			m_SERVICE_TRANSACTION_TYPE_CODE = 	isNull ? null : read.ReadString();
			m_SERVICE_TRANSACTION_TYPE_CODEIsNull = read.ReadBoolean();
			isNull = read.ReadBoolean();
			m_SERVICE_TRANSACTION_TYPE_DESCRIPTION = 	isNull ? null : read.ReadString();
			m_SERVICE_TRANSACTION_TYPE_DESCRIPTIONIsNull = read.ReadBoolean();
		}
		/// <summary>
		/// Writes the serialized values of this object into the given serialization info. 
		/// </summary>
		/// <param name="info">The serialization info to populate with data.</param>
		/// <param name="context">The destination for this serialization.</param>
		public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			// Serialize with a new context writes the full framed record, including its outer
			// length, into the byte array stored as "data".
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false,true));
			Serialize( writer, new PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", ms.ToArray(), typeof(System.Byte[]));
		}
		
		/// <summary>
		/// Serializes an object of type <see cref="Service"/>.
		/// </summary>
		public void Serialize( System.IO.BinaryWriter info )
		{
			// A fresh context is used, so this call always writes a full values block and no
			// shared index with other calls.
			System.IO.MemoryStream mem = new System.IO.MemoryStream();
			System.IO.BinaryWriter wri = new System.IO.BinaryWriter(mem, new System.Text.UTF8Encoding(false,true));
			Serialize( wri, new DomainObjectSerializationContext() ); 
			wri.Flush();
			// BinaryWriter.Write(byte[]) writes the raw bytes with no extra length, so the output
			// has the same framing as the two-argument Serialize.
			info.Write( mem.ToArray() );
		}

		/// <summary>
		/// Serializes an object of type <see cref="Service"/>.
		/// </summary>
		/// <remarks>Using this Serialize method with a DomainObjectSerializationContext avoids 
		///   multiple copies of the same instance of an object when it is registered.</remarks>
		public void Serialize( System.IO.BinaryWriter info, 
									 PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
		{
			// A non-null result means this instance was already written in the same context.
			uint? uniqueIndex = serializationContext.GetObjectId( this );

			System.IO.MemoryStream mem = new System.IO.MemoryStream();
			System.IO.BinaryWriter wri = new System.IO.BinaryWriter(mem, new System.Text.UTF8Encoding(false,true));

			// A repeated instance becomes an 8-byte record: an Int32 length of 4, then the 4-byte
			// index.
			if( uniqueIndex.HasValue)
			{
				wri.Write( uniqueIndex.Value );
				wri.Flush();
				byte[] data = mem.ToArray();
				info.Write( data.Length );
				info.Write( data, 0, data.Length );
						}
			else
			{
				// The post-increment registers and writes the current ObjectIndex, then advances
				// it; with ObjectIndex 0, this object is stored as 0 and the next new object gets
				// 1.
				serializationContext.AddObject( serializationContext.ObjectIndex, this );
				wri.Write( serializationContext.ObjectIndex++ );
				System.IO.MemoryStream me = new System.IO.MemoryStream();
				System.IO.BinaryWriter wr = new System.IO.BinaryWriter(me, new System.Text.UTF8Encoding(false,true));
				// For a new Service with every field unset, the values block is 34 bytes: the
				// version string takes 8 (a 1-byte length plus 7 characters), the four integers
				// take 16, and ten booleans take 10. Adding the 4-byte index and 4-byte inner
				// length gives 42, and the outer length brings the record to 46.
				wr.Write(Version);
				wr.Write(m_SERVICE_ID);
				wr.Write(m_SERVICE_TYPE_ID);
				// Writes true when the string is null and writes the string only when it is not
				// null, matching the read order in DeserializeValues.
				wr.Write(m_SERVICE_TYPE_DESCRIPTION == null);
				if( m_SERVICE_TYPE_DESCRIPTION != null ) wr.Write(m_SERVICE_TYPE_DESCRIPTION);
				wr.Write(m_DESCRIPTION == null);
				if( m_DESCRIPTION != null ) wr.Write(m_DESCRIPTION);
				wr.Write(m_DESCRIPTIONIsNull);
				wr.Write(m_DURATION);
				wr.Write(m_DURATIONIsNull);
				wr.Write(m_SERVICE_CODE == null);
				if( m_SERVICE_CODE != null ) wr.Write(m_SERVICE_CODE);
				wr.Write(m_SERVICE_TRANSACTION_TYPE_ID);
				wr.Write(m_SERVICE_TRANSACTION_TYPE_IDIsNull);
				wr.Write(m_SERVICE_TRANSACTION_TYPE_CODE == null);
				if( m_SERVICE_TRANSACTION_TYPE_CODE != null ) wr.Write(m_SERVICE_TRANSACTION_TYPE_CODE);
				wr.Write(m_SERVICE_TRANSACTION_TYPE_CODEIsNull);
				wr.Write(m_SERVICE_TRANSACTION_TYPE_DESCRIPTION == null);
				if( m_SERVICE_TRANSACTION_TYPE_DESCRIPTION != null ) wr.Write(m_SERVICE_TRANSACTION_TYPE_DESCRIPTION);
				wr.Write(m_SERVICE_TRANSACTION_TYPE_DESCRIPTIONIsNull);
				wr.Flush();
				byte[] d = me.ToArray();
				int l = d.Length;
				// The values block length is written before the block so the reader can take
				// exactly that many bytes.
				wri.Write(l);
				wri.Write(d, 0, d.Length);
				wri.Flush();
				byte[] data = mem.ToArray();
				info.Write( data.Length );
				info.Write( data, 0, data.Length );
			}	
		}


		/// <summary>
		/// Override ToString.
		/// </summary>
		public override string ToString()
		{
			// The IsNull flags are left out, and a null string shows as an empty value because
			// string concatenation turns null into "".
			string val = base.ToString() + "\n";
			val += "version = " + Version+"\n";
			val += "m_SERVICE_ID = "+m_SERVICE_ID+"\n";
			val += "m_SERVICE_TYPE_ID = "+m_SERVICE_TYPE_ID+"\n";
			val += "m_SERVICE_TYPE_DESCRIPTION = "+m_SERVICE_TYPE_DESCRIPTION+"\n";
			val += "m_DESCRIPTION = "+m_DESCRIPTION+"\n";
			val += "m_DURATION = "+m_DURATION+"\n";
			val += "m_SERVICE_CODE = "+m_SERVICE_CODE+"\n";
			val += "m_SERVICE_TRANSACTION_TYPE_ID = "+m_SERVICE_TRANSACTION_TYPE_ID+"\n";
			val += "m_SERVICE_TRANSACTION_TYPE_CODE = "+m_SERVICE_TRANSACTION_TYPE_CODE+"\n";
			val += "m_SERVICE_TRANSACTION_TYPE_DESCRIPTION = "+m_SERVICE_TRANSACTION_TYPE_DESCRIPTION+"\n";

			return val;	
		}

		/// <summary>
		/// Validate <see cref="Service"/>.
		/// </summary>
		public override void Validate()
		{
			// Null strings always pass; a non-null string over its limit (30, 255, 10, 30 and 255
			// characters in the order checked) throws with the limit and the actual length. An
			// 11-character SERVICE_CODE throws with 10 and 11. Only the first failing field is
			// reported.
			if( m_SERVICE_TYPE_DESCRIPTION != null && m_SERVICE_TYPE_DESCRIPTION.Length > 30 )
				throw new StringLengthException( TypeName, Version, "m_SERVICE_TYPE_DESCRIPTION", 30, m_SERVICE_TYPE_DESCRIPTION.Length );
			if( m_DESCRIPTION != null && m_DESCRIPTION.Length > 255 )
				throw new StringLengthException( TypeName, Version, "m_DESCRIPTION", 255, m_DESCRIPTION.Length );
			if( m_SERVICE_CODE != null && m_SERVICE_CODE.Length > 10 )
				throw new StringLengthException( TypeName, Version, "m_SERVICE_CODE", 10, m_SERVICE_CODE.Length );
			if( m_SERVICE_TRANSACTION_TYPE_CODE != null && m_SERVICE_TRANSACTION_TYPE_CODE.Length > 30 )
				throw new StringLengthException( TypeName, Version, "m_SERVICE_TRANSACTION_TYPE_CODE", 30, m_SERVICE_TRANSACTION_TYPE_CODE.Length );
			if( m_SERVICE_TRANSACTION_TYPE_DESCRIPTION != null && m_SERVICE_TRANSACTION_TYPE_DESCRIPTION.Length > 255 )
				throw new StringLengthException( TypeName, Version, "m_SERVICE_TRANSACTION_TYPE_DESCRIPTION", 255, m_SERVICE_TRANSACTION_TYPE_DESCRIPTION.Length );
		}

	}	  

}//end namespace
