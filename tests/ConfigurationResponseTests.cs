/*
 * Checks that the typed getters of three configuration responses read what the service sent, once
 * it has been serialized and read back. Small builders make attributes, values and a context, and
 * Received does the round trip. Each test builds a context with the shapes the getters must
 * handle: a plain value, a default with no value, multi-valued values sent out of sequence order,
 * and a parent value whose children compete with defaults set at the top level.
 */
using System.Collections.Generic;
using Elsazo.CF.Configuration;
using Elsazo.MatrixMobile.CF.DomainObjects;
using Elsazo.MatrixMobile.CF.DomainObjects.Configuration;
using PELVAVIO.Common.CompactFramework;
using Xunit;

namespace Elsazo.Tests
{
    // The typed getters read a configuration context as the service sends it: one attribute per type id
    // (with its default), its values (multi-valued ones with a sequence), child values under their parent
    // value; the document travels serialized and is read back on the device.
    public class ConfigurationResponseTests
    {
        /// <summary>
        /// DEFAULT_VALUE is assigned only for a non-null argument. MULTI_VALUED is true only with
        /// two or more values, so a single value or a default-only attribute gives false.
        /// </summary>
        static ConfigurationProcessingAttribute Attr( int id, string defaultValue, params ConfigurationProcessingAttributeValue[] values )
        {
            ConfigurationProcessingAttribute a = new ConfigurationProcessingAttribute();
            a.CONFIGURATION_ATTRIBUTE_TYPE_ID = id;
            if (defaultValue != null) a.DEFAULT_VALUE = defaultValue;
            a.MULTI_VALUED = values.Length > 1;
            a.ConfigurationProcessingAttributeValues = values;
            return a;
        }

        /// <summary>
        /// Children passed here become the parent value's ChildAttributeValues, which the getters
        /// that take a parent value read from.
        /// </summary>
        static ConfigurationProcessingAttributeValue Val( int id, string value, int sequence, params ConfigurationProcessingAttributeValue[] children )
        {
            ConfigurationProcessingAttributeValue v = new ConfigurationProcessingAttributeValue();
            v.CONFIGURATION_ATTRIBUTE_TYPE_ID = id;
            v.VALUE = value;
            v.MULTI_VALUED_SEQUENCE = sequence;
            v.ChildAttributeValues = children;
            return v;
        }

        static ConfigurationInstanceProcessingCtx Ctx( params ConfigurationProcessingAttribute[] attributes )
        {
            ConfigurationInstanceProcessingCtx ctx = new ConfigurationInstanceProcessingCtx();
            ctx.CONFIGURATION_IMPLEMENTATION_TYPE_ID = 1;
            ctx.ConfigurationProcessingAttributes = attributes;
            return ctx;
        }

        /// <summary>
        /// Serializes the sent document and reads the bytes into a fresh T, so each assert sees
        /// what the device rebuilds and not the object built in the test.
        /// </summary>
        static T Received<T>( T sent ) where T : IBinarySerializable, new()
        {
            T received = new T();
            SerializationUtility.Deserialize( SerializationUtility.Serialize( sent ), received );
            return received;
        }

        [Fact]
        public void PickupDeliveryGettersReadTheSentContext()
        {
            PickupDeliveryConfigDataDoc doc = new PickupDeliveryConfigDataDoc();
            // The attribute with only the default "20" checks that a getter falls back to
            // DEFAULT_VALUE. The multi-valued attribute is sent with sequence 2 before sequence 1.
            doc.ConfigResponse = new PickupDeliveryResponse( Ctx(
                Attr( 102820, null, Val( 102820, "PX", 0 ) ),
                Attr( 102821, null, Val( 102821, "10", 0 ) ),
                Attr( 102822, "20" ),
                Attr( 104770, null, Val( 104770, "7", 2 ), Val( 104770, "5", 1 ) ),
                Attr( 105124, null, Val( 105124, "1", 0 ) ),
                Attr( 103512, null, Val( 103512, "true", 0, Val( 106065, "true", 0 ), Val( 105804, "false", 0 ) ) ),
                Attr( 106065, "false" ), Attr( 105804, "true" ) ) );

            PickupDeliveryResponse r = Received( doc ).ConfigResponse;
            Assert.Equal( "PX", r.LPN_PREAMBLE );
            Assert.Equal( 10, r.LPN_MIN_LENGTH );
            Assert.Equal( 20, r.LPN_MAX_LENGTH );
            // The list follows MULTI_VALUED_SEQUENCE, not send order: "7" at 2 and "5" at 1 read
            // back as 5, 7.
            Assert.Equal( new List<int> { 5, 7 }, r.DELIVERY_LOCATION_TYPES );
            Assert.Equal( 2, r.DELIVERY_LOCATION_TYPES_DATA_SET.Count );
            Assert.True( r.REQUIRE_DEALER_SCAN );
            Assert.False( r.AUTO_ARRIVE_ON_STOP_SCAN );
            Assert.Null( r.PROFILE_USAGE );
            Assert.True( r.SIGNATURE_CAPTURE );
            // The two child getters below take this parent value. Each top-level default is the
            // opposite of the matching child under the parent, so a getter that ignored the parent
            // would flip its result.
            ConfigurationProcessingAttributeValue cpav = r.SIGNATURE_CAPTURE_MANUAL_ENTRY;
            Assert.True( r.SIGNATURE_CAPTURE_REQUIRE_SIGNATURE( cpav ) );
            Assert.False( r.SIGNATURE_CAPTURE_MANUAL_NAME_ENTRY( cpav ) );
        }

        [Fact]
        public void MobileXDockGettersReadTheSentContext()
        {
            CrossdockConfigDataDoc doc = new CrossdockConfigDataDoc();
            // A value of "1" reads as true. The warn-on-scan child "1" under that value beats its
            // top-level default "0". Warn-on-upload has no child under the parent and reads false.
            doc.MobileXDockResponse = new MobileXDockResponse( Ctx(
                Attr( (int) MobileXDockKeys.MASTER_PREAMBLE, null, Val( (int) MobileXDockKeys.MASTER_PREAMBLE, "MX", 0 ) ),
                Attr( (int) MobileXDockKeys.ALLOW_AD_HOC_PACKAGES, "true" ),
                Attr( (int) MobileXDockKeys.PACKAGE_NOT_RECEIVED_VISIBILITY, null,
                      Val( (int) MobileXDockKeys.PACKAGE_NOT_RECEIVED_VISIBILITY, "1", 0,
                           Val( (int) MobileXDockKeys.PACKAGE_NOT_RECEIVED_VISIBILITY_WARN_ON_SCAN, "1", 0 ) ) ),
                Attr( (int) MobileXDockKeys.PACKAGE_NOT_RECEIVED_VISIBILITY_WARN_ON_SCAN, "0" ),
                Attr( (int) MobileXDockKeys.PACKAGE_NOT_RECEIVED_VISIBILITY_WARN_ON_UPLOAD, "0" ) ) );

            MobileXDockResponse r = Received( doc ).MobileXDockResponse;
            Assert.Equal( "MX", r.MASTER_PREAMBLE );
            // The string getter and the value object returned by the manual-entry getter must
            // agree.
            Assert.Equal( "MX", r.MASTER_PREAMBLE_MANUAL_ENTRY.VALUE );
            Assert.True( r.ALLOW_AD_HOC_PACKAGES );
            Assert.True( r.PACKAGE_NOT_RECEIVED_VISIBILITY );
            ConfigurationProcessingAttributeValue cpav = r.PACKAGE_NOT_RECEIVED_VISIBILITY_VALUE_LIST;
            Assert.True( r.PACKAGE_NOT_RECEIVED_VISIBILITY_WARN_ON_SCAN( cpav ) );
            Assert.False( r.PACKAGE_NOT_RECEIVED_VISIBILITY_WARN_ON_UPLOAD( cpav ) );
        }

        [Fact]
        public void AdHocShipmentConsolidationGettersReadTheSentContext()
        {
            AdHocShipmentConsolidationConfigDataDoc doc = new AdHocShipmentConsolidationConfigDataDoc();
            // The hierarchy values are sent with sequences 2, 1, 3. The child preamble length "4"
            // competes with a top-level default "9".
            doc.ConfigResponse = new AdHocShipmentConsolidationResponse( Ctx(
                Attr( 102843, null, Val( 102843, "PT", 0 ) ),
                Attr( 103444, null, Val( 103444, "PACKAGE", 2 ), Val( 103444, "MASTER", 1 ), Val( 103444, "CONTAINER", 3 ) ),
                Attr( 103605, null, Val( 103605, "false", 0 ) ),
                Attr( 102821, null, Val( 102821, "8", 0 ) ),
                Attr( 107882, null, Val( 107882, "true", 0, Val( 107885, "4", 0 ), Val( 107886, "CV", 0 ) ) ),
                Attr( 107885, "9" ), Attr( 107886, null ) ) );

            AdHocShipmentConsolidationResponse r = Received( doc ).ConfigResponse;
            Assert.Equal( "PT", r.PART_PREAMBLE );
            // Sorted by sequence: MASTER (1), PACKAGE (2), CONTAINER (3).
            Assert.Equal( new List<string> { "MASTER", "PACKAGE", "CONTAINER" }, r.SCAN_HIERARCHY );
            Assert.False( r.ALLOW_PACKING );
            Assert.Equal( 8, r.LPN_MIN_LENGTH );
            Assert.True( r.CONVEYANCE_VALIDATION );
            ConfigurationProcessingAttributeValue cpav = r.CONVEYANCE_VALIDATION_MANUAL_ENTRY;
            // The 4 comes from the child under the parent value. Reading the top-level default
            // would give 9.
            Assert.Equal( 4, r.CONVEYANCE_VALIDATION_CONVEYANCE_PREAMBLE_LENGTH( cpav ) );
            Assert.Equal( "CV", r.CONVEYANCE_VALIDATION_CONVEYANCE_PREAMBLE( cpav ) );
        }
    }
}
