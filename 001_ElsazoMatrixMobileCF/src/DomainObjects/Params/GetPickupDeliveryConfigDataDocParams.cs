/*
 * Holds a business unit id, an LCID and an optional user name, and converts them to and from a
 * nested, length-prefixed binary form. Serialize writes an id plus a versioned field block, or
 * just the id for an object already in the context. The Deserialize methods and the
 * SerializationInfo constructor strip the outer length and the id and pass the rest to
 * DeserializeValues. GetObjectData stores the same bytes as one "data" array, and Validate
 * performs no checks.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects.Params 
{
	[Serializable]
	public class GetPickupDeliveryConfigDataDocParams: DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		#region Property Variables
		/// <summary>
		/// Both integers start at Int32.MinValue as their unset value; neither has a null flag, so
		/// that value is the only marker of absence.
		/// </summary>
		private int m_BUSINESS_UNIT_ID;
		private int m_LCID;
		private string m_UserName;
		/// <summary>
		/// The flag is serialized on its own, so setting UserNameIsNull directly can leave it out
		/// of step with m_UserName.
		/// </summary>
		private bool m_UserNameIsNull;
		#endregion
		
		#region Constructors
		public GetPickupDeliveryConfigDataDocParams()	 
		{ 
		    m_BUSINESS_UNIT_ID = Int32.MinValue; 
		    m_LCID = Int32.MinValue; 
		    m_UserName = null; 
		    m_UserNameIsNull = true; 
		} 
		
		/// <summary>
		/// Resets the fields, then reads the "data" array written by GetObjectData: total length,
		/// object id, then the field block handed to DeserializeValues with a new context holding
		/// only this instance.
		/// </summary>
		public GetPickupDeliveryConfigDataDocParams(SerializationInfo info, StreamingContext context) 
		{ 
			m_BUSINESS_UNIT_ID = Int32.MinValue; 
			m_LCID = Int32.MinValue; 
			m_UserName = null; 
			m_UserNameIsNull = true; 
		
		    byte[] serializedData = (byte[])info.GetValue("data", typeof(byte[])); 
		    MemoryStream stream = new MemoryStream(serializedData); 
		    BinaryReader reader = new BinaryReader(stream, new UTF8Encoding(false, true)); 
		    int serializedDataLength = reader.ReadInt32(); 
		    stream = new MemoryStream(reader.ReadBytes(serializedDataLength)); 
		    reader = new BinaryReader(stream, new UTF8Encoding(false, true)); 
		    uint id = reader.ReadUInt32(); 
		    DomainObjectSerializationContext serializationContext =  
		        new DomainObjectSerializationContext(); 
		    serializationContext.AddObject(id, this); 
		    this.DeserializeValues(reader, serializationContext); 
		} 
		   
		#endregion
	
		#region ISerializable Implementors
		/// <summary>
		/// Runs the two-argument Serialize with a fresh context into memory and stores the result
		/// whole, so the SerializationInfo constructor can read it back with the same steps as
		/// Deserialize.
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
		#endregion
		
		
		#region Properties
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
		
		public int LCID 
		{ 
		    get  
		    { 
		        return m_LCID; 
		    } 
		    set  
		    { 
		        m_LCID = value; 
		    } 
		} 
		
		public string UserName 
		{ 
		    get  
		    { 
		        return m_UserName; 
		    } 
		    set  
		    { 
		        m_UserName = value; 
		        // The null flag follows the assigned value, so assigning null is the way to mark
		        // the user name absent.
		        if (value == null)  
		        { 
		            m_UserNameIsNull = true; 
		        } 
		        else  
		        { 
		            m_UserNameIsNull = false; 
		        } 
		    } 
		} 
		
		public bool UserNameIsNull 
		{ 
		    get  
		    { 
		        return m_UserNameIsNull; 
		    } 
		    set  
		    { 
		        m_UserNameIsNull = value; 
		    } 
		} 
		   
		#endregion
		
		#region Public Properties
		public override string TypeName
		{
			get{return "GetPickupDeliveryConfigDataDocParams";}
		}
		
		public override string Version
		{
			get{ return "2.1.0.0";}
		}
		#endregion
		
		#region Public Methods
		/// <summary>
		/// Fills this instance from a block written by Serialize, using a fresh context, so it
		/// cannot resolve ids registered for other objects in the stream.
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
		/// Returns the instance already registered under the read id when there is one, which is
		/// the case for a reference block holding only the id; otherwise it creates, registers and
		/// then fills a new instance.
		/// </summary>
		public static GetPickupDeliveryConfigDataDocParams Deserialize( 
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
				return (GetPickupDeliveryConfigDataDocParams)alreadyDeserializedObject;  
			} 
			GetPickupDeliveryConfigDataDocParams newDomainObjectTypeToDeserialize = 
				new GetPickupDeliveryConfigDataDocParams();  
			serializationContext.AddObject(id, newDomainObjectTypeToDeserialize);  
			newDomainObjectTypeToDeserialize.DeserializeValues(info, serializationContext); 
			return newDomainObjectTypeToDeserialize; 
		} 
		
	    /// <summary>
	    /// Reads the whole length-prefixed block before parsing it with its own reader, so the
	    /// caller's stream ends just past the block whichever layout is read.
	    /// </summary>
	    public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext) 
		{
			
			m_BUSINESS_UNIT_ID = Int32.MinValue; 
			m_LCID = Int32.MinValue; 
			m_UserName = null; 
			m_UserNameIsNull = true; 
			
			int serializedDataLength = reader.ReadInt32(); 
			MemoryStream stream = new MemoryStream(reader.ReadBytes(serializedDataLength)); 
			BinaryReader innerReader = new BinaryReader(stream, new UTF8Encoding(false, true)); 
			string serializedVersion = innerReader.ReadString(); 
			if (serializedVersion == "2.0.0.0") 
			{ 
				m_BUSINESS_UNIT_ID = innerReader.ReadInt32(); 
				m_LCID = innerReader.ReadInt32(); 
				innerReader = reader; 
			} 
			else 
			{ 
				m_BUSINESS_UNIT_ID = innerReader.ReadInt32(); 
				m_LCID = innerReader.ReadInt32(); 
				// The leading boolean is true when no string follows; the separate flag read after
				// it restores m_UserNameIsNull as it was written.
				bool isNullUserName = innerReader.ReadBoolean(); 
				m_UserName = (isNullUserName) ? null : innerReader.ReadString(); 
				m_UserNameIsNull = innerReader.ReadBoolean(); 
				innerReader = reader; 
			} 
		}
		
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
		    // A non-null id means this instance was already written in this context, so only the
		    // four-byte id is emitted, with an outer length of 4.
		    if (thisObjectId != null)   
		    { 
		        idWriter.Write((uint)thisObjectId); 
		        idWriter.Flush(); 
		        byte[] idBytes = idStream.ToArray(); 
		        info.Write(idBytes.Length); 
		        info.Write(idBytes, 0, idBytes.Length); 
		        return; 
		    } 
		    // Takes the current ObjectIndex as this object's id and then increments it,
		    // registering the instance first so that writing it again becomes a reference.
		    serializationContext.AddObject(serializationContext.ObjectIndex, this); 
		    idWriter.Write(serializationContext.ObjectIndex++); 
		    MemoryStream stream = new MemoryStream(); 
		    BinaryWriter writer = new BinaryWriter(stream, new UTF8Encoding(false, true)); 
		    writer.Write(this.Version); 
		    writer.Write(m_BUSINESS_UNIT_ID); 
		    writer.Write(m_LCID); 
		    // Writes true for a null user name and then the string only when present, matching the
		    // reads in DeserializeValues.
		    writer.Write(m_UserName == null); 
		    if (m_UserName != null) 
		    { 
		    	writer.Write(m_UserName); 
		    } 
		    writer.Write(m_UserNameIsNull); 
		    writer.Flush(); 
		    byte[] serializedBaseDomainObjectData = stream.ToArray(); 
		    int serializedBaseDomainObjectDataLength = serializedBaseDomainObjectData.Length; 
		    // The outer length covers the id, the block length and the block: a 20-byte field
		    // block gives 4 + 4 + 20 = 28.
		    idWriter.Write(serializedBaseDomainObjectDataLength); 
		    idWriter.Write(serializedBaseDomainObjectData, 0, serializedBaseDomainObjectData.Length); 
		    idWriter.Flush(); 
		    byte[] serializedData = idStream.ToArray(); 
		    info.Write(serializedData.Length); 
		    info.Write(serializedData, 0, serializedData.Length); 
		    return; 
		} 
		
		/// <summary>
		/// The UserNameIsNull flag is not listed, and a null user name shows as nothing after the
		/// equals sign.
		/// </summary>
		public override string ToString() 
		{ 
			string msg = base.ToString() + "\n"; 
			msg += "version = " + this.Version + "\n"; 
			msg += "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n"; 
			msg += "m_LCID = " + m_LCID + "\n"; 
			msg += "m_UserName = " + m_UserName + "\n"; 
			return msg; 
		} 
		
		/// <summary>
		/// No rules are checked, so it never throws.
		/// </summary>
		public override void Validate() 
		{ 
		} 
		#endregion
		
	}
}
