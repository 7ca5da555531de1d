/*
 * Reads and writes a document reference (an integer id plus two optional strings) in a
 * length-prefixed binary format that works with this library's serialization context.
 * Serialize(writer, context) produces an outer block holding an object id and, on first sight of
 * the object, a nested block of Version and field values. The static Deserialize reads that block
 * back and uses the same context to map repeated ids to one instance. GetObjectData and the
 * deserializing constructor wrap the same bytes under the "data" key; Serialize(writer) and the
 * instance Deserialize(reader) do the same against a raw stream with a fresh context.
 */
using PELVAVIO.Common.CompactFramework;

using System;
using System.IO;
using System.Text;
using System.Runtime.Serialization;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;

using Elsazo.MatrixMobile.CF.DomainObjects;



namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	#region EAIDocumentReference

	/// <summary>
	/// EAIDocumentReference domain object.
	/// </summary>
	[Serializable]
	public class EAIDocumentReference : DomainObject, ISerializable, IBinarySerializable
	{
	    #region private instance fields

		/// <summary>
		/// Always written and read as a plain Int32 with no null flag, so Int32.MinValue is the
		/// only "unset" marker and it round-trips unchanged.
		/// </summary>
		private int m_EAI_DOCUMENT_ID;
		/// <summary>
		/// On the wire, each string is preceded by a bool that is true when the value is null; the
		/// string itself is written only when that bool is false.
		/// </summary>
		private string m_REFERENCE_TYPE_CODE;
		private string m_REFERENCE_NUMBER;
	    #endregion // end of private instance fields

		#region Public Constructors

		/// <summary>
		/// Default Constructor initializes all instance fields.
		/// </summary>
		public EAIDocumentReference()
		{
			m_EAI_DOCUMENT_ID = Int32.MinValue;
			m_REFERENCE_TYPE_CODE = null;
			m_REFERENCE_NUMBER = null;
		}

		/// <summary>
		/// Deserializing constructor.
		/// </summary>
		public EAIDocumentReference( SerializationInfo info, StreamingContext context )
		{
			Byte[] bytes;

			// Fields are reset before reading so a partly read stream leaves defaults rather than
			// stale values.
			m_EAI_DOCUMENT_ID = Int32.MinValue;
			m_REFERENCE_TYPE_CODE = null;
			m_REFERENCE_NUMBER = null;


			// The buffer is the one GetObjectData stored, so its layout is [int outer
			// length][id][inner block].
			bytes = (Byte[]) info.GetValue( "data", typeof( byte[] ));
			MemoryStream ms = new MemoryStream( bytes );
			BinaryReader reader = new BinaryReader( ms, new UTF8Encoding( false, true ) );

			int byteCount = reader.ReadInt32();
			ms = new MemoryStream( reader.ReadBytes( byteCount ));
			reader = new BinaryReader( ms, new UTF8Encoding( false, true ) );

			// The id is registered against this instance in a fresh context before the values are
			// read, so any later reference to the same id resolves to this object.
			UInt32 id = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject( id, this );
			DeserializeValues( reader, serializationContext );
		}

		#endregion //end of Public Constructors

		#region Properties

		public int EAI_DOCUMENT_ID
		{
			get { return m_EAI_DOCUMENT_ID; }
			set { m_EAI_DOCUMENT_ID = value; }
		}
		
		public string REFERENCE_TYPE_CODE
		{
			get { return m_REFERENCE_TYPE_CODE; }
			set { m_REFERENCE_TYPE_CODE = value; }
		}
		
		public string REFERENCE_NUMBER
		{
			get { return m_REFERENCE_NUMBER; }
			set { m_REFERENCE_NUMBER = value; }
		}
		
        public override string TypeName
        {
            get { return "EAIDocumentReference"; }
		}

        public override string Version
        {
            get { return "1.0.0.0"; }
        }

		#endregion  // end of Public Properties

		/// <summary>
		/// Counterpart of Serialize(BinaryWriter): it expects the outer length prefix at the
		/// reader's current position and consumes exactly that many bytes.
		/// </summary>
		public void Deserialize( BinaryReader info )
		{
			int byteCount = info.ReadInt32();
			MemoryStream ms = new MemoryStream( info.ReadBytes( byteCount ));
			BinaryReader reader = new BinaryReader( ms, new UTF8Encoding( false, true ) );
			UInt32 id = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject( id, this );
			DeserializeValues( reader, serializationContext );
		}

		/// <summary>
		/// Lets several objects share one context: a known id returns the existing instance, and a
		/// new id creates, registers and fills a new object.
		/// </summary>
		public static EAIDocumentReference Deserialize( BinaryReader info, DomainObjectSerializationContext serializationContext )
		{
			int byteCount = info.ReadInt32();
			MemoryStream ms = new MemoryStream( info.ReadBytes( byteCount ));
			info = new BinaryReader( ms, new UTF8Encoding( false, true ) );
			UInt32 id = info.ReadUInt32();
			// A block that carries only an id, which Serialize writes for an object it has already
			// emitted, ends up here and returns the earlier instance.
			object obj = serializationContext.GetObjectById( id );
			if ( obj != null )
			{
				return (EAIDocumentReference) obj;
			}

			EAIDocumentReference newObj = new EAIDocumentReference();
			// Registering before DeserializeValues keeps the id-to-object mapping in place while
			// the values are read.
			serializationContext.AddObject( id, newObj );
			newObj.DeserializeValues( info, serializationContext );
			return newObj;
		}

		public virtual void DeserializeValues( BinaryReader reader, DomainObjectSerializationContext serializationContext )
		{
			m_EAI_DOCUMENT_ID = Int32.MinValue;
			m_REFERENCE_TYPE_CODE = null;
			m_REFERENCE_NUMBER = null;


			// The fields are parsed from their own length-limited stream, so the caller's reader
			// ends exactly after the block no matter how many bytes are parsed inside it.
			int byteCount = reader.ReadInt32();
			MemoryStream ms = new MemoryStream( reader.ReadBytes( byteCount ));
			BinaryReader info = new BinaryReader( ms, new UTF8Encoding( false, true ) );

			// Consumes the Version string that Serialize writes ahead of the fields.
			string version = info.ReadString();

			bool isNull;


			// The read order here must match the write order in Serialize exactly; any change to
			// one must be mirrored in the other.
			m_EAI_DOCUMENT_ID = info.ReadInt32();
			isNull = info.ReadBoolean();
			m_REFERENCE_TYPE_CODE = isNull ? null : info.ReadString();
			isNull = info.ReadBoolean();
			m_REFERENCE_NUMBER = isNull ? null : info.ReadString();
			info = reader;
		}

		public void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter( ms, new UTF8Encoding( false, true ) );

			Serialize( writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", ms.ToArray(), typeof( byte[] ));
		}

		/// <summary>
		/// ms already begins with its own int length prefix, so the bytes are written raw with no
		/// second prefix.
		/// </summary>
		public void Serialize( BinaryWriter info )
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter( ms, new UTF8Encoding( false, true ) );

			Serialize( writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.Write( ms.ToArray() );
		}

		public void Serialize( BinaryWriter info, DomainObjectSerializationContext serializationContext )
		{
			// A non-null id means this object was already written in this context, so only a
			// back-reference is emitted.
			UInt32? id = serializationContext.GetObjectId( this );
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter( ms, new UTF8Encoding( false, true ) );

			if ( id != null )
			{
				// Reference form: the buffer holds only the 4-byte id, so the outer prefix written
				// below is 4.
				writer.Write( (UInt32) id );
				writer.Flush();
				Byte[] buffer = ms.ToArray();
				info.Write( buffer.Length );
				info.Write( buffer, 0, buffer.Length );
			}
			else
			{
				byte[] DomainObjectBytes;
				// The object is registered under the current index before its fields are written,
				// and the index then advances for the next new object.
				serializationContext.AddObject( serializationContext.ObjectIndex, this );
				writer.Write( serializationContext.ObjectIndex++ );
				MemoryStream domainObjectStream = new MemoryStream();
				BinaryWriter domainObjectWriter = new BinaryWriter( domainObjectStream, new UTF8Encoding( false, true ) );
				domainObjectWriter.Write(Version);

				domainObjectWriter.Write(m_EAI_DOCUMENT_ID);
				domainObjectWriter.Write((m_REFERENCE_TYPE_CODE == null));
				if ( m_REFERENCE_TYPE_CODE != null)
					domainObjectWriter.Write(m_REFERENCE_TYPE_CODE);

				domainObjectWriter.Write((m_REFERENCE_NUMBER == null));
				if ( m_REFERENCE_NUMBER != null)
					domainObjectWriter.Write(m_REFERENCE_NUMBER);

				domainObjectWriter.Flush();
				DomainObjectBytes = domainObjectStream.ToArray();
				int byteCount = DomainObjectBytes.Length;

				writer.Write(byteCount);
				writer.Write(DomainObjectBytes, 0, DomainObjectBytes.Length);
				writer.Flush();

				Byte[] buffer = ms.ToArray();
				// Outer length prefix covering the id plus the inner block; every Deserialize
				// overload reads this first.
				info.Write( buffer.Length );
				info.Write( buffer, 0, buffer.Length );
			}
		}

		public override string ToString()
		{
			string buffer = base.ToString() +"\n";
			buffer = buffer +  "version = "+Version+"\n";
			buffer = buffer +  "m_EAI_DOCUMENT_ID = "+m_EAI_DOCUMENT_ID+"\n";
			buffer = buffer +  "m_REFERENCE_TYPE_CODE = "+m_REFERENCE_TYPE_CODE+"\n";
			buffer = buffer +  "m_REFERENCE_NUMBER = "+m_REFERENCE_NUMBER+"\n";

			return buffer;
		}

		public override void Validate()
		{
		}

	}
	#endregion // end of EAIDocumentReference

}
