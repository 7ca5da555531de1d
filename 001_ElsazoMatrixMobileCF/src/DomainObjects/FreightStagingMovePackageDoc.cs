using System;
using System.Data;
using System.IO;
using System.Text;

using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	/// <summary>
	/// Domain object for class FreightStagingMovePackageDoc.
	/// </summary>
	[Serializable()]
	public class FreightStagingMovePackageDoc : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable
	{
		/// <summary>
		/// Int32.MinValue in this field stands for "not set"; every constructor and
		/// DeserializeValues reset it to that before reading.
		/// </summary>
		int m_FREIGHT_STAGING_DELIVERY_ID;
		string m_HANDHELD_EQUIPMENT_ID;
		/// <summary>
		/// This flag is kept separately from the string. The setter of HANDHELD_EQUIPMENT_ID keeps
		/// the two in step, but HANDHELD_EQUIPMENT_IDIsNull can be set on its own, so they can
		/// disagree.
		/// </summary>
		bool m_HANDHELD_EQUIPMENT_IDIsNull;
		string m_AUTHOR;
		bool m_AUTHORIsNull;
		string m_CHILD_PACKAGE_LABEL;
		string m_PARENT_PACKAGE_LABEL;

		#region Initialize properites
		public FreightStagingMovePackageDoc()
		{
			m_FREIGHT_STAGING_DELIVERY_ID = Int32.MinValue;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_HANDHELD_EQUIPMENT_IDIsNull = true;
			m_AUTHOR = null;
			m_AUTHORIsNull = true;
			m_CHILD_PACKAGE_LABEL = null;
			m_PARENT_PACKAGE_LABEL = null;
		}
		#endregion
		#region De-serializer
		/// <summary>
		/// Payload layout: Int32 length, then that many bytes holding a UInt32 reference index
		/// followed by the length-prefixed value block.
		/// </summary>
		public FreightStagingMovePackageDoc(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			m_FREIGHT_STAGING_DELIVERY_ID = Int32.MinValue;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_HANDHELD_EQUIPMENT_IDIsNull = true;
			m_AUTHOR = null;
			m_AUTHORIsNull = true;
			m_CHILD_PACKAGE_LABEL = null;
			m_PARENT_PACKAGE_LABEL = null;

			// get the data from the serialization information
			byte[] data = (byte[]) info.GetValue("data",typeof(byte[]));

			// and create a new memory stream and binary reader for this
			MemoryStream ms = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(ms, new System.Text.UTF8Encoding (false, true));

			// the object is going to be a given length, so read that
			int objectLength = reader.ReadInt32();
			// read an object of the length into a new memory stream
			ms = new MemoryStream(reader.ReadBytes(objectLength));

			// create a new binary reader and read the reference index for the object
			reader = new BinaryReader(ms, new System.Text.UTF8Encoding (false, true));
			uint objectReferenceIndex = reader.ReadUInt32();

			// create a de-serialization context and call the deserializevalues method.
			DomainObjectSerializationContext SerializationContext = new DomainObjectSerializationContext();
			// The object is registered under its index before its values are read, so any
			// reference back to it inside the stream resolves to this instance.
			SerializationContext.AddObject(objectReferenceIndex, this);
			this.DeserializeValues(reader, SerializationContext);
		}
		#endregion
		#region class properties

		/// <summary>
		/// Property for System.FREIGHT_STAGING_DELIVERY_ID.
		/// </summary>
		public int FREIGHT_STAGING_DELIVERY_ID
		{
			get
			{
				return m_FREIGHT_STAGING_DELIVERY_ID;
			}
			set
			{
				m_FREIGHT_STAGING_DELIVERY_ID = value;
			}
		}
		/// <summary>
		/// Property for FreightStagingDelivery.HANDHELD_EQUIPMENT_ID.
		/// </summary>
		public string HANDHELD_EQUIPMENT_ID
		{
			get
			{
				return m_HANDHELD_EQUIPMENT_ID;
			}
			// The setter updates the IsNull flag as well; assigning the field directly would not.
			set
			{
				m_HANDHELD_EQUIPMENT_ID = value;
				if (value == null)
				{
					m_HANDHELD_EQUIPMENT_IDIsNull = true;
				}
				else
				{
					m_HANDHELD_EQUIPMENT_IDIsNull = false;
				}
			}
		}
		/// <summary>
		/// Property for FreightStagingDelivery.HANDHELD_EQUIPMENT_ID Null Property
		/// </summary>
		/// <remarks>This property is used to manually set- or determine if a value of FreightStagingDelivery.HANDHELD_EQUIPMENT_ID is a Null value.</remarks>
		public bool HANDHELD_EQUIPMENT_IDIsNull
		{
			get
			{
				return m_HANDHELD_EQUIPMENT_IDIsNull;
			}
			// Setting this does not clear HANDHELD_EQUIPMENT_ID; both values are serialized as
			// they stand.
			set
			{
				m_HANDHELD_EQUIPMENT_IDIsNull = value;
			}
		}
		/// <summary>
		/// Property for FreightStagingDelivery.AUTHOR.
		/// </summary>
		public string AUTHOR
		{
			get
			{
				return m_AUTHOR;
			}
			// The setter updates the IsNull flag as well; assigning the field directly would not.
			set
			{
				m_AUTHOR = value;
				if (value == null)
				{
					m_AUTHORIsNull = true;
				}
				else
				{
					m_AUTHORIsNull = false;
				}
			}
		}
		/// <summary>
		/// Property for FreightStagingDelivery.AUTHOR Null Property
		/// </summary>
		/// <remarks>This property is used to manually set- or determine if a value of FreightStagingDelivery.AUTHOR is a Null value.</remarks>
		public bool AUTHORIsNull
		{
			get
			{
				return m_AUTHORIsNull;
			}
			// Setting this does not clear AUTHOR; both values are serialized as they stand.
			set
			{
				m_AUTHORIsNull = value;
			}
		}
		/// <summary>
		/// Property for FreightStagingMovePackage.CHILD_PACKAGE_LABEL.
		/// </summary>
		public string CHILD_PACKAGE_LABEL
		{
			get
			{
				return m_CHILD_PACKAGE_LABEL;
			}
			// The child label has no IsNull companion; only its null flag in the stream records
			// null.
			set
			{
				m_CHILD_PACKAGE_LABEL = value;
			}
		}
		/// <summary>
		/// Property for FreightStagingMovePackage.PARENT_PACKAGE_LABEL.
		/// </summary>
		public string PARENT_PACKAGE_LABEL
		{
			get
			{
				return m_PARENT_PACKAGE_LABEL;
			}
			set
			{
				m_PARENT_PACKAGE_LABEL = value;
			}
		}

		#endregion
		#region class properties overrrides
		public override string TypeName
		{
			get { return "FreightStagingMovePackageDoc"; }
		}

		public override string Version
		{
			get { return "1.0.0.0"; }
		}
		#endregion
		#region Manual Serialization support methods
		/// <summary>
		/// Fills this existing instance from the stream using a fresh context, so reference indexes
		/// from earlier reads are not shared.
		/// </summary>
		public void Deserialize(BinaryReader info)
		{

			// the object is going to be a given length, so read that
			int objectLength = info.ReadInt32();
			// read an object of the length into a new memory stream
			MemoryStream ms = new MemoryStream(info.ReadBytes(objectLength));

			// create a new binary reader and read the reference index for the object
			BinaryReader reader = new BinaryReader(ms, new System.Text.UTF8Encoding (false, true));
			uint objectReferenceIndex = reader.ReadUInt32();

			// create a de-serialization context and call the deserializevalues method.
			DomainObjectSerializationContext SerializationContext = new DomainObjectSerializationContext();
			SerializationContext.AddObject(objectReferenceIndex, this);
			this.DeserializeValues(reader, SerializationContext);


		}
		/// <summary>
		/// Returns the instance already registered under the read index when there is one;
		/// otherwise it builds and registers a new one.
		/// </summary>
		public static FreightStagingMovePackageDoc Deserialize(BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			// the object is going to be a given length, so read that
			int objectLength = info.ReadInt32();
			// read an object of the length into a new memory stream
			MemoryStream ms = new MemoryStream(info.ReadBytes(objectLength));

			// create a new binary reader and read the reference index for the object
			info = new BinaryReader(ms, new System.Text.UTF8Encoding (false, true));
			uint objectReferenceIndex = info.ReadUInt32();

			// check if this object has already been de-serialized.
			object result = serializationContext.GetObjectById(objectReferenceIndex);
			if ( result != null )
			{
				return (FreightStagingMovePackageDoc) result;
			}

			// if we get here then the object has not been found to exist in the
			// serialization contex, so need to create a new one.

			FreightStagingMovePackageDoc objToReturn = new FreightStagingMovePackageDoc();

			// add this to the index
			serializationContext.AddObject(objectReferenceIndex, objToReturn);

			// deserialize it
			objToReturn.DeserializeValues(info, serializationContext);

			return objToReturn;
		}
		/// <summary>
		/// Field order must match Serialize exactly. For each of the equipment id and author, a
		/// null flag comes first, then the string if present, then the stored IsNull flag. The two
		/// labels have only a null flag and an optional string.
		/// </summary>
		public virtual void DeserializeValues(BinaryReader reader, DomainObjectSerializationContext serializationContext)
		{
			m_FREIGHT_STAGING_DELIVERY_ID = Int32.MinValue;
			m_HANDHELD_EQUIPMENT_ID = null;
			m_HANDHELD_EQUIPMENT_IDIsNull = true;
			m_AUTHOR = null;
			m_AUTHORIsNull = true;
			m_CHILD_PACKAGE_LABEL = null;
			m_PARENT_PACKAGE_LABEL = null;

			// the object is going to be a given length, so read that
			int objectLength = reader.ReadInt32();
			// read an object of the length into a new memory stream
			MemoryStream ms = new MemoryStream(reader.ReadBytes(objectLength));

			// create a new binary reader
			reader = new BinaryReader(ms, new System.Text.UTF8Encoding (false, true));
			// The version string is read to step past it; nothing is checked against it.
			string TheVersion = reader.ReadString();

			bool nullflag = false;

			m_FREIGHT_STAGING_DELIVERY_ID = reader.ReadInt32();
			nullflag = reader.ReadBoolean(); // Read Null value indicator
			m_HANDHELD_EQUIPMENT_ID = nullflag ? null : reader.ReadString();
			// The stored IsNull flag is restored from the stream, not worked out from the string,
			// so a flag that disagreed with the string before writing still disagrees after
			// reading.
			m_HANDHELD_EQUIPMENT_IDIsNull = reader.ReadBoolean();
			nullflag = reader.ReadBoolean(); // Read Null value indicator
			m_AUTHOR = nullflag ? null : reader.ReadString();
			m_AUTHORIsNull = reader.ReadBoolean();
			nullflag = reader.ReadBoolean(); // Read Null value indicator
			m_CHILD_PACKAGE_LABEL = nullflag ? null : reader.ReadString();
			nullflag = reader.ReadBoolean(); // Read Null value indicator
			m_PARENT_PACKAGE_LABEL = nullflag ? null : reader.ReadString();

		}
		#endregion

		#region Serialization methods

		#region MS Serialization support methdos
		/// <summary>
		/// Method called by the Serialization framework to get the object data for this instance.
		/// </summary>
		/// <param name="info">The SerializationInfo instance to populate with data = null.</param>
		/// <param name="context">The place holder for the destination of this serialized stream = null.</param>
		public void GetObjectData(PELVAVIO.Common.CompactFramework.SerializationInfo info, PELVAVIO.Common.CompactFramework.StreamingContext context)
		{
			// create a new memory stream
			MemoryStream ms = new MemoryStream();
			//declare a new binary writer - as this over-ride has the possibility to cross
			//platforms, we pass it UTF-8
			BinaryWriter writer = new BinaryWriter(ms, new System.Text.UTF8Encoding (false, true));

			// and serialize this object to the memory stream
			this.Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();

			// and add the memory stream to the serialization information
			info.AddValue ("data", ms.ToArray(), typeof (byte[]) );
		}

		#endregion
		#region manual Serialization support methods

		/// <summary>
		/// Method overload to call Serialize with the streaming context default = no cross object references are being called.
		/// </summary>
		/// <param name="info">The BinaryWriter instance to populate with data = null.</param>
		public void Serialize(BinaryWriter info)
		{
			// create a new memory stream
			MemoryStream ms = new MemoryStream();
			//declare a new binary writer - as this over-ride has the possibility to cross
			//platforms, we pass it UTF-8
			BinaryWriter writer = new BinaryWriter(ms, new System.Text.UTF8Encoding (false, true));

			// and serialize this object to the memory stream
			this.Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();

			// and serialize this object to the serialization information writer
			info.Write (ms.ToArray());
		}

		/// <summary>
		/// Method called manually to populate a BinaryWriter with the data needed to serialize the FreightStagingMovePackageDoc.
		/// </summary>
		/// <param name="info">The BinaryWriter instance to populate with data = null.</param>
		/// <param name="serializationContext">The context that tracks objects already serialized.</param>
		public void Serialize(BinaryWriter info, DomainObjectSerializationContext serializationContext)
		{
			// create a new memory stream to hold the values

			uint? objectReferenceId = serializationContext.GetObjectId(this);

			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms, new System.Text.UTF8Encoding (false, true));

			// if the object is being referenced
			if ( objectReferenceId.HasValue)
			{
				// Reference-only record: the reader must find this index already in its context.
				writer.Write(objectReferenceId.Value);

				// serialize the stream
				writer.Flush();
				byte[] array = ms.ToArray();
				info.Write(array.Length);
				info.Write(array, 0, array.Length);
			}
			else
			{
				// add this to the object index
				serializationContext.AddObject(serializationContext.ObjectIndex, this);

				// write the object reference number
				writer.Write(serializationContext.ObjectIndex++);

				// write the object values into a new stream
				MemoryStream tempMs = new MemoryStream();
				BinaryWriter tempWriter = new BinaryWriter(tempMs, new System.Text.UTF8Encoding (false, true));


				tempWriter.Write(Version);
				tempWriter.Write(m_FREIGHT_STAGING_DELIVERY_ID);
				// Two booleans surround the equipment id: this one says whether a string follows,
				// and the one after it is the stored IsNull property. The reader expects both, in
				// this order.
				tempWriter.Write( m_HANDHELD_EQUIPMENT_ID == null );
				if ( m_HANDHELD_EQUIPMENT_ID != null)
				{
					tempWriter.Write( m_HANDHELD_EQUIPMENT_ID );
				}

				tempWriter.Write(m_HANDHELD_EQUIPMENT_IDIsNull);
				tempWriter.Write( m_AUTHOR == null );
				if ( m_AUTHOR != null)
				{
					tempWriter.Write( m_AUTHOR );
				}

				tempWriter.Write(m_AUTHORIsNull);
				tempWriter.Write( m_CHILD_PACKAGE_LABEL == null );
				if ( m_CHILD_PACKAGE_LABEL != null)
				{
					tempWriter.Write( m_CHILD_PACKAGE_LABEL );
				}

				tempWriter.Write( m_PARENT_PACKAGE_LABEL == null );
				if ( m_PARENT_PACKAGE_LABEL != null)
				{
					tempWriter.Write( m_PARENT_PACKAGE_LABEL );
				}


				tempWriter.Flush();

				byte[] tempArray = tempMs.ToArray();
				int length = tempArray.Length;


				writer.Write(length);
				writer.Write(tempArray, 0, tempArray.Length);


				// serialize the stream
				writer.Flush();

				// write the results to the serialization information.
				byte[] array = ms.ToArray();
				info.Write(array.Length);
				info.Write(array, 0, array.Length);

			}
		}
		#endregion
		#endregion

		/// <summary>
		/// The text leaves out the IsNull flags, so it can look consistent while the flags say
		/// otherwise.
		/// </summary>
		public override String ToString()
		{
			string s = "";
			s = base.ToString() + "\n";
			s = s + "version = " + Version + "\n";
			s = s + "m_FREIGHT_STAGING_DELIVERY_ID = " + m_FREIGHT_STAGING_DELIVERY_ID + "\n";
			s = s + "m_HANDHELD_EQUIPMENT_ID = " + m_HANDHELD_EQUIPMENT_ID + "\n";
			s = s + "m_AUTHOR = " + m_AUTHOR + "\n";
			s = s + "m_CHILD_PACKAGE_LABEL = " + m_CHILD_PACKAGE_LABEL + "\n";
			s = s + "m_PARENT_PACKAGE_LABEL = " + m_PARENT_PACKAGE_LABEL + "\n";
			return s;
		}

		public override void Validate()
		{

		}
	}
}
