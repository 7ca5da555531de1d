/*
 * Exposes the ad hoc shipment consolidation settings held in a configuration response as typed,
 * read-only properties. Every getter reads base.ConfigResponse with a fixed numeric key. The plain
 * property returns the converted value as a string, an Int32, a Boolean or a list of strings. Its
 * companion ending in _MANUAL_ENTRY or _VALUE_LIST reads the same key and returns the underlying
 * ConfigurationProcessingAttributeValue, or a list of them. The methods that take a
 * ConfigurationProcessingAttributeValue read a further key together with that value. Nothing is
 * cached, so each access queries ConfigResponse again, and instances come either from a processing
 * context or from the static Deserialize, which shares instances through the serialization
 * context.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using PELVAVIO.Common.CompactFramework;
using Elsazo.CF.Configuration;
using Elsazo.MatrixMobile.CF.Configuration;

namespace Elsazo.MatrixMobile.CF.DomainObjects.Configuration
{
	/// <summary>
	/// Adds no fields of its own; every value lives in the base wrapper's ConfigResponse, and the
	/// static Deserialize fills it through DeserializeValues, which this class does not declare and
	/// so inherits.
	/// </summary>
	[Serializable]
	public class AdHocShipmentConsolidationResponse : ConfigurationResponseWrapper
	{
		/// <summary>
		/// Used by Deserialize to create an empty instance that DeserializeValues fills afterwards.
		/// </summary>
		public AdHocShipmentConsolidationResponse()
		: base()
		{
		}
		
		/// <summary>
		/// Passes the processing context straight to the base constructor; this class keeps no copy
		/// of it.
		/// </summary>
		public AdHocShipmentConsolidationResponse(ConfigurationInstanceProcessingCtx cipCtx)
		: base(cipCtx)
		{
		}
		
		
		
		
		/// <summary>
		/// Key 102816 is read twice: here as a string, and by CONTAINER_PREAMBLE_MANUAL_ENTRY as
		/// the raw attribute value, so both describe the same setting.
		/// </summary>
		public virtual String CONTAINER_PREAMBLE
		{
			get
			{
				return base.ConfigResponse.GetStringValue(102816);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue CONTAINER_PREAMBLE_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(102816);
			}
		}
		
		
		
		
		
		/// <summary>
		/// Reads key 102817 as an integer. The initial true in valueExists is replaced by the out
		/// argument, and the flag stays inside this getter, so callers receive only the number and
		/// not whether the key was present.
		/// </summary>
		public virtual Int32 CONTAINER_PREAMBLE_LENGTH
		{
			get
			{
				Boolean valueExists = true ;
				return base.ConfigResponse.GetIntValue(102817, out valueExists);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue CONTAINER_PREAMBLE_LENGTH_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(102817);
			}
		}
		
		
		
		
		
		/// <summary>
		/// USES_CHECK_DIGIT (102818) and IGNORE_CHECK_DIGIT (102819) are separate keys read
		/// independently; this class does not reconcile them when both are true.
		/// </summary>
		public virtual Boolean CONTAINER_PREAMBLE_USES_CHECK_DIGIT
		{
			get
			{
				Boolean valueExists = true ;
				return base.ConfigResponse.GetBoolValue(102818, out valueExists);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue CONTAINER_PREAMBLE_USES_CHECK_DIGIT_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(102818);
			}
		}
		
		
		
		
		
		public virtual Boolean CONTAINER_PREAMBLE_IGNORE_CHECK_DIGIT
		{
			get
			{
				Boolean valueExists = true ;
				return base.ConfigResponse.GetBoolValue(102819, out valueExists);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue CONTAINER_PREAMBLE_IGNORE_CHECK_DIGIT_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(102819);
			}
		}
		
		
		
		
		
		
		/// <summary>
		/// LPN_PREAMBLE, LPN_MIN_LENGTH and LPN_MAX_LENGTH use consecutive keys 102820 to 102822
		/// but are read separately, and each is returned exactly as stored, with no comparison
		/// between the minimum and the maximum.
		/// </summary>
		public virtual String LPN_PREAMBLE
		{
			get
			{
				return base.ConfigResponse.GetStringValue(102820);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue LPN_PREAMBLE_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(102820);
			}
		}
		
		
		
		
		
		public virtual Int32 LPN_MIN_LENGTH
		{
			get
			{
				Boolean valueExists = true ;
				return base.ConfigResponse.GetIntValue(102821, out valueExists);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue LPN_MIN_LENGTH_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(102821);
			}
		}
		
		
		
		
		
		public virtual Int32 LPN_MAX_LENGTH
		{
			get
			{
				Boolean valueExists = true ;
				return base.ConfigResponse.GetIntValue(102822, out valueExists);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue LPN_MAX_LENGTH_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(102822);
			}
		}
		
		
		
		
		
		
		public virtual String PART_PREAMBLE
		{
			get
			{
				return base.ConfigResponse.GetStringValue(102843);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue PART_PREAMBLE_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(102843);
			}
		}
		
		
		
		
		
		
		/// <summary>
		/// USING_PARTS pairs with a _VALUE_LIST getter rather than a _MANUAL_ENTRY one, but that
		/// getter still returns one ConfigurationProcessingAttributeValue for key 102844, built the
		/// same way as the manual-entry companions.
		/// </summary>
		public virtual String USING_PARTS
		{
			get
			{
				return base.ConfigResponse.GetStringValue(102844);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue USING_PARTS_VALUE_LIST
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(102844);
			}
		}
		
		
		
		
		
		
		public virtual String PARENT_PACKAGE_PROCESSING
		{
			get
			{
				return base.ConfigResponse.GetStringValue(103277);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue PARENT_PACKAGE_PROCESSING_VALUE_LIST
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(103277);
			}
		}
		
		
		
		
		
		
		public virtual String DEALER_SCAN_SELECTION_METHOD
		{
			get
			{
				return base.ConfigResponse.GetStringValue(103436);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue DEALER_SCAN_SELECTION_METHOD_VALUE_LIST
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(103436);
			}
		}
		
		
		
		
		
		/// <summary>
		/// The four DEALER_SCAN integers (keys 103437 to 103440) are read one at a time, with no
		/// relation enforced between a start and its length.
		/// </summary>
		public virtual Int32 DEALER_SCAN_LPN_START
		{
			get
			{
				Boolean valueExists = true ;
				return base.ConfigResponse.GetIntValue(103437, out valueExists);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue DEALER_SCAN_LPN_START_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(103437);
			}
		}
		
		
		
		
		
		public virtual Int32 DEALER_SCAN_LPN_LENGTH
		{
			get
			{
				Boolean valueExists = true ;
				return base.ConfigResponse.GetIntValue(103438, out valueExists);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue DEALER_SCAN_LPN_LENGTH_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(103438);
			}
		}
		
		
		
		
		
		public virtual Int32 DEALER_SCAN_MASTER_LABEL_START
		{
			get
			{
				Boolean valueExists = true ;
				return base.ConfigResponse.GetIntValue(103439, out valueExists);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue DEALER_SCAN_MASTER_LABEL_START_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(103439);
			}
		}
		
		
		
		
		
		public virtual Int32 DEALER_SCAN_MASTER_LABEL_LENGTH
		{
			get
			{
				Boolean valueExists = true ;
				return base.ConfigResponse.GetIntValue(103440, out valueExists);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue DEALER_SCAN_MASTER_LABEL_LENGTH_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(103440);
			}
		}
		
		
		
		
		
		
		public virtual String MASTER_LABEL_PREAMBLE
		{
			get
			{
				return base.ConfigResponse.GetStringValue(103441);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue MASTER_LABEL_PREAMBLE_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(103441);
			}
		}
		
		
		
		
		
		public virtual Int32 MASTER_LABEL_MIN_LENGTH
		{
			get
			{
				Boolean valueExists = true ;
				return base.ConfigResponse.GetIntValue(103442, out valueExists);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue MASTER_LABEL_MIN_LENGTH_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(103442);
			}
		}
		
		
		
		
		
		public virtual Int32 MASTER_LABEL_MAX_LENGTH
		{
			get
			{
				Boolean valueExists = true ;
				return base.ConfigResponse.GetIntValue(103443, out valueExists);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue MASTER_LABEL_MAX_LENGTH_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(103443);
			}
		}
		
		
		
		
		
		
		/// <summary>
		/// Key 103444 holds several values: GetMultipleStringValues gives the strings here, and
		/// SCAN_HIERARCHY_VALUE_LIST gives the attribute values for the same key, each through a
		/// separate call to ConfigResponse.
		/// </summary>
		public virtual List<String> SCAN_HIERARCHY
		{
			get
			{
				return base.ConfigResponse.GetMultipleStringValues(103444);
			}
		}
		
		public virtual List<ConfigurationProcessingAttributeValue> SCAN_HIERARCHY_VALUE_LIST
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValues(103444);
			}
		}
		
		
		
		
		
		public virtual Boolean STOP_COUNT_VALIDATION
		{
			get
			{
				Boolean valueExists = true ;
				return base.ConfigResponse.GetBoolValue(103445, out valueExists);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue STOP_COUNT_VALIDATION_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(103445);
			}
		}
		
		
		
		
		
		
		public virtual String DEALER_PREAMBLE
		{
			get
			{
				return base.ConfigResponse.GetStringValue(103515);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue DEALER_PREAMBLE_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(103515);
			}
		}
		
		
		
		
		
		
		public virtual String TRIP_PREAMBLE
		{
			get
			{
				return base.ConfigResponse.GetStringValue(103516);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue TRIP_PREAMBLE_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(103516);
			}
		}
		
		
		
		
		
		
		public virtual String STOP_PREAMBLE
		{
			get
			{
				return base.ConfigResponse.GetStringValue(103517);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue STOP_PREAMBLE_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(103517);
			}
		}
		
		
		
		
		
		
		public virtual String TOTE_ASSET_PREAMBLE
		{
			get
			{
				return base.ConfigResponse.GetStringValue(103540);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue TOTE_ASSET_PREAMBLE_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(103540);
			}
		}
		
		
		
		
		
		
		public virtual String CAGE_ASSET_PREAMBLE
		{
			get
			{
				return base.ConfigResponse.GetStringValue(103541);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue CAGE_ASSET_PREAMBLE_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(103541);
			}
		}
		
		
		
		
		
		public virtual Boolean ALLOW_PACKING
		{
			get
			{
				Boolean valueExists = true ;
				return base.ConfigResponse.GetBoolValue(103605, out valueExists);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue ALLOW_PACKING_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(103605);
			}
		}
		
		
		
		
		
		
		public virtual String PIECE_COUNT_METHOD
		{
			get
			{
				return base.ConfigResponse.GetStringValue(103614);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue PIECE_COUNT_METHOD_VALUE_LIST
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(103614);
			}
		}
		
		
		
		
		
		public virtual Boolean ALLOW_UNPACKED_PACKAGES
		{
			get
			{
				Boolean valueExists = true ;
				return base.ConfigResponse.GetBoolValue(103717, out valueExists);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue ALLOW_UNPACKED_PACKAGES_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(103717);
			}
		}
		
		
		
		
		
		
		/// <summary>
		/// Returns the text of key 103729 as a single string; this getter does no splitting, even
		/// though the name is plural.
		/// </summary>
		public virtual String LPN_DEALER_VALIDATION_PREAMBLES
		{
			get
			{
				return base.ConfigResponse.GetStringValue(103729);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue LPN_DEALER_VALIDATION_PREAMBLES_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(103729);
			}
		}
		
		
		
		
		
		
		public virtual String MASTER_LABEL_DEALER_VALIDATION_PREAMBLES
		{
			get
			{
				return base.ConfigResponse.GetStringValue(103730);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue MASTER_LABEL_DEALER_VALIDATION_PREAMBLES_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(103730);
			}
		}
		
		
		
		
		
		public virtual Boolean REVERSE_DEALERS
		{
			get
			{
				Boolean valueExists = true ;
				return base.ConfigResponse.GetBoolValue(104027, out valueExists);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue REVERSE_DEALERS_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(104027);
			}
		}
		
		
		
		
		
		public virtual Boolean ALLOW_PACKING_UNRELEASE
		{
			get
			{
				Boolean valueExists = true ;
				return base.ConfigResponse.GetBoolValue(104028, out valueExists);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue ALLOW_PACKING_UNRELEASE_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(104028);
			}
		}
		
		
		
		
		
		
		/// <summary>
		/// Returned as raw text, which this class neither parses nor evaluates.
		/// DEALER_VALIDATION_EXCLUSION_EXPRESSION_DEALER_VALIDATION_ACTION reads key 104772 against
		/// a chosen attribute value.
		/// </summary>
		public virtual String DEALER_VALIDATION_EXCLUSION_EXPRESSION
		{
			get
			{
				return base.ConfigResponse.GetStringValue(104771);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue DEALER_VALIDATION_EXCLUSION_EXPRESSION_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(104771);
			}
		}
		
		
		
		
		
		
		public virtual String PART_QUANTITY_ASSIGNMENT
		{
			get
			{
				return base.ConfigResponse.GetStringValue(105400);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue PART_QUANTITY_ASSIGNMENT_VALUE_LIST
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(105400);
			}
		}
		
		
		
		
		
		/// <summary>
		/// A Boolean whose companion getter carries the _VALUE_LIST suffix, yet that getter still
		/// returns the single attribute value for key 106043.
		/// </summary>
		public virtual Boolean REASSIGN_FREIGHT
		{
			get
			{
				Boolean valueExists = true ;
				return base.ConfigResponse.GetBoolValue(106043, out valueExists);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue REASSIGN_FREIGHT_VALUE_LIST
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(106043);
			}
		}
		
		
		
		
		
		
		/// <summary>
		/// Key 106781 holds several values. CHECK_DIGIT_IGNORE_CHECK_DIGIT takes one
		/// ConfigurationProcessingAttributeValue and reads key 106782 with it.
		/// </summary>
		public virtual List<String> CHECK_DIGIT
		{
			get
			{
				return base.ConfigResponse.GetMultipleStringValues(106781);
			}
		}
		
		public virtual List<ConfigurationProcessingAttributeValue> CHECK_DIGIT_VALUE_LIST
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValues(106781);
			}
		}
		
		
		
		
		
		/// <summary>
		/// The cage and tote preamble lengths (107880, 107881) are read separately from the
		/// preamble strings at 103541 and 103540, and are not compared with them.
		/// </summary>
		public virtual Int32 CAGE_ASSET_PREAMBLE_LENGTH
		{
			get
			{
				Boolean valueExists = true ;
				return base.ConfigResponse.GetIntValue(107880, out valueExists);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue CAGE_ASSET_PREAMBLE_LENGTH_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(107880);
			}
		}
		
		
		
		
		
		public virtual Int32 TOTE_ASSET_PREAMBLE_LENGTH
		{
			get
			{
				Boolean valueExists = true ;
				return base.ConfigResponse.GetIntValue(107881, out valueExists);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue TOTE_ASSET_PREAMBLE_LENGTH_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(107881);
			}
		}
		
		
		
		
		
		/// <summary>
		/// The top-level Boolean for key 107882. The four CONVEYANCE_VALIDATION_ methods below read
		/// keys 107883 to 107886 with a supplied attribute value.
		/// </summary>
		public virtual Boolean CONVEYANCE_VALIDATION
		{
			get
			{
				Boolean valueExists = true ;
				return base.ConfigResponse.GetBoolValue(107882, out valueExists);
			}
		}
		
		public virtual ConfigurationProcessingAttributeValue CONVEYANCE_VALIDATION_MANUAL_ENTRY
		{
			get
			{
				return base.ConfigResponse.GetConfigurationProcessingAttributeValue(107882);
			}
		}
		
		
		#region IBinarySerialize
		
		#region Deserialization
		
		/// <summary>
		/// Reads an Int32 byte count and then exactly that many bytes, so the outer reader moves
		/// past this record whether or not it is new. A fresh reader with a strict UTF-8 decoder,
		/// which throws on invalid bytes, reads the UInt32 object id from that block. If the
		/// context already maps the id, the existing instance is returned and the rest of the block
		/// is skipped, so shared references resolve to one object. Otherwise the new object is
		/// registered before DeserializeValues runs, so a nested record with the same id resolves
		/// to it instead of being built again.
		/// </summary>
		public static AdHocShipmentConsolidationResponse Deserialize(System.IO.BinaryReader info, DomainObjectSerializationContext serializationContext)
		{
			Int32 cnt = info.ReadInt32();
			MemoryStream ms = new MemoryStream(info.ReadBytes(cnt));
			info = new BinaryReader(ms, new UTF8Encoding(false, true));
			uint objectId = info.ReadUInt32();
			object o = serializationContext.GetObjectById(objectId);
			if (o != null)
			{
				return (AdHocShipmentConsolidationResponse)o;
			}
			AdHocShipmentConsolidationResponse obj = new AdHocShipmentConsolidationResponse();
			serializationContext.AddObject(objectId, obj);
			obj.DeserializeValues(info, serializationContext);
			return obj;
		}
		#endregion Deserialization
		#endregion IBinarySerialize
		
		/// <summary>
		/// Passes the supplied attribute value together with key 104772 to the string lookup, so
		/// the result depends on which attribute value the caller passes. Unlike the properties,
		/// these methods need that argument on every call.
		/// </summary>
		public virtual String DEALER_VALIDATION_EXCLUSION_EXPRESSION_DEALER_VALIDATION_ACTION(ConfigurationProcessingAttributeValue cpav)
		{
			return base.ConfigResponse.GetStringValue(104772, cpav);
		}
		
		
		
		
		
		
		
		/// <summary>
		/// Follows the same pattern as the properties: the existence flag from GetBoolValue stays
		/// local, and only the Boolean reaches the caller.
		/// </summary>
		public virtual Boolean CHECK_DIGIT_IGNORE_CHECK_DIGIT(ConfigurationProcessingAttributeValue cpav)
		{
			Boolean valueExists = true ;
			return base.ConfigResponse.GetBoolValue(106782, cpav, out valueExists);
		}
		
		
		
		
		
		public virtual Boolean CONVEYANCE_VALIDATION_ALLOW_COLLECTION_OF_CONVEYANCE_ID_NUMBERS(ConfigurationProcessingAttributeValue cpav)
		{
			Boolean valueExists = true ;
			return base.ConfigResponse.GetBoolValue(107883, cpav, out valueExists);
		}
		
		
		
		
		
		public virtual Boolean CONVEYANCE_VALIDATION_VALIDATE_CONVEYANCE_ID_NUMBER(ConfigurationProcessingAttributeValue cpav)
		{
			Boolean valueExists = true ;
			return base.ConfigResponse.GetBoolValue(107884, cpav, out valueExists);
		}
		
		
		
		
		
		/// <summary>
		/// Returns the integer for key 107885 under the given attribute value. Like the other
		/// integer getters, it does not report whether the value existed.
		/// </summary>
		public virtual Int32 CONVEYANCE_VALIDATION_CONVEYANCE_PREAMBLE_LENGTH(ConfigurationProcessingAttributeValue cpav)
		{
			Boolean valueExists = true ;
			return base.ConfigResponse.GetIntValue(107885, cpav, out valueExists);
		}
		
		
		
		
		
		
		/// <summary>
		/// Reads key 107886 with the given attribute value. It pairs with the length at 107885, but
		/// nothing here compares the preamble with that length.
		/// </summary>
		public virtual String CONVEYANCE_VALIDATION_CONVEYANCE_PREAMBLE(ConfigurationProcessingAttributeValue cpav)
		{
			return base.ConfigResponse.GetStringValue(107886, cpav);
		}
		
	}
}
