/*
 * Holds one service configuration record for a business unit and converts it to and from a nested,
 * length-prefixed binary layout. On first write an outer block carries an object id and an inner
 * block with the version string followed by every field in a fixed order; a repeat of an already
 * registered instance carries only its id. A DomainObjectSerializationContext links ids to
 * instances in both directions, so the static Deserialize can hand back an existing object for a
 * repeated id. The field order in Serialize and DeserializeValues must stay identical, because
 * nothing in the stream names the fields.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using PELVAVIO.Common.CompactFramework;


namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	[Serializable()]
	public class BusinessUnitServiceConfig : DomainObject, ISerializable, IBinarySerializable
	{
		#region Private Member Variables
		/// <summary>
		/// Int fields use int.MinValue as their unset value and string fields use null, both in the
		/// constructors and at the start of DeserializeValues.
		/// </summary>
		private int m_BUSINESS_UNIT_SERVICE_CONFIG_ID;
		private int m_SERVICE_ID;
		private string m_SERVICE_DESCRIPTION;
		private int m_BUSINESS_UNIT_ID;
		private int m_SERVICE_ENTITY_TYPE_ID;
		/// <summary>
		/// Validate caps each of these four strings at one character.
		/// </summary>
		private string m_ADHOC_SERVICE_DESC_IS_REQUIRED;
		private string m_ADHOC_SERVICE_AMT_IS_REQUIRED;
		private string m_ADHOC_SERVICE_QTY_IS_REQUIRED;
		private string m_CURRENCY_TYPE_ID_IS_REQUIRED;
		private int m_UOM_TYPE_ID;
		/// <summary>
		/// An int cannot hold null, so this flag marks UOM_TYPE_ID as null on its own. It starts as
		/// true and is serialized right after the int.
		/// </summary>
		private bool m_UOM_TYPE_IDIsNull;
		private int m_SERVICE_TRANSACTION_TYPE_ID;
		#endregion Private Member Variables
	
		#region Constructors
		public BusinessUnitServiceConfig()
		{
			m_BUSINESS_UNIT_SERVICE_CONFIG_ID = int.MinValue;
			m_SERVICE_ID = int.MinValue;
			m_SERVICE_DESCRIPTION = null;
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_SERVICE_ENTITY_TYPE_ID = int.MinValue;
			m_ADHOC_SERVICE_DESC_IS_REQUIRED = null;
			m_ADHOC_SERVICE_AMT_IS_REQUIRED = null;
			m_ADHOC_SERVICE_QTY_IS_REQUIRED = null;
			m_CURRENCY_TYPE_ID_IS_REQUIRED = null;
			m_UOM_TYPE_ID = int.MinValue;
			m_UOM_TYPE_IDIsNull = true;
			m_SERVICE_TRANSACTION_TYPE_ID = int.MinValue;
		}
		/// <summary>
		/// Rebuilds the object from the single "data" byte array that GetObjectData stores. It
		/// first resets every field to its unset value.
		/// </summary>
		public BusinessUnitServiceConfig(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			m_BUSINESS_UNIT_SERVICE_CONFIG_ID = int.MinValue;
			m_SERVICE_ID = int.MinValue;
			m_SERVICE_DESCRIPTION = null;
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_SERVICE_ENTITY_TYPE_ID = int.MinValue;
			m_ADHOC_SERVICE_DESC_IS_REQUIRED = null;
			m_ADHOC_SERVICE_AMT_IS_REQUIRED = null;
			m_ADHOC_SERVICE_QTY_IS_REQUIRED = null;
			m_CURRENCY_TYPE_ID_IS_REQUIRED = null;
			m_UOM_TYPE_ID = int.MinValue;
			m_UOM_TYPE_IDIsNull = true;
			m_SERVICE_TRANSACTION_TYPE_ID = int.MinValue;
			
			
			// The array begins with an Int32 length, followed by that many bytes holding a UInt32
			// object id and then the length-prefixed value block.
			byte[] buffer = (byte[])info.GetValue("data", typeof(byte[]));
			System.IO.MemoryStream stream = new System.IO.MemoryStream(buffer);
			// UTF8Encoding(false, true) writes no byte order mark and throws on invalid byte
			// sequences instead of substituting characters.
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			int serializedLength = reader.ReadInt32();
			// Wrapping only the declared slice in a new stream keeps the field reads from running
			// past this object's bytes.
			stream = new System.IO.MemoryStream(reader.ReadBytes(serializedLength));
			reader = new System.IO.BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			// Registers this instance under its id in a fresh context before the values are read,
			// in the same way the static Deserialize does.
			serializationContext.AddObject(objectId, this);
			
			DeserializeValues(reader, serializationContext);
		}
		#endregion Constructors
	
		#region Public Properties
		public int BUSINESS_UNIT_SERVICE_CONFIG_ID
		{
			get
			{
				return m_BUSINESS_UNIT_SERVICE_CONFIG_ID;
			}
			set
			{
				m_BUSINESS_UNIT_SERVICE_CONFIG_ID = value;
			}
		}
		
		public int SERVICE_ID
		{
			get
			{
				return m_SERVICE_ID;
			}
			set
			{
				m_SERVICE_ID = value;
			}
		}
		
		public string SERVICE_DESCRIPTION
		{
			get
			{
				return m_SERVICE_DESCRIPTION;
			}
			set
			{
				m_SERVICE_DESCRIPTION = value;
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
		
		public int SERVICE_ENTITY_TYPE_ID
		{
			get
			{
				return m_SERVICE_ENTITY_TYPE_ID;
			}
			set
			{
				m_SERVICE_ENTITY_TYPE_ID = value;
			}
		}
		
		public string ADHOC_SERVICE_DESC_IS_REQUIRED
		{
			get
			{
				return m_ADHOC_SERVICE_DESC_IS_REQUIRED;
			}
			set
			{
				m_ADHOC_SERVICE_DESC_IS_REQUIRED = value;
			}
		}
		
		public string ADHOC_SERVICE_AMT_IS_REQUIRED
		{
			get
			{
				return m_ADHOC_SERVICE_AMT_IS_REQUIRED;
			}
			set
			{
				m_ADHOC_SERVICE_AMT_IS_REQUIRED = value;
			}
		}
		
		public string ADHOC_SERVICE_QTY_IS_REQUIRED
		{
			get
			{
				return m_ADHOC_SERVICE_QTY_IS_REQUIRED;
			}
			set
			{
				m_ADHOC_SERVICE_QTY_IS_REQUIRED = value;
			}
		}
		
		public string CURRENCY_TYPE_ID_IS_REQUIRED
		{
			get
			{
				return m_CURRENCY_TYPE_ID_IS_REQUIRED;
			}
			set
			{
				m_CURRENCY_TYPE_ID_IS_REQUIRED = value;
			}
		}
		
		public int UOM_TYPE_ID
		{
			get
			{
				return m_UOM_TYPE_ID;
			}
			// Any assignment clears the null flag. To mark the value null again, set
			// UOM_TYPE_IDIsNull to true after this setter.
			set
			{
				m_UOM_TYPE_ID = value;
				m_UOM_TYPE_IDIsNull = false;
			}
		}
		
		/// <summary>
		/// Setting the flag leaves the stored int unchanged, and the int is still written either
		/// way.
		/// </summary>
		public bool UOM_TYPE_IDIsNull
		{
			get
			{
				return m_UOM_TYPE_IDIsNull;
			}
			set
			{
				m_UOM_TYPE_IDIsNull = value;
			}
		}
		
		public int SERVICE_TRANSACTION_TYPE_ID
		{
			get
			{
				return m_SERVICE_TRANSACTION_TYPE_ID;
			}
			set
			{
				m_SERVICE_TRANSACTION_TYPE_ID = value;
			}
		}
		#endregion Public Properties
		
		
		#region Override Methods
		/// <summary>
		/// Passed to StringLengthException by Validate to identify the type.
		/// </summary>
		public override string TypeName
		{
			get
			{
				return "BusinessUnitServiceConfig";
			}
		}
		
		/// <summary>
		/// Written as the first entry of every inner block. DeserializeValues reads it back but
		/// does not branch on it.
		/// </summary>
		public override string Version
		{
			get
			{
				return "2.0.0.0";
			}
		}
		
		
		/// <summary>
		/// Reads what Serialize(BinaryWriter) writes: an Int32 length, then a block with the object
		/// id and the value block.
		/// </summary>
		public void Deserialize(System.IO.BinaryReader info)
		{
			int serializedLength = info.ReadInt32();
			System.IO.MemoryStream stream = new System.IO.MemoryStream(info.ReadBytes(serializedLength));
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			
			DeserializeValues(reader, serializationContext);
		}
		/// <summary>
		/// Resolves a reference inside a larger graph. If the id is already in the context, the
		/// stored instance is returned and no values are read. Because the whole length-prefixed
		/// slice has already been consumed, the caller's reader ends up past this object in both
		/// cases.
		/// </summary>
		public static BusinessUnitServiceConfig Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int serializedLength = info.ReadInt32();
			System.IO.MemoryStream stream = new System.IO.MemoryStream(info.ReadBytes(serializedLength));
			info = new System.IO.BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			uint objectId = info.ReadUInt32();
			
			object obj = serializationContext.GetObjectById(objectId);
			if(obj != null)
				return (BusinessUnitServiceConfig)obj;
			
			BusinessUnitServiceConfig objBusinessUnitServiceConfig = new BusinessUnitServiceConfig();
			// The new instance is registered before its values are read, so later references to
			// the same id resolve to this object.
			serializationContext.AddObject(objectId, objBusinessUnitServiceConfig);
			objBusinessUnitServiceConfig.DeserializeValues(info, serializationContext);
			return objBusinessUnitServiceConfig;
		}
		/// <summary>
		/// Resets every field, then reads an Int32 length and a block of exactly that size. The
		/// block holds the version string and then the fields in the order Serialize writes them.
		/// </summary>
		public virtual void DeserializeValues(System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_BUSINESS_UNIT_SERVICE_CONFIG_ID = int.MinValue;
			m_SERVICE_ID = int.MinValue;
			m_SERVICE_DESCRIPTION = null;
			m_BUSINESS_UNIT_ID = int.MinValue;
			m_SERVICE_ENTITY_TYPE_ID = int.MinValue;
			m_ADHOC_SERVICE_DESC_IS_REQUIRED = null;
			m_ADHOC_SERVICE_AMT_IS_REQUIRED = null;
			m_ADHOC_SERVICE_QTY_IS_REQUIRED = null;
			m_CURRENCY_TYPE_ID_IS_REQUIRED = null;
			m_UOM_TYPE_ID = int.MinValue;
			m_UOM_TYPE_IDIsNull = true;
			m_SERVICE_TRANSACTION_TYPE_ID = int.MinValue;
			
			int serializedLength = reader.ReadInt32();
			System.IO.MemoryStream stream = new System.IO.MemoryStream(reader.ReadBytes(serializedLength));
			System.IO.BinaryReader info = new System.IO.BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			string serializationVersion = info.ReadString();
			bool isNull;
			
			m_BUSINESS_UNIT_SERVICE_CONFIG_ID = info.ReadInt32();
			
			m_SERVICE_ID = info.ReadInt32();
			
			// Each string field is preceded by a Boolean that is true when the string is null. In
			// that case no string bytes follow.
			isNull = info.ReadBoolean();
			m_SERVICE_DESCRIPTION = isNull ? null : info.ReadString();
			
			m_BUSINESS_UNIT_ID = info.ReadInt32();
			
			m_SERVICE_ENTITY_TYPE_ID = info.ReadInt32();
			
			isNull = info.ReadBoolean();
			m_ADHOC_SERVICE_DESC_IS_REQUIRED = isNull ? null : info.ReadString();
			
			isNull = info.ReadBoolean();
			m_ADHOC_SERVICE_AMT_IS_REQUIRED = isNull ? null : info.ReadString();
			
			isNull = info.ReadBoolean();
			m_ADHOC_SERVICE_QTY_IS_REQUIRED = isNull ? null : info.ReadString();
			
			isNull = info.ReadBoolean();
			m_CURRENCY_TYPE_ID_IS_REQUIRED = isNull ? null : info.ReadString();
			
			// The UOM int is always present. Its null flag comes after it and is stored as written
			// rather than derived from the int.
			m_UOM_TYPE_ID = info.ReadInt32();
			
			m_UOM_TYPE_IDIsNull = info.ReadBoolean();
			
			m_SERVICE_TRANSACTION_TYPE_ID = info.ReadInt32();
			info = reader;
		}
		
		/// <summary>
		/// Uses a new context, so the object takes that context's starting index as its id. The
		/// output is stored under "data", which the serialization constructor reads back.
		/// </summary>
		public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream, new System.Text.UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", stream.ToArray(), typeof(byte[]));
		}
		/// <summary>
		/// The inner Serialize output already starts with its own Int32 length, so it is written
		/// here as raw bytes with no second prefix. Deserialize(BinaryReader) reads it back.
		/// </summary>
		public void Serialize(System.IO.BinaryWriter info)
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream, new System.Text.UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.Write(stream.ToArray());
		}
		/// <summary>
		/// Writes an Int32 length followed by a block. For an instance not yet in the context, the
		/// block holds its new id, an Int32 inner length and the inner field bytes. For a known
		/// instance, it holds only the existing id.
		/// </summary>
		public void Serialize(System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			uint? objectId = serializationContext.GetObjectId(this);
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream, new System.Text.UTF8Encoding(false, true));
			
			if(objectId == null)
			{
				byte[] serializedData;
				// The instance is stored under the current ObjectIndex before the post-increment
				// writes that same value. For example, with index 5 the object is stored as 5, 5
				// is written, and the index becomes 6.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				writer.Write(serializationContext.ObjectIndex++);
				
				System.IO.MemoryStream innerInfo = new System.IO.MemoryStream();
				System.IO.BinaryWriter innerWriter = new System.IO.BinaryWriter(innerInfo, new System.Text.UTF8Encoding(false, true));
				
				innerWriter.Write(Version);
				
				innerWriter.Write(m_BUSINESS_UNIT_SERVICE_CONFIG_ID);
				
				innerWriter.Write(m_SERVICE_ID);
				
				// Writes true when the string is null, matching the isNull check in
				// DeserializeValues.
				innerWriter.Write(m_SERVICE_DESCRIPTION == null);
				if(m_SERVICE_DESCRIPTION != null)
				{
					innerWriter.Write(m_SERVICE_DESCRIPTION);
				}
				
				innerWriter.Write(m_BUSINESS_UNIT_ID);
				
				innerWriter.Write(m_SERVICE_ENTITY_TYPE_ID);
				
				innerWriter.Write(m_ADHOC_SERVICE_DESC_IS_REQUIRED == null);
				if(m_ADHOC_SERVICE_DESC_IS_REQUIRED != null)
				{
					innerWriter.Write(m_ADHOC_SERVICE_DESC_IS_REQUIRED);
				}
				
				innerWriter.Write(m_ADHOC_SERVICE_AMT_IS_REQUIRED == null);
				if(m_ADHOC_SERVICE_AMT_IS_REQUIRED != null)
				{
					innerWriter.Write(m_ADHOC_SERVICE_AMT_IS_REQUIRED);
				}
				
				innerWriter.Write(m_ADHOC_SERVICE_QTY_IS_REQUIRED == null);
				if(m_ADHOC_SERVICE_QTY_IS_REQUIRED != null)
				{
					innerWriter.Write(m_ADHOC_SERVICE_QTY_IS_REQUIRED);
				}
				
				innerWriter.Write(m_CURRENCY_TYPE_ID_IS_REQUIRED == null);
				if(m_CURRENCY_TYPE_ID_IS_REQUIRED != null)
				{
					innerWriter.Write(m_CURRENCY_TYPE_ID_IS_REQUIRED);
				}
				
				innerWriter.Write(m_UOM_TYPE_ID);
				
				innerWriter.Write(m_UOM_TYPE_IDIsNull);
				
				innerWriter.Write(m_SERVICE_TRANSACTION_TYPE_ID);
				innerWriter.Flush();
				
				serializedData = innerInfo.ToArray();
				int serializedDataLength = serializedData.Length;
				writer.Write(serializedDataLength);
				writer.Write(serializedData, 0, serializedData.Length);
				writer.Flush();
				
				serializedData = stream.ToArray();
				info.Write(serializedData.Length);
				info.Write(serializedData, 0, serializedData.Length);
			}
			else
			{
				// A known instance is written as its id alone. Only the static Deserialize, which
				// finds the id in the context, handles this form.
				writer.Write(objectId.Value);
				writer.Flush();
				
				byte[] serializedData;
				serializedData = stream.ToArray();
				info.Write((int)serializedData.Length);
				info.Write(serializedData, 0, serializedData.Length);
			}
		}
		
		
		/// <summary>
		/// Builds a multi-line text with the version and each field except the UOM null flag. Null
		/// strings appear as empty text after the equals sign.
		/// </summary>
		public override string ToString()
		{
			string diagnosticString = base.ToString() + "\n";
			diagnosticString += "version = " + Version + "\n";
			diagnosticString += "m_BUSINESS_UNIT_SERVICE_CONFIG_ID = " + m_BUSINESS_UNIT_SERVICE_CONFIG_ID + "\n";
			diagnosticString += "m_SERVICE_ID = " + m_SERVICE_ID + "\n";
			diagnosticString += "m_SERVICE_DESCRIPTION = " + m_SERVICE_DESCRIPTION + "\n";
			diagnosticString += "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
			diagnosticString += "m_SERVICE_ENTITY_TYPE_ID = " + m_SERVICE_ENTITY_TYPE_ID + "\n";
			diagnosticString += "m_ADHOC_SERVICE_DESC_IS_REQUIRED = " + m_ADHOC_SERVICE_DESC_IS_REQUIRED + "\n";
			diagnosticString += "m_ADHOC_SERVICE_AMT_IS_REQUIRED = " + m_ADHOC_SERVICE_AMT_IS_REQUIRED + "\n";
			diagnosticString += "m_ADHOC_SERVICE_QTY_IS_REQUIRED = " + m_ADHOC_SERVICE_QTY_IS_REQUIRED + "\n";
			diagnosticString += "m_CURRENCY_TYPE_ID_IS_REQUIRED = " + m_CURRENCY_TYPE_ID_IS_REQUIRED + "\n";
			diagnosticString += "m_UOM_TYPE_ID = " + m_UOM_TYPE_ID + "\n";
			diagnosticString += "m_SERVICE_TRANSACTION_TYPE_ID = " + m_SERVICE_TRANSACTION_TYPE_ID + "\n";
			return diagnosticString;
		}
		/// <summary>
		/// Checks string length limits only, in field order, and throws on the first field over its
		/// limit. Null strings and int fields always pass. For example, a 31-character description
		/// throws with a limit of 30 and a length of 31.
		/// </summary>
		public override void Validate()
		{
			if(m_SERVICE_DESCRIPTION != null && m_SERVICE_DESCRIPTION.Length > 30)
			{
				throw new StringLengthException(TypeName, Version, "m_SERVICE_DESCRIPTION", 30, m_SERVICE_DESCRIPTION.Length);
			}
			
			if(m_ADHOC_SERVICE_DESC_IS_REQUIRED != null && m_ADHOC_SERVICE_DESC_IS_REQUIRED.Length > 1)
			{
				throw new StringLengthException(TypeName, Version, "m_ADHOC_SERVICE_DESC_IS_REQUIRED", 1, m_ADHOC_SERVICE_DESC_IS_REQUIRED.Length);
			}
			
			if(m_ADHOC_SERVICE_AMT_IS_REQUIRED != null && m_ADHOC_SERVICE_AMT_IS_REQUIRED.Length > 1)
			{
				throw new StringLengthException(TypeName, Version, "m_ADHOC_SERVICE_AMT_IS_REQUIRED", 1, m_ADHOC_SERVICE_AMT_IS_REQUIRED.Length);
			}
			
			if(m_ADHOC_SERVICE_QTY_IS_REQUIRED != null && m_ADHOC_SERVICE_QTY_IS_REQUIRED.Length > 1)
			{
				throw new StringLengthException(TypeName, Version, "m_ADHOC_SERVICE_QTY_IS_REQUIRED", 1, m_ADHOC_SERVICE_QTY_IS_REQUIRED.Length);
			}
			
			if(m_CURRENCY_TYPE_ID_IS_REQUIRED != null && m_CURRENCY_TYPE_ID_IS_REQUIRED.Length > 1)
			{
				throw new StringLengthException(TypeName, Version, "m_CURRENCY_TYPE_ID_IS_REQUIRED", 1, m_CURRENCY_TYPE_ID_IS_REQUIRED.Length);
			}
		}
		#endregion Override Methods
	}
}
