/*
 * Holds one shipment-loaded record for an ad hoc trip and converts it to and from a nested,
 * length-prefixed binary format. The record has business unit, trip and stop ids, a load time, a
 * handheld id, an author and an optional AdHocShipment. Each int and string field has a separate
 * IsNull flag that is stored and restored beside it. Serialize writes a frame holding an object
 * id; the first time an object is met in a DomainObjectSerializationContext, the frame also holds
 * its data block and the shipment's own frame. Deserialize and the SerializationInfo constructor
 * read the same frames, registering each new object in the context before reading its children.
 */
using System;
using System.IO;
using System.Text;
using System.Web.Services;
using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	/// <summary>
	/// This container holds shipment documents loaded during an ad hoc trip.
	/// </summary>
	[Serializable]
	public class AdHocShipmentLoadedDoc : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable 
	{
		/// <summary>
		/// Each int field is paired with an IsNull flag. Int32.MinValue is only the placeholder
		/// while the flag is true; the flag, not the value, says whether a value is present.
		/// </summary>
		private int m_BUSINESS_UNIT_ID;
		private bool m_BUSINESS_UNIT_IDIsNull;
		private int m_TRIP_INSTANCE_ID;
		private bool m_TRIP_INSTANCE_IDIsNull;
		private int m_STOP_DETAIL_INSTANCE_ID;
		private bool m_STOP_DETAIL_INSTANCE_IDIsNull;

		/// <summary>
		/// Data/time when shipment was loaded.
		/// </summary>
		private DateTime m_LOADED_DATETIME;
		private string m_HANDHELD_EQUIPMENT_ID;
		private bool m_HANDHELD_EQUIPMENT_IDIsNull;

		/// <summary>
		/// User or other entity.
		/// </summary>
		private string m_AUTHOR;
		private bool m_AUTHORIsNull;
		/// <summary>
		/// Optional child. It is serialized after this object's data block as its own nested frame,
		/// behind a bool that is true when it is null.
		/// </summary>
		private AdHocShipment m_SHIPMENT;

		/// <summary>
		/// Default constructor
		/// </summary>
		public AdHocShipmentLoadedDoc() : base()
		{
			m_BUSINESS_UNIT_ID = Int32.MinValue;
			m_BUSINESS_UNIT_IDIsNull = true;
			m_TRIP_INSTANCE_ID = Int32.MinValue;
			m_TRIP_INSTANCE_IDIsNull = true;
			m_STOP_DETAIL_INSTANCE_ID = Int32.MinValue;
			m_STOP_DETAIL_INSTANCE_IDIsNull = true;
			m_LOADED_DATETIME = DateTime.MinValue;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_HANDHELD_EQUIPMENT_IDIsNull = true;
			m_AUTHOR = null;
			m_AUTHORIsNull = true;
			m_SHIPMENT = null;
		}
		/// <summary>
		/// Rebuilds the object from the "data" entry produced by GetObjectData, which holds an int
		/// length followed by the frame written by the two-argument Serialize.
		/// </summary>
		public AdHocShipmentLoadedDoc(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context) : base()
		{
			m_BUSINESS_UNIT_ID = Int32.MinValue;
			m_BUSINESS_UNIT_IDIsNull = true;
			m_TRIP_INSTANCE_ID = Int32.MinValue;
			m_TRIP_INSTANCE_IDIsNull = true;
			m_STOP_DETAIL_INSTANCE_ID = Int32.MinValue;
			m_STOP_DETAIL_INSTANCE_IDIsNull = true;
			m_LOADED_DATETIME = DateTime.MinValue;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_HANDHELD_EQUIPMENT_IDIsNull = true;
			m_AUTHOR = null;
			m_AUTHORIsNull = true;
			m_SHIPMENT = null;
			// compute key for container object
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();

			byte[] a = (byte[])info.GetValue("data", typeof(byte[]));

			MemoryStream isstream = new MemoryStream(a);
			BinaryReader reader = new BinaryReader(isstream, new System.Text.UTF8Encoding(false, true));
			// Strips the outer length prefix so the reader covers exactly one frame.
			int length = reader.ReadInt32();
			isstream = new MemoryStream(reader.ReadBytes(length));
			reader = new BinaryReader(isstream, new System.Text.UTF8Encoding(false, true));
			
			// deserialize object (checking for null and populating container, if necessary)
			uint objectId = reader.ReadUInt32();
			// The id is registered without checking for an existing one, so this path expects a
			// full frame with data. GetObjectData produces such a frame by serializing with a new
			// context.
			serializationContext.AddObject(objectId, this);
			DeserializeValues(reader, serializationContext);
		}
 
		/// <summary>
		/// Data property BUSINESS_UNIT_ID with public accessor methods.
		/// </summary>
		public  int BUSINESS_UNIT_ID 
		{
			get { return m_BUSINESS_UNIT_ID;}
			// Setting a value clears the null flag. Setting the IsNull property to true later
			// leaves the stored value in place.
			set
			{ 
				m_BUSINESS_UNIT_ID = value;
				m_BUSINESS_UNIT_IDIsNull = false;
			}
		}

		/// <summary>
		/// Null check property BUSINESS_UNIT_ID
		/// </summary>
		public bool BUSINESS_UNIT_IDIsNull
		{
			get { return m_BUSINESS_UNIT_IDIsNull; }
			set { m_BUSINESS_UNIT_IDIsNull = value;	}
		}


		/// <summary>
		/// Data property TRIP_INSTANCE_ID with public accessor methods.
		/// </summary>
		public  int TRIP_INSTANCE_ID 
		{
			get { return m_TRIP_INSTANCE_ID;}
			set
			{ 
				m_TRIP_INSTANCE_ID = value;
				m_TRIP_INSTANCE_IDIsNull = false;
			}
		}

		/// <summary>
		/// Null check property TRIP_INSTANCE_ID
		/// </summary>
		public bool TRIP_INSTANCE_IDIsNull
		{
			get { return m_TRIP_INSTANCE_IDIsNull; }
			set { m_TRIP_INSTANCE_IDIsNull = value;	}

		}

		/// <summary>
		/// Data property STOP_DETAIL_INSTANCE_ID with public accessor methods.
		/// </summary>
		public  int STOP_DETAIL_INSTANCE_ID 
		{
			get { return m_STOP_DETAIL_INSTANCE_ID;}
			set
			{ 
				m_STOP_DETAIL_INSTANCE_ID = value;
				m_STOP_DETAIL_INSTANCE_IDIsNull = false;
			}
		}

		/// <summary>
		/// Null check property STOP_DETAIL_INSTANCE_ID
		/// </summary>
		public bool STOP_DETAIL_INSTANCE_IDIsNull
		{
			get { return m_STOP_DETAIL_INSTANCE_IDIsNull; }
			set { m_STOP_DETAIL_INSTANCE_IDIsNull = value;	}

		}

		/// <summary>
		/// Data/time when shipment was loaded.
		/// </summary>
		public  DateTime LOADED_DATETIME 
		{
			get { return m_LOADED_DATETIME;}
			// No null flag here; DateTime.MinValue is the unset default, and the value is written
			// as its Ticks.
			set { m_LOADED_DATETIME = value;}
		}

		public  string HANDHELD_EQUIPMENT_ID 
		{
			get { return m_HANDHELD_EQUIPMENT_ID;}
			// The null flag follows the string: assigning null sets it, and any other string,
			// including an empty one, clears it.
			set
			{ 
				m_HANDHELD_EQUIPMENT_ID = value;
				if(value == null)
					m_HANDHELD_EQUIPMENT_IDIsNull = true;
				else
					m_HANDHELD_EQUIPMENT_IDIsNull = false;
			}
		}

		/// <summary>
		/// Null check property HANDHELD_EQUIPMENT_ID
		/// </summary>
		public bool HANDHELD_EQUIPMENT_IDIsNull
		{
			get { return m_HANDHELD_EQUIPMENT_IDIsNull; }
			set { m_HANDHELD_EQUIPMENT_IDIsNull = value; }
		}


		/// <summary>
		/// User or other entity.
		/// </summary>
		public  string AUTHOR 
		{
			get { return m_AUTHOR;}
			set
			{ 
				m_AUTHOR = value;
				if(value == null)
					m_AUTHORIsNull = true;
				else
					m_AUTHORIsNull = false;
			}
		}

		/// <summary>
		/// Null check property AUTHOR
		/// </summary>
		public bool AUTHORIsNull
		{
			get { return m_AUTHORIsNull; }
			set { m_AUTHORIsNull = value; }

		}

		public  AdHocShipment SHIPMENT 
		{
			get { return m_SHIPMENT;}
			set{ m_SHIPMENT = value; }
		}

		/// <summary>
		/// Gets the TypeName for the domain object
		/// </summary>
		public override  string TypeName
		{
			get{ return "AdHocShipmentLoadedDoc";}
		}

		/// <summary>
		/// Gets the Version for the domain object
		/// </summary>
		public override string Version
		{
			// Written at the start of every data block; DeserializeValues reads it but does not
			// act on it.
			get { return "2.0.0.0";}
		}

		/// <summary>
		/// Deserializes the serialized data
		/// </summary>
		public void Deserialize(BinaryReader info) 
		{
			// Counterpart to the one-argument Serialize. It reads the length prefix, then one
			// frame, and fills this existing instance using a new context.
			int length = info.ReadInt32();
			MemoryStream isstream = new MemoryStream(info.ReadBytes(length));
			BinaryReader reader = new BinaryReader(isstream, new System.Text.UTF8Encoding(false, true));
			
			// deserialize object (checking for null and populating container, if necessary)
			uint objectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(objectId, this);
			DeserializeValues(reader, serializationContext);
		}
		/// <summary>
		/// Deserializes the serialized data
		/// </summary>
		public static AdHocShipmentLoadedDoc Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext) 
		{
			// Reads one frame from a stream that may be shared with other objects. A frame whose
			// id is already in the context is a back reference: it yields the earlier instance
			// without reading any data.
			int length = info.ReadInt32();
			MemoryStream isstream = new MemoryStream(info.ReadBytes(length));
			info = new BinaryReader(isstream, new System.Text.UTF8Encoding(false, true));
			
			// check for null and populate container if necessary
			uint objectId = info.ReadUInt32();
			object container = serializationContext.GetObjectById(objectId);
			if (container != null )
			{
				return (AdHocShipmentLoadedDoc) container;
			}
			else
			{
				AdHocShipmentLoadedDoc domainObject = new AdHocShipmentLoadedDoc();
				// Registered before DeserializeValues so that frames nested in the shipment that
				// carry this id resolve to this instance instead of a new copy.
				serializationContext.AddObject(objectId, domainObject);
				domainObject.DeserializeValues(info, serializationContext);
				return domainObject;
			}
		}

		/// <summary>
		/// Deserializes the data values
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext) 
		{
			// Fields are reset first, so if a read throws partway through, fields not yet read
			// keep the defaults rather than older values.
			m_BUSINESS_UNIT_ID = Int32.MinValue;
			m_BUSINESS_UNIT_IDIsNull = true;
			m_TRIP_INSTANCE_ID = Int32.MinValue;
			m_TRIP_INSTANCE_IDIsNull = true;
			m_STOP_DETAIL_INSTANCE_ID = Int32.MinValue;
			m_STOP_DETAIL_INSTANCE_IDIsNull = true;
			m_LOADED_DATETIME = DateTime.MinValue;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_HANDHELD_EQUIPMENT_IDIsNull = true;
			m_AUTHOR = null;
			m_AUTHORIsNull = true;
			m_SHIPMENT = null;
			int length = reader.ReadInt32();
			MemoryStream isstream = new MemoryStream(reader.ReadBytes(length));
			BinaryReader info = new BinaryReader(isstream, new System.Text.UTF8Encoding(false, true));
			// Read order must match Serialize exactly: version string, the three int/flag pairs,
			// ticks, then each string as a null bool, the string if not null, and its IsNull flag.
			string version = info.ReadString();
			bool boolNull;
			bool boolHolder;
			bool validationBoolean = false;
			m_BUSINESS_UNIT_ID = info.ReadInt32();
			m_BUSINESS_UNIT_IDIsNull = info.ReadBoolean();
			m_TRIP_INSTANCE_ID = info.ReadInt32();
			m_TRIP_INSTANCE_IDIsNull = info.ReadBoolean();
			m_STOP_DETAIL_INSTANCE_ID = info.ReadInt32();
			m_STOP_DETAIL_INSTANCE_IDIsNull = info.ReadBoolean();
			// DateTimeKind is not stored, so the restored value has DateTimeKind.Unspecified.
			m_LOADED_DATETIME = new DateTime(info.ReadInt64());
			boolNull = info.ReadBoolean();
			m_HANDHELD_EQUIPMENT_ID = boolNull ? null : info.ReadString();
			m_HANDHELD_EQUIPMENT_IDIsNull = info.ReadBoolean();
			boolNull = info.ReadBoolean();
			m_AUTHOR = boolNull ? null : info.ReadString();
			m_AUTHORIsNull = info.ReadBoolean();
			// The data block is fully read here. The shipment flag and its frame follow in the
			// enclosing frame reader, not inside the data block.
			info = reader;
			m_SHIPMENT = null;
			validationBoolean = boolHolder = info.ReadBoolean() ;
			if (!(validationBoolean)) 
			{
				m_SHIPMENT = AdHocShipment.Deserialize(info, serializationContext); 
			}
		}

		/// <summary>
		/// Serialized method 
		/// </summary>
		public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context) 
		{
			// Wraps the whole graph in a length-prefixed frame under "data", the layout the
			// SerializationInfo constructor reads back.
			MemoryStream msstream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(msstream, new System.Text.UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();


			info.AddValue("data", msstream.ToArray(), typeof(byte[]));
		}

		/// <summary>
		/// Serialize the object compactly.
		/// </summary>
		public void Serialize(BinaryWriter info) 
		{
			MemoryStream msstream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(msstream, new System.Text.UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			// Write(byte[]) adds no prefix of its own. The bytes already begin with the frame
			// length written by the two-argument Serialize, which Deserialize(BinaryReader)
			// expects.
			info.Write( msstream.ToArray() );
		}

		/// <summary>
		/// Serialize this object graph.
		/// </summary>
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext) 
		{
			// check for existing object
			uint? objectId = serializationContext.GetObjectId(this);
			// For an object already in the context, the output is [int frameLength][uint id]. The
			// first time it is met, the output is [int frameLength][uint id][int
			// dataLength][data][bool shipmentIsNull][shipment frame].
			MemoryStream msstream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(msstream, new System.Text.UTF8Encoding(false, true));
			if (objectId.HasValue)
			{
				// write just the key
				writer.Write(objectId.Value);
				writer.Flush();
				byte[] a = msstream.ToArray();
				info.Write(a.Length);
				info.Write(a, 0, a.Length);
			}
			else
			{
				// Example: with ObjectIndex at 0, this object is registered as 0, 0 is written and
				// the index becomes 1, so a new shipment then gets id 1. Registering before the
				// shipment is serialized lets any reference back to this object write only its id.
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				// write out the object data with the new key
				writer.Write(serializationContext.ObjectIndex++);
			
				MemoryStream msstreamData = new MemoryStream();
				BinaryWriter infoData = new BinaryWriter(msstreamData, new System.Text.UTF8Encoding(false, true));

				infoData.Write(Version);
				infoData.Write(m_BUSINESS_UNIT_ID);
				infoData.Write(m_BUSINESS_UNIT_IDIsNull);
				infoData.Write(m_TRIP_INSTANCE_ID);
				infoData.Write(m_TRIP_INSTANCE_IDIsNull);
				infoData.Write(m_STOP_DETAIL_INSTANCE_ID);
				infoData.Write(m_STOP_DETAIL_INSTANCE_IDIsNull);
				infoData.Write(m_LOADED_DATETIME.Ticks);
				// BinaryWriter.Write(string) throws on null, so a null flag comes first and the
				// string is written only when present.
				infoData.Write((m_HANDHELD_EQUIPMENT_ID == null));
				if (m_HANDHELD_EQUIPMENT_ID != null)
				{
					infoData.Write(m_HANDHELD_EQUIPMENT_ID);
				}
				infoData.Write(m_HANDHELD_EQUIPMENT_IDIsNull);
				infoData.Write((m_AUTHOR == null));
				if (m_AUTHOR != null)
				{
					infoData.Write(m_AUTHOR);
				}
				infoData.Write(m_AUTHORIsNull);
	
				infoData.Flush();	
				byte[] dataValue = msstreamData.ToArray();
				int length = dataValue.Length;
				// The length prefix lets DeserializeValues take the whole data block as one slice.
				writer.Write(length);
				writer.Write(dataValue, 0, dataValue.Length);
				writer.Write((m_SHIPMENT == null));
				if (m_SHIPMENT != null)
				{
					m_SHIPMENT.Serialize(writer, serializationContext);
				}
				writer.Flush();
				byte[] tempBuffer = msstream.ToArray();
				// The frame is buffered in memory so its total length can be written ahead of it.
				info.Write(tempBuffer.Length);
				info.Write(tempBuffer, 0, tempBuffer.Length);

			}

		}

		/// <summary>
		/// Implements the ToString method to provide a formatted output of all 
		/// data members, plus any aggregated and associated classes recursively
		/// </summary>
		public override String ToString()
		{
			// Prints raw field values, so unset ints show as Int32.MinValue. The IsNull flags are
			// not printed.
			string debugString = base.ToString() + "\n";
			debugString = debugString + "version = " + Version + "\n";
			debugString = debugString + "m_BUSINESS_UNIT_ID = " + m_BUSINESS_UNIT_ID + "\n";
			debugString = debugString + "m_TRIP_INSTANCE_ID = " + m_TRIP_INSTANCE_ID + "\n";
			debugString = debugString + "m_STOP_DETAIL_INSTANCE_ID = " + m_STOP_DETAIL_INSTANCE_ID + "\n";
			debugString = debugString + "m_LOADED_DATETIME = " + m_LOADED_DATETIME + "\n";
			debugString = debugString + "m_HANDHELD_EQUIPMENT_ID = " + m_HANDHELD_EQUIPMENT_ID + "\n";
			debugString = debugString + "m_AUTHOR = " + m_AUTHOR + "\n";
			if (m_SHIPMENT != null)
				debugString = debugString + m_SHIPMENT.ToString();
			return debugString;
		}

		/// <summary>
		/// Cascade call the validation on all contained objects
		/// </summary>
		public override void Validate()
		{
			// Only the shipment is validated; this object's own fields get no checks here.
			if (m_SHIPMENT != null) m_SHIPMENT.Validate();
		}

	}
}
