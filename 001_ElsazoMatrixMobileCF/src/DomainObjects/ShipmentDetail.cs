/*
 * Holds one shipment line item and converts it to and from a nested, length-prefixed binary form,
 * for both the runtime ISerializable path and the IBinarySerializable path. Each serialized object
 * is a block that starts with a uint object id. The first time an object is written, the id is
 * followed by a length-prefixed value block (the version string, then the fields in a fixed
 * order), then the reference count and the references; a repeat of an object writes only its id. A
 * DomainObjectSerializationContext, shared by this object and its references, maps ids to
 * instances so each instance is written once and rebuilt once. Serialize and DeserializeValues
 * must keep exactly the same field order.
 */
using System;
using System.Collections.Generic;
using PELVAVIO.Common.CompactFramework;
using System.IO;
using System.Text;
using System.Runtime.Serialization;
using SerializationInfo = PELVAVIO.Common.CompactFramework.SerializationInfo;
using StreamingContext = PELVAVIO.Common.CompactFramework.StreamingContext;

namespace Elsazo.MatrixMobile.CF.DomainObjects{
/// <summary> Summary description for ShipmentDetail.
/// </summary>
[Serializable()]
public class ShipmentDetail : DomainObject, System.Runtime.Serialization.ISerializable, PELVAVIO.Common.CompactFramework.IBinarySerializable{
		////////////////////////////////////////////////
		// private properties for ShipmentDetail
		////////////////////////////////////////////////
		private int m_EM_SHIPMENT_DETAIL_ID;
		/// <summary>
		/// Plain int with no null flag; unset means the int.MinValue sentinel set by the
		/// constructors.
		/// </summary>
		private int m_EM_SHIPMENT_ID;
		private int m_STOP_DETAIL_REQ_ID;
		/// <summary>
		/// Each IsNull flag pairs with the field above it, because an unset value type still holds
		/// a MinValue sentinel; callers must check the flag, not the value.
		/// </summary>
		private bool m_STOP_DETAIL_REQ_IDIsNull;
		/// <summary>
		/// No IsNull flag here; null is carried in the stream by a leading presence boolean
		/// instead.
		/// </summary>
		private string m_PART_NUMBER;
		private int m_QUANTITY;
		private int m_PIECES;
		private bool m_PIECESIsNull;
		private decimal m_WEIGHT;
		private bool m_WEIGHTIsNull;
		private decimal m_CUBE;
		private bool m_CUBEIsNull;
		private int m_FREIGHT_CLASS_TYPE_ID;
		private bool m_FREIGHT_CLASS_TYPE_IDIsNull;
		private string m_DOCK_CODE;
		/// <summary>
		/// Kept alongside the null string and written separately, so after deserialization it
		/// reflects the stored flag rather than being derived from m_DOCK_CODE.
		/// </summary>
		private bool m_DOCK_CODEIsNull;
		private string m_PART_DESCRIPTION;
		private DateTime m_SCANNED_DATETIME;
		private bool m_SCANNED_DATETIMEIsNull;
		private string m_MANUAL_ENTRY;
		private bool m_MANUAL_ENTRYIsNull;
		/// <summary>
		/// Null and empty differ on the wire: null is written as count -1, an empty array as count
		/// 0.
		/// </summary>
		private ShipmentDetailReference[] m_References;

		////////////////////////////////////////////////
		// Constructors for ShipmentDetail
		////////////////////////////////////////////////
  public ShipmentDetail():base(){
			// Every field starts at its MinValue sentinel or null with the IsNull flag set, so a
			// field that is never assigned reads as null.
			m_EM_SHIPMENT_DETAIL_ID= int.MinValue;
			m_EM_SHIPMENT_ID= int.MinValue;
			m_STOP_DETAIL_REQ_ID= int.MinValue;
			m_STOP_DETAIL_REQ_IDIsNull= true;
			m_PART_NUMBER= null;
			m_QUANTITY= int.MinValue;
			m_PIECES= int.MinValue;
			m_PIECESIsNull= true;
			m_WEIGHT= decimal.MinValue;
			m_WEIGHTIsNull= true;
			m_CUBE= decimal.MinValue;
			m_CUBEIsNull= true;
			m_FREIGHT_CLASS_TYPE_ID= int.MinValue;
			m_FREIGHT_CLASS_TYPE_IDIsNull= true;
			m_DOCK_CODE= null;
			m_DOCK_CODEIsNull= true;
			m_PART_DESCRIPTION= null;
			m_SCANNED_DATETIME= DateTime.MinValue;
			m_SCANNED_DATETIMEIsNull= true;
			m_MANUAL_ENTRY= null;
			m_MANUAL_ENTRYIsNull= true;
			m_References = null;
		}

/// <summary>This constructor allows the object to be deserialized
/// </summary>
		public ShipmentDetail(SerializationInfo info, StreamingContext context):base(){
			m_EM_SHIPMENT_DETAIL_ID= int.MinValue;
			m_EM_SHIPMENT_ID= int.MinValue;
			m_STOP_DETAIL_REQ_ID= int.MinValue;
			m_STOP_DETAIL_REQ_IDIsNull= true;
			m_PART_NUMBER= null;
			m_QUANTITY= int.MinValue;
			m_PIECES= int.MinValue;
			m_PIECESIsNull= true;
			m_WEIGHT= decimal.MinValue;
			m_WEIGHTIsNull= true;
			m_CUBE= decimal.MinValue;
			m_CUBEIsNull= true;
			m_FREIGHT_CLASS_TYPE_ID= int.MinValue;
			m_FREIGHT_CLASS_TYPE_IDIsNull= true;
			m_DOCK_CODE= null;
			m_DOCK_CODEIsNull= true;
			m_PART_DESCRIPTION= null;
			m_SCANNED_DATETIME= DateTime.MinValue;
			m_SCANNED_DATETIMEIsNull= true;
			m_MANUAL_ENTRY= null;
			m_MANUAL_ENTRYIsNull= true;
			m_References = null;
			// The "data" entry holds exactly what GetObjectData stores: an int length followed by
			// the object's block.
			byte[] data = (byte[])info.GetValue("data", typeof(byte[]));
			MemoryStream memStream = new MemoryStream(data);
			BinaryReader reader = new BinaryReader(memStream, new UTF8Encoding(false, true));
			int dataLength = reader.ReadInt32();
			// Only the declared length is read, so the reader for the values cannot run past this
			// object's bytes.
			memStream = new MemoryStream(ReadBlock(reader, dataLength));
			reader = new BinaryReader(memStream, new UTF8Encoding(false, true));
			uint rootObjectId = reader.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			// This instance is registered under its id before its values are read, so a reference
			// that points back to the root resolves to this instance instead of creating a new
			// one.
			serializationContext.AddObject(rootObjectId, this);
			DeserializeValues(reader, serializationContext);
		}
		public int EM_SHIPMENT_DETAIL_ID{
			get	{ return m_EM_SHIPMENT_DETAIL_ID; }
			set	{m_EM_SHIPMENT_DETAIL_ID = value; }
		}
		public int EM_SHIPMENT_ID{
			get	{ return m_EM_SHIPMENT_ID; }
			set	{m_EM_SHIPMENT_ID = value; }
		}
		public int STOP_DETAIL_REQ_ID{
			get	{ return m_STOP_DETAIL_REQ_ID; }
			// Assigning a value clears the null flag; setting the flag back to true later leaves
			// the stored value in place.
			set	{m_STOP_DETAIL_REQ_ID = value; m_STOP_DETAIL_REQ_IDIsNull= false; }
		}
		public bool STOP_DETAIL_REQ_IDIsNull{
			get	{ return m_STOP_DETAIL_REQ_IDIsNull; }
			set	{m_STOP_DETAIL_REQ_IDIsNull = value; }
		}
		public string PART_NUMBER{
			get	{ return m_PART_NUMBER; }
			set	{m_PART_NUMBER = value; }
		}
		public int QUANTITY{
			get	{ return m_QUANTITY; }
			set	{m_QUANTITY = value; }
		}
		public int PIECES{
			get	{ return m_PIECES; }
			set	{m_PIECES = value; m_PIECESIsNull= false; }
		}
		public bool PIECESIsNull{
			get	{ return m_PIECESIsNull; }
			set	{m_PIECESIsNull = value; }
		}
		public decimal WEIGHT{
			get	{ return m_WEIGHT; }
			set	{m_WEIGHT = value; m_WEIGHTIsNull= false; }
		}
		public bool WEIGHTIsNull{
			get	{ return m_WEIGHTIsNull; }
			set	{m_WEIGHTIsNull = value; }
		}
		public decimal CUBE{
			get	{ return m_CUBE; }
			set	{m_CUBE = value; m_CUBEIsNull= false; }
		}
		public bool CUBEIsNull{
			get	{ return m_CUBEIsNull; }
			set	{m_CUBEIsNull = value; }
		}
		public int FREIGHT_CLASS_TYPE_ID{
			get	{ return m_FREIGHT_CLASS_TYPE_ID; }
			set	{m_FREIGHT_CLASS_TYPE_ID = value; m_FREIGHT_CLASS_TYPE_IDIsNull= false; }
		}
		public bool FREIGHT_CLASS_TYPE_IDIsNull{
			get	{ return m_FREIGHT_CLASS_TYPE_IDIsNull; }
			set	{m_FREIGHT_CLASS_TYPE_IDIsNull = value; }
		}
		public string DOCK_CODE{
			get	{ return m_DOCK_CODE; }
			// Unlike the value-type setters, this derives the flag from the value: null sets it,
			// and any string, even an empty one, clears it.
			set	{m_DOCK_CODE = value;if (value == null) {m_DOCK_CODEIsNull = true;} else {m_DOCK_CODEIsNull = false;}}
		}
		public bool DOCK_CODEIsNull{
			get	{ return m_DOCK_CODEIsNull; }
			set	{m_DOCK_CODEIsNull = value; }
		}
		public string PART_DESCRIPTION{
			get	{ return m_PART_DESCRIPTION; }
			set	{m_PART_DESCRIPTION = value; }
		}
		public DateTime SCANNED_DATETIME{
			get	{ return m_SCANNED_DATETIME; }
			set	{m_SCANNED_DATETIME = value; m_SCANNED_DATETIMEIsNull= false; }
		}
		public bool SCANNED_DATETIMEIsNull{
			get	{ return m_SCANNED_DATETIMEIsNull; }
			set	{m_SCANNED_DATETIMEIsNull = value; }
		}
		public string MANUAL_ENTRY{
			get	{ return m_MANUAL_ENTRY; }
			set	{m_MANUAL_ENTRY = value;if (value == null) {m_MANUAL_ENTRYIsNull = true;} else {m_MANUAL_ENTRYIsNull = false;}}
		}
		public bool MANUAL_ENTRYIsNull{
			get	{ return m_MANUAL_ENTRYIsNull; }
			set	{m_MANUAL_ENTRYIsNull = value; }
		}
	/// <summary>
		/// Output only
		/// </summary>
		public ShipmentDetailReference[] References{
		  get { return m_References; }
		  set {m_References = value; }
		}
		/// <summary>
		/// Typename 
		/// </summary>
		public override string TypeName{
			// Passed to StringLengthException by Validate to name the failing type.
			get { return "ShipmentDetail"; }
		}
		/// <summary>
		/// Serializeable object version
		/// </summary>
		public override string Version{
			// Written at the start of every value block; DeserializeValues reads it but does not
			// check it.
			get { return "2.0.0.0"; }
		}

		/// <summary>This method deserializes the object
		/// </summary>
		public  void Deserialize(System.IO.BinaryReader info){
			// Mirrors Serialize(BinaryWriter): an int length, then a block starting with the root
			// id. Each call builds a fresh context, so ids are only meaningful within one call.
			int dataLength = info.ReadInt32();
			MemoryStream memStream = new MemoryStream(ReadBlock(info, dataLength));
			BinaryReader readerTemp = new BinaryReader(memStream, new UTF8Encoding(false, true));
			uint rootObjectId = readerTemp.ReadUInt32();
			DomainObjectSerializationContext serializationContext = new DomainObjectSerializationContext();
			serializationContext.AddObject(rootObjectId, this);
			DeserializeValues(readerTemp, serializationContext);
		}

		/// <summary>This method deserializes the object
		/// </summary>
		public static ShipmentDetail Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext){
			int dataLength = info.ReadInt32();
			MemoryStream memStream = new MemoryStream(ReadBlock(info, dataLength));
			info = new BinaryReader(memStream, new UTF8Encoding(false, true));
			uint rootObjectId = info.ReadUInt32();
			// A known id means the block held only the id, because Serialize writes nothing more
			// for an object it has already written. The existing instance is returned, which keeps
			// shared or cyclic references pointing to one object.
			object tempObject = serializationContext.GetObjectById(rootObjectId);
			if (tempObject != null){
				return (ShipmentDetail)tempObject;
			}
			ShipmentDetail temp = new ShipmentDetail();
			// The new object is registered before its values are read, for the same cycle reason
			// as in the deserialization constructor.
			serializationContext.AddObject(rootObjectId, temp);
			temp.DeserializeValues(info, serializationContext);
			return temp;
		}

		/// <summary>
		/// Returns up to length bytes. Blocks of 81920 bytes or less are read in one call; larger
		/// ones are gathered in chunks. For example, 200000 bytes are read as 81920, 81920 and
		/// 36160.
		/// </summary>
		private static byte[] ReadBlock(BinaryReader reader, int length){
			const int chunkSize = 81920;
			if (length <= chunkSize){
				return reader.ReadBytes(length);
			}
			MemoryStream block = new MemoryStream();
			int remaining = length;
			while (remaining > 0){
				byte[] chunk = reader.ReadBytes(Math.Min(remaining, chunkSize));
				// An empty chunk means the stream has ended; the loop stops and returns fewer
				// bytes than requested, so a truncated stream shows up later as a failed read.
				if (chunk.Length == 0){
					break;
				}
				block.Write(chunk, 0, chunk.Length);
				remaining -= chunk.Length;
			}
			return block.ToArray();
		}

		/// <summary>This method deserializes the values of the object.
		/// This method is used when a Domain Object implements a subclass of another domain object.
		/// When this occurs, this method should be used to invoke the base class method.</summary>
		/// <param name="reader">The reader.</param>
		/// <param name="serializationContext">The id serialization context.</param>
		/// <remarks>The object's own values are read from a length-prefixed block that starts with the version string.
		/// Dates are deserialized from their ticks: new DateTime(reader.ReadInt64()).
		/// The references follow the block and are deserialized using their static Deserialize method.</remarks>
		public virtual void DeserializeValues(System.IO.BinaryReader reader, DomainObjectSerializationContext serializationContext){
			// initialize the properties of the object
			m_EM_SHIPMENT_DETAIL_ID= int.MinValue;
			// All fields are reset first, so a reused instance keeps no values from an earlier
			// read.
			m_EM_SHIPMENT_ID= int.MinValue;
			m_STOP_DETAIL_REQ_ID= int.MinValue;
			m_STOP_DETAIL_REQ_IDIsNull= true;
			m_PART_NUMBER= null;
			m_QUANTITY= int.MinValue;
			m_PIECES= int.MinValue;
			m_PIECESIsNull= true;
			m_WEIGHT= decimal.MinValue;
			m_WEIGHTIsNull= true;
			m_CUBE= decimal.MinValue;
			m_CUBEIsNull= true;
			m_FREIGHT_CLASS_TYPE_ID= int.MinValue;
			m_FREIGHT_CLASS_TYPE_IDIsNull= true;
			m_DOCK_CODE= null;
			m_DOCK_CODEIsNull= true;
			m_PART_DESCRIPTION= null;
			m_SCANNED_DATETIME= DateTime.MinValue;
			m_SCANNED_DATETIMEIsNull= true;
			m_MANUAL_ENTRY= null;
			m_MANUAL_ENTRYIsNull= true;
			m_References = null;
			// deserialize the values
			int dataLength = reader.ReadInt32();
			// This length covers only the value block; the references that follow are read from
			// the outer reader.
			MemoryStream memStream = new MemoryStream(ReadBlock(reader, dataLength));
			BinaryReader info = new BinaryReader(memStream, new UTF8Encoding(false, true));
			// The version string is consumed only to move past it; its value is not used.
			String typeName_temp = info.ReadString(); // version string
			bool isNull;
			int refsCount, i;
			m_EM_SHIPMENT_DETAIL_ID= info.ReadInt32();
			m_EM_SHIPMENT_ID= info.ReadInt32();
			m_STOP_DETAIL_REQ_ID= info.ReadInt32();
			m_STOP_DETAIL_REQ_IDIsNull = info.ReadBoolean();
			// A presence boolean comes before each nullable string: true means null and no string
			// follows, so the read must be skipped in that case.
			isNull= info.ReadBoolean();
			m_PART_NUMBER= isNull ? null : info.ReadString();
			m_QUANTITY= info.ReadInt32();
			m_PIECES= info.ReadInt32();
			m_PIECESIsNull = info.ReadBoolean();
			// Weight and cube travel as invariant-culture text, so the decimal separator does not
			// depend on the device's culture settings.
			m_WEIGHT= decimal.Parse(info.ReadString(), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
			m_WEIGHTIsNull = info.ReadBoolean();
			m_CUBE= decimal.Parse(info.ReadString(), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
			m_CUBEIsNull = info.ReadBoolean();
			m_FREIGHT_CLASS_TYPE_ID= info.ReadInt32();
			m_FREIGHT_CLASS_TYPE_IDIsNull = info.ReadBoolean();
			isNull= info.ReadBoolean();
			m_DOCK_CODE= isNull ? null : info.ReadString();
			// DOCK_CODE and MANUAL_ENTRY carry both the presence boolean and their IsNull flag, in
			// that order, matching Serialize.
			m_DOCK_CODEIsNull = info.ReadBoolean();
			isNull= info.ReadBoolean();
			m_PART_DESCRIPTION= isNull ? null : info.ReadString();
			// The value is rebuilt from ticks alone, so the read DateTime always has Unspecified
			// kind.
			m_SCANNED_DATETIME= new DateTime(info.ReadInt64());
			m_SCANNED_DATETIMEIsNull = info.ReadBoolean();
			isNull= info.ReadBoolean();
			m_MANUAL_ENTRY= isNull ? null : info.ReadString();
			m_MANUAL_ENTRYIsNull = info.ReadBoolean();
			// The references follow the value block in the object's block, so reading switches
			// back to the caller's reader.
			info=reader;  // the references follow the value block in the original reader
			m_References = null;
			refsCount = info.ReadInt32();
			// A count of -1 leaves References null; 0 gives an empty array. Each reference reads
			// itself with the shared context.
			if (refsCount >= 0)
			{
				List<ShipmentDetailReference> references = new List<ShipmentDetailReference>();
				for (i = 0; i < refsCount; i++)
				{
					references.Add(ShipmentDetailReference.Deserialize(info, serializationContext));
				}
				m_References = references.ToArray();
			}
		}

		/// <summary>
		/// Serialization method
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public  void GetObjectData(SerializationInfo info, StreamingContext context){
			// The object is written through the context overload with a fresh context, producing
			// an int length and a block that the deserialization constructor reads back.
			MemoryStream memStream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(memStream, new UTF8Encoding(false, true));
			Serialize(writer, new DomainObjectSerializationContext());
			writer.Flush();
			info.AddValue("data", memStream.ToArray(), typeof(byte[]));
		}
		/// <summary>This method serializes the object.
		///</summary>
		///<param name="info"></param>
		///<returns></returns>
		public void Serialize(System.IO.BinaryWriter info){
			MemoryStream memStream = new MemoryStream();
			BinaryWriter writerTemp = new BinaryWriter(memStream, new UTF8Encoding(false, true));
			Serialize(writerTemp, new DomainObjectSerializationContext());
			writerTemp.Flush();
			// The temporary stream already holds the length prefix and the block, so the raw bytes
			// are copied without a second prefix.
			info.Write(memStream.ToArray());
		}

		/// <summary>This method serializes the object.
		///</summary>
		///<param name="info"></param>
		///<param name="serializationContext"></param>
		///<returns></returns>
		public void Serialize(System.IO.BinaryWriter info, DomainObjectSerializationContext serializationContext){
			// A non-null id means this instance was already written in this pass, so only a
			// back-reference is emitted.
			uint? objectId = serializationContext.GetObjectId(this);
			MemoryStream memStream = new MemoryStream();
			BinaryWriter writerTemp = new BinaryWriter(memStream, new UTF8Encoding(false, true));
			if (objectId != null){
				writerTemp.Write(objectId.Value);
				writerTemp.Flush();
				byte[] data2 = memStream.ToArray();
				// Even a back-reference is length-prefixed (length 4 for the uint id), so readers
				// can always read the length first.
				info.Write(data2.Length);
				info.Write(data2, 0, data2.Length);
			}else{
				// add the object to the object map
				serializationContext.AddObject(serializationContext.ObjectIndex, this);
				// The id comes from the context counter and is then incremented; for example, if
				// ObjectIndex is 0, this object gets id 0 and the next new object gets id 1.
				writerTemp.Write(serializationContext.ObjectIndex);
				serializationContext.ObjectIndex++;
				MemoryStream memStream2 = new MemoryStream();
				BinaryWriter writer = new BinaryWriter(memStream2, new UTF8Encoding(false, true));
				// Fields from here on must stay in the same order, and use the same types, as the
				// reads in DeserializeValues.
				writer.Write(Version);
				writer.Write(m_EM_SHIPMENT_DETAIL_ID);
				writer.Write(m_EM_SHIPMENT_ID);
				writer.Write(m_STOP_DETAIL_REQ_ID);
				writer.Write(m_STOP_DETAIL_REQ_IDIsNull);
				writer.Write((m_PART_NUMBER == null));
				if (m_PART_NUMBER != null){
					writer.Write(m_PART_NUMBER);
				}
				writer.Write(m_QUANTITY);
				writer.Write(m_PIECES);
				writer.Write(m_PIECESIsNull);
				// The format keeps up to 16 decimal places and drops trailing zeros; for example,
				// 12.50m is written as "12.5". The decimal.MinValue sentinel has no fraction and
				// is written as a plain integer string that parses back the same.
				writer.Write(m_WEIGHT.ToString("0.################", System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
				writer.Write(m_WEIGHTIsNull);
				writer.Write(m_CUBE.ToString("0.################", System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
				writer.Write(m_CUBEIsNull);
				writer.Write(m_FREIGHT_CLASS_TYPE_ID);
				writer.Write(m_FREIGHT_CLASS_TYPE_IDIsNull);
				writer.Write((m_DOCK_CODE == null));
				if (m_DOCK_CODE != null){
					writer.Write(m_DOCK_CODE);
				}
				writer.Write(m_DOCK_CODEIsNull);
				writer.Write((m_PART_DESCRIPTION == null));
				if (m_PART_DESCRIPTION != null){
					writer.Write(m_PART_DESCRIPTION);
				}
				// Only the ticks are written, so the DateTime kind is dropped.
				writer.Write(m_SCANNED_DATETIME.Ticks);
				writer.Write(m_SCANNED_DATETIMEIsNull);
				writer.Write((m_MANUAL_ENTRY == null));
				if (m_MANUAL_ENTRY != null){
					writer.Write(m_MANUAL_ENTRY);
				}
				writer.Write(m_MANUAL_ENTRYIsNull);
				writer.Flush();
				byte[] objectByteArray = memStream2.ToArray();
				int length = (int) objectByteArray.Length;
				// The value block gets its own length prefix, so DeserializeValues can read it and
				// then continue with the references.
				writerTemp.Write(length);
				writerTemp.Write(objectByteArray, 0, objectByteArray.Length);
				if (m_References != null){
					// References share this context, so a reference already written elsewhere in
					// the same pass becomes just its id.
					writerTemp.Write(References.Length);
					for (int i = 0; i < m_References.Length; i++)
					{
						m_References[i].Serialize(writerTemp, serializationContext);
					}
				}
				else
				{
					// -1 marks a null array, as distinct from an empty one.
					writerTemp.Write(-1);
				}
				writerTemp.Flush();
				byte[] data = memStream.ToArray();
				// The whole block (id, value block and references) is prefixed with its total
				// length for the outer reader.
				info.Write(data.Length);
				info.Write(data, 0, data.Length);
			}
		}
		/// <summary>This method converts the object to a string representation.
		/// It is expected that this method be overridden in subclasses and invoke this version first.
		///</summary>
		public override string ToString(){
			// Sentinels are printed as they are, since the IsNull flags are not checked; an unset
			// PIECES prints as -2147483648.
			string temp = base.ToString() + "\n";
			temp += "version = " + Version + "\n";
			temp += "m_EM_SHIPMENT_DETAIL_ID = " + m_EM_SHIPMENT_DETAIL_ID + "\n";
			temp += "m_EM_SHIPMENT_ID = " + m_EM_SHIPMENT_ID + "\n";
			temp += "m_STOP_DETAIL_REQ_ID = " + m_STOP_DETAIL_REQ_ID + "\n";
			temp += "m_PART_NUMBER = " + m_PART_NUMBER + "\n";
			temp += "m_QUANTITY = " + m_QUANTITY + "\n";
			temp += "m_PIECES = " + m_PIECES + "\n";
			temp += "m_WEIGHT = " + m_WEIGHT + "\n";
			temp += "m_CUBE = " + m_CUBE + "\n";
			temp += "m_FREIGHT_CLASS_TYPE_ID = " + m_FREIGHT_CLASS_TYPE_ID + "\n";
			temp += "m_DOCK_CODE = " + m_DOCK_CODE + "\n";
			temp += "m_PART_DESCRIPTION = " + m_PART_DESCRIPTION + "\n";
			temp += "m_SCANNED_DATETIME = " + m_SCANNED_DATETIME + "\n";
			temp += "m_MANUAL_ENTRY = " + m_MANUAL_ENTRY + "\n";
			if (m_References != null)
			{
				foreach (ShipmentDetailReference reference in m_References)
				{
					temp += reference.ToString();
				}
			}
			
			return temp;
		}

		/// <summary>This method contains code to validate that the object's
		/// properties are in a valid state. If they are not then a StringLengthException
		/// is thrown. 
		///</summary>
		public override void Validate(){
			// Limits are 30 for part number and description, 10 for dock code and 1 for manual
			// entry. A 31-character part number throws with limit 30 and actual length 31. Null
			// strings always pass.
			if ((m_PART_NUMBER != null) && (m_PART_NUMBER.Length > 30)){
				throw new StringLengthException(TypeName, Version, "m_PART_NUMBER", 30, ((m_PART_NUMBER == null ? 0 : m_PART_NUMBER.Length)));
			}
			if ((m_DOCK_CODE != null) && (m_DOCK_CODE.Length > 10)){
				throw new StringLengthException(TypeName, Version, "m_DOCK_CODE", 10, ((m_DOCK_CODE == null ? 0 : m_DOCK_CODE.Length)));
			}
			if ((m_PART_DESCRIPTION != null) && (m_PART_DESCRIPTION.Length > 30)){
				throw new StringLengthException(TypeName, Version, "m_PART_DESCRIPTION", 30, ((m_PART_DESCRIPTION == null ? 0 : m_PART_DESCRIPTION.Length)));
			}
			if ((m_MANUAL_ENTRY != null) && (m_MANUAL_ENTRY.Length > 1)){
				throw new StringLengthException(TypeName, Version, "m_MANUAL_ENTRY", 1, ((m_MANUAL_ENTRY == null ? 0 : m_MANUAL_ENTRY.Length)));
			}
			// validate outputs only
			if (m_References!=null)						
			{
				// Each reference is checked after this object's own fields, so the first failing
				// field stops validation.
				foreach (ShipmentDetailReference reference in m_References)
				{
					reference.Validate();
				}
			}
		}
	}
}
