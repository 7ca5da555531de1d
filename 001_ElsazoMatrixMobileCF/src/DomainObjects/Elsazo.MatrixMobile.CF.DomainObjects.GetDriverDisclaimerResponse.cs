/*
 * Reads and writes a response that carries one optional disclaimer string, in the same
 * length-prefixed, id-tracked format as the other domain objects here. Serialize(writer, context)
 * writes either a bare id for an object already seen or the id followed by an inner block of
 * Version and values; the Deserialize overloads and the deserializing constructor reverse that,
 * with DeserializeValues parsing the inner block. Besides the text, a separate IsNull flag is
 * stored and round-tripped in its own right.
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
	#region GetDriverDisclaimerResponse

	/// <summary>
	/// GetDriverDisclaimerResponse domain object.
	/// </summary>
	[Serializable]
	public class GetDriverDisclaimerResponse : DomainObject, ISerializable, IBinarySerializable
	{
	    #region private instance fields

		private string m_DISCLAIMER_TEXT;
		/// <summary>
		/// Kept in step with the text by the DISCLAIMER_TEXT setter, but it has its own setter and
		/// its own slot on the wire, so it can differ from whether the text is actually null.
		/// </summary>
		private bool m_DISCLAIMER_TEXTIsNull;
	    #endregion // end of private instance fields

		#region Public Constructors

		/// <summary>
		/// Default Constructor initializes all instance fields.
		/// </summary>
		public GetDriverDisclaimerResponse()
		{
			m_DISCLAIMER_TEXT = null;
			m_DISCLAIMER_TEXTIsNull = true;
		}

		/// <summary>
		/// Deserializing constructor.
		/// </summary>
		public GetDriverDisclaimerResponse( SerializationInfo info, StreamingContext context )
		{
			Byte[] bytes;

			m_DISCLAIMER_TEXT = null;
			m_DISCLAIMER_TEXTIsNull = true;


			// Layout of "data" as stored by GetObjectData: [int outer length][id][int inner
			// length][Version][values].
			bytes = (Byte[]) info.GetValue( "data", typeof( byte[] ));
			MemoryStream ms = new MemoryStream( bytes );
			BinaryReader reader = new BinaryReader( ms, new UTF8Encoding( false, true ) );

			int byteCount = reader.ReadInt32();
			ms = new MemoryStream( reader.ReadBytes( byteCount ));
			reader = new BinaryReader( ms, new UTF8Encoding( false, true ) );

			// Registering the id before reading lets any back-reference to it inside this stream
			// resolve to this instance.
			UInt32 id = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject( id, this );
			DeserializeValues( reader, serializationContext );
		}

		#endregion //end of Public Constructors

		#region Properties

		public string DISCLAIMER_TEXT
		{
			get { return m_DISCLAIMER_TEXT; }
			set 
			{
				m_DISCLAIMER_TEXT = value;
				// Setting the text also updates the flag: assigning null sets it to true, any
				// string (including "") sets it to false.
				m_DISCLAIMER_TEXTIsNull = (value == null); 
			}
		}

		public bool DISCLAIMER_TEXTIsNull
		{
			get { return m_DISCLAIMER_TEXTIsNull; }
			set { m_DISCLAIMER_TEXTIsNull = value; }
		}
		
        public override string TypeName
        {
            get { return "GetDriverDisclaimerResponse"; }
		}

        public override string Version
        {
            get { return "1.0.0.0"; }
        }

		#endregion  // end of Public Properties

		/// <summary>
		/// Expects the int length prefix written by Serialize(BinaryWriter) and reads exactly that
		/// block, using a fresh context.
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

		public static GetDriverDisclaimerResponse Deserialize( BinaryReader info, DomainObjectSerializationContext serializationContext )
		{
			int byteCount = info.ReadInt32();
			MemoryStream ms = new MemoryStream( info.ReadBytes( byteCount ));
			info = new BinaryReader( ms, new UTF8Encoding( false, true ) );
			UInt32 id = info.ReadUInt32();
			// A known id means the object was already read through this context, so the same
			// instance is returned and no values are read.
			object obj = serializationContext.GetObjectById( id );
			if ( obj != null )
			{
				return (GetDriverDisclaimerResponse) obj;
			}

			GetDriverDisclaimerResponse newObj = new GetDriverDisclaimerResponse();
			serializationContext.AddObject( id, newObj );
			newObj.DeserializeValues( info, serializationContext );
			return newObj;
		}

		public virtual void DeserializeValues( BinaryReader reader, DomainObjectSerializationContext serializationContext )
		{
			m_DISCLAIMER_TEXT = null;
			m_DISCLAIMER_TEXTIsNull = true;


			// The inner block is sliced into its own stream so the outer reader ends exactly after
			// it.
			int byteCount = reader.ReadInt32();
			MemoryStream ms = new MemoryStream( reader.ReadBytes( byteCount ));
			BinaryReader info = new BinaryReader( ms, new UTF8Encoding( false, true ) );

			string version = info.ReadString();

			bool isNull;


			// First flag: true means the text was null and no string follows.
			isNull = info.ReadBoolean();
			m_DISCLAIMER_TEXT = isNull ? null : info.ReadString();
			// Second flag is the stored IsNull value, read as written rather than derived from the
			// text, so both values keep what the writer had.
			m_DISCLAIMER_TEXTIsNull = info.ReadBoolean();
			info = reader;
		}

		/// <summary>
		/// Stores the whole outer block, length prefix included, under "data" for the deserializing
		/// constructor.
		/// </summary>
		public void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter( ms, new UTF8Encoding( false, true ) );

			Serialize( writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", ms.ToArray(), typeof( byte[] ));
		}

		public void Serialize( BinaryWriter info )
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter( ms, new UTF8Encoding( false, true ) );

			Serialize( writer, new DomainObjectSerializationContext());
			writer.Flush();
			// No extra prefix is added, because ms already starts with the int length written by
			// the context overload.
			info.Write( ms.ToArray() );
		}

		public void Serialize( BinaryWriter info, DomainObjectSerializationContext serializationContext )
		{
			UInt32? id = serializationContext.GetObjectId( this );
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter( ms, new UTF8Encoding( false, true ) );

			// Already registered in this context, so only the id is written, giving a 4-byte
			// buffer.
			if ( id != null )
			{
				writer.Write( (UInt32) id );
				writer.Flush();
				Byte[] buffer = ms.ToArray();
				info.Write( buffer.Length );
				info.Write( buffer, 0, buffer.Length );
			}
			else
			{
				byte[] DomainObjectBytes;
				// Register, then write the current index and advance it, so the next new object in
				// the same context gets the following number.
				serializationContext.AddObject( serializationContext.ObjectIndex, this );
				writer.Write( serializationContext.ObjectIndex++ );
				MemoryStream domainObjectStream = new MemoryStream();
				BinaryWriter domainObjectWriter = new BinaryWriter( domainObjectStream, new UTF8Encoding( false, true ) );
				// Example with text "OK" and flag false: Version 8 bytes, null flag 1, "OK" 3,
				// IsNull flag 1, so the inner block is 13 bytes.
				domainObjectWriter.Write(Version);
				domainObjectWriter.Write((m_DISCLAIMER_TEXT == null));
				if ( m_DISCLAIMER_TEXT != null)
					domainObjectWriter.Write(m_DISCLAIMER_TEXT);

				domainObjectWriter.Write(m_DISCLAIMER_TEXTIsNull);

				domainObjectWriter.Flush();
				DomainObjectBytes = domainObjectStream.ToArray();
				int byteCount = DomainObjectBytes.Length;

				writer.Write(byteCount);
				writer.Write(DomainObjectBytes, 0, DomainObjectBytes.Length);
				writer.Flush();

				Byte[] buffer = ms.ToArray();
				info.Write( buffer.Length );
				info.Write( buffer, 0, buffer.Length );
			}
		}

		public override string ToString()
		{
			// Only the version and text are listed; the IsNull flag is not included.
			string buffer = base.ToString() +"\n";
			buffer = buffer +  "version = "+Version+"\n";
			buffer = buffer +  "m_DISCLAIMER_TEXT = "+m_DISCLAIMER_TEXT+"\n";

			return buffer;
		}

		public override void Validate()
		{
		}

	}
	#endregion // end of GetDriverDisclaimerResponse

}
