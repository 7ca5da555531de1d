using System;
using System.Text;
using System.IO;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.CF.Configuration
{
	[Serializable()]
	public partial class ConfigurationResponseWrapper: DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{

		#region Private Field Declarations

		private ConfigurationInstanceProcessingCtx m_ConfigResponse;
		#endregion
	
	
		public ConfigurationResponseWrapper ()
			
		{
			m_ConfigResponse = null;
		}
		
		public ConfigurationResponseWrapper(SerializationInfo info, StreamingContext context)
		{
			m_ConfigResponse = null;
			byte[] buf = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream ms = new MemoryStream(buf);
			BinaryReader reader = new BinaryReader(ms, new UTF8Encoding(false, true));
			int length = reader.ReadInt32();
			ms = new MemoryStream(reader.ReadBytes(length));
			reader = new BinaryReader(ms, new UTF8Encoding(false, true));
			uint index = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(index, this);
			DeserializeValues(reader, serializationContext);
		}

		
		public ConfigurationInstanceProcessingCtx ConfigResponse
		{
			get
			{
				return m_ConfigResponse;
			}
			set
			{
				m_ConfigResponse= value;
			}
		}
		public override string TypeName
		{
			get
			{
				return "ConfigurationResponseWrapper";
			}
		}

		public override string Version
		{
			get
			{
				return "1.0.0.0";
			}
		}
		
		
		public void Deserialize(BinaryReader info)
		{
			int length = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(length));
			BinaryReader reader = new BinaryReader(ms, new UTF8Encoding(false, true));
			uint index = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(index, this);
			DeserializeValues(reader, serializationContext);
		}

				public static ConfigurationResponseWrapper Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			int length = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(length));
			info = new BinaryReader(ms, new UTF8Encoding(false, true));
			uint index = info.ReadUInt32();
			object obj = serializationContext.GetObjectById(index);
			if( obj != null )
			{
				return (ConfigurationResponseWrapper)obj;
			}
			else
			{
				ConfigurationResponseWrapper domainObject = new ConfigurationResponseWrapper();
				serializationContext.AddObject(index, domainObject);
				domainObject.DeserializeValues(info, serializationContext);
				return domainObject;
			}
		}
		
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_ConfigResponse = null;
			int length = reader.ReadInt32();
			MemoryStream ms = new MemoryStream(reader.ReadBytes(length));
			BinaryReader dataReader = new BinaryReader(ms, new UTF8Encoding(false, true));
			string valueType = dataReader.ReadString();

			bool isNull;

			BinaryReader _br6;
			_br6 = reader;
			m_ConfigResponse = null;
			isNull = _br6.ReadBoolean();
			if(! isNull )
			{
				m_ConfigResponse = ConfigurationInstanceProcessingCtx.Deserialize(_br6, serializationContext);
			}

		}


		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true));

			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", ms.ToArray(), typeof(byte[]));
		}

		public void Serialize(BinaryWriter info)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true));

			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.Write(ms.ToArray());
		}
		
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			uint? index = serializationContext.GetObjectId(this);
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms, new UTF8Encoding(false, true));
			byte[] buffer;
			if( index != null)
			{
				writer.Write(index.Value);
				writer.Flush();
				buffer = ms.ToArray();
				info.Write(buffer.Length);
				info.Write(buffer, 0, buffer.Length);
			}
			else
			{
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				writer.Write(serializationContext.ObjectIndex++);
				MemoryStream headerStream = new MemoryStream();
				BinaryWriter dataWriter = new BinaryWriter(headerStream, new UTF8Encoding(false, true));
				dataWriter.Write(Version);
				dataWriter.Flush();
				byte[] headerBuffer = headerStream.ToArray();
				int headerLength = headerBuffer.Length;
				System.Diagnostics.Debug.WriteLine("Exporter header length: " + headerLength);
				writer.Write(headerLength);
				writer.Write(headerBuffer, 0, headerBuffer.Length);
				

			{
				BinaryWriter _br23;
				_br23 = writer;
				_br23.Write(m_ConfigResponse == null);
				if(m_ConfigResponse != null)
				{
					m_ConfigResponse.Serialize(_br23, serializationContext);
				}
			}

				writer.Flush();
				buffer = ms.ToArray();
				info.Write(buffer.Length);
				info.Write(buffer, 0, buffer.Length);
			}
		}

		public override string ToString()
		{
			string str = base.ToString() + "\n";
			str += "version = " + (this.Version + "\n");
			if(this.ConfigResponse != null )
			{
				str += this.ConfigResponse.ToString();
			}
			return str;
		}
		
		public override void Validate()
		{
			if(this.ConfigResponse != null )
			{
				this.ConfigResponse.Validate();
			}
		}
	}
}
