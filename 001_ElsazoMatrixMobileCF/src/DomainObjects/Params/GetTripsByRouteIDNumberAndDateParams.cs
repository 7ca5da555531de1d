/*
 * Carries a query's parameters (a business unit id, a route id string, two start dates and a
 * locale id) and turns them into and out of a nested, length-prefixed binary layout. The outer
 * record is an Int32 length followed by a header. The header holds a UInt32 object id, then, the
 * first time an object is written, an Int32 body length and the body. The body is a version string
 * followed by the fields in a fixed order. A DomainObjectSerializationContext maps objects to ids,
 * so an object met again in the same context is written only as its id.
 */
namespace Elsazo.MatrixMobile.CF.DomainObjects.Params 
{
  using System;
  using Elsazo.MatrixMobile.CF.DomainObjects;
  using PELVAVIO.Common.CompactFramework;

  [Serializable()]
  public class GetTripsByRouteIDNumberAndDateParams : PELVAVIO.Common.CompactFramework.DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
  {
    #region Attributes

    private int m_BUSINESS_UNIT_ID; // Mapped to a DataBase column.
    private string m_ROUTE_ID_NUMBER; // Mapped to a DataBase column.
    private DateTime m_ROUTE_START_DATE_1; // Mapped to a DataBase column.
    private DateTime m_ROUTE_START_DATE_2; // Mapped to a DataBase column.
    private int m_LCID; // Mapped to a DataBase column.
    #endregion

    #region Constructors
    public GetTripsByRouteIDNumberAndDateParams()
    {
			m_BUSINESS_UNIT_ID = Int32.MinValue; // Mapped to a DataBase column.
			m_ROUTE_ID_NUMBER = null; // Mapped to a DataBase column.
			m_ROUTE_START_DATE_1 = DateTime.MinValue; // Mapped to a DataBase column.
			m_ROUTE_START_DATE_2 = DateTime.MinValue; // Mapped to a DataBase column.
			// The same defaults are set in both constructors and again at the start of
			// DeserializeValues, so an object that was never filled still reads LCID as 1033.
			m_LCID = 1033; // Mapped to a DataBase column.
    }

    public GetTripsByRouteIDNumberAndDateParams( SerializationInfo info, StreamingContext context )
    {
			m_BUSINESS_UNIT_ID = Int32.MinValue; // Mapped to a DataBase column.
			m_ROUTE_ID_NUMBER = null; // Mapped to a DataBase column.
			m_ROUTE_START_DATE_1 = DateTime.MinValue; // Mapped to a DataBase column.
			m_ROUTE_START_DATE_2 = DateTime.MinValue; // Mapped to a DataBase column.
			m_LCID = 1033; // Mapped to a DataBase column.

      // "data" holds exactly the bytes that GetObjectData stores: the outer length, then the
      // header, which is unwrapped here before the id is read.
      byte[] asByteArray = (byte[])info.GetValue( "data", typeof( byte[] ) );
			System.IO.MemoryStream inputStream = new System.IO.MemoryStream( asByteArray );
			System.IO.BinaryReader reader = new System.IO.BinaryReader( inputStream, new System.Text.UTF8Encoding( false, true ) );
			int nArraySize = reader.ReadInt32();
			inputStream = new System.IO.MemoryStream( reader.ReadBytes( nArraySize ) );
			reader = new System.IO.BinaryReader( inputStream, new System.Text.UTF8Encoding( false, true ) );

			uint nObjId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			// The id is registered in a fresh context, so a record that holds only a reference
			// cannot resolve to any object other than this one.
			serializationContext.AddObject( nObjId, this );
			DeserializeValues( reader, serializationContext );
    }
    #endregion

    #region Properties
		/// <summary>
		/// Field mapped to a DataBase column: BUSINESS_UNIT_ID
		/// </summary>
    public int BUSINESS_UNIT_ID
    {
      get { return m_BUSINESS_UNIT_ID; }
      set { m_BUSINESS_UNIT_ID = value; }
    }
		/// <summary>
		/// Field mapped to a DataBase column: ROUTE_ID_NUMBER
		/// </summary>
    public string ROUTE_ID_NUMBER
    {
      get { return m_ROUTE_ID_NUMBER; }
      set { m_ROUTE_ID_NUMBER = value; }
    }
		/// <summary>
		/// Field mapped to a DataBase column: ROUTE_START_DATE_1
		/// </summary>
    public DateTime ROUTE_START_DATE_1
    {
      get { return m_ROUTE_START_DATE_1; }
      set { m_ROUTE_START_DATE_1 = value; }
    }
		/// <summary>
		/// Field mapped to a DataBase column: ROUTE_START_DATE_2
		/// </summary>
    public DateTime ROUTE_START_DATE_2
    {
      get { return m_ROUTE_START_DATE_2; }
      set { m_ROUTE_START_DATE_2 = value; }
    }
		/// <summary>
		/// Field mapped to a DataBase column: LCID
		/// </summary>
    public int LCID
    {
      get { return m_LCID; }
      set { m_LCID = value; }
    }
    #endregion

    #region Redefined Base Methods
    public override string TypeName
    {
      get { return "GetTripsByRouteIDNumberAndDateParams"; }
    }

    public override string Version
    {
      get { return "2.0.0.0"; }
    }
    #endregion

		#region byte[] Methods

		public void Deserialize( System.IO.BinaryReader info )
		{
			int nArraySize = info.ReadInt32();
			System.IO.MemoryStream inputStream = new System.IO.MemoryStream( info.ReadBytes( nArraySize ) );
			System.IO.BinaryReader reader = new System.IO.BinaryReader( inputStream, new System.Text.UTF8Encoding( false, true ) );

			uint nObjId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject( nObjId, this );
			DeserializeValues( reader, serializationContext );
		}

		/// <summary>
		/// Reads one outer record and returns the instance already registered under its id if there
		/// is one, so the same id always yields the same object within one context.
		/// </summary>
		public static GetTripsByRouteIDNumberAndDateParams Deserialize( System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext )
		{
			int nArraySize = info.ReadInt32();
			System.IO.MemoryStream inputStream = new System.IO.MemoryStream( info.ReadBytes( nArraySize ) );
			info = new System.IO.BinaryReader( inputStream, new System.Text.UTF8Encoding( false, true ) );
			uint nObjId = info.ReadUInt32();
			object o = serializationContext.GetObjectById( nObjId );
			if ( o != null )
				return (GetTripsByRouteIDNumberAndDateParams)o;

			GetTripsByRouteIDNumberAndDateParams obj;
			obj = new GetTripsByRouteIDNumberAndDateParams();
			// The new object is registered before its values are read, so any later record in the
			// same stream that carries this id returns this instance rather than a copy.
			serializationContext.AddObject( nObjId, obj );
			obj.DeserializeValues( info, serializationContext );
			return obj;
		}

		public virtual void DeserializeValues( System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext )
		{
			m_BUSINESS_UNIT_ID = Int32.MinValue; // Mapped to a DataBase column.
			m_ROUTE_ID_NUMBER = null; // Mapped to a DataBase column.
			m_ROUTE_START_DATE_1 = DateTime.MinValue; // Mapped to a DataBase column.
			m_ROUTE_START_DATE_2 = DateTime.MinValue; // Mapped to a DataBase column.
			m_LCID = 1033; // Mapped to a DataBase column.

			int nArraySize = reader.ReadInt32();
			System.IO.MemoryStream inputStream = new System.IO.MemoryStream( reader.ReadBytes( nArraySize ) );
			System.IO.BinaryReader reader2 = new System.IO.BinaryReader( inputStream, new System.Text.UTF8Encoding( false, true ) );

			// The version string is read only to move past it, and every version is then parsed
			// with the same field order.
			string ver = reader2.ReadString();
			bool bIsNull;
			if ( true )
			{
				m_BUSINESS_UNIT_ID = reader2.ReadInt32();
				// The boolean is true when the string was null, and a string follows only when it
				// is false; this matches the write order in Serialize.
				bIsNull = reader2.ReadBoolean(); m_ROUTE_ID_NUMBER = bIsNull ? null : reader2.ReadString();
				// Only the tick count is stored, so the restored DateTime has Kind Unspecified
				// whatever kind was written.
				m_ROUTE_START_DATE_1 = new DateTime( reader2.ReadInt64() );
				m_ROUTE_START_DATE_2 = new DateTime( reader2.ReadInt64() );
				m_LCID = reader2.ReadInt32();
				reader2 = reader;
			}
		}
		#endregion

		#region ISerialize Methods

		//	The GetObjectData() method performs the ISerializable implementation.
		//	Its purpose is to fill in the SerializationInfo with whatever values
		//	we	want to	have serialized.
		public void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// Writes the outer record into a separate buffer so that the whole record, length
			// prefix included, can be stored as one byte array under "data".
			System.IO.MemoryStream outputStream = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter( outputStream, new System.Text.UTF8Encoding( false, true ) );
			this.Serialize( writer, new DomainObjectSerializationContext() );
			writer.Flush();
			info.AddValue( "data", outputStream.ToArray(), typeof( byte[] ) );
		}

		public void Serialize( System.IO.BinaryWriter info )
		{
			System.IO.MemoryStream outputStream = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter( outputStream, new System.Text.UTF8Encoding( false, true ) );
			this.Serialize( writer, new DomainObjectSerializationContext() );
			writer.Flush();
			// This Write call adds no length of its own, because the nested Serialize already
			// wrote the record's Int32 length; Deserialize(BinaryReader) reads that length back.
			info.Write( outputStream.ToArray() );
		}

		public void Serialize( System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext )
		{
			uint? nObjId = serializationContext.GetObjectId( this );
			System.IO.MemoryStream headerStream = new System.IO.MemoryStream();
			System.IO.BinaryWriter headerWriter = new System.IO.BinaryWriter( headerStream, new System.Text.UTF8Encoding( false, true ) );

			// For an object already seen, only its 4-byte id goes into the header, so the outer
			// record is 8 bytes: a length of 4 followed by the id.
			if ( nObjId.HasValue )
			{
				headerWriter.Write( nObjId.Value );
				headerWriter.Flush();
				byte[] header = headerStream.ToArray();
				info.Write( header.Length );
				info.Write( header, 0, header.Length );
			}
			else
			{
				serializationContext.AddObject( serializationContext.ObjectIndex, this );
				// The post-increment means that if ObjectIndex is 5, this object is registered as
				// 5, 5 is written, and the next new object gets 6.
				headerWriter.Write( serializationContext.ObjectIndex++ );

				System.IO.MemoryStream outputStream = new System.IO.MemoryStream();
				System.IO.BinaryWriter writer = new System.IO.BinaryWriter( outputStream, new System.Text.UTF8Encoding( false, true ) );

				// Changing the order or types of these writes breaks DeserializeValues, which
				// reads the body positionally. For example, with a null route id the body is 8
				// bytes of version string, 4, 1, 16 and 4, which comes to 33 bytes, and the header
				// comes to 41.
				writer.Write( this.Version );
				writer.Write( m_BUSINESS_UNIT_ID );
				writer.Write( m_ROUTE_ID_NUMBER == null );if ( m_ROUTE_ID_NUMBER != null )
				writer.Write( m_ROUTE_ID_NUMBER );
				writer.Write( m_ROUTE_START_DATE_1.Ticks );
				writer.Write( m_ROUTE_START_DATE_2.Ticks );
				writer.Write( m_LCID );
				writer.Flush();
				byte[] arrayBytes = outputStream.ToArray();
				int nArraySize = arrayBytes.Length;
				// The body length goes in front of the body so that readers can take it as one
				// block with ReadBytes and parse it through a separate reader.
				headerWriter.Write( nArraySize );
				headerWriter.Write( arrayBytes, 0, arrayBytes.Length );
				headerWriter.Flush();
				byte[] header = headerStream.ToArray();
				info.Write( header.Length );
				info.Write( header, 0, header.Length );
			}
		}
		#endregion

		#region ToString

    public override string ToString()
    {
			string ret = base.ToString() + "\n";
			ret += "version = " + this.Version + "\n";
			ret += "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
			ret += "m_ROUTE_ID_NUMBER = " + m_ROUTE_ID_NUMBER + "\n";
			ret += "m_ROUTE_START_DATE_1 = " + m_ROUTE_START_DATE_1 + "\n";
			ret += "m_ROUTE_START_DATE_2 = " + m_ROUTE_START_DATE_2 + "\n";
			ret += "m_LCID = " + m_LCID + "\n";
      return ret;
    }

    #endregion
		#region Validation
		/// <summary>
		/// No field is checked, so a route id of any length passes validation.
		/// </summary>
		public override void Validate()
		{
		}
		#endregion
	}
}
