/*
 * Holds the optional filters for a shipment search and turns them into a nested, length-prefixed
 * binary form and back. Each integer or string filter has a separate null flag, and an unset
 * integer holds Int32.MinValue. Serialize with a context writes a block holding an object id, plus
 * a second block of version and field values the first time that object is seen in the context.
 * The static Deserialize reads the id, returns an instance already registered under it, or builds
 * a new one and fills it through DeserializeValues. GetObjectData and the SerializationInfo
 * constructor wrap the same bytes under the "data" key.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using PELVAVIO.Common.CompactFramework;
namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	[Serializable()]
	public class ShipmentSearchCriteria : PELVAVIO.Common.CompactFramework.DomainObject, System.Runtime.Serialization.ISerializable, PELVAVIO.Common.CompactFramework.IBinarySerializable
	{
		#region Instance Variables
		/// <summary>
		/// BUSINESS_UNIT_ID has no null flag, so its value is always written and read as is.
		/// </summary>
		private int m_BUSINESS_UNIT_ID;
		private int m_EM_SHIPMENT_ID;
		private bool m_EM_SHIPMENT_IDIsNull;
		private string m_SHIPMENT_ID_NUMBER;
		private bool m_SHIPMENT_ID_NUMBERIsNull;
		private int m_REFERENCE_TYPE_ID;
		private bool m_REFERENCE_TYPE_IDIsNull;
		private string m_REFERENCE_NUMBER;
		private bool m_REFERENCE_NUMBERIsNull;
		#endregion // Instance Variables
		#region Constructors
		public ShipmentSearchCriteria() : base()
		{
			// Int32.MinValue marks an integer as unset, and every null flag starts true, so a new
			// instance carries no filter.
			m_BUSINESS_UNIT_ID = System.Int32.MinValue;
			m_EM_SHIPMENT_ID = System.Int32.MinValue;
			m_EM_SHIPMENT_IDIsNull = true;
			m_SHIPMENT_ID_NUMBER = null;
			m_SHIPMENT_ID_NUMBERIsNull = true;
			m_REFERENCE_TYPE_ID = System.Int32.MinValue;
			m_REFERENCE_TYPE_IDIsNull = true;
			m_REFERENCE_NUMBER = null;
			m_REFERENCE_NUMBERIsNull = true;
		}

		/// <summary>
		/// Reads the byte array that GetObjectData stored under "data" and registers this instance
		/// in a fresh context under the id found in the stream.
		/// </summary>
		public ShipmentSearchCriteria(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			// default values
			m_BUSINESS_UNIT_ID = System.Int32.MinValue;
			m_EM_SHIPMENT_ID = System.Int32.MinValue;
			m_EM_SHIPMENT_IDIsNull = true;
			m_SHIPMENT_ID_NUMBER = null;
			m_SHIPMENT_ID_NUMBERIsNull = true;
			m_REFERENCE_TYPE_ID = System.Int32.MinValue;
			m_REFERENCE_TYPE_IDIsNull = true;
			m_REFERENCE_NUMBER = null;
			m_REFERENCE_NUMBERIsNull = true;
			byte[] streamedData = (byte[]) info.GetValue("data", typeof(byte[]));
			System.IO.MemoryStream fieldByteStream = new System.IO.MemoryStream(streamedData);
			// UTF8Encoding(false, true) emits no byte order mark and throws on invalid bytes
			// instead of replacing them.
			System.IO.BinaryReader fieldStreamReader = new System.IO.BinaryReader(fieldByteStream, new System.Text.UTF8Encoding(false, true));
			int fieldLength = fieldStreamReader.ReadInt32();
			// The inner reader sees only this object's block, so reading stops at the length
			// written by Serialize.
			fieldByteStream = new System.IO.MemoryStream(fieldStreamReader.ReadBytes(fieldLength));
            fieldStreamReader = new System.IO.BinaryReader(fieldByteStream, new System.Text.UTF8Encoding(false, true));
			uint objectId = fieldStreamReader.ReadUInt32();
			PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext = new PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			DeserializeValues(fieldStreamReader, serializationContext);
		}
		#endregion // Constructors		
		#region Accessors/Modifiers
	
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
		
		public int EM_SHIPMENT_ID
		{
			get
			{
				return m_EM_SHIPMENT_ID;
			}
			set
			{
				m_EM_SHIPMENT_ID = value;
				// Setting a value clears the null flag; setting the flag back to true does not
				// change the stored value.
				m_EM_SHIPMENT_IDIsNull = false;
			}
		}
		
		public bool EM_SHIPMENT_IDIsNull
		{
			get
			{
				return m_EM_SHIPMENT_IDIsNull;
			}
			set
			{
				// This setter is independent of the value, so flag and value can disagree if only
				// one is set.
				m_EM_SHIPMENT_IDIsNull = value;
			}
		}
		
		public string SHIPMENT_ID_NUMBER
		{
			get
			{
				return m_SHIPMENT_ID_NUMBER;
			}
			set
			{
				m_SHIPMENT_ID_NUMBER = value;
				// The flag follows the value, so an empty string counts as not null.
				if (value == null)
				{
					m_SHIPMENT_ID_NUMBERIsNull = true;
				}
				else
				{
					m_SHIPMENT_ID_NUMBERIsNull = false;
				}
			}
		}
		
		public bool SHIPMENT_ID_NUMBERIsNull
		{
			get
			{
				return m_SHIPMENT_ID_NUMBERIsNull;
			}
			set
			{
				m_SHIPMENT_ID_NUMBERIsNull = value;
			}
		}
		
		public int REFERENCE_TYPE_ID
		{
			get
			{
				return m_REFERENCE_TYPE_ID;
			}
			set
			{
				m_REFERENCE_TYPE_ID = value;
				m_REFERENCE_TYPE_IDIsNull = false;
			}
		}
		
		public bool REFERENCE_TYPE_IDIsNull
		{
			get
			{
				return m_REFERENCE_TYPE_IDIsNull;
			}
			set
			{
				m_REFERENCE_TYPE_IDIsNull = value;
			}
		}
		
		public string REFERENCE_NUMBER
		{
			get
			{
				return m_REFERENCE_NUMBER;
			}
			set
			{
				m_REFERENCE_NUMBER = value;
				if (value == null)
				{
					m_REFERENCE_NUMBERIsNull = true;
				}
				else
				{
					m_REFERENCE_NUMBERIsNull = false;
				}
			}
		}
		
		public bool REFERENCE_NUMBERIsNull
		{
			get
			{
				return m_REFERENCE_NUMBERIsNull;
			}
			set
			{
				m_REFERENCE_NUMBERIsNull = value;
			}
		}
		
		public override string TypeName 
		{
			get 
			{
				return "ShipmentSearchCriteria";
			}
		}
	
		public override string Version 
		{
			get 
			{
				// This string is written at the start of every field block.
				return "1.0.0.0";
			} 
		}
		#endregion // Accessors/Modifiers
		#region Serialization/Deserialization
		/// <summary>
		/// Fills this existing instance from a stream written by Serialize(BinaryWriter), using a
		/// new context that holds only this object.
		/// </summary>
		public void Deserialize(System.IO.BinaryReader info)
		{
			int fieldLength = info.ReadInt32();
			System.IO.MemoryStream fieldByteStream = new System.IO.MemoryStream(info.ReadBytes(fieldLength));
			System.IO.BinaryReader fieldStreamReader = new System.IO.BinaryReader(fieldByteStream, new System.Text.UTF8Encoding(false, true));
			uint objectId = fieldStreamReader.ReadUInt32();
			PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext = new PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			DeserializeValues(fieldStreamReader, serializationContext);
		}
				
		/// <summary>
		/// Callers deserializing several objects share one context, so a repeated id returns the
		/// instance already built.
		/// </summary>
		public static ShipmentSearchCriteria Deserialize(System.IO.BinaryReader info, PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
		{
			// handle the object id level
			int dataLength = info.ReadInt32();
			System.IO.MemoryStream fieldByteStream = new System.IO.MemoryStream(info.ReadBytes(dataLength));
			info = new System.IO.BinaryReader(fieldByteStream, new System.Text.UTF8Encoding(false, true));
			uint objectId = info.ReadUInt32();
			// A non-null result means an earlier block with the same id was read in this context;
			// returning it keeps references shared.
			object o = serializationContext.GetObjectById(objectId);
			if (o != null)
			{
				return (ShipmentSearchCriteria) o;
			}
			else
			{
				// we do not have it yet so we create one.
				ShipmentSearchCriteria deserializedObject = new ShipmentSearchCriteria();
				// The new object is registered before its values are read, in the same order the
				// writer registers before writing fields.
				serializationContext.AddObject(objectId, deserializedObject);
				deserializedObject.DeserializeValues(info, serializationContext);
				return deserializedObject;
			}
		}
		
		public virtual void DeserializeValues(System.IO.BinaryReader reader, PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
		{
			// default values
			m_BUSINESS_UNIT_ID = System.Int32.MinValue;
			m_EM_SHIPMENT_ID = System.Int32.MinValue;
			m_EM_SHIPMENT_IDIsNull = true;
			m_SHIPMENT_ID_NUMBER = null;
			m_SHIPMENT_ID_NUMBERIsNull = true;
			m_REFERENCE_TYPE_ID = System.Int32.MinValue;
			m_REFERENCE_TYPE_IDIsNull = true;
			m_REFERENCE_NUMBER = null;
			m_REFERENCE_NUMBERIsNull = true;
			int dataLength = reader.ReadInt32();
			System.IO.MemoryStream fieldByteStream = new System.IO.MemoryStream(reader.ReadBytes(dataLength));
			System.IO.BinaryReader fieldStreamReader = new System.IO.BinaryReader(fieldByteStream, new System.Text.UTF8Encoding(false, true));

			// The version string is read so the position lines up with the first field.
			string deserializedVersion = fieldStreamReader.ReadString();
			bool valueIsNull = false;
			// This read order must match the write order in Serialize exactly; any change on one
			// side shifts every later field.
			m_BUSINESS_UNIT_ID = fieldStreamReader.ReadInt32();
			m_EM_SHIPMENT_ID = fieldStreamReader.ReadInt32();
			m_EM_SHIPMENT_IDIsNull = fieldStreamReader.ReadBoolean();
			// A true marker means no string follows, so the string read is skipped.
			valueIsNull = fieldStreamReader.ReadBoolean();
			m_SHIPMENT_ID_NUMBER = (valueIsNull) ? null : fieldStreamReader.ReadString();
			m_SHIPMENT_ID_NUMBERIsNull = fieldStreamReader.ReadBoolean();
			m_REFERENCE_TYPE_ID = fieldStreamReader.ReadInt32();
			m_REFERENCE_TYPE_IDIsNull = fieldStreamReader.ReadBoolean();
			valueIsNull = fieldStreamReader.ReadBoolean();
			m_REFERENCE_NUMBER = (valueIsNull) ? null : fieldStreamReader.ReadString();
			m_REFERENCE_NUMBERIsNull = fieldStreamReader.ReadBoolean();
			fieldStreamReader = reader;
		}

		/// <summary>
		/// A fresh context means this object is always written as new, with all of its fields.
		/// </summary>
		public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			System.IO.MemoryStream dataStream = new System.IO.MemoryStream();

			// Same encoding settings as the readers, so strings round-trip with the same byte
			// layout.
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(dataStream, new System.Text.UTF8Encoding(false, true));
			Serialize(writer, new PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", dataStream.ToArray(), typeof(byte[]));
		}
		
		public void Serialize(System.IO.BinaryWriter info)
		{
			System.IO.MemoryStream serializedStream = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(serializedStream, new System.Text.UTF8Encoding(false, true));
			Serialize(writer, new PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext());
			writer.Flush();
			// The bytes already begin with their own length prefix, so they are written raw with
			// no extra prefix.
			info.Write(serializedStream.ToArray());
		}

		public void Serialize(System.IO.BinaryWriter info, PELVAVIO.Common.CompactFramework.DomainObjectSerializationContext serializationContext)
		{
			// handle the object id level
			uint? objectId = serializationContext.GetObjectId(this);
			System.IO.MemoryStream dataStream = new System.IO.MemoryStream();
			System.IO.BinaryWriter dataStreamWriter = new System.IO.BinaryWriter(dataStream, new System.Text.UTF8Encoding(false, true));
			// An object already in the context is written as its id alone; the static Deserialize
			// resolves it with GetObjectById.
			if (objectId.HasValue == true)
			{
				// preexisting object
				dataStreamWriter.Write(objectId.Value);
				dataStreamWriter.Flush();
				byte[] dataBytes = dataStream.ToArray();
				// The length prefix lets a reader take exactly this object's bytes with ReadBytes.
				info.Write(dataBytes.Length);
				info.Write(dataBytes, 0, dataBytes.Length);
			}
			else
			{
				// new object
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				// Post-increment writes the same index that was just registered, then moves the
				// counter on. If ObjectIndex is 3, this object is stored and written as 3, and the
				// next new object gets 4.
				dataStreamWriter.Write(serializationContext.ObjectIndex++);
				System.IO.MemoryStream fieldByteStream = new System.IO.MemoryStream();
				System.IO.BinaryWriter fieldStreamWriter = new System.IO.BinaryWriter(fieldByteStream, new System.Text.UTF8Encoding(false, true));
				fieldStreamWriter.Write(Version);
				fieldStreamWriter.Write(m_BUSINESS_UNIT_ID);
				fieldStreamWriter.Write(m_EM_SHIPMENT_ID);
				fieldStreamWriter.Write(m_EM_SHIPMENT_IDIsNull);
				// Writes true for a null string and then writes the string only when it is not
				// null. For "AB" the output is false, the string's length prefix and its bytes,
				// then the separate null flag.
				fieldStreamWriter.Write(m_SHIPMENT_ID_NUMBER == null);
				if (m_SHIPMENT_ID_NUMBER != null)
				{
					fieldStreamWriter.Write(m_SHIPMENT_ID_NUMBER);
				}
				fieldStreamWriter.Write(m_SHIPMENT_ID_NUMBERIsNull);
				fieldStreamWriter.Write(m_REFERENCE_TYPE_ID);
				fieldStreamWriter.Write(m_REFERENCE_TYPE_IDIsNull);
				fieldStreamWriter.Write(m_REFERENCE_NUMBER == null);
				if (m_REFERENCE_NUMBER != null)
				{
					fieldStreamWriter.Write(m_REFERENCE_NUMBER);
				}
				fieldStreamWriter.Write(m_REFERENCE_NUMBERIsNull);
				fieldStreamWriter.Flush();
				byte[] fieldBytes = fieldByteStream.ToArray();
				int fieldLength = fieldBytes.Length;
				// The field block gets its own length prefix inside the data block, which
				// DeserializeValues reads first.
				dataStreamWriter.Write(fieldLength);
				dataStreamWriter.Write(fieldBytes, 0, fieldBytes.Length);
				dataStreamWriter.Flush();
				byte[] dataBytes = dataStream.ToArray();
				info.Write(dataBytes.Length);
				info.Write(dataBytes, 0, dataBytes.Length);
			}
		}

		public override string ToString()
		{
			// Null flags are not shown; a null string prints as empty and an unset integer prints
			// as -2147483648.
			string result = base.ToString() + "\n";
			result = result + "version = " + Version + "\n";
			result = result + "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
			result = result + "m_EM_SHIPMENT_ID = " + m_EM_SHIPMENT_ID + "\n";
			result = result + "m_SHIPMENT_ID_NUMBER = " + m_SHIPMENT_ID_NUMBER + "\n";
			result = result + "m_REFERENCE_TYPE_ID = " + m_REFERENCE_TYPE_ID + "\n";
			result = result + "m_REFERENCE_NUMBER = " + m_REFERENCE_NUMBER + "\n";
			return result;
		}
		#endregion // Serialization/Deserialization
	
		/// <summary>
		/// No checks are made, so any mix of values and null flags is accepted.
		/// </summary>
		public override void Validate()
		{
		}
	}
}
