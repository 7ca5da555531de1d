/*
 * Holds a shipment receipt document's header fields and its receipt array, and moves them to and
 * from a nested, length-prefixed binary format. Serialize writes an object frame made of an index,
 * a version block of scalar fields, the receipt count and each receipt. The Deserialize overloads
 * and the SerializationInfo constructor unwrap that frame and hand the rest to DeserializeValues.
 * One DomainObjectSerializationContext, shared across a pass, maps objects to indexes, so a doc
 * written again in the same pass appears only as its index and reads back as the same instance.
 * GetObjectData and the ISerializable constructor carry the same bytes under the key "data".
 */
namespace Elsazo.MatrixMobile.CF.DomainObjects {
    using System;
    using System.Collections.Generic;
    using PELVAVIO.Common.CompactFramework;

    [Serializable()]
    public class ShipmentReceiptDoc : DomainObject, System.Runtime.Serialization.ISerializable, IBinarySerializable  {

		private String m_HANDHELD_EQUIPMENT_ID;
		/// <summary>
		/// Kept apart from the string itself. The property setter keeps it in step with null, but
		/// the public flag setter can change it independently, and both values are serialized.
		/// </summary>
		private Boolean m_HANDHELD_EQUIPMENT_IDIsNull;
		/// <summary>
		/// Has no nullness flag; on the wire its nullness is only the boolean written before it.
		/// </summary>
		private String m_AUTHOR;
		private String m_COMMENTS;
		private Boolean m_COMMENTSIsNull;
		private Int32 m_SOURCE_TYPE_ID;
		/// <summary>
		/// Int32.MinValue is just the unset placeholder; whether the id counts as absent is carried
		/// by this flag alone.
		/// </summary>
		private Boolean m_SOURCE_TYPE_IDIsNull;
		private ShipmentReceipt[] m_SHIPMENT_RECEIPTS;
	
        /// <summary>
        /// Every field starts unset: strings null with their flags true, the id at Int32.MinValue
        /// flagged null, and no receipt array.
        /// </summary>
        public ShipmentReceiptDoc()
        {
			this.m_HANDHELD_EQUIPMENT_ID = null;
			this.m_HANDHELD_EQUIPMENT_IDIsNull = true;
			this.m_AUTHOR = null;
			this.m_COMMENTS = null;
			this.m_COMMENTSIsNull = true;
			this.m_SOURCE_TYPE_ID = System.Int32.MinValue;
			this.m_SOURCE_TYPE_IDIsNull = true;
			this.m_SHIPMENT_RECEIPTS = null;
        }

        /// <summary>
        /// Rebuilds from the "data" bytes made by GetObjectData, which are an outer length and then
        /// an object frame starting with the index. A fresh context is used, and this instance is
        /// registered under that index before its values are read.
        /// </summary>
        public ShipmentReceiptDoc(SerializationInfo info, StreamingContext context) {
			this.m_HANDHELD_EQUIPMENT_ID = null;
			this.m_HANDHELD_EQUIPMENT_IDIsNull = true;
			this.m_AUTHOR = null;
			this.m_COMMENTS = null;
			this.m_COMMENTSIsNull = true;
			this.m_SOURCE_TYPE_ID = System.Int32.MinValue;
			this.m_SOURCE_TYPE_IDIsNull = true;
			this.m_SHIPMENT_RECEIPTS = null;
			byte[] serializedData = (byte[])info.GetValue("data", typeof(byte[]));
		    System.IO.MemoryStream ms = new System.IO.MemoryStream(serializedData);
		    System.IO.BinaryReader reader = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
		    int versionSize = reader.ReadInt32();
		    ms = new System.IO.MemoryStream(ReadBlock(reader, versionSize));
		    reader = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
			uint index = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(index, this);
		    DeserializeValues(reader, serializationContext);
		}

		#region Public Properties

		public String HANDHELD_EQUIPMENT_ID { 
			get { 
				return this.m_HANDHELD_EQUIPMENT_ID; 
			} 
			set {
				this.m_HANDHELD_EQUIPMENT_ID = value; 
				if (value == null) 
				{ 
					this.m_HANDHELD_EQUIPMENT_IDIsNull = true; 
				} else { 
					this.m_HANDHELD_EQUIPMENT_IDIsNull = false; 
				}
			}
		}
		public bool HANDHELD_EQUIPMENT_IDIsNull { 
			get { 
				return this.m_HANDHELD_EQUIPMENT_IDIsNull; 
			} 
			set { 
				this.m_HANDHELD_EQUIPMENT_IDIsNull = value; 
			}
		}
		public String AUTHOR { 
			get { 
				return this.m_AUTHOR; 
			} 
			set {
				this.m_AUTHOR = value; 
			}
		}
		public String COMMENTS { 
			get { 
				return this.m_COMMENTS; 
			} 
			set {
				this.m_COMMENTS = value; 
				if (value == null) 
				{ 
					this.m_COMMENTSIsNull = true; 
				} else { 
					this.m_COMMENTSIsNull = false; 
				}
			}
		}
		public bool COMMENTSIsNull { 
			get { 
				return this.m_COMMENTSIsNull; 
			} 
			set { 
				this.m_COMMENTSIsNull = value; 
			}
		}
		public int SOURCE_TYPE_ID { 
			get { 
				return this.m_SOURCE_TYPE_ID; 
			} 
			// Any value, Int32.MinValue included, marks the id as present.
			set {
				this.m_SOURCE_TYPE_ID = value; 
				this.m_SOURCE_TYPE_IDIsNull = false;
			}
		}
		public bool SOURCE_TYPE_IDIsNull { 
			get { 
				return this.m_SOURCE_TYPE_IDIsNull; 
			} 
			set { 
				this.m_SOURCE_TYPE_IDIsNull = value; 
			}
		}
		public ShipmentReceipt[] SHIPMENT_RECEIPTS { 
			get { 
				return this.m_SHIPMENT_RECEIPTS; 
			} 
			set {
				this.m_SHIPMENT_RECEIPTS = value; 
			}
		} 

		#endregion Public Properties

		public override System.String TypeName {
            get { return "ShipmentReceiptDoc"; }
        }
        public override System.String Version {
            get { return "2.0.0.0"; }
        }

        /// <summary>
        /// Reads one frame written by Serialize(BinaryWriter) into this existing instance. Unlike
        /// the static overload it never checks the index first, so the frame must carry full values
        /// rather than an index-only reference.
        /// </summary>
        public void Deserialize(System.IO.BinaryReader info) 
        {
            int versionSize = info.ReadInt32();
            System.IO.MemoryStream ms = new System.IO.MemoryStream(ReadBlock(info, versionSize));
            System.IO.BinaryReader reader = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
            uint index = reader.ReadUInt32();
            DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
            serializationContext.AddObject(index, this);
            DeserializeValues(reader, serializationContext);
        }

		/// <summary>
		/// If the context already holds an object for the frame's index, that instance is returned
		/// and the rest of the block is ignored. Otherwise a new doc is registered before its
		/// values are read, so later frames with the same index resolve to it.
		/// </summary>
		public static ShipmentReceiptDoc Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext) 
        {
            int versionSize = info.ReadInt32();
			System.IO.MemoryStream ms = new System.IO.MemoryStream(ReadBlock(info, versionSize));
            info = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
            uint index = info.ReadUInt32();
            object o = serializationContext.GetObjectById(index);
            if (o != null) {
                return (ShipmentReceiptDoc)o;
            } else {
                ShipmentReceiptDoc retObj = new ShipmentReceiptDoc();
                serializationContext.AddObject(index, retObj);
				retObj.DeserializeValues(info, serializationContext);
		        return retObj;
			}
		}

		/// <summary>
		/// Expects the reader just past the index. Next come a length-prefixed version block
		/// (version string, strings each behind an is-null boolean, then the flags and the id),
		/// then the receipt count and receipts in the outer reader. Fields are reset first, so a
		/// read that throws partway leaves the untouched ones at their defaults.
		/// </summary>
		public virtual void DeserializeValues(System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext) 
		{
			this.m_HANDHELD_EQUIPMENT_ID = null;
			this.m_HANDHELD_EQUIPMENT_IDIsNull = true;
			this.m_AUTHOR = null;
			this.m_COMMENTS = null;
			this.m_COMMENTSIsNull = true;
			this.m_SOURCE_TYPE_ID = System.Int32.MinValue;
			this.m_SOURCE_TYPE_IDIsNull = true;
			this.m_SHIPMENT_RECEIPTS = null;
			int versionSize = reader.ReadInt32();
			System.IO.MemoryStream ms = new System.IO.MemoryStream(ReadBlock(reader, versionSize));
			System.IO.BinaryReader versionReader = new System.IO.BinaryReader(ms, new System.Text.UTF8Encoding(false, true));
			// Consumed so the reader reaches the fields that follow the version string.
			string version = versionReader.ReadString();
			Boolean isNull;
			
            isNull = versionReader.ReadBoolean();
			this.m_HANDHELD_EQUIPMENT_ID = isNull ? null : versionReader.ReadString();
			this.m_HANDHELD_EQUIPMENT_IDIsNull = versionReader.ReadBoolean();
			
            isNull = versionReader.ReadBoolean();
			this.m_AUTHOR = isNull ? null : versionReader.ReadString();
			
            isNull = versionReader.ReadBoolean();
			this.m_COMMENTS = isNull ? null : versionReader.ReadString();
			this.m_COMMENTSIsNull = versionReader.ReadBoolean();
			this.m_SOURCE_TYPE_ID = versionReader.ReadInt32();
			this.m_SOURCE_TYPE_IDIsNull = versionReader.ReadBoolean();
			this.m_SHIPMENT_RECEIPTS = null; 
			// Read from the outer reader rather than the version block, matching where Serialize
			// writes it. -1 leaves the array null, while 0 gives an empty array.
			int arraySize = reader.ReadInt32();
			if (arraySize >= 0) {
				List<ShipmentReceipt> receipts = new List<ShipmentReceipt>();
				for (int i = 0; i < arraySize; i++) {
					receipts.Add(ShipmentReceipt.Deserialize(reader, serializationContext)); 
				}
				this.m_SHIPMENT_RECEIPTS = receipts.ToArray();
			}
		}

		/// <summary>
		/// On a seekable stream a size past the end is clamped to what is left: size 40 with 12
		/// bytes remaining requests 12. A size of zero or less skips the clamp and goes straight to
		/// ReadBytes.
		/// </summary>
		private static byte[] ReadBlock(System.IO.BinaryReader reader, int size)
		{
			System.IO.Stream stream = reader.BaseStream;
			if (size > 0 && stream.CanSeek) {
				long remaining = stream.Length - stream.Position;
				if (remaining < size) {
					size = remaining > 0 ? (int)remaining : 0;
				}
			}
			return reader.ReadBytes(size);
		}

        /// <summary>
        /// Serializes with a fresh context and stores the whole length-prefixed frame as a byte
        /// array under "data", the key the ISerializable constructor reads.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context) 
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
            Serialize(writer, new DomainObjectSerializationContext());
            writer.Flush();
            info.AddValue("data", ms.ToArray(), typeof(byte[]));
        }

        /// <summary>
        /// The nested call already writes its own length prefix, so the bytes copied here match
        /// what Deserialize(BinaryReader) reads back.
        /// </summary>
        public void Serialize(System.IO.BinaryWriter info) 
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
            Serialize(writer, new DomainObjectSerializationContext());
            writer.Flush();
            info.Write(ms.ToArray());
        }

        /// <summary>
        /// Each object is built in its own buffer, then copied to info behind its byte length so a
        /// reader can take it as one block. A doc already in the context gives a 4-byte body:
        /// length 4 followed by the uint index.
        /// </summary>
        public void Serialize(System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext) 
        {
            uint? serializedIndex = serializationContext.GetObjectId(this);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(ms, new System.Text.UTF8Encoding(false, true));
            if (serializedIndex != null) {
                writer.Write((uint)serializedIndex);
                writer.Flush();
                byte[] serializedData = ms.ToArray();
                info.Write(serializedData.Length);
                info.Write(serializedData, 0, serializedData.Length);
            } else {
                // Registering before the receipts are written means any later Serialize of this
                // doc in the same context writes only its index. If ObjectIndex is 5, the doc is
                // stored and written as 5 and the counter becomes 6.
                serializationContext.AddObject(serializationContext.ObjectIndex, this);
                writer.Write(serializationContext.ObjectIndex++);
                System.IO.MemoryStream versionMs = new System.IO.MemoryStream();
                System.IO.BinaryWriter versionWriter = new System.IO.BinaryWriter(versionMs, new System.Text.UTF8Encoding(false, true));
                versionWriter.Write(Version);

				// Each string is preceded by a boolean that is true when it is null, and the
				// string follows only when present. DeserializeValues reads the values in this
				// same order.
				versionWriter.Write(this.m_HANDHELD_EQUIPMENT_ID == null);
				if (this.m_HANDHELD_EQUIPMENT_ID != null) { 
					versionWriter.Write(this.m_HANDHELD_EQUIPMENT_ID);
				}
				versionWriter.Write(this.m_HANDHELD_EQUIPMENT_IDIsNull);
				versionWriter.Write(this.m_AUTHOR == null);
				if (this.m_AUTHOR != null) { 
					versionWriter.Write(this.m_AUTHOR);
				}
				versionWriter.Write(this.m_COMMENTS == null);
				if (this.m_COMMENTS != null) { 
					versionWriter.Write(this.m_COMMENTS);
				}
				versionWriter.Write(this.m_COMMENTSIsNull);
				versionWriter.Write(this.m_SOURCE_TYPE_ID);
				versionWriter.Write(this.m_SOURCE_TYPE_IDIsNull);

                versionWriter.Flush();
                byte[] versionData = versionMs.ToArray();
                int versionSize = versionData.Length;
                // The length prefix lets the reader cut the version block into its own stream.
                writer.Write((int)versionSize);
                writer.Write(versionData, 0, versionData.Length);
				if (this.m_SHIPMENT_RECEIPTS != null) {
					writer.Write(this.SHIPMENT_RECEIPTS.Length);
					for (int i = 0; i < this.m_SHIPMENT_RECEIPTS.Length; i++) {
						this.m_SHIPMENT_RECEIPTS[i].Serialize(writer, serializationContext); 
					}
				} else {
					// Marks a null array, kept distinct from a count of 0 for an empty one.
					writer.Write((int)-1);
				}

                writer.Flush();
                byte[] objectData = ms.ToArray();
                info.Write(objectData.Length);
                info.Write(objectData, 0, objectData.Length);
            }
        }

        /// <summary>
        /// Null strings show as empty text and the IsNull flags are left out. Each receipt's own
        /// ToString is appended in array order.
        /// </summary>
        public override System.String ToString() {
            System.String retStr = base.ToString() + "\n";
            retStr += "version = " + Version + "\n";
			retStr += "m_HANDHELD_EQUIPMENT_ID = " + this.m_HANDHELD_EQUIPMENT_ID + "\n";
			retStr += "m_AUTHOR = " + this.m_AUTHOR + "\n";
			retStr += "m_COMMENTS = " + this.m_COMMENTS + "\n";
			retStr += "m_SOURCE_TYPE_ID = " + this.m_SOURCE_TYPE_ID + "\n";
			if (this.m_SHIPMENT_RECEIPTS != null) 
				foreach (ShipmentReceipt m_SHIPMENT_RECEIPTS in this.m_SHIPMENT_RECEIPTS) 
					retStr += m_SHIPMENT_RECEIPTS.ToString();
            return retStr;
        }

		/// <summary>
		/// Only the receipts are checked, each in array order; a null array leaves nothing to
		/// check.
		/// </summary>
		public override void Validate() {
			if (this.m_SHIPMENT_RECEIPTS != null) 
				foreach (ShipmentReceipt m_SHIPMENT_RECEIPTS in this.m_SHIPMENT_RECEIPTS) 
					m_SHIPMENT_RECEIPTS.Validate();
		}
	}
}
