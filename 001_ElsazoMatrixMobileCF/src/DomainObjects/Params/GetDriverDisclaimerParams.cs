/*
 * Carries three int values and turns them into, or rebuilds them from, a layered binary form. That
 * form is an int32 length, then a uint32 object id, then, for an instance new to the
 * DomainObjectSerializationContext, an int32 length and a payload of the version string and the
 * three ints. GetObjectData and the SerializationInfo constructor wrap the same bytes under the
 * key "data". The instance Deserialize and the constructor each start a fresh context, while the
 * static Deserialize shares one across calls so that repeated ids resolve to one instance. Read
 * order in DeserializeValues mirrors write order in Serialize.
 */
using System;
using System.Runtime.Serialization;
using PELVAVIO.Common.CompactFramework;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;
using System.Text;

namespace Elsazo.MatrixMobile.CF.DomainObjects.Params {
    /// <summary>
    /// Domain object representation of GetDriverDisclaimerParams.
    /// </summary>
    [ Serializable() ]
    public class GetDriverDisclaimerParams : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable {
        #region private data fields
	    /// <summary>
	    /// All three fields default to int.MinValue, which stays in place for any value never
	    /// assigned or never reached by a read.
	    /// </summary>
	    private int m_PROFILE_ID;
        private int m_BUSINESS_UNIT_ID;
	    private int m_LCID;
        #endregion

        #region constructors
        /// <summary>
        /// Initializes a new instance of the GetDriverDisclaimerParams class.
        /// </summary>
        public GetDriverDisclaimerParams() {
	        m_PROFILE_ID = int.MinValue;
	        m_BUSINESS_UNIT_ID = int.MinValue;
	        m_LCID = int.MinValue;
        }

        /// <summary>
        /// Initializes a new instance of the GetDriverDisclaimerParams class.
        /// </summary>
        /// <param name="info">The SerializationInfo to use to deserialize the GetDriverDisclaimerParams.</param>
        /// <param name="context">The StreamingContext to use to deserialize the GetDriverDisclaimerParams.</param>
        public GetDriverDisclaimerParams( SerializationInfo info, StreamingContext context ) {
	        // No chaining to the parameterless constructor here, so the same defaults are set
	        // again before the data is read.
	        m_PROFILE_ID = int.MinValue;
	        m_BUSINESS_UNIT_ID = int.MinValue;
	        m_LCID = int.MinValue;
            // GetObjectData stored these bytes as an int32 length followed by the envelope, so the
            // length comes off first.
            byte[] data = ( byte[] )info.GetValue( "data", typeof( byte[] ) );
            System.IO.MemoryStream ms = new System.IO.MemoryStream( data );
            System.IO.BinaryReader sr = new System.IO.BinaryReader( ms, new System.Text.UTF8Encoding( false, true ) );
		int length = sr.ReadInt32();
		// Only length bytes go into the new stream; a short buffer makes ReadBytes return fewer
		// bytes, and the next read throws EndOfStreamException.
		ms = new System.IO.MemoryStream(sr.ReadBytes(length));
		sr = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
		    uint objectId = sr.ReadUInt32();
            DomainObjectSerializationContext serializationContext= new DomainObjectSerializationContext();
            // Registering this instance under the read id comes before the values are filled in,
            // in a context private to this call.
            serializationContext.AddObject( objectId, this );
            this.DeserializeValues( sr, serializationContext );
        }
        #endregion

        #region public properties
	    public int PROFILE_ID {
		    get { return m_PROFILE_ID; }
		    set { m_PROFILE_ID = value; }
	    }
        public int BUSINESS_UNIT_ID {
		    get { return m_BUSINESS_UNIT_ID; }
		    set { m_BUSINESS_UNIT_ID = value; }
	    }
	    public int LCID {
		    get { return m_LCID; }
		    set { m_LCID = value; }
        }
        #endregion

        #region public properties
        /// <summary>
        /// Gets the TypeName of the GetDriverDisclaimerParams.
        /// </summary>
        public override string TypeName {
            get { return "GetDriverDisclaimerParams"; }
        }
        /// <summary>
        /// Gets the Version of the GetDriverDisclaimerParams.
        /// </summary>
        public override string Version {
            // As the first payload entry, this string costs 8 bytes: one length byte from
            // BinaryWriter plus seven characters.
            get { return "1.0.0.0"; }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Deserializes the GetDriverDisclaimerParams.
        /// </summary>
        /// <param name="info">The info to use to deserialize the GetDriverDisclaimerParams.</param>
        public void Deserialize( System.IO.BinaryReader info ) {
		int length = info.ReadInt32();
		System.IO.MemoryStream ms = new System.IO.MemoryStream(info.ReadBytes(length));
		System.IO.BinaryReader sr = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
		uint objectId = sr.ReadUInt32();
            // The context is new on every call, so no id can match an earlier object and this
            // instance is always filled in.
            DomainObjectSerializationContext serializationContext= new DomainObjectSerializationContext();
            serializationContext.AddObject( objectId, this );
            this.DeserializeValues( sr, serializationContext );
        }

        /// <summary>
        /// Shares the caller's context so that the same id read twice returns one instance; the
        /// caller must use one context for the whole stream.
        /// </summary>
        public static GetDriverDisclaimerParams Deserialize( System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext ) {
		int length = info.ReadInt32();
		System.IO.MemoryStream ms = new System.IO.MemoryStream(info.ReadBytes(length));
		System.IO.BinaryReader sr = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
		uint objectId = sr.ReadUInt32();
            object existingDomainObject= serializationContext.GetObjectById( objectId );
            // For a known id the rest of the envelope is skipped; the outer reader has already
            // moved past it through ReadBytes.
            if( existingDomainObject != null ) {
                return (GetDriverDisclaimerParams)existingDomainObject;
            } else {
                GetDriverDisclaimerParams newGetDriverDisclaimerParams = new GetDriverDisclaimerParams();
                // The new object is registered before its values are read, the same order
                // Serialize follows when it hands out an id.
                serializationContext.AddObject( objectId, newGetDriverDisclaimerParams );
                newGetDriverDisclaimerParams.DeserializeValues( sr, serializationContext );
                return newGetDriverDisclaimerParams;
            }
        }

        /// <summary>
        /// Must be called with the reader just after the object id; it reads the inner length,
        /// slices the payload and then reads the fields.
        /// </summary>
        public virtual void DeserializeValues( System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext ) {
	            // Resetting first leaves int.MinValue, not stale values, in any field a failing
	            // read does not reach.
	            m_PROFILE_ID = int.MinValue;
	            m_BUSINESS_UNIT_ID = int.MinValue;
	            m_LCID = int.MinValue;
            int length = reader.ReadInt32();
            System.IO.MemoryStream ms = new System.IO.MemoryStream(reader.ReadBytes(length));
            System.IO.BinaryReader sr = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
            // Consumed so that the three int reads start where Serialize put them.
            string version = sr.ReadString();
		 // Order and types here must match the writes in Serialize; a mismatch exchanges values
		 // without raising an error.
		 m_PROFILE_ID = sr.ReadInt32();
		 m_BUSINESS_UNIT_ID = sr.ReadInt32();
		 m_LCID = sr.ReadInt32();
        }

        /// <summary>
        /// Serializes the GetDriverDisclaimerParams.
        /// </summary>
        /// <param name="info">The SerializationInfo to use to serialize the GetDriverDisclaimerParams.</param>
        /// <param name="context">The StreamingContext to use to serialize the GetDriverDisclaimerParams.</param>
        public void GetObjectData( SerializationInfo info, StreamingContext context ) {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter sw = new System.IO.BinaryWriter( ms, new System.Text.UTF8Encoding( false, true ) );
            // The buffer ends up as the length prefix plus envelope, which is what the
            // SerializationInfo constructor unpacks.
            this.Serialize( sw, new DomainObjectSerializationContext() );
            sw.Flush();
            info.AddValue( "data", ms.ToArray(), typeof( byte[] ) );
            return;
        }

        /// <summary>
        /// Serializes the GetDriverDisclaimerParams.
        /// </summary>
        /// <param name="info">The info to use to serialize the GetDriverDisclaimerParams.</param>
        public void Serialize( System.IO.BinaryWriter info ) {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter sw = new System.IO.BinaryWriter( ms, new System.Text.UTF8Encoding( false, true ) );
            this.Serialize( sw, new DomainObjectSerializationContext() );
            sw.Flush();
            // The length prefix already comes from the inner call, and Write(byte[]) adds none, so
            // this matches what the instance Deserialize reads.
            info.Write( ms.ToArray() );
        }

        /// <summary>
        /// Serializes the GetDriverDisclaimerParams.
        /// </summary>
        /// <param name="info">The BinaryWriter to use to serialize the GetDriverDisclaimerParams.</param>
        /// <param name="serializationContext">DomainObjectSerializationContext to be used for back-references.</param>
        public void Serialize( System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext) {
            // Whether the context already holds an id for this instance decides between a full
            // write and a bare back-reference.
            uint? objectHashCode= serializationContext.GetObjectId( this );
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter sw = new System.IO.BinaryWriter( ms, new System.Text.UTF8Encoding( false, true ) );
            // Back-reference case: the envelope is only the 4-byte id, so 8 bytes reach info in
            // total.
            if( objectHashCode.HasValue ) {
                sw.Write( objectHashCode.Value );
                sw.Flush();
                byte [] outputForSwToWrite = ms.ToArray();
                info.Write(outputForSwToWrite.Length);
                info.Write( outputForSwToWrite, 0, outputForSwToWrite.Length);
            } else {
                serializationContext.AddObject( serializationContext.ObjectIndex, this );
                // The id written is ObjectIndex before the increment, the same value just
                // registered: at 5 this object is id 5 and ObjectIndex becomes 6.
                sw.Write( serializationContext.ObjectIndex++ );
                // Writing the payload to its own stream lets its byte count be written ahead of
                // it.
                System.IO.MemoryStream msForthis = new System.IO.MemoryStream();
                System.IO.BinaryWriter swForThis = new System.IO.BinaryWriter( msForthis, new System.Text.UTF8Encoding( false, true ) );
                swForThis.Write( this.Version );
                 // Write order here is the read order DeserializeValues depends on.
                 swForThis.Write( m_PROFILE_ID );
                 swForThis.Write( m_BUSINESS_UNIT_ID );
                 swForThis.Write( m_LCID );
                swForThis.Flush();
                byte [] outputForSwForThisToWrite = msForthis.ToArray();
         // Worked size: 8 version bytes plus 12 for three ints gives a 20-byte payload, a 28-byte
         // envelope and 32 bytes sent to info.
         int lengthForThis = outputForSwForThisToWrite.Length ;
         sw.Write(lengthForThis);
                sw.Write( outputForSwForThisToWrite, 0, outputForSwForThisToWrite.Length);
                sw.Flush();
                byte [] outputForSwToWrite = ms.ToArray();
                info.Write(outputForSwToWrite.Length);
                info.Write( outputForSwToWrite, 0, outputForSwToWrite.Length );
            }
        }

        /// <summary>
        /// Returns the String representation of the GetDriverDisclaimerParams.
        /// </summary>
        /// <returns>The String representation of the GetDriverDisclaimerParams.</returns>
        public override string ToString() {
            // Any field never set prints as -2147483648.
            string result= base.ToString() + "\n";
            result += "version = " + this.Version + "\n";
	        result += "m_PROFILE_ID = " + m_PROFILE_ID + "\n";
	        result += "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
	        result += "m_LCID = " + m_LCID + "\n";
            return result;
        }

        /// <summary>
        /// Validate the GetDriverDisclaimerParams.
        /// </summary>
        public override void Validate() {
        }
        #endregion
    }
}
