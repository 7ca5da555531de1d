/*
 * Holds one configuration attribute value with nullable fields and an array of nested child
 * values, and converts the whole tree to and from a length-prefixed binary form. Serialize writes
 * each object as a block holding an id, its field data and then its children. DeserializeValues
 * reads the fields back in the same order, and the static Deserialize rebuilds the children. A
 * DomainObjectSerializationContext shared across one pass maps ids to objects. An object reached
 * twice is written in full once and afterwards only as its id, and on reading it resolves to the
 * same instance. Validate checks string lengths down the tree.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using PELVAVIO.Common.CompactFramework;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;

namespace Elsazo.CF.Configuration
{
	/// <summary>
	/// Provides the ability to store configuration instance values specific to the configuration instance action.
	/// </summary>
	[System.Serializable]
	public class ConfigurationProcessingAttributeValue : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		#region Member Variables

		/// <summary>
		/// Fields start at int.MinValue or null. Each IsNull flag beside a field records absence
		/// separately from the value, and the first three ids and m_VALUE have no flag.
		/// </summary>
		private int				m_CONFIGURATION_ATTRIBUTE_VALUE_ID;
		private int				m_BUSINESS_UNIT_ID;
		private int				m_CONFIGURATION_ATTRIBUTE_TYPE_ID;
		private string			m_VALUE;
		private int				m_CONFIGURATION_INSTANCE_ID;
		private bool			m_CONFIGURATION_INSTANCE_IDIsNull;
		private int				m_CUSTOMER_ID;
		private bool			m_CUSTOMER_IDIsNull;
		private int				m_DESCRIPTION_SLR_ID;
		private bool			m_DESCRIPTION_SLR_IDIsNull;
		private string			m_CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTION;
		private bool			m_CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTIONIsNull;
		private int				m_MULTI_VALUED_SEQUENCE;
		private bool			m_MULTI_VALUED_SEQUENCEIsNull;
		private int				m_PARENT_CONFIGURATION_ATTRIBUTE_VALUE_ID;
		private bool			m_PARENT_CONFIGURATION_ATTRIBUTE_VALUE_IDIsNull;
		private int				m_PARENT_CONFIGURATION_INSTANCE_ACTION_ID;
		private bool			m_PARENT_CONFIGURATION_INSTANCE_ACTION_IDIsNull;
		private string			m_DEFAULT_VALUE;
		private bool			m_DEFAULT_VALUEIsNull;

		/// <summary>
		/// Children are written after this object's field block. A null array is written as count
		/// -1 and an empty one as 0, so the two stay distinct after a round trip.
		/// </summary>
		private ConfigurationProcessingAttributeValue[] m_ChildAttributeValues;

		#endregion

		#region Constructors

		/// <summary>
		/// These defaults match the reset at the start of DeserializeValues, so a new instance and
		/// a freshly read one begin from the same state.
		/// </summary>
		public ConfigurationProcessingAttributeValue() 
		{
			m_CONFIGURATION_ATTRIBUTE_VALUE_ID				= int.MinValue;
			m_BUSINESS_UNIT_ID								= int.MinValue;
			m_CONFIGURATION_ATTRIBUTE_TYPE_ID				= int.MinValue;
			m_VALUE											= null;
			m_CONFIGURATION_INSTANCE_ID						= int.MinValue;
			m_CONFIGURATION_INSTANCE_IDIsNull				= true;
			m_CUSTOMER_ID									= int.MinValue;
			m_CUSTOMER_IDIsNull								= true;
			m_DESCRIPTION_SLR_ID							= int.MinValue;
			m_DESCRIPTION_SLR_IDIsNull						= true;
			m_CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTION		= null;
			m_CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTIONIsNull = true;
			m_MULTI_VALUED_SEQUENCE							= int.MinValue;
			m_MULTI_VALUED_SEQUENCEIsNull					= true;
			m_PARENT_CONFIGURATION_ATTRIBUTE_VALUE_ID		= int.MinValue;
			m_PARENT_CONFIGURATION_ATTRIBUTE_VALUE_IDIsNull	= true;
			m_PARENT_CONFIGURATION_INSTANCE_ACTION_ID		= int.MinValue;
			m_PARENT_CONFIGURATION_INSTANCE_ACTION_IDIsNull	= true;
			m_DEFAULT_VALUE									= null;
			m_DEFAULT_VALUEIsNull							= true;
			m_ChildAttributeValues							= null;
		}

		/// <summary>
		/// Rebuilds an object from the byte array that GetObjectData stores under "data", using a
		/// fresh context of its own.
		/// </summary>
		public ConfigurationProcessingAttributeValue(SerializationInfo info, StreamingContext context) 
		{
			m_CONFIGURATION_ATTRIBUTE_VALUE_ID				= int.MinValue;
			m_BUSINESS_UNIT_ID								= int.MinValue;
			m_CONFIGURATION_ATTRIBUTE_TYPE_ID				= int.MinValue;
			m_VALUE											= null;
			m_CONFIGURATION_INSTANCE_ID						= int.MinValue;
			m_CONFIGURATION_INSTANCE_IDIsNull				= true;
			m_CUSTOMER_ID									= int.MinValue;
			m_CUSTOMER_IDIsNull								= true;
			m_DESCRIPTION_SLR_ID							= int.MinValue;
			m_DESCRIPTION_SLR_IDIsNull						= true;
			m_CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTION		= null;
			m_CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTIONIsNull = true;
			m_MULTI_VALUED_SEQUENCE							= int.MinValue;
			m_MULTI_VALUED_SEQUENCEIsNull					= true;
			m_PARENT_CONFIGURATION_ATTRIBUTE_VALUE_ID		= int.MinValue;
			m_PARENT_CONFIGURATION_ATTRIBUTE_VALUE_IDIsNull	= true;
			m_PARENT_CONFIGURATION_INSTANCE_ACTION_ID		= int.MinValue;
			m_PARENT_CONFIGURATION_INSTANCE_ACTION_IDIsNull	= true;
			m_DEFAULT_VALUE									= null;
			m_DEFAULT_VALUEIsNull							= true;
			m_ChildAttributeValues							= null;
			byte[] data											= (byte[]) info.GetValue(@"data", typeof (byte[]));
			MemoryStream ms										= new MemoryStream(data);
			BinaryReader reader									= new BinaryReader(ms, new UTF8Encoding(false, true));

			// The stored bytes start with the outer block length that Serialize writes, so only
			// that block is read into a second reader.
			int length = reader.ReadInt32();
			ms = new MemoryStream(reader.ReadBytes(length));
			reader = new BinaryReader(ms, new UTF8Encoding(false, true));

			// Registering this instance under the read id before filling fields lets any child
			// that refers back to the same id resolve to this object.
			uint id												= reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(id, this);
			DeserializeValues(reader, serializationContext);
		}

		#endregion

		#region Properties

		public int CONFIGURATION_ATTRIBUTE_VALUE_ID
		{
			get { return this.m_CONFIGURATION_ATTRIBUTE_VALUE_ID; }
			set { this.m_CONFIGURATION_ATTRIBUTE_VALUE_ID = value; }
		}

		public int BUSINESS_UNIT_ID
		{
			get { return this.m_BUSINESS_UNIT_ID; }
			set { this.m_BUSINESS_UNIT_ID = value; }
		}

		public int CONFIGURATION_ATTRIBUTE_TYPE_ID
		{
			get { return this.m_CONFIGURATION_ATTRIBUTE_TYPE_ID; }
			set { this.m_CONFIGURATION_ATTRIBUTE_TYPE_ID = value; }
		}

		public string VALUE
		{
			get { return this.m_VALUE; }
			set { this.m_VALUE = value; }
		}

		/// <summary>
		/// Setting the value also clears its IsNull flag; for example, CONFIGURATION_INSTANCE_ID =
		/// 5 leaves the flag false, and only the IsNull setter can mark it absent again.
		/// </summary>
		public int CONFIGURATION_INSTANCE_ID
		{
			get { return this.m_CONFIGURATION_INSTANCE_ID; }
			set 
			{ 
				this.m_CONFIGURATION_INSTANCE_ID = value;
				this.m_CONFIGURATION_INSTANCE_IDIsNull	= false;
			}
		}

		/// <summary>
		/// This flag can be set on its own and the stored int is kept, so a value of 5 with the
		/// flag true is serialized as both.
		/// </summary>
		public bool CONFIGURATION_INSTANCE_IDIsNull
		{
			get { return this.m_CONFIGURATION_INSTANCE_IDIsNull; }
			set { this.m_CONFIGURATION_INSTANCE_IDIsNull = value; }
		}

		public int CUSTOMER_ID
		{
			get { return this.m_CUSTOMER_ID; }
			set 
			{ 
				this.m_CUSTOMER_ID = value;
				this.m_CUSTOMER_IDIsNull	= false;
			}
		}

		public bool CUSTOMER_IDIsNull
		{
			get { return this.m_CUSTOMER_IDIsNull; }
			set { this.m_CUSTOMER_IDIsNull = value; }
		}

		public int DESCRIPTION_SLR_ID
		{
			get { return this.m_DESCRIPTION_SLR_ID; }
			set 
			{ 
				this.m_DESCRIPTION_SLR_ID = value;
				this.m_DESCRIPTION_SLR_IDIsNull	= false;
			}
		}

		public bool DESCRIPTION_SLR_IDIsNull
		{
			get { return this.m_DESCRIPTION_SLR_IDIsNull; }
			set { this.m_DESCRIPTION_SLR_IDIsNull = value; }
		}

		public string CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTION
		{
			get { return this.m_CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTION; }
			set 
			{ 
				this.m_CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTION = value; 
				// Unlike the int setters, the flag follows the assigned value: null sets it true
				// and any string, even an empty one, sets it false.
				if (value==null)
					this.m_CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTIONIsNull = true;
				else
					this.m_CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTIONIsNull = false;
			}
		}

		public bool CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTIONIsNull
		{
			get { return this.m_CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTIONIsNull; }
			set { this.m_CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTIONIsNull = value; }
		}

		public int MULTI_VALUED_SEQUENCE
		{
			get { return this.m_MULTI_VALUED_SEQUENCE; }
			set 
			{ 
				this.m_MULTI_VALUED_SEQUENCE = value;
				this.m_MULTI_VALUED_SEQUENCEIsNull	= false;
			}
		}

		public bool MULTI_VALUED_SEQUENCEIsNull
		{
			get { return this.m_MULTI_VALUED_SEQUENCEIsNull; }
			set { this.m_MULTI_VALUED_SEQUENCEIsNull = value; }
		}

		public int PARENT_CONFIGURATION_ATTRIBUTE_VALUE_ID
		{
			get { return this.m_PARENT_CONFIGURATION_ATTRIBUTE_VALUE_ID; }
			set 
			{ 
				this.m_PARENT_CONFIGURATION_ATTRIBUTE_VALUE_ID = value;
				this.m_PARENT_CONFIGURATION_ATTRIBUTE_VALUE_IDIsNull	= false;
			}
		}

		public bool PARENT_CONFIGURATION_ATTRIBUTE_VALUE_IDIsNull
		{
			get { return this.m_PARENT_CONFIGURATION_ATTRIBUTE_VALUE_IDIsNull; }
			set { this.m_PARENT_CONFIGURATION_ATTRIBUTE_VALUE_IDIsNull = value; }
		}

		public int PARENT_CONFIGURATION_INSTANCE_ACTION_ID
		{
			get { return this.m_PARENT_CONFIGURATION_INSTANCE_ACTION_ID; }
			set 
			{ 
				this.m_PARENT_CONFIGURATION_INSTANCE_ACTION_ID = value;
				this.m_PARENT_CONFIGURATION_INSTANCE_ACTION_IDIsNull	= false;
			}
		}

		public bool PARENT_CONFIGURATION_INSTANCE_ACTION_IDIsNull
		{
			get { return this.m_PARENT_CONFIGURATION_INSTANCE_ACTION_IDIsNull; }
			set { this.m_PARENT_CONFIGURATION_INSTANCE_ACTION_IDIsNull = value; }
		}

		public string DEFAULT_VALUE
		{
			get { return this.m_DEFAULT_VALUE; }
			set 
			{ 
				this.m_DEFAULT_VALUE = value; 
				if (value==null)
					this.m_DEFAULT_VALUEIsNull = true;
				else
					this.m_DEFAULT_VALUEIsNull = false;
			}
		}

		public bool DEFAULT_VALUEIsNull
		{
			get { return this.m_DEFAULT_VALUEIsNull; }
			set { this.m_DEFAULT_VALUEIsNull = value; }
		}

		/// <summary>
		/// The array is stored and returned as is, not copied; Serialize, ToString and Validate all
		/// walk it recursively.
		/// </summary>
		public ConfigurationProcessingAttributeValue[]   ChildAttributeValues
		{
			get { return this.m_ChildAttributeValues; }
			set { this.m_ChildAttributeValues = value; }
		}


		public override string TypeName
		{
			get { return @"ConfigurationProcessingAttributeValue"; }
		}
		/// <summary>
		/// Written as the first string of every field block and passed into StringLengthException
		/// by Validate.
		/// </summary>
		public override string Version
		{
			get { return @"3.0.0.0"; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Reads a block written by Serialize(BinaryWriter) into this existing instance, with a
		/// context created for this call only, so ids resolve only within this tree.
		/// </summary>
		public void Deserialize(BinaryReader info)
		{
			int length = info.ReadInt32();
			MemoryStream ms	  = new MemoryStream(info.ReadBytes(length));
			BinaryReader reader = new BinaryReader(ms, new UTF8Encoding(false, true));

			uint id = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(id, this);
			DeserializeValues(reader, serializationContext);
		}

		/// <summary>
		/// Reads one object block whose first uint is its id. If the context already holds that id,
		/// the earlier instance is returned, since Serialize wrote only the id for it.
		/// </summary>
		public static ConfigurationProcessingAttributeValue Deserialize(BinaryReader _info, DomainObjectSerializationContext serializationContext)
		{
			int length = _info.ReadInt32();
			MemoryStream ms	  = new MemoryStream(_info.ReadBytes(length));
			BinaryReader reader = new BinaryReader(ms, new UTF8Encoding(false, true));

			uint id = reader.ReadUInt32();
			object previouslyDeserializedObject = serializationContext.GetObjectById(id);
			if (previouslyDeserializedObject != null)
				return (ConfigurationProcessingAttributeValue) previouslyDeserializedObject;
			// A new id is registered before its values are read, so children that refer back to it
			// get this instance, possibly before its own children are filled in.
			ConfigurationProcessingAttributeValue o = new ConfigurationProcessingAttributeValue();
			serializationContext.AddObject(id, o);
			o.DeserializeValues(reader, serializationContext);
			return o;
		}

		/// <summary>
		/// Expects, from the reader's position, an int length, a field block of that length, an int
		/// child count and then that many child blocks, which is the layout Serialize writes after
		/// the id.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_CONFIGURATION_ATTRIBUTE_VALUE_ID				= int.MinValue;
			m_BUSINESS_UNIT_ID								= int.MinValue;
			m_CONFIGURATION_ATTRIBUTE_TYPE_ID				= int.MinValue;
			m_VALUE											= null;
			m_CONFIGURATION_INSTANCE_ID						= int.MinValue;
			m_CONFIGURATION_INSTANCE_IDIsNull				= true;
			m_CUSTOMER_ID									= int.MinValue;
			m_CUSTOMER_IDIsNull								= true;
			m_DESCRIPTION_SLR_ID							= int.MinValue;
			m_DESCRIPTION_SLR_IDIsNull						= true;
			m_CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTION		= null;
			m_CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTIONIsNull = true;
			m_MULTI_VALUED_SEQUENCE							= int.MinValue;
			m_MULTI_VALUED_SEQUENCEIsNull					= true;
			m_PARENT_CONFIGURATION_ATTRIBUTE_VALUE_ID		= int.MinValue;
			m_PARENT_CONFIGURATION_ATTRIBUTE_VALUE_IDIsNull	= true;
			m_PARENT_CONFIGURATION_INSTANCE_ACTION_ID		= int.MinValue;
			m_PARENT_CONFIGURATION_INSTANCE_ACTION_IDIsNull	= true;
			m_DEFAULT_VALUE									= null;
			m_DEFAULT_VALUEIsNull							= true;
			m_ChildAttributeValues							= null;
			// Fields are read from a separate reader over exactly length bytes, so the outer
			// reader lands on the child count even if the block holds more than is read here.
			int length = reader.ReadInt32();
			MemoryStream ms  = new MemoryStream(reader.ReadBytes(length));
			BinaryReader br = new BinaryReader(ms, new UTF8Encoding(false, true));

			// Order and types must match Serialize exactly. Each string is preceded by a bool that
			// is true when the string was null, and in that case no string follows.
			string version = br.ReadString();
			bool nullFlag;
			m_CONFIGURATION_ATTRIBUTE_VALUE_ID				= br.ReadInt32();
			m_BUSINESS_UNIT_ID								= br.ReadInt32();
			m_CONFIGURATION_ATTRIBUTE_TYPE_ID				= br.ReadInt32();
			nullFlag										= br.ReadBoolean();
			m_VALUE											= nullFlag ? null : br.ReadString();
			m_CONFIGURATION_INSTANCE_ID						= br.ReadInt32();
			// Each nullable int is followed by its own IsNull flag, which is read back as written
			// rather than derived from the value.
			m_CONFIGURATION_INSTANCE_IDIsNull				= br.ReadBoolean(); 
			m_CUSTOMER_ID									= br.ReadInt32();
			m_CUSTOMER_IDIsNull								= br.ReadBoolean(); 
			m_DESCRIPTION_SLR_ID							= br.ReadInt32();
			m_DESCRIPTION_SLR_IDIsNull						= br.ReadBoolean(); 
			nullFlag										= br.ReadBoolean();
			m_CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTION		= nullFlag ? null : br.ReadString();
			// The description and default value carry both the null marker above and a separate
			// IsNull flag, and the two are restored independently.
			m_CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTIONIsNull = br.ReadBoolean(); 
			m_MULTI_VALUED_SEQUENCE							= br.ReadInt32();
			m_MULTI_VALUED_SEQUENCEIsNull					= br.ReadBoolean(); 
			m_PARENT_CONFIGURATION_ATTRIBUTE_VALUE_ID		= br.ReadInt32();
			m_PARENT_CONFIGURATION_ATTRIBUTE_VALUE_IDIsNull	= br.ReadBoolean(); 
			m_PARENT_CONFIGURATION_INSTANCE_ACTION_ID		= br.ReadInt32();
			m_PARENT_CONFIGURATION_INSTANCE_ACTION_IDIsNull	= br.ReadBoolean(); 
			nullFlag										= br.ReadBoolean();
			m_DEFAULT_VALUE									= nullFlag ? null : br.ReadString();
			m_DEFAULT_VALUEIsNull							= br.ReadBoolean(); 
	
			// Children are read from the outer reader, after the field block, not from br.
			BinaryReader _info = reader;
			m_ChildAttributeValues = null;
			int countm_ChildAttributeValues = _info.ReadInt32();
			// A count of -1 means the array was null and leaves the field null, and 0 gives an
			// empty array; for example, 2 reads two child blocks in order.
			if (countm_ChildAttributeValues >= 0)
			{
				m_ChildAttributeValues = new ConfigurationProcessingAttributeValue[countm_ChildAttributeValues];
				for (int i = 0; i < countm_ChildAttributeValues; i++)
				{
					m_ChildAttributeValues[i] = ConfigurationProcessingAttributeValue.Deserialize(_info, serializationContext);
				}
			}
		
	
		}


		/// <summary>
		/// Stores the complete serialized tree, starting with its outer block length, as one byte
		/// array under "data" for the deserialization constructor.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true));

			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			byte[] data = ms.ToArray();

			info.AddValue("data", data, typeof (byte[]));
		}


		/// <summary>
		/// Writes the buffered bytes raw, without an extra length, because the buffer already
		/// begins with the outer block length that Deserialize(BinaryReader) reads first.
		/// </summary>
		public void Serialize(BinaryWriter info)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true));

			// A fresh context per call means repeated references are shared only inside this one
			// tree.
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			byte[] data = ms.ToArray();

			info.Write(data);
		}

		/// <summary>
		/// Writes an int length and then an outer block to _info. The block holds the object id
		/// and, for an object not yet in the context, its length-prefixed field block, child count
		/// and child blocks.
		/// </summary>
		public void Serialize(BinaryWriter _info, DomainObjectSerializationContext serializationContext)
		{
			uint? indexOfThisObject = serializationContext.GetObjectId(this);
			MemoryStream outerMs = new MemoryStream();
			BinaryWriter outerWriter = new BinaryWriter(outerMs, new UTF8Encoding(false, true));
			// An object already written in this context is emitted as its id alone, which keeps a
			// shared or cyclic reference from being written twice or recursing forever.
			if (indexOfThisObject != null)
			{
				outerWriter.Write((uint) indexOfThisObject);
				outerWriter.Flush();
				byte[] outerData = outerMs.ToArray();
				_info.Write(outerData.Length);
				_info.Write(outerData, 0, outerData.Length);
			}
			else
			{
				// This object is registered before its children are written, so a child pointing
				// back to it takes the branch above. The current index is written and then
				// advanced for the next new object.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				outerWriter.Write(serializationContext.ObjectIndex++);
				MemoryStream ms = new MemoryStream();
				BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true));
						// Field order here defines the format that DeserializeValues reads, so
						// adding or moving a field needs the same change there.
						writer.Write(Version);
				writer.Write(m_CONFIGURATION_ATTRIBUTE_VALUE_ID);
				writer.Write(m_BUSINESS_UNIT_ID);
				writer.Write(m_CONFIGURATION_ATTRIBUTE_TYPE_ID);
				// The bool is true for null, and the string follows only when it is false.
				// BinaryWriter prefixes the string with its UTF-8 byte length; for example, "AB"
				// is written as 2 followed by two bytes.
				writer.Write(m_VALUE == null);
				if (m_VALUE != null)
				writer.Write(m_VALUE);
				writer.Write(m_CONFIGURATION_INSTANCE_ID);
				writer.Write(m_CONFIGURATION_INSTANCE_IDIsNull);
				writer.Write(m_CUSTOMER_ID);
				writer.Write(m_CUSTOMER_IDIsNull);
				writer.Write(m_DESCRIPTION_SLR_ID);
				writer.Write(m_DESCRIPTION_SLR_IDIsNull);
				writer.Write(m_CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTION == null);
				if (m_CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTION != null)
				writer.Write(m_CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTION);
				writer.Write(m_CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTIONIsNull);
				writer.Write(m_MULTI_VALUED_SEQUENCE);
				writer.Write(m_MULTI_VALUED_SEQUENCEIsNull);
				writer.Write(m_PARENT_CONFIGURATION_ATTRIBUTE_VALUE_ID);
				writer.Write(m_PARENT_CONFIGURATION_ATTRIBUTE_VALUE_IDIsNull);
				writer.Write(m_PARENT_CONFIGURATION_INSTANCE_ACTION_ID);
				writer.Write(m_PARENT_CONFIGURATION_INSTANCE_ACTION_IDIsNull);
				writer.Write(m_DEFAULT_VALUE == null);
				if (m_DEFAULT_VALUE != null)
				writer.Write(m_DEFAULT_VALUE);
				writer.Write(m_DEFAULT_VALUEIsNull);
				writer.Flush();
				byte[] data = ms.ToArray();
                // The field block is length-prefixed so the reader can move on to the child data
                // using its own sub-reader.
                int dataLength = data.Length;
				outerWriter.Write(dataLength);
				outerWriter.Write(data, 0, data.Length);
				
				// Children are serialized into the same outer block with the same context, each as
				// its own length-prefixed block.
				if (m_ChildAttributeValues != null)
				{
					outerWriter.Write(ChildAttributeValues.Length);
					for (int i = 0; i < m_ChildAttributeValues.Length; i++)
					{
						m_ChildAttributeValues[i].Serialize(outerWriter, serializationContext);
					}
				}
				else
				{
					outerWriter.Write(-1);
				}
				outerWriter.Flush();
				byte[] outerData = outerMs.ToArray();
				// The outer block is buffered first so that its total length, including all
				// children, can be written before it.
				_info.Write(outerData.Length);
				_info.Write(outerData, 0, outerData.Length);
			}
		}

		/// <summary>
		/// Lists the version and each field value but not the IsNull flags, so unset ints appear as
		/// -2147483648. Each child's full text is appended in array order.
		/// </summary>
		public override String ToString()
		{
			string result = base.ToString() + "\n" + @"version = " + Version + "\n";

			result += @"m_CONFIGURATION_ATTRIBUTE_VALUE_ID = " + this.m_CONFIGURATION_ATTRIBUTE_VALUE_ID + "\n";
			result += @"m_BUSINESS_UNIT_ID = " + this.m_BUSINESS_UNIT_ID + "\n";
			result += @"m_CONFIGURATION_ATTRIBUTE_TYPE_ID = " + this.m_CONFIGURATION_ATTRIBUTE_TYPE_ID + "\n";
			result += @"m_VALUE = " + this.m_VALUE + "\n";
			result += @"m_CONFIGURATION_INSTANCE_ID = " + this.m_CONFIGURATION_INSTANCE_ID + "\n";
			result += @"m_CUSTOMER_ID = " + this.m_CUSTOMER_ID + "\n";
			result += @"m_DESCRIPTION_SLR_ID = " + this.m_DESCRIPTION_SLR_ID + "\n";
			result += @"m_CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTION = " + this.m_CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTION + "\n";
			result += @"m_MULTI_VALUED_SEQUENCE = " + this.m_MULTI_VALUED_SEQUENCE + "\n";
			result += @"m_PARENT_CONFIGURATION_ATTRIBUTE_VALUE_ID = " + this.m_PARENT_CONFIGURATION_ATTRIBUTE_VALUE_ID + "\n";
			result += @"m_PARENT_CONFIGURATION_INSTANCE_ACTION_ID = " + this.m_PARENT_CONFIGURATION_INSTANCE_ACTION_ID + "\n";
			result += @"m_DEFAULT_VALUE = " + this.m_DEFAULT_VALUE + "\n";



			if (m_ChildAttributeValues != null)
				foreach (ConfigurationProcessingAttributeValue oConfigurationProcessingAttributeValue in m_ChildAttributeValues)
					result += oConfigurationProcessingAttributeValue.ToString();



			return result;
		}

		/// <summary>
		/// Throws StringLengthException for the first of the three strings longer than 255
		/// characters; for example, a 300-character m_VALUE reports 255 and 300. Each child is then
		/// validated in turn.
		/// </summary>
		public override void Validate()
		{
			if (m_VALUE != null && m_VALUE.Length > 255)
				throw new StringLengthException(this.TypeName, Version, @"m_VALUE", 255, m_VALUE.Length);
			if (m_CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTION != null && m_CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTION.Length > 255)
				throw new StringLengthException(this.TypeName, Version, @"m_CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTION", 255, m_CONFIGURATION_ATTRIBUTE_VALUE_DESCRIPTION.Length);
			if (m_DEFAULT_VALUE != null && m_DEFAULT_VALUE.Length > 255)
				throw new StringLengthException(this.TypeName, Version, @"m_DEFAULT_VALUE", 255, m_DEFAULT_VALUE.Length);

			if (m_ChildAttributeValues != null)
				foreach (ConfigurationProcessingAttributeValue oConfigurationProcessingAttributeValue in m_ChildAttributeValues)
					oConfigurationProcessingAttributeValue.Validate();

		}

		#endregion
	}
}
