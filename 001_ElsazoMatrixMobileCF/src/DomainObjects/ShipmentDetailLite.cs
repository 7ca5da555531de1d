/*
 * Bundles three optional arrays of shipment child records (details, packages, references) and
 * writes them as one length-prefixed binary record. Serialize buffers the version string and then,
 * for each array in a fixed order, a count followed by each element's own serialized bytes; it
 * then writes the buffer's byte length and the buffer itself. Deserialize reads the same layout
 * back in the same order. A null array is written with the count int.MinValue and read back as
 * null, so null and empty arrays stay distinct across a round trip.
 */
using System;
using System.IO;

using PELVAVIO.Common.CompactFramework;

namespace Elsazo.MatrixMobile.CF.DomainObjects
{
	#pragma warning disable 1591

	public class ShipmentDetailLite : DomainObject, IBinarySerializable
	{
		private ShipmentDetail[] m_ShipmentDetail;
		private ShipmentPackage[] m_ShipmentPackage;
		private ShipmentReference[] m_ShipmentReference;

		public ShipmentDetailLite()
		{
			m_ShipmentDetail = null;
			m_ShipmentPackage = null;
			m_ShipmentReference = null;
		}

		#region Columns

		public ShipmentDetail[] ShipmentDetail
		{
			get { return m_ShipmentDetail; }
			set { m_ShipmentDetail = value; }
		}

		public ShipmentPackage[] ShipmentPackage
		{
			get { return m_ShipmentPackage; }
			set { m_ShipmentPackage = value; }
		}

		public ShipmentReference[] ShipmentReference
		{
			get { return m_ShipmentReference; }
			set { m_ShipmentReference = value; }
		}

		#endregion

		public override string TypeName
		{
			get { return "ShipmentDetailLite"; }
		}

		public override string Version
		{
			get { return "1.0.0.0"; }
		}

		public virtual void Deserialize(System.IO.BinaryReader info)
		{
			m_ShipmentDetail = null;
			m_ShipmentPackage = null;
			m_ShipmentReference = null;
			// The outer length prefix is read first so the whole record is taken as one block and
			// parsed from its own stream, and the child reads stay inside that block.
			int recordLength = info.ReadInt32();

			MemoryStream ms = new MemoryStream(info.ReadBytes(recordLength));
			BinaryReader reader = new BinaryReader(ms);
			// The version string comes first in the record and must be consumed before the first
			// count can be read.
			string version = reader.ReadString();
			int recordCount;
			DomainObjectCollection coll;
			int i;
			ShipmentDetail b1;
			ShipmentPackage b2;
			ShipmentReference b3;

			#region initialize child object arrays

			m_ShipmentDetail = null;
			m_ShipmentPackage = null;
			m_ShipmentReference = null;
			#endregion

			// read array of ShipmentDetail
			recordCount = reader.ReadInt32();
			// A positive count reads that many elements in order, zero gives an empty array, and
			// any negative count leaves the field null. For example, the counts 2, 0 and
			// int.MinValue yield two details, an empty package array and null references.
			if (recordCount > 0)
			{
				coll = new DomainObjectCollection(typeof(ShipmentDetail));
				for (i = 0; i < recordCount; i++)
				{
					b1 = new ShipmentDetail();
					b1.Deserialize(reader);
					coll.Add(b1);
				}
				m_ShipmentDetail = coll.ToArray() as ShipmentDetail[];
			}
			else if (recordCount == 0)
			{
				m_ShipmentDetail = new ShipmentDetail[0];
			}

			// read array of ShipmentPackage
			recordCount = reader.ReadInt32();
			if (recordCount > 0)
			{
				coll = new DomainObjectCollection(typeof(ShipmentPackage));
				for (i = 0; i < recordCount; i++)
				{
					b2 = new ShipmentPackage();
					b2.Deserialize(reader);
					coll.Add(b2);
				}
				m_ShipmentPackage = coll.ToArray() as ShipmentPackage[];
			}
			else if (recordCount == 0)
			{
				m_ShipmentPackage = new ShipmentPackage[0];
			}

			// read array of ShipmentReference
			recordCount = reader.ReadInt32();
			if (recordCount > 0)
			{
				coll = new DomainObjectCollection(typeof(ShipmentReference));
				for (i = 0; i < recordCount; i++)
				{
					b3 = new ShipmentReference();
					b3.Deserialize(reader);
					coll.Add(b3);
				}
				m_ShipmentReference = coll.ToArray() as ShipmentReference[];
			}
			else if (recordCount == 0)
			{
				m_ShipmentReference = new ShipmentReference[0];
			}
		}

		public void Serialize(System.IO.BinaryWriter info)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms);

			writer.Write(Version);

			if (m_ShipmentDetail != null)
			{
				writer.Write(m_ShipmentDetail.Length);
				for (int i = 0; i < m_ShipmentDetail.Length; i++)
				{
					m_ShipmentDetail[i].Serialize(writer);
				}
			}
			else
			{
				// int.MinValue marks a null array so Deserialize can tell it from an empty one,
				// whose count is 0.
				writer.Write(int.MinValue);
			}

			if (m_ShipmentPackage != null)
			{
				writer.Write(m_ShipmentPackage.Length);
				for (int i = 0; i < m_ShipmentPackage.Length; i++)
				{
					m_ShipmentPackage[i].Serialize(writer);
				}
			}
			else
			{
				writer.Write(int.MinValue);
			}

			if (m_ShipmentReference != null)
			{
				writer.Write(m_ShipmentReference.Length);
				for (int i = 0; i < m_ShipmentReference.Length; i++)
				{
					m_ShipmentReference[i].Serialize(writer);
				}
			}
			else
			{
				writer.Write(int.MinValue);
			}
			// The body is buffered so its byte length is known; the length goes first, which lets
			// Deserialize read the body as one block.
			byte[] data = ms.ToArray();

			info.Write(data.Length);
			info.Write(data, 0, data.Length);
		}

		public override string ToString()
		{
			string s = base.ToString() + "\n";
			s += "version = " + Version + "\n";
			// Only non-null arrays add text, and each element adds its own ToString output with no
			// separator added here.
			if (m_ShipmentDetail != null)
			{
				foreach (ShipmentDetail b in m_ShipmentDetail)
				{
					s += b.ToString();
				}
			}
			if (m_ShipmentPackage != null)
			{
				foreach (ShipmentPackage b in m_ShipmentPackage)
				{
					s += b.ToString();
				}
			}
			if (m_ShipmentReference != null)
			{
				foreach (ShipmentReference b in m_ShipmentReference)
				{
					s += b.ToString();
				}
			}
			return s;
		}
	}
}
