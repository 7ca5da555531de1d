using System;
using System.IO;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects 
{
  [Serializable()]
  public class Container : PELVAVIO.Common.CompactFramework.DomainObject, System.Runtime.Serialization.ISerializable, PELVAVIO.Common.CompactFramework.IBinarySerializable
  {
    #region Attributes

    private int m_CONTAINER_ID; // Mapped to a DataBase column.
    private int m_CUSTOMER_ID; // Mapped to a DataBase column.
    private string m_ID_NUMBER; // Mapped to a DataBase column.
    private string m_DESCRIPTION; // Mapped to a DataBase column.
    private string m_RETURNABLE; // Mapped to a DataBase column.
    private DateTime m_REVISION_DATETIME; // Mapped to a DataBase column.
    private int m_STOP_DETAIL_INSTANCE_ID; // Mapped to a DataBase column.
    /// <summary>
    /// Separate null flag for the int column, because int cannot hold null. It starts true and
    /// stays true until the STOP_DETAIL_INSTANCE_ID setter runs.
    /// </summary>
    private bool m_STOP_DETAIL_INSTANCE_IDIsNull; // Mapped to a DataBase column.

    #endregion

    #region Constructors
    public Container()
    {
			m_CONTAINER_ID = Int32.MinValue; // Mapped to a DataBase column.
			m_CUSTOMER_ID = Int32.MinValue; // Mapped to a DataBase column.
			m_ID_NUMBER = null; // Mapped to a DataBase column.
			m_DESCRIPTION = null; // Mapped to a DataBase column.
			m_RETURNABLE = null; // Mapped to a DataBase column.
			m_REVISION_DATETIME = DateTime.MinValue; // Mapped to a DataBase column.
			m_STOP_DETAIL_INSTANCE_ID = Int32.MinValue; // Mapped to a DataBase column.
			m_STOP_DETAIL_INSTANCE_IDIsNull = true; // Mapped to a DataBase column.
    }

    public Container( PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context )
    {
			m_CONTAINER_ID = Int32.MinValue; // Mapped to a DataBase column.
			m_CUSTOMER_ID = Int32.MinValue; // Mapped to a DataBase column.
			m_ID_NUMBER = null; // Mapped to a DataBase column.
			m_DESCRIPTION = null; // Mapped to a DataBase column.
			m_RETURNABLE = null; // Mapped to a DataBase column.
			m_REVISION_DATETIME = DateTime.MinValue; // Mapped to a DataBase column.
			m_STOP_DETAIL_INSTANCE_ID = Int32.MinValue; // Mapped to a DataBase column.
			m_STOP_DETAIL_INSTANCE_IDIsNull = true; // Mapped to a DataBase column.

      // The "data" blob starts with an int32 header length, then the object id. The header is
      // unwrapped the same way as in Deserialize(BinaryReader).
      byte[] asByteArray = (byte[])info.GetValue( "data", typeof( byte[] ) );
			System.IO.MemoryStream inputStream = new System.IO.MemoryStream( asByteArray );
			System.IO.BinaryReader reader = new System.IO.BinaryReader( inputStream, new System.Text.UTF8Encoding( false, true ) );
			int nArraySize = reader.ReadInt32();
			inputStream = new System.IO.MemoryStream( reader.ReadBytes( nArraySize ) );
			reader = new System.IO.BinaryReader( inputStream, new System.Text.UTF8Encoding( false, true ) );

			uint nObjId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject( nObjId, this );
			DeserializeValues( reader, serializationContext );
    }
    #endregion

    #region Properties
    /// <summary>
    /// Field mapped to a DataBase column: CONTAINER_ID
    /// </summary>
    public int CONTAINER_ID
    {
      get { return m_CONTAINER_ID; }
      set { m_CONTAINER_ID = value; }
    }
		/// <summary>
		/// Field mapped to a DataBase column: CUSTOMER_ID
		/// </summary>
    public int CUSTOMER_ID
    {
      get { return m_CUSTOMER_ID; }
      set { m_CUSTOMER_ID = value; }
    }
		/// <summary>
		/// Field mapped to a DataBase column: ID_NUMBER
		/// </summary>
    public string ID_NUMBER
    {
      get { return m_ID_NUMBER; }
      set { m_ID_NUMBER = value; }
    }
		/// <summary>
		/// Field mapped to a DataBase column: DESCRIPTION
		/// </summary>
    public string DESCRIPTION
    {
      get { return m_DESCRIPTION; }
      set { m_DESCRIPTION = value; }
    }
		/// <summary>
		/// Field mapped to a DataBase column: RETURNABLE
		/// </summary>
    public string RETURNABLE
    {
      get { return m_RETURNABLE; }
      set { m_RETURNABLE = value; }
    }
		/// <summary>
		/// Field mapped to a DataBase column: REVISION_DATETIME
		/// </summary>
    public DateTime REVISION_DATETIME
    {
      get { return m_REVISION_DATETIME; }
      set { m_REVISION_DATETIME = value; }
    }
		/// <summary>
		/// Field mapped to a DataBase column: STOP_DETAIL_INSTANCE_ID
		/// </summary>
    public int STOP_DETAIL_INSTANCE_ID
    {
      get { return m_STOP_DETAIL_INSTANCE_ID; }
      // Setting the value clears the null flag. To store null, set STOP_DETAIL_INSTANCE_IDIsNull
      // to true after any assignment to the value.
      set { m_STOP_DETAIL_INSTANCE_ID = value;m_STOP_DETAIL_INSTANCE_IDIsNull = false; }
    }
		/// <summary>
		/// Field mapped to a DataBase column: STOP_DETAIL_INSTANCE_ID
		/// </summary>
		public bool STOP_DETAIL_INSTANCE_IDIsNull
    {
			get { return m_STOP_DETAIL_INSTANCE_IDIsNull; }
			set { m_STOP_DETAIL_INSTANCE_IDIsNull = value; }
    }

    #endregion

    #region Redefined Base Methods
    public override string TypeName
    {
      get { return "Container"; }
    }

    public override string Version
    {
      get { return "2.1.0.0"; }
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
		/// A context hit returns the earlier instance, because the writer emits only the id for an
		/// object it has already written.
		/// </summary>
		public static Container Deserialize( System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext )
		{
			int nArraySize = info.ReadInt32();
			System.IO.MemoryStream inputStream = new System.IO.MemoryStream( info.ReadBytes( nArraySize ) );
			info = new System.IO.BinaryReader( inputStream, new System.Text.UTF8Encoding( false, true ) );
			uint nObjId = info.ReadUInt32();
			object o = serializationContext.GetObjectById( nObjId );
			if ( o != null )
				return (Container)o;

			Container obj;
			obj = new Container();
			// Registering before reading values lets nested back-references to this id resolve to
			// the same object.
			serializationContext.AddObject( nObjId, obj );
			obj.DeserializeValues( info, serializationContext );
			return obj;
		}

		public virtual void DeserializeValues( System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext )
		{
			m_CONTAINER_ID = Int32.MinValue; // Mapped to a DataBase column.
			m_CUSTOMER_ID = Int32.MinValue; // Mapped to a DataBase column.
			m_ID_NUMBER = null; // Mapped to a DataBase column.
			m_DESCRIPTION = null; // Mapped to a DataBase column.
			m_RETURNABLE = null; // Mapped to a DataBase column.
			m_REVISION_DATETIME = DateTime.MinValue; // Mapped to a DataBase column.
			m_STOP_DETAIL_INSTANCE_ID = Int32.MinValue; // Mapped to a DataBase column.
			m_STOP_DETAIL_INSTANCE_IDIsNull = true; // Mapped to a DataBase column.

			int nArraySize = reader.ReadInt32();
			System.IO.MemoryStream inputStream = new System.IO.MemoryStream( reader.ReadBytes( nArraySize ) );
			System.IO.BinaryReader reader2 = new System.IO.BinaryReader( inputStream, new System.Text.UTF8Encoding( false, true ) );

			string ver = reader2.ReadString();
			bool bIsNull;
			if ( ver == "2.0.0.0" )
			{
				m_CONTAINER_ID = reader2.ReadInt32();
				m_CUSTOMER_ID = reader2.ReadInt32();
				bIsNull = reader2.ReadBoolean(); m_ID_NUMBER = bIsNull ? null : reader2.ReadString();
				bIsNull = reader2.ReadBoolean(); m_DESCRIPTION = bIsNull ? null : reader2.ReadString();
				bIsNull = reader2.ReadBoolean(); m_RETURNABLE = bIsNull ? null : reader2.ReadString();
				m_REVISION_DATETIME = new DateTime( reader2.ReadInt64() );
				reader2 = reader;
			}
			else if ( true )
			{
				m_CONTAINER_ID = reader2.ReadInt32();
				m_CUSTOMER_ID = reader2.ReadInt32();
				bIsNull = reader2.ReadBoolean(); m_ID_NUMBER = bIsNull ? null : reader2.ReadString();
				bIsNull = reader2.ReadBoolean(); m_DESCRIPTION = bIsNull ? null : reader2.ReadString();
				bIsNull = reader2.ReadBoolean(); m_RETURNABLE = bIsNull ? null : reader2.ReadString();
				m_REVISION_DATETIME = new DateTime( reader2.ReadInt64() );
				// The id is read before its null flag, matching the write order in Serialize. The
				// raw value is restored even when the flag says null.
				m_STOP_DETAIL_INSTANCE_ID = reader2.ReadInt32();
				m_STOP_DETAIL_INSTANCE_IDIsNull = reader2.ReadBoolean();
				reader2 = reader;
			}
		}
		#endregion

		#region ISerialize Methods

		//	The GetObjectData() method performs the ISerializable implementation.
		//	Its purpose is to fill in the SerializationInfo with whatever values
		//	we	want to	have serialized.
		public void GetObjectData( PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context )
		{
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
			info.Write( outputStream.ToArray() );
		}

		public void Serialize( System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext )
		{
			// An object already in the context is written as a back-reference holding only its id.
			// Otherwise it is registered with the next ObjectIndex, and its full value block
			// follows.
			uint? nObjId = serializationContext.GetObjectId( this );
			System.IO.MemoryStream headerStream = new System.IO.MemoryStream();
			System.IO.BinaryWriter headerWriter = new System.IO.BinaryWriter( headerStream, new System.Text.UTF8Encoding( false, true ) );

			if ( nObjId != null )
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
				headerWriter.Write( serializationContext.ObjectIndex++ );

				System.IO.MemoryStream outputStream = new System.IO.MemoryStream();
				System.IO.BinaryWriter writer = new System.IO.BinaryWriter( outputStream, new System.Text.UTF8Encoding( false, true ) );

				writer.Write( this.Version );
				writer.Write( m_CONTAINER_ID );
				writer.Write( m_CUSTOMER_ID );
				// Each string is written as an "is null" boolean followed by the string only when
				// it is non-null. The reader relies on this pairing.
				writer.Write( m_ID_NUMBER == null );if ( m_ID_NUMBER != null )
				writer.Write( m_ID_NUMBER );
				writer.Write( m_DESCRIPTION == null );if ( m_DESCRIPTION != null )
				writer.Write( m_DESCRIPTION );
				writer.Write( m_RETURNABLE == null );if ( m_RETURNABLE != null )
				writer.Write( m_RETURNABLE );
				writer.Write( m_REVISION_DATETIME.Ticks );
				// The int is written even when its null flag is true, so the block has a fixed
				// field order whether or not the value is null.
				writer.Write( m_STOP_DETAIL_INSTANCE_ID );
				writer.Write( m_STOP_DETAIL_INSTANCE_IDIsNull );
				writer.Flush();
				byte[] arrayBytes = outputStream.ToArray();
				int nArraySize = arrayBytes.Length;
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
			ret += "m_CONTAINER_ID = " + m_CONTAINER_ID + "\n";
			ret += "m_CUSTOMER_ID = " + m_CUSTOMER_ID + "\n";
			ret += "m_ID_NUMBER = " + m_ID_NUMBER + "\n";
			ret += "m_DESCRIPTION = " + m_DESCRIPTION + "\n";
			ret += "m_RETURNABLE = " + m_RETURNABLE + "\n";
			ret += "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n";
			ret += "m_STOP_DETAIL_INSTANCE_ID = " + m_STOP_DETAIL_INSTANCE_ID + "\n";
      return ret;
    }

    #endregion
		#region Validation
		/// <summary>
		/// Lengths are checked against the column limits: ID_NUMBER and DESCRIPTION up to 50
		/// characters, RETURNABLE up to 1. Null strings pass. The first violation throws
		/// StringLengthException with the limit and the actual length.
		/// </summary>
		public override void Validate() 
		{
			if ( m_ID_NUMBER != null && m_ID_NUMBER.Length > 50 )
				throw new PELVAVIO.Common.CompactFramework.StringLengthException( TypeName, Version, "m_ID_NUMBER", 50, m_ID_NUMBER.Length );
			if ( m_DESCRIPTION != null && m_DESCRIPTION.Length > 50 )
				throw new PELVAVIO.Common.CompactFramework.StringLengthException( TypeName, Version, "m_DESCRIPTION", 50, m_DESCRIPTION.Length );
			if ( m_RETURNABLE != null && m_RETURNABLE.Length > 1 )
				throw new PELVAVIO.Common.CompactFramework.StringLengthException( TypeName, Version, "m_RETURNABLE", 1, m_RETURNABLE.Length );
		}
		#endregion
	}
}
