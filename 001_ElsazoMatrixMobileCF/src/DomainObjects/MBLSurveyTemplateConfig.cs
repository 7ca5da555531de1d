/*
 * Holds one survey-template configuration record and converts it to and from a nested,
 * length-prefixed binary form. Serialize writes an object id followed by a versioned field block,
 * or only the id when the shared context has already seen the object. DeserializeValues reads that
 * field block back. Both Deserialize methods and the SerializationInfo constructor first strip the
 * outer length and the id, then hand over to DeserializeValues. GetObjectData and the matching
 * constructor carry the same bytes as a single "data" entry for ISerializable, Validate checks
 * string lengths, and CompareTo orders records by sequence number.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	[Serializable]
	public class MBLSurveyTemplateConfig: DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		#region Property Variables
		/// <summary>
		/// Integer fields use Int32.MinValue as their unset value in both constructors and at the
		/// start of DeserializeValues; only MODE_TYPE_SERVICE_LEVEL_ID has a separate null flag
		/// beside it.
		/// </summary>
		private int m_SCM_SURVEY_TEMPLATE_CONFIG_ID;
		private int m_BUSINESS_UNIT_ID;
		private int m_SCM_SURVEY_TEMPLATE_ID;
		private int m_MODE_TYPE_SERVICE_LEVEL_ID;
		/// <summary>
		/// IsNull flags are stored and serialized as values of their own, so setting them directly
		/// through their properties can leave them out of step with the field they accompany.
		/// </summary>
		private bool m_MODE_TYPE_SERVICE_LEVEL_IDIsNull;
		private bool m_IS_WHITE_GLOVE;
		private bool m_IS_DELIVERY;
		private int m_SEQUENCE_NUMBER;
		private string m_REVISION_AUTHOR;
		/// <summary>
		/// Serialized as Ticks only, so the DateTimeKind is not carried and a deserialized value
		/// comes back with Kind Unspecified.
		/// </summary>
		private DateTime m_REVISION_DATETIME;
		private int m_SCM_SURVEY_TYPE_ID;
		private bool m_IS_REQUIRED;
		private bool m_IS_REQUIREDIsNull;
		private string m_CUSTOMER_CODE;
		private bool m_CUSTOMER_CODEIsNull;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Leaves every field at its unset default: integer ids at Int32.MinValue, booleans false,
		/// strings null with their null flags true.
		/// </summary>
		public MBLSurveyTemplateConfig()	 
		{ 
		    m_SCM_SURVEY_TEMPLATE_CONFIG_ID = Int32.MinValue; 
		    m_BUSINESS_UNIT_ID = Int32.MinValue; 
		    m_SCM_SURVEY_TEMPLATE_ID = Int32.MinValue; 
		    m_MODE_TYPE_SERVICE_LEVEL_ID = Int32.MinValue; 
		    m_MODE_TYPE_SERVICE_LEVEL_IDIsNull = true; 
		    m_IS_WHITE_GLOVE = false; 
		    m_IS_DELIVERY = false; 
		    m_SEQUENCE_NUMBER = Int32.MinValue; 
		    m_REVISION_AUTHOR = null; 
		    m_REVISION_DATETIME = DateTime.MinValue; 
		    m_SCM_SURVEY_TYPE_ID = Int32.MinValue; 
		    m_IS_REQUIRED = false; 
		    m_IS_REQUIREDIsNull = true; 
		    m_CUSTOMER_CODE = null; 
		    m_CUSTOMER_CODEIsNull = true; 
		} 
		
		/// <summary>
		/// Rebuilds an instance from the byte array that GetObjectData stored under "data"; fields
		/// are reset first so the object is fully defined even before DeserializeValues runs.
		/// </summary>
		public MBLSurveyTemplateConfig(SerializationInfo info, StreamingContext context) 
		{ 
			m_SCM_SURVEY_TEMPLATE_CONFIG_ID = Int32.MinValue; 
			m_BUSINESS_UNIT_ID = Int32.MinValue; 
			m_SCM_SURVEY_TEMPLATE_ID = Int32.MinValue; 
			m_MODE_TYPE_SERVICE_LEVEL_ID = Int32.MinValue; 
			m_MODE_TYPE_SERVICE_LEVEL_IDIsNull = true; 
			m_IS_WHITE_GLOVE = false; 
			m_IS_DELIVERY = false; 
			m_SEQUENCE_NUMBER = Int32.MinValue; 
			m_REVISION_AUTHOR = null; 
			m_REVISION_DATETIME = DateTime.MinValue; 
			m_SCM_SURVEY_TYPE_ID = Int32.MinValue; 
			m_IS_REQUIRED = false; 
			m_IS_REQUIREDIsNull = true; 
			m_CUSTOMER_CODE = null; 
			m_CUSTOMER_CODEIsNull = true; 
		
		    byte[] serializedData = (byte[])info.GetValue("data", typeof(byte[])); 
		    MemoryStream stream = new MemoryStream(serializedData); 
		    BinaryReader reader = new BinaryReader(stream, new UTF8Encoding(false, true)); 
		    // The array starts with the total length written by Serialize; the bytes after it hold
		    // the object id followed by the length-prefixed field block.
		    int serializedDataLength = reader.ReadInt32(); 
		    stream = new MemoryStream(reader.ReadBytes(serializedDataLength)); 
		    reader = new BinaryReader(stream, new UTF8Encoding(false, true)); 
		    uint id = reader.ReadUInt32(); 
		    DomainObjectSerializationContext serializationContext =  
		        new DomainObjectSerializationContext(); 
		    // Registering this instance under the read id before reading values mirrors the static
		    // Deserialize, so the context maps the id to the object being filled.
		    serializationContext.AddObject(id, this); 
		    this.DeserializeValues(reader, serializationContext); 
		} 
		   
		#endregion
	
	
		#region Properties
		public int SCM_SURVEY_TEMPLATE_CONFIG_ID 
		{ 
		    get  
		    { 
		        return m_SCM_SURVEY_TEMPLATE_CONFIG_ID; 
		    } 
		    set  
		    { 
		        m_SCM_SURVEY_TEMPLATE_CONFIG_ID = value; 
		    } 
		} 
		
		public int BUSINESS_UNIT_ID 
		{ 
		    get  
		    { 
		        return m_BUSINESS_UNIT_ID; 
		    } 
		    set  
		    { 
		        m_BUSINESS_UNIT_ID = value; 
		    } 
		} 
		
		public int SCM_SURVEY_TEMPLATE_ID 
		{ 
		    get  
		    { 
		        return m_SCM_SURVEY_TEMPLATE_ID; 
		    } 
		    set  
		    { 
		        m_SCM_SURVEY_TEMPLATE_ID = value; 
		    } 
		} 
		
		public int MODE_TYPE_SERVICE_LEVEL_ID 
		{ 
		    get  
		    { 
		        return m_MODE_TYPE_SERVICE_LEVEL_ID; 
		    } 
		    set  
		    { 
		        m_MODE_TYPE_SERVICE_LEVEL_ID = value; 
		        // Assigning any value, even Int32.MinValue, marks the id as present; only the
		        // IsNull property or deserialization sets the flag back to true.
		        m_MODE_TYPE_SERVICE_LEVEL_IDIsNull = false; 
		    } 
		} 
		
		public bool MODE_TYPE_SERVICE_LEVEL_IDIsNull 
		{ 
		    get  
		    { 
		        return m_MODE_TYPE_SERVICE_LEVEL_IDIsNull; 
		    } 
		    set  
		    { 
		        m_MODE_TYPE_SERVICE_LEVEL_IDIsNull = value; 
		    } 
		} 
		
		public bool IS_WHITE_GLOVE 
		{ 
		    get  
		    { 
		        return m_IS_WHITE_GLOVE; 
		    } 
		    set  
		    { 
		        m_IS_WHITE_GLOVE = value; 
		    } 
		} 
		
		public bool IS_DELIVERY 
		{ 
		    get  
		    { 
		        return m_IS_DELIVERY; 
		    } 
		    set  
		    { 
		        m_IS_DELIVERY = value; 
		    } 
		} 
		
		public int SEQUENCE_NUMBER 
		{ 
		    get  
		    { 
		        return m_SEQUENCE_NUMBER; 
		    } 
		    set  
		    { 
		        m_SEQUENCE_NUMBER = value; 
		    } 
		} 
		
		public string REVISION_AUTHOR 
		{ 
		    get  
		    { 
		        return m_REVISION_AUTHOR; 
		    } 
		    set  
		    { 
		        m_REVISION_AUTHOR = value; 
		    } 
		} 
		
		public DateTime REVISION_DATETIME 
		{ 
		    get  
		    { 
		        return m_REVISION_DATETIME; 
		    } 
		    set  
		    { 
		        m_REVISION_DATETIME = value; 
		    } 
		} 
		
		public int SCM_SURVEY_TYPE_ID 
		{ 
		    get  
		    { 
		        return m_SCM_SURVEY_TYPE_ID; 
		    } 
		    set  
		    { 
		        m_SCM_SURVEY_TYPE_ID = value; 
		    } 
		} 
		
		public bool IS_REQUIRED 
		{ 
		    get  
		    { 
		        return m_IS_REQUIRED; 
		    } 
		    set  
		    { 
		        m_IS_REQUIRED = value; 
		        m_IS_REQUIREDIsNull = false; 
		    } 
		} 
		
		public bool IS_REQUIREDIsNull 
		{ 
		    get  
		    { 
		        return m_IS_REQUIREDIsNull; 
		    } 
		    set  
		    { 
		        m_IS_REQUIREDIsNull = value; 
		    } 
		} 
		
		public string CUSTOMER_CODE 
		{ 
		    get  
		    { 
		        return m_CUSTOMER_CODE; 
		    } 
		    set  
		    { 
		        m_CUSTOMER_CODE = value; 
		        // The flag follows the null-ness of the assigned string, so assigning null is the
		        // way to mark the code absent.
		        if (value == null)  
		        { 
		            m_CUSTOMER_CODEIsNull = true; 
		        } 
		        else  
		        { 
		            m_CUSTOMER_CODEIsNull = false; 
		        } 
		    } 
		} 
		
		public bool CUSTOMER_CODEIsNull 
		{ 
		    get  
		    { 
		        return m_CUSTOMER_CODEIsNull; 
		    } 
		    set  
		    { 
		        m_CUSTOMER_CODEIsNull = value; 
		    } 
		} 
		   
		#endregion
		
		#region Public Properties
		public override string TypeName
		{
			get{return "MBLSurveyTemplateConfig";}
		}
		
		public override string Version
		{
			// Serialize writes this string at the head of every field block and DeserializeValues
			// picks its layout from it, so a change to the fields written needs a new value here
			// and a matching branch there.
			get{ return "1.1.0.0";}
		}
		#endregion
		
		#region Public Methods
	
	
	
		/// <summary>
		/// Fills this existing instance from a stream positioned at a block written by Serialize,
		/// using a fresh context, so ids registered for other objects in the same stream are not
		/// visible.
		/// </summary>
		public void Deserialize(BinaryReader info) 
		{ 
			int serializedDataLength = info.ReadInt32(); 
			MemoryStream stream = new MemoryStream(info.ReadBytes(serializedDataLength)); 
			BinaryReader reader = new BinaryReader(stream, new UTF8Encoding(false, true)); 
			uint id = reader.ReadUInt32(); 
			DomainObjectSerializationContext serializationContext =  
				new DomainObjectSerializationContext(); 
			serializationContext.AddObject(id, this); 
			this.DeserializeValues(reader, serializationContext); 
		} 
		
		/// <summary>
		/// Reads one object from a stream that may hold several objects sharing one context; an id
		/// already registered returns the earlier instance, which matches a reference block that
		/// Serialize writes as the id alone with no field data after it.
		/// </summary>
		public static MBLSurveyTemplateConfig Deserialize( 
			BinaryReader info,  
			DomainObjectSerializationContext serializationContext) 
		{ 
			int serializedDataLength = info.ReadInt32(); 
			MemoryStream stream = new MemoryStream(info.ReadBytes(serializedDataLength)); 
			info = new BinaryReader(stream, new UTF8Encoding(false, true)); 
			uint id = info.ReadUInt32();  
			 
			object alreadyDeserializedObject = serializationContext.GetObjectById(id);  
			if (alreadyDeserializedObject != null)  
			{  
				return (MBLSurveyTemplateConfig)alreadyDeserializedObject;  
			} 
			MBLSurveyTemplateConfig newDomainObjectTypeToDeserialize = 
				new MBLSurveyTemplateConfig();  
			// The new object is registered before its values are read, so any later block in the
			// same stream that refers to this id resolves to it.
			serializationContext.AddObject(id, newDomainObjectTypeToDeserialize);  
			newDomainObjectTypeToDeserialize.DeserializeValues(info, serializationContext); 
			return newDomainObjectTypeToDeserialize; 
		} 
		
	    /// <summary>
	    /// Every field is reset, then one length-prefixed block is read whole from the reader and
	    /// parsed by a separate reader, so the outer stream always moves past the complete block
	    /// even when the chosen branch reads fewer bytes than the block holds.
	    /// </summary>
	    public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext) 
		{
			
			m_SCM_SURVEY_TEMPLATE_CONFIG_ID = Int32.MinValue; 
			m_BUSINESS_UNIT_ID = Int32.MinValue; 
			m_SCM_SURVEY_TEMPLATE_ID = Int32.MinValue; 
			m_MODE_TYPE_SERVICE_LEVEL_ID = Int32.MinValue; 
			m_MODE_TYPE_SERVICE_LEVEL_IDIsNull = true; 
			m_IS_WHITE_GLOVE = false; 
			m_IS_DELIVERY = false; 
			m_SEQUENCE_NUMBER = Int32.MinValue; 
			m_REVISION_AUTHOR = null; 
			m_REVISION_DATETIME = DateTime.MinValue; 
			m_SCM_SURVEY_TYPE_ID = Int32.MinValue; 
			m_IS_REQUIRED = false; 
			m_IS_REQUIREDIsNull = true; 
			m_CUSTOMER_CODE = null; 
			m_CUSTOMER_CODEIsNull = true; 
			
			int serializedDataLength = reader.ReadInt32(); 
			MemoryStream stream = new MemoryStream(reader.ReadBytes(serializedDataLength)); 
			BinaryReader innerReader = new BinaryReader(stream, new UTF8Encoding(false, true)); 
			// The version string was written by BinaryWriter with its own length prefix, so
			// ReadString takes it before any field.
			string serializedVersion = innerReader.ReadString(); 
			if (serializedVersion == "1.0.0.0") 
			{ 
				m_SCM_SURVEY_TEMPLATE_CONFIG_ID = innerReader.ReadInt32(); 
				m_BUSINESS_UNIT_ID = innerReader.ReadInt32(); 
				m_SCM_SURVEY_TEMPLATE_ID = innerReader.ReadInt32(); 
				m_MODE_TYPE_SERVICE_LEVEL_ID = innerReader.ReadInt32(); 
				m_MODE_TYPE_SERVICE_LEVEL_IDIsNull = innerReader.ReadBoolean(); 
				m_IS_WHITE_GLOVE = innerReader.ReadBoolean(); 
				m_IS_DELIVERY = innerReader.ReadBoolean(); 
				m_SEQUENCE_NUMBER = innerReader.ReadInt32(); 
				// A boolean written ahead of each nullable string tells whether the string is
				// absent; when it is true no string bytes follow.
				bool isNullREVISION_AUTHOR = innerReader.ReadBoolean(); 
				m_REVISION_AUTHOR = (isNullREVISION_AUTHOR) ? null : innerReader.ReadString(); 
				m_REVISION_DATETIME = new DateTime(innerReader.ReadInt64()); 
				m_SCM_SURVEY_TYPE_ID = innerReader.ReadInt32(); 
				innerReader = reader; 
			} 
			else 
			{ 
				m_SCM_SURVEY_TEMPLATE_CONFIG_ID = innerReader.ReadInt32(); 
				m_BUSINESS_UNIT_ID = innerReader.ReadInt32(); 
				m_SCM_SURVEY_TEMPLATE_ID = innerReader.ReadInt32(); 
				m_MODE_TYPE_SERVICE_LEVEL_ID = innerReader.ReadInt32(); 
				m_MODE_TYPE_SERVICE_LEVEL_IDIsNull = innerReader.ReadBoolean(); 
				m_IS_WHITE_GLOVE = innerReader.ReadBoolean(); 
				m_IS_DELIVERY = innerReader.ReadBoolean(); 
				m_SEQUENCE_NUMBER = innerReader.ReadInt32(); 
				bool isNullREVISION_AUTHOR = innerReader.ReadBoolean(); 
				m_REVISION_AUTHOR = (isNullREVISION_AUTHOR) ? null : innerReader.ReadString(); 
				m_REVISION_DATETIME = new DateTime(innerReader.ReadInt64()); 
				m_SCM_SURVEY_TYPE_ID = innerReader.ReadInt32(); 
				m_IS_REQUIRED = innerReader.ReadBoolean(); 
				m_IS_REQUIREDIsNull = innerReader.ReadBoolean(); 
				bool isNullCUSTOMER_CODE = innerReader.ReadBoolean(); 
				m_CUSTOMER_CODE = (isNullCUSTOMER_CODE) ? null : innerReader.ReadString(); 
				m_CUSTOMER_CODEIsNull = innerReader.ReadBoolean(); 
				innerReader = reader; 
			} 
		}
		
		/// <summary>
		/// Wraps the Serialize output, begun with a fresh context, in a single byte array so the
		/// ISerializable path and the binary path share one format.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context) 
		{ 
			// We have to do it this way or else object = this in the 
			// seriailzation context i.e. we can't control the id  
			// type stuff. 
		    MemoryStream stream = new MemoryStream(); 
		    BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true)); 
		    this.Serialize(writer, new DomainObjectSerializationContext()); 
		    writer.Flush(); 
		    info.AddValue("data", stream.ToArray(), typeof(byte[])); 
		    return; 
		} 
		
		/// <summary>
		/// Writes the same bytes as the two-argument Serialize with a fresh context; Write(byte[])
		/// adds no prefix of its own, so Deserialize(BinaryReader) can read the result directly.
		/// </summary>
		public void Serialize(BinaryWriter info) 
		{ 
			// Because we're only (de)serializing one instance, no  
			// refs can exist, so we define a new serialization context 
		    MemoryStream outerStream = new MemoryStream(); 
		    BinaryWriter outerWriter = new BinaryWriter(outerStream, new UTF8Encoding(false, true)); 
		    this.Serialize(outerWriter, new DomainObjectSerializationContext()); 
		    outerWriter.Flush(); 
		    info.Write(outerStream.ToArray()); 
		    return; 
		} 
		
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext) 
		{ 
			// See http://msdn.microsoft.com/library/default.asp?url=/library/en-us/dnbda/html/bdadotnetarch14.asp?frame=true 
			// for an example of a graph-based reference tracking serialization algorithm. The salient aspect of 
			// the algorithm is as follows: 
			// 1) Maintain a serialization context that holds the (de)serialized objects and a global sequence number 
			// 2) When you start (de)serializing, check to see if that object already has been (de)serialized. 
			//    If so, write "<REF> + objectId", otherwise write "<NEW> + objectId" then continue 
			// 3) When (de)serializing ids, increment global counter by one 
		    uint? thisObjectId = serializationContext.GetObjectId(this); 
		    MemoryStream idStream = new MemoryStream(); 
		    BinaryWriter idWriter = new BinaryWriter(idStream, new UTF8Encoding(false, true)); 
		    // Reference form: the outer length is 4, followed by the four-byte id and nothing
		    // more.
		    if (thisObjectId != null)   
		    { 
		        idWriter.Write((uint)thisObjectId); 
		        idWriter.Flush(); 
		        byte[] idBytes = idStream.ToArray(); 
		        info.Write(idBytes.Length); 
		        info.Write(idBytes, 0, idBytes.Length); 
		        return; 
		    } 
		    // The current ObjectIndex becomes this object's id and is then incremented, so the
		    // next new object in the same context gets the following number; registering before
		    // the fields are written lets a later write of this instance become a reference.
		    serializationContext.AddObject(serializationContext.ObjectIndex, this); 
		    idWriter.Write(serializationContext.ObjectIndex++); 
		    MemoryStream stream = new MemoryStream(); 
		    BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true)); 
		    writer.Write(this.Version); 
		    writer.Write(m_SCM_SURVEY_TEMPLATE_CONFIG_ID); 
		    writer.Write(m_BUSINESS_UNIT_ID); 
		    writer.Write(m_SCM_SURVEY_TEMPLATE_ID); 
		    writer.Write(m_MODE_TYPE_SERVICE_LEVEL_ID); 
		    writer.Write(m_MODE_TYPE_SERVICE_LEVEL_IDIsNull); 
		    writer.Write(m_IS_WHITE_GLOVE); 
		    writer.Write(m_IS_DELIVERY); 
		    writer.Write(m_SEQUENCE_NUMBER); 
		    // Nullable strings are written as a flag that is true for null, followed by the string
		    // only when it is not null, matching the reads in DeserializeValues.
		    writer.Write(m_REVISION_AUTHOR == null); 
		    if (m_REVISION_AUTHOR != null) 
		    { 
		    	writer.Write(m_REVISION_AUTHOR); 
		    } 
		    writer.Write(m_REVISION_DATETIME.Ticks); 
		    writer.Write(m_SCM_SURVEY_TYPE_ID); 
		    writer.Write(m_IS_REQUIRED); 
		    writer.Write(m_IS_REQUIREDIsNull); 
		    writer.Write(m_CUSTOMER_CODE == null); 
		    if (m_CUSTOMER_CODE != null) 
		    { 
		    	writer.Write(m_CUSTOMER_CODE); 
		    } 
		    writer.Write(m_CUSTOMER_CODEIsNull); 
		    writer.Flush(); 
		    byte[] serializedBaseDomainObjectData = stream.ToArray(); 
		    int serializedBaseDomainObjectDataLength = serializedBaseDomainObjectData.Length; 
		    // New-object form: the outer length covers the four-byte id, the four-byte block
		    // length and the block itself, so a 60-byte field block gives an outer length of 68.
		    idWriter.Write(serializedBaseDomainObjectDataLength); 
		    idWriter.Write(serializedBaseDomainObjectData, 0, serializedBaseDomainObjectData.Length); 
		    idWriter.Flush(); 
		    byte[] serializedData = idStream.ToArray(); 
		    info.Write(serializedData.Length); 
		    info.Write(serializedData, 0, serializedData.Length); 
		    return; 
		} 
		
        //Sort by Sequence number. 
        public int CompareTo(object obj) 
        {  
        	// Orders by SEQUENCE_NUMBER ascending; null or an object of another type gives -1, so
        	// this instance counts as smaller than it.
        	MBLSurveyTemplateConfig surTemplateConfig = obj as MBLSurveyTemplateConfig; 
        	if(surTemplateConfig == null) 
        	{ 
        		return -1; 
        	} 
        	else 
        	{ 
        		return this.SEQUENCE_NUMBER.CompareTo(surTemplateConfig.SEQUENCE_NUMBER); 
        	} 
        } 
		
		/// <summary>
		/// Lists field values after the base text; the IsNull flags are left out, so an unset
		/// integer shows as Int32.MinValue and a null string as nothing after the equals sign.
		/// </summary>
		public override string ToString() 
		{ 
			string msg = base.ToString() + "\n"; 
			msg += "version = " + this.Version + "\n"; 
			msg += "m_SCM_SURVEY_TEMPLATE_CONFIG_ID = " + m_SCM_SURVEY_TEMPLATE_CONFIG_ID + "\n"; 
			msg += "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n"; 
			msg += "m_SCM_SURVEY_TEMPLATE_ID = " + m_SCM_SURVEY_TEMPLATE_ID + "\n"; 
			msg += "m_MODE_TYPE_SERVICE_LEVEL_ID = " + m_MODE_TYPE_SERVICE_LEVEL_ID + "\n"; 
			msg += "m_IS_WHITE_GLOVE = " + m_IS_WHITE_GLOVE + "\n"; 
			msg += "m_IS_DELIVERY = " + m_IS_DELIVERY + "\n"; 
			msg += "m_SEQUENCE_NUMBER = " + m_SEQUENCE_NUMBER + "\n"; 
			msg += "m_REVISION_AUTHOR = " + m_REVISION_AUTHOR + "\n"; 
			msg += "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n"; 
			msg += "m_SCM_SURVEY_TYPE_ID = " + m_SCM_SURVEY_TYPE_ID + "\n"; 
			msg += "m_IS_REQUIRED = " + m_IS_REQUIRED + "\n"; 
			msg += "m_CUSTOMER_CODE = " + m_CUSTOMER_CODE + "\n"; 
			return msg; 
		} 
		
		/// <summary>
		/// Null strings pass; a non-null REVISION_AUTHOR or CUSTOMER_CODE longer than 80 characters
		/// throws StringLengthException naming the field, the limit and the actual length.
		/// </summary>
		public override void Validate() 
		{ 
		    if (m_REVISION_AUTHOR != null && m_REVISION_AUTHOR.Length > 80) 
		    { 
		        throw new StringLengthException(this.TypeName, this.Version, "m_REVISION_AUTHOR", 80, m_REVISION_AUTHOR.Length); 
		    } 
		    if (m_CUSTOMER_CODE != null && m_CUSTOMER_CODE.Length > 80) 
		    { 
		        throw new StringLengthException(this.TypeName, this.Version, "m_CUSTOMER_CODE", 80, m_CUSTOMER_CODE.Length); 
		    } 
		} 
		#endregion
		
	}
}
