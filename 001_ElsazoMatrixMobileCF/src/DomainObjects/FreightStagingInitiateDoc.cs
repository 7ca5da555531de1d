/*
 * Holds one freight staging initiation record of seven fields and converts it to and from a
 * nested, length-prefixed binary form. Every field except BUSINESS_UNIT_ID has a companion IsNull
 * flag that is written and read with it. The value setters keep each flag in step, and the flag
 * properties can override it. Serialize registers the object in a DomainObjectSerializationContext
 * under a numeric id, so a second write of the same instance emits only that id, and the static
 * Deserialize uses the context to return the instance already read for a repeated id.
 * GetObjectData and the SerializationInfo constructor store the same bytes under the key "data".
 */
using System;
using System.Text;
using System.IO;
using PELVAVIO.Common.CompactFramework;
using Elsazo.MatrixMobile.CF.Enumerations;
using Elsazo.MatrixMobile.CF.DomainObjects;
namespace Elsazo.MatrixMobile.CF.DomainObjects{
	[Serializable()]
	public class FreightStagingInitiateDoc : DomainObject, System.Runtime.Serialization.ISerializable, PELVAVIO.Common.CompactFramework.IBinarySerializable
	{
	
		/// <summary>
		/// Starts every field as absent: ints hold int.MinValue as the unset marker, and all six
		/// IsNull flags are true.
		/// </summary>
		public FreightStagingInitiateDoc()
		{
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_TRIP_INSTANCE_ID = int.MinValue;
			m_TRIP_INSTANCE_IDIsNull = true;
			m_SHIPFROM_ALIAS = null;
			m_SHIPFROM_ALIASIsNull = true;
			m_CUSTOMER_ID = int.MinValue;
			m_CUSTOMER_IDIsNull = true;
			m_STOP_DETAIL_INSTANCE_ID = int.MinValue;
			m_STOP_DETAIL_INSTANCE_IDIsNull = true;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_HANDHELD_EQUIPMENT_IDIsNull = true;
			m_AUTHOR = null;
			m_AUTHORIsNull = true;
		}

	
		/// <summary>
		/// Rebuilds the object from the byte array stored by GetObjectData, then follows the same
		/// steps as the instance Deserialize.
		/// </summary>
		public FreightStagingInitiateDoc(SerializationInfo info, StreamingContext context)
		{
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_TRIP_INSTANCE_ID = int.MinValue;
			m_TRIP_INSTANCE_IDIsNull = true;
			m_SHIPFROM_ALIAS = null;
			m_SHIPFROM_ALIASIsNull = true;
			m_CUSTOMER_ID = int.MinValue;
			m_CUSTOMER_IDIsNull = true;
			m_STOP_DETAIL_INSTANCE_ID = int.MinValue;
			m_STOP_DETAIL_INSTANCE_IDIsNull = true;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_HANDHELD_EQUIPMENT_IDIsNull = true;
			m_AUTHOR = null;
			m_AUTHORIsNull = true;

			// The stored bytes begin with the outer length prefix written by Serialize, so the
			// first ReadInt32 gives the size of the block that follows (41 for an all-default
			// object).
			System.Byte[] bits = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream ms = new MemoryStream(bits);
			// UTF8Encoding(false, true) emits no byte order mark and throws on invalid byte
			// sequences, so a corrupt string raises an exception instead of being silently
			// replaced.
			System.IO.BinaryReader reader = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
			int serializedDataLength = reader.ReadInt32();
			ms = new MemoryStream(reader.ReadBytes(serializedDataLength));
			reader = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext context0 = new DomainObjectSerializationContext();
			// The id is registered before the values are read, which matches Serialize registering
			// the object before it writes.
			context0.AddObject(objectId, this);
			DeserializeValues(reader, context0);
		}
	
		/// <summary>
		/// The only field without an IsNull flag, so it is always written and read as a plain
		/// four-byte integer.
		/// </summary>
		private int m_BUSINESS_UNIT_ID;
		public int BUSINESS_UNIT_ID {
			get {
				return m_BUSINESS_UNIT_ID;
			}
			set {
				m_BUSINESS_UNIT_ID = value;
			}
		}
		
		private int m_TRIP_INSTANCE_ID;
		private bool m_TRIP_INSTANCE_IDIsNull;
		public int TRIP_INSTANCE_ID {
			get {
				return m_TRIP_INSTANCE_ID;
			}
			set {
				m_TRIP_INSTANCE_ID = value;
				// Any assignment, even int.MinValue, marks the value present; only the
				// TRIP_INSTANCE_IDIsNull setter marks it absent again.
				m_TRIP_INSTANCE_IDIsNull = false;
			}
		}
		///<summary>
		/// Setter this property sets the corresponding dirty flag. Setting this property for new DomainObject instances has un-defined behavior. This allows the exclusion of optional properties when doing an persist operation.
		///</summary>
		public bool TRIP_INSTANCE_IDIsNull {
			get {
				return m_TRIP_INSTANCE_IDIsNull;
			}
			set {
				m_TRIP_INSTANCE_IDIsNull = value;
			}
		}
		
		private string m_SHIPFROM_ALIAS;
		private bool m_SHIPFROM_ALIASIsNull;
		public string SHIPFROM_ALIAS {
			get {
				return m_SHIPFROM_ALIAS;
			}
			set {
				m_SHIPFROM_ALIAS = value;
				// The flag follows the value: assigning null marks the field absent, and any
				// non-null string marks it present.
				if(value == null){
					m_SHIPFROM_ALIASIsNull = true;
				}
				else{
					m_SHIPFROM_ALIASIsNull = false;
				}
			}
		}
		///<summary>
		/// Setter this property sets the corresponding dirty flag. Setting this property for new DomainObject instances has un-defined behavior. This allows the exclusion of optional properties when doing an persist operation.
		///</summary>
		public bool SHIPFROM_ALIASIsNull {
			get {
				return m_SHIPFROM_ALIASIsNull;
			}
			set {
				m_SHIPFROM_ALIASIsNull = value;
			}
		}
		
		private int m_CUSTOMER_ID;
		private bool m_CUSTOMER_IDIsNull;
		public int CUSTOMER_ID {
			get {
				return m_CUSTOMER_ID;
			}
			set {
				m_CUSTOMER_ID = value;
				m_CUSTOMER_IDIsNull = false;
			}
		}
		///<summary>
		/// Setter this property sets the corresponding dirty flag. Setting this property for new DomainObject instances has un-defined behavior. This allows the exclusion of optional properties when doing an persist operation.
		///</summary>
		public bool CUSTOMER_IDIsNull {
			get {
				return m_CUSTOMER_IDIsNull;
			}
			set {
				m_CUSTOMER_IDIsNull = value;
			}
		}
		
		private int m_STOP_DETAIL_INSTANCE_ID;
		private bool m_STOP_DETAIL_INSTANCE_IDIsNull;
		public int STOP_DETAIL_INSTANCE_ID {
			get {
				return m_STOP_DETAIL_INSTANCE_ID;
			}
			set {
				m_STOP_DETAIL_INSTANCE_ID = value;
				m_STOP_DETAIL_INSTANCE_IDIsNull = false;
			}
		}
		///<summary>
		/// Setter this property sets the corresponding dirty flag. Setting this property for new DomainObject instances has un-defined behavior. This allows the exclusion of optional properties when doing an persist operation.
		///</summary>
		public bool STOP_DETAIL_INSTANCE_IDIsNull {
			get {
				return m_STOP_DETAIL_INSTANCE_IDIsNull;
			}
			set {
				m_STOP_DETAIL_INSTANCE_IDIsNull = value;
			}
		}
		
		private string m_HANDHELD_EQUIPMENT_ID;
		private bool m_HANDHELD_EQUIPMENT_IDIsNull;
		public string HANDHELD_EQUIPMENT_ID {
			get {
				return m_HANDHELD_EQUIPMENT_ID;
			}
			set {
				m_HANDHELD_EQUIPMENT_ID = value;
				if(value == null){
					m_HANDHELD_EQUIPMENT_IDIsNull = true;
				}
				else{
					m_HANDHELD_EQUIPMENT_IDIsNull = false;
				}
			}
		}
		///<summary>
		/// Setter this property sets the corresponding dirty flag. Setting this property for new DomainObject instances has un-defined behavior. This allows the exclusion of optional properties when doing an persist operation.
		///</summary>
		public bool HANDHELD_EQUIPMENT_IDIsNull {
			get {
				return m_HANDHELD_EQUIPMENT_IDIsNull;
			}
			set {
				m_HANDHELD_EQUIPMENT_IDIsNull = value;
			}
		}
		
		private string m_AUTHOR;
		private bool m_AUTHORIsNull;
		public string AUTHOR {
			get {
				return m_AUTHOR;
			}
			set {
				m_AUTHOR = value;
				if(value == null){
					m_AUTHORIsNull = true;
				}
				else{
					m_AUTHORIsNull = false;
				}
			}
		}
		///<summary>
		/// Setter this property sets the corresponding dirty flag. Setting this property for new DomainObject instances has un-defined behavior. This allows the exclusion of optional properties when doing an persist operation.
		///</summary>
		public bool AUTHORIsNull {
			get {
				return m_AUTHORIsNull;
			}
			set {
				m_AUTHORIsNull = value;
			}
		}
		
		public override string TypeName {
			get {
				return "FreightStagingInitiateDoc";
			}
		}
		
		/// <summary>
		/// Written first in every field block by Serialize; DeserializeValues reads it back only to
		/// move past it and does not compare it.
		/// </summary>
		public override string Version {
			get {
				return "1.0.0.0"; 
			}
		}
		
		/// <summary>
		/// Reads one block in the form Serialize writes: an int length, then that many bytes
		/// holding the object id and the field block. The id goes into a fresh context and is not
		/// looked up, so this instance is always filled in place.
		/// </summary>
		public void Deserialize(System.IO.BinaryReader info) 
		{
			int serializedDataLength = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(serializedDataLength));
			System.IO.BinaryReader reader = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext context0 = new DomainObjectSerializationContext();
			context0.AddObject(objectId, this);
			DeserializeValues(reader, context0);
		}
	
		/// <summary>
		/// If the context already has an instance under the block's id, that instance is returned
		/// and a shared object is read only once. Otherwise a new instance is created, registered
		/// and filled. An id-only block written for a repeated object needs the lookup to succeed,
		/// since no field block follows that id.
		/// </summary>
		public static FreightStagingInitiateDoc Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int serializedDataLength = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(serializedDataLength));
			info = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
			uint id = info.ReadUInt32();
			object obj = serializationContext.GetObjectById(id);
			if(obj != null){
				return (FreightStagingInitiateDoc)obj;
			}
			FreightStagingInitiateDoc instance = new FreightStagingInitiateDoc();
			serializationContext.AddObject(id, instance);
			instance.DeserializeValues(info, serializationContext);
			return instance;
		}
	
		/// <summary>
		/// Clears every field first so values from an earlier read do not survive, then reads the
		/// fields in exactly the order Serialize writes them. A change to one side must be made on
		/// both.
		/// </summary>
		public virtual void DeserializeValues(System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_TRIP_INSTANCE_ID = int.MinValue;
			m_TRIP_INSTANCE_IDIsNull = true;
			m_SHIPFROM_ALIAS = null;
			m_SHIPFROM_ALIASIsNull = true;
			m_CUSTOMER_ID = int.MinValue;
			m_CUSTOMER_IDIsNull = true;
			m_STOP_DETAIL_INSTANCE_ID = int.MinValue;
			m_STOP_DETAIL_INSTANCE_IDIsNull = true;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_HANDHELD_EQUIPMENT_IDIsNull = true;
			m_AUTHOR = null;
			m_AUTHORIsNull = true;
		
			// The field block has its own length prefix and is read out whole, so the outer reader
			// lands after the block whatever is consumed here.
			int serializedDataLength = reader.ReadInt32();
			MemoryStream ms0 = new MemoryStream(reader.ReadBytes(serializedDataLength));
			System.IO.BinaryReader serializedReader = new System.IO.BinaryReader(ms0, new System.Text.UTF8Encoding(false, true));
					
			string version = serializedReader.ReadString();
			bool isNull = false;
			
			m_BUSINESS_UNIT_ID = serializedReader.ReadInt32();
			
			m_TRIP_INSTANCE_ID = serializedReader.ReadInt32();
			m_TRIP_INSTANCE_IDIsNull = serializedReader.ReadBoolean();
			
			// Strings are stored as a null marker, then the text only when the marker is false,
			// then the separate IsNull flag. That flag can differ from the marker when it is set
			// through the flag property.
			isNull = serializedReader.ReadBoolean();
			m_SHIPFROM_ALIAS = isNull ? null : serializedReader.ReadString();
			m_SHIPFROM_ALIASIsNull = serializedReader.ReadBoolean();
			
			m_CUSTOMER_ID = serializedReader.ReadInt32();
			m_CUSTOMER_IDIsNull = serializedReader.ReadBoolean();
			
			m_STOP_DETAIL_INSTANCE_ID = serializedReader.ReadInt32();
			m_STOP_DETAIL_INSTANCE_IDIsNull = serializedReader.ReadBoolean();
			
			isNull = serializedReader.ReadBoolean();
			m_HANDHELD_EQUIPMENT_ID = isNull ? null : serializedReader.ReadString();
			m_HANDHELD_EQUIPMENT_IDIsNull = serializedReader.ReadBoolean();
			
			isNull = serializedReader.ReadBoolean();
			m_AUTHOR = isNull ? null : serializedReader.ReadString();
			m_AUTHORIsNull = serializedReader.ReadBoolean();
			
			serializedReader = reader;
		}
		
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// A fresh context means the object is never found as already written, so the full
			// field block is always stored.
			MemoryStream ms = new MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", ms.ToArray(), typeof(byte[]));
		}
	
		public void Serialize(System.IO.BinaryWriter info)
		{
			// Writes exactly what the context overload produces. BinaryWriter.Write(byte[]) adds
			// no length prefix of its own, so the result reads back with the instance Deserialize.
			MemoryStream ms = new MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.Write(ms.ToArray());
		}
		
		public void Serialize(System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			// A non-null id means this instance was already written through the same context. Only
			// the id is emitted then: an int length of 4 followed by the four-byte id.
			uint? existingId = serializationContext.GetObjectId(this);
			MemoryStream ms = new MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
			if(existingId != null){
				writer.Write(existingId.Value);
				writer.Flush();
				byte[] idData = ms.ToArray();
				info.Write(idData.Length);
				info.Write(idData, 0, idData.Length);
			}
			else{
				// The object is registered under the current ObjectIndex before the index is
				// post-incremented, so the written id equals the registered one and the next new
				// object gets the next index.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				writer.Write(serializationContext.ObjectIndex++);
				MemoryStream ms0 = new MemoryStream();
				System.IO.BinaryWriter serializeWriter = new System.IO.BinaryWriter(ms0, new System.Text.UTF8Encoding(false, true));
				// Example for an all-default object: the version string takes 8 bytes (a one-byte
				// length prefix plus seven characters) and BUSINESS_UNIT_ID 4. The three int
				// fields take 5 each with their flags, and the three null strings 2 each, giving a
				// 33-byte field block. With the 4-byte id and 4-byte length the outer data is 41
				// bytes, written after its own 4-byte length for 45 in all.
				serializeWriter.Write(Version);

				serializeWriter.Write(m_BUSINESS_UNIT_ID);

				serializeWriter.Write(m_TRIP_INSTANCE_ID);
				serializeWriter.Write(m_TRIP_INSTANCE_IDIsNull);

				// Writing the null marker first tells DeserializeValues whether a string follows,
				// since BinaryWriter.Write(string) throws on null.
				serializeWriter.Write(m_SHIPFROM_ALIAS == null);
				if(m_SHIPFROM_ALIAS != null){
					serializeWriter.Write(m_SHIPFROM_ALIAS);
				}
				serializeWriter.Write(m_SHIPFROM_ALIASIsNull);

				serializeWriter.Write(m_CUSTOMER_ID);
				serializeWriter.Write(m_CUSTOMER_IDIsNull);

				serializeWriter.Write(m_STOP_DETAIL_INSTANCE_ID);
				serializeWriter.Write(m_STOP_DETAIL_INSTANCE_IDIsNull);

				serializeWriter.Write(m_HANDHELD_EQUIPMENT_ID == null);
				if(m_HANDHELD_EQUIPMENT_ID != null){
					serializeWriter.Write(m_HANDHELD_EQUIPMENT_ID);
				}
				serializeWriter.Write(m_HANDHELD_EQUIPMENT_IDIsNull);

				serializeWriter.Write(m_AUTHOR == null);
				if(m_AUTHOR != null){
					serializeWriter.Write(m_AUTHOR);
				}
				serializeWriter.Write(m_AUTHORIsNull);
	
				serializeWriter.Flush();
				byte[] serializedData = ms0.ToArray();
				int serializedDataLength = serializedData.Length;
				writer.Write(serializedDataLength);
				writer.Write(serializedData, 0, serializedData.Length);
				writer.Flush();
				byte[] data = ms.ToArray();
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
			}
		}
		
		public override string ToString() 
		{
			// Lists field values only, not the IsNull flags; unset ints show as -2147483648 and
			// null strings as empty text.
			string serializedString = base.ToString() + "\n";
			serializedString += "version = " + Version + "\n";
			serializedString += "m_BUSINESS_UNIT_ID" + " = " + m_BUSINESS_UNIT_ID + "\n";
			serializedString += "m_TRIP_INSTANCE_ID" + " = " + m_TRIP_INSTANCE_ID + "\n";
			serializedString += "m_SHIPFROM_ALIAS" + " = " + m_SHIPFROM_ALIAS + "\n";
			serializedString += "m_CUSTOMER_ID" + " = " + m_CUSTOMER_ID + "\n";
			serializedString += "m_STOP_DETAIL_INSTANCE_ID" + " = " + m_STOP_DETAIL_INSTANCE_ID + "\n";
			serializedString += "m_HANDHELD_EQUIPMENT_ID" + " = " + m_HANDHELD_EQUIPMENT_ID + "\n";
			serializedString += "m_AUTHOR" + " = " + m_AUTHOR + "\n";
			return serializedString; 
		}
		
		public override void Validate()
		{
			
		}
	}
}
