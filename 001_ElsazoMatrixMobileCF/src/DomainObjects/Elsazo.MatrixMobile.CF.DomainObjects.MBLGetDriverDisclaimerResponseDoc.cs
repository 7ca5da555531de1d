/*
 * Wraps one optional GetDriverDisclaimerResponse so it can be moved as a single serialized
 * document. The wrapper writes its id and a Version-only inner block, then a null flag and, when
 * present, the child's own length-prefixed block, all inside its outer buffer. Reading reverses
 * this: DeserializeValues consumes the inner block, then reads the flag and the child from the
 * same stream using the shared context, so a child already seen resolves to the existing instance.
 * Validate and ToString also pass through to the child when it is present.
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
	#region MBLGetDriverDisclaimerResponseDoc

	/// <summary>
	/// MBLGetDriverDisclaimerResponseDoc domain object.
	/// </summary>
	[Serializable]
	public class MBLGetDriverDisclaimerResponseDoc : DomainObject, ISerializable, IBinarySerializable
	{
	    #region private instance fields

		/// <summary>
		/// Optional child; null is sent as a true flag with no child bytes after it.
		/// </summary>
		private GetDriverDisclaimerResponse m_GetDriverDisclaimerResponse;
	    #endregion // end of private instance fields

		#region Public Constructors

		/// <summary>
		/// Default Constructor initializes all instance fields.
		/// </summary>
		public MBLGetDriverDisclaimerResponseDoc()
		{
			m_GetDriverDisclaimerResponse = null;
		}

		/// <summary>
		/// Deserializing constructor.
		/// </summary>
		public MBLGetDriverDisclaimerResponseDoc( SerializationInfo info, StreamingContext context )
		{
			Byte[] bytes;

			m_GetDriverDisclaimerResponse = null;


			// The bytes stored by GetObjectData hold the whole outer block, child bytes included.
			bytes = (Byte[]) info.GetValue( "data", typeof( byte[] ));
			MemoryStream ms = new MemoryStream( bytes );
			BinaryReader reader = new BinaryReader( ms, new UTF8Encoding( false, true ) );

			int byteCount = reader.ReadInt32();
			ms = new MemoryStream( reader.ReadBytes( byteCount ));
			reader = new BinaryReader( ms, new UTF8Encoding( false, true ) );

			// Registered before the child is read, so the wrapper and child share one context and
			// one id space.
			UInt32 id = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject( id, this );
			DeserializeValues( reader, serializationContext );
		}

		#endregion //end of Public Constructors

		#region Properties

		public GetDriverDisclaimerResponse GetDriverDisclaimerResponse
		{
			get { return m_GetDriverDisclaimerResponse; }
			set { m_GetDriverDisclaimerResponse = value; }
		}

        public override string TypeName
        {
            get { return "MBLGetDriverDisclaimerResponseDoc"; }
		}

        public override string Version
        {
            get { return "1.0.0.0"; }
        }

		#endregion  // end of Public Properties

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
		/// A known id returns the existing wrapper and skips its child bytes, because the whole
		/// outer block was already sliced off.
		/// </summary>
		public static MBLGetDriverDisclaimerResponseDoc Deserialize( BinaryReader info, DomainObjectSerializationContext serializationContext )
		{
			int byteCount = info.ReadInt32();
			MemoryStream ms = new MemoryStream( info.ReadBytes( byteCount ));
			info = new BinaryReader( ms, new UTF8Encoding( false, true ) );
			UInt32 id = info.ReadUInt32();
			object obj = serializationContext.GetObjectById( id );
			if ( obj != null )
			{
				return (MBLGetDriverDisclaimerResponseDoc) obj;
			}

			MBLGetDriverDisclaimerResponseDoc newObj = new MBLGetDriverDisclaimerResponseDoc();
			serializationContext.AddObject( id, newObj );
			newObj.DeserializeValues( info, serializationContext );
			return newObj;
		}

		public virtual void DeserializeValues( BinaryReader reader, DomainObjectSerializationContext serializationContext )
		{
			m_GetDriverDisclaimerResponse = null;


			// The inner block here holds only the Version string; the child follows it in the
			// outer stream.
			int byteCount = reader.ReadInt32();
			MemoryStream ms = new MemoryStream( reader.ReadBytes( byteCount ));
			BinaryReader info = new BinaryReader( ms, new UTF8Encoding( false, true ) );

			string version = info.ReadString();

			bool isNull;
		    bool isValuePresent = false;

		    // Reading switches back to the outer reader so the null flag and child are taken from
		    // the bytes that follow the inner block.
		    info = reader;
			m_GetDriverDisclaimerResponse = null;
			isNull = info.ReadBoolean();
		    isValuePresent = !isNull;

			if ( isValuePresent )
            	m_GetDriverDisclaimerResponse = GetDriverDisclaimerResponse.Deserialize( info, serializationContext);

		}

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
			// ms already starts with its length prefix, so it is written raw.
			info.Write( ms.ToArray() );
		}

		public void Serialize( BinaryWriter info, DomainObjectSerializationContext serializationContext )
		{
			UInt32? id = serializationContext.GetObjectId( this );
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter( ms, new UTF8Encoding( false, true ) );

			// Already emitted in this context, so only a 4-byte id reference is written and the
			// child is not repeated.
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
				// The wrapper takes the current index before the child is serialized, so the child
				// gets a later index.
				serializationContext.AddObject( serializationContext.ObjectIndex, this );
				writer.Write( serializationContext.ObjectIndex++ );
				MemoryStream domainObjectStream = new MemoryStream();
				BinaryWriter domainObjectWriter = new BinaryWriter( domainObjectStream, new UTF8Encoding( false, true ) );
				// Only Version goes into the inner block; the child is written outside it so that
				// the child can carry its own id and length prefix.
				domainObjectWriter.Write(Version);

				domainObjectWriter.Flush();
				DomainObjectBytes = domainObjectStream.ToArray();
				int byteCount = DomainObjectBytes.Length;

				writer.Write(byteCount);
				writer.Write(DomainObjectBytes, 0, DomainObjectBytes.Length);

				// Written after the inner block, matching the read order in DeserializeValues;
				// true means no child bytes follow.
				writer.Write(( m_GetDriverDisclaimerResponse == null ) );

				if ( m_GetDriverDisclaimerResponse != null)
					m_GetDriverDisclaimerResponse.Serialize(writer, serializationContext);

				writer.Flush();

				Byte[] buffer = ms.ToArray();
				// The outer length covers id, inner block, flag and child block together, so a
				// reader can skip the whole document in one read.
				info.Write( buffer.Length );
				info.Write( buffer, 0, buffer.Length );
			}
		}

		public override string ToString()
		{
			string buffer = base.ToString() +"\n";
			buffer = buffer +  "version = "+Version+"\n";

			if (m_GetDriverDisclaimerResponse != null) buffer += m_GetDriverDisclaimerResponse.ToString();

			return buffer;
		}

		public override void Validate()
		{
            // Validation passes to the child only when it is present; a missing child is accepted
            // here.
            if (m_GetDriverDisclaimerResponse != null)
                m_GetDriverDisclaimerResponse.Validate();
		}

	}
	#endregion // end of MBLGetDriverDisclaimerResponseDoc

}
