/*
 * Holds a reference type id and a reference number, and converts them to and from a nested,
 * length-prefixed binary layout. A first-time write in a context gives [int outer length][uint
 * object id][int inner length][version string][REFERENCE_TYPE_ID][null flag][number when not
 * null]. An instance the context already knows gets only its id. The static Deserialize reverses
 * this and returns the context's existing object for a repeated id. The other
 * Serialize/Deserialize pair and GetObjectData with the serialization constructor wrap the same
 * layout with a new context.
 */
using System;
using System.IO;
using System.Text;
using PELVAVIO.Common.CompactFramework;
using Elsazo.CF;
using System.Runtime.Serialization;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;
using System.Text;

// BO Package includes:
using System;



namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	[Serializable()]
	public class AdHocPartReference : DomainObject, ISerializable, IBinarySerializable
	{

		#region member variables

		/// <summary>
		/// Starts as int.MinValue rather than 0, in both constructors and again at the start of
		/// DeserializeValues.
		/// </summary>
		private int m_REFERENCE_TYPE_ID;

		private string m_REFERENCE_NUMBER;

	

		#endregion
		
		#region constructors

		public AdHocPartReference()
		{
			this.m_REFERENCE_TYPE_ID = int.MinValue;
			this.m_REFERENCE_NUMBER = null;
		}

		/// <summary>
		/// Rebuilds the object from the "data" bytes stored by GetObjectData: the outer length,
		/// then the object id, which is registered for this instance in a new context before
		/// DeserializeValues reads the member block.
		/// </summary>
		public AdHocPartReference(SerializationInfo info, StreamingContext context)
		{
			this.m_REFERENCE_TYPE_ID = int.MinValue;
			this.m_REFERENCE_NUMBER = null;
			byte[] data = (byte[]) info.GetValue("data", typeof(byte[]));
			MemoryStream stream = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			int length = reader.ReadInt32();
			stream = new MemoryStream(reader.ReadBytes(length));
			reader = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			DeserializeValues(reader, serializationContext);
		}
		#endregion


		#region attribute properties

		public int REFERENCE_TYPE_ID
		{
			get
			{
				return m_REFERENCE_TYPE_ID;
			}
			set
			{
				m_REFERENCE_TYPE_ID = value;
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
			}
		}

		#endregion
		
		#region implementation of DomainObject abstract properties

		public override string TypeName
		{
			get
			{
				return "AdHocPartReference";
			}
		}


		public override string Version
		{
			get
			{
				return "1.0.0.0";
			}
		}

		#endregion

	#region implementation of IBinarySerializable
		/// <summary>
		/// Reads one object written by Serialize(BinaryWriter) into this existing instance; a new
		/// context is always used, so the id is never matched against other objects.
		/// </summary>
		public void Deserialize(BinaryReader info)
		{
			int length = info.ReadInt32();
			MemoryStream stream = new MemoryStream(info.ReadBytes(length));
			BinaryReader reader = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			DeserializeValues(reader, serializationContext);
		}
		/// <summary>
		/// When the context already holds the stream's id, that object is returned and nothing more
		/// is read, which is how a bare-id block resolves; the cast throws if the id belongs to
		/// another type. Otherwise a new instance is registered before its values are read.
		/// </summary>
		public static AdHocPartReference Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int length = info.ReadInt32();
			MemoryStream stream = new MemoryStream(info.ReadBytes(length));
			info = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			uint objectId = info.ReadUInt32();
			object objectById = serializationContext.GetObjectById(objectId);
			if (objectById != null)
			{
				return (AdHocPartReference) objectById;
			}
			else
			{
				AdHocPartReference newAdHocPartReference = new AdHocPartReference();
				serializationContext.AddObject(objectId, newAdHocPartReference);
				newAdHocPartReference.DeserializeValues(info, serializationContext);
				return newAdHocPartReference;
			}
		}

		/// <summary>
		/// Resets both fields, then reads the inner block in the order Serialize wrote it: length,
		/// version string, type id, null flag, optional number.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			this.m_REFERENCE_TYPE_ID = int.MinValue;
			this.m_REFERENCE_NUMBER = null;
			int length = reader.ReadInt32();
			MemoryStream stream = new MemoryStream(reader.ReadBytes(length));
			BinaryReader memberReader = new BinaryReader(stream, new System.Text.UTF8Encoding(false, true));
			string version = memberReader.ReadString();
			bool isnull;
			this.m_REFERENCE_TYPE_ID = memberReader.ReadInt32();
			isnull = memberReader.ReadBoolean();
			// A true flag means null and no string bytes follow; "AB" arrives as false, a length
			// byte of 2, then the two UTF-8 bytes.
			this.m_REFERENCE_NUMBER = (isnull) ? null : memberReader.ReadString();
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, new System.Text.UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", stream.ToArray(), typeof(byte[]));
		}


		/// <summary>
		/// Produces the same bytes as the context overload with a new context; Write(byte[]) adds
		/// no length of its own, so the instance Deserialize reads the result directly.
		/// </summary>
		public void Serialize(BinaryWriter info)
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, new System.Text.UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.Write(stream.ToArray());
		}
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			uint? objectRef = serializationContext.GetObjectId(this);
			MemoryStream memStream = new MemoryStream();
			BinaryWriter memberWriter = new BinaryWriter(memStream, new System.Text.UTF8Encoding(false, true));
			// Already written in this context: only the id is emitted, giving [int 4][uint id],
			// and the reader looks the object up instead of reading values.
			if (objectRef != null)
			{
				memberWriter.Write((uint) objectRef);
				memberWriter.Flush();
				byte[] byteArray = memStream.ToArray();
				info.Write(byteArray.Length);
				info.Write(byteArray, 0, byteArray.Length);
				return;
			}
			// Registers the instance under the current ObjectIndex before advancing it, so the id
			// written is the one the context holds for it.
			serializationContext.AddObject(serializationContext.ObjectIndex, this);
			memberWriter.Write(serializationContext.ObjectIndex++);
			MemoryStream stream1 = new MemoryStream();
			BinaryWriter writer1 = new BinaryWriter(stream1, new System.Text.UTF8Encoding(false, true));
			writer1.Write(Version);
			writer1.Write(this.m_REFERENCE_TYPE_ID);
			writer1.Write(m_REFERENCE_NUMBER == null);
			if (!(m_REFERENCE_NUMBER == null))
			{
				writer1.Write(m_REFERENCE_NUMBER);
			}
			writer1.Flush();
			byte[] dataArray1 = stream1.ToArray();
			int length = dataArray1.Length;
			memberWriter.Write(length);
			memberWriter.Write(dataArray1, 0, dataArray1.Length);
			memberWriter.Flush();
			byte[] dataArray = memStream.ToArray();
			info.Write(dataArray.Length);
			info.Write(dataArray, 0, dataArray.Length);
					}
		#endregion

		#region implementation of ToString

		/// <summary>
		/// A null reference number shows as nothing after "= ", since concatenation treats null as
		/// empty.
		/// </summary>
		public override string ToString()
		{
			string result = base.ToString() + "\n";
			result += "version = " + this.Version + "\n";
			result +=  "m_REFERENCE_TYPE_ID = " +  m_REFERENCE_TYPE_ID  + "\n";
			result +=  "m_REFERENCE_NUMBER = " + m_REFERENCE_NUMBER  + "\n";
			return result;
		}
		#endregion

		#region implementation of Validate

		public override void Validate()
		{
		}
		#endregion
	}
}
