/*
 * Checks that ConfigurationResponseWrapper exposes its context's type id, actions, menu and
 * attributes, and that the context's lookups resolve values, defaults, sequences and child values.
 * All of this must still hold after binary serialization and after the SerializationInfo path.
 * Further tests check how a missing or empty context reads and that Validate reaches the
 * attributes. Wrapper builds a fresh, fully filled context on each call, and AssertLookups holds
 * the shared expectations.
 */
using System;
using System.Collections.Generic;
using Elsazo.CF.Configuration;
using PELVAVIO.Common.CompactFramework;
using Xunit;

namespace Elsazo.Tests
{
    public class ConfigurationTests
    {
        /// <summary>
        /// A seq of 0 leaves MULTI_VALUED_SEQUENCE unset, so only multi-valued or parent values
        /// carry a sequence.
        /// </summary>
        static ConfigurationProcessingAttributeValue Value( int type, string value, int seq = 0, params ConfigurationProcessingAttributeValue[] children )
        {
            ConfigurationProcessingAttributeValue v = new ConfigurationProcessingAttributeValue { CONFIGURATION_ATTRIBUTE_TYPE_ID = type, VALUE = value, ChildAttributeValues = children };
            if (seq != 0) v.MULTI_VALUED_SEQUENCE = seq;
            return v;
        }

        static ConfigurationProcessingAttribute Attribute( int type, string def, params ConfigurationProcessingAttributeValue[] values )
        {
            return new ConfigurationProcessingAttribute { CONFIGURATION_ATTRIBUTE_TYPE_ID = type, DEFAULT_VALUE = def, ConfigurationProcessingAttributeValues = values };
        }

        static ConfigurationResponseWrapper Wrapper()
        {
            // Attribute 1 has a value and a default, and 2 has only a default. Attribute 3 has
            // three values out of sequence order. Attribute 4 has two parents: the first with
            // children of types 5 and 6, the second with none. Types 5 and 6 also exist at the top
            // level.
            ConfigurationInstanceProcessingCtx ctx = new ConfigurationInstanceProcessingCtx
            {
                CONFIGURATION_IMPLEMENTATION_TYPE_ID = 7,
                ConfigurationInstanceActions = new[] { new ConfigurationInstanceAction { SEQUENCE_ID = 3 } },
                ConfigurationInstanceMenu = new Menu { NAME = "main", MenuStructures = new[] { new MenuStructure { MenuItem = new MenuItem { MENU_ITEM_ID = 9 } } } },
                ConfigurationProcessingAttributes = new[]
                {
                    Attribute( 1, "d", Value( 1, "abc" ) ),
                    Attribute( 2, "42" ),
                    Attribute( 3, null, Value( 3, "20", 2 ), Value( 3, "10", 1 ), Value( 3, "30", 3 ) ),
                    Attribute( 4, null, Value( 4, "with", 1, Value( 5, "true" ), Value( 6, "x" ) ), Value( 4, "without", 2 ) ),
                    Attribute( 5, "false" ),
                    Attribute( 6, null, Value( 6, "x" ) ),
                }
            };
            return new ConfigurationResponseWrapper( ctx );
        }

        /// <summary>
        /// Every lookup goes through w.ConfigResponse, so this passes only if the context itself
        /// survived whichever path built w.
        /// </summary>
        static void AssertLookups( ConfigurationResponseWrapper w )
        {
            ConfigurationInstanceProcessingCtx c = w.ConfigResponse;
            bool ok;
            Assert.Equal( 7, w.CONFIGURATION_IMPLEMENTATION_TYPE_ID );
            Assert.Equal( 3, w.ConfigurationInstanceActions[0].SEQUENCE_ID );
            Assert.Equal( "main", w.ConfigurationInstanceMenu.NAME );
            Assert.Equal( 9, w.ConfigurationInstanceMenu.MenuStructures[0].MenuItem.MENU_ITEM_ID );
            // The value "abc" wins over the default "d".
            Assert.Equal( "abc", c.GetStringValue( 1 ) );
            Assert.Equal( 42, c.GetIntValue( 2, out ok ) );
            Assert.True( ok );
            // A default-only attribute gives the int 42 but no value object.
            Assert.Null( c.GetConfigurationProcessingAttributeValue( 2 ) );
            Assert.Equal( new List<int> { 10, 20, 30 }, c.GetMultipleIntValues( 3 ) );
            Assert.Equal( new List<string> { "10", "20", "30" }, c.GetMultipleStringValues( 3 ) );
            // The first value by sequence is "10" (sequence 1), although "20" was sent first.
            Assert.Equal( "10", c.GetConfigurationProcessingAttributeValue( 3 ).VALUE );
            List<ConfigurationProcessingAttributeValue> parents = c.GetConfigurationProcessingAttributeValues( 4 );
            Assert.True( c.GetBoolValue( 5, parents[0], out ok ) && ok );
            // parents[1] has no type-5 child, yet the lookup gives false with ok still true.
            Assert.False( c.GetBoolValue( 5, parents[1], out ok ) );
            Assert.True( ok );
            Assert.Equal( "x", c.GetStringValue( 6, parents[0] ) );
            Assert.Empty( c.GetConfigurationProcessingAttributeValues( 6, parents[1] ) );
            // "x" does not parse as an int, so the result is 0 with ok false. Type 99 exists
            // nowhere: ok is false and the string is null.
            Assert.Equal( 0, c.GetIntValue( 6, out ok ) );
            Assert.False( ok );
            c.GetBoolValue( 99, out ok );
            Assert.False( ok );
            Assert.Null( c.GetStringValue( 99 ) );
        }

        [Fact]
        public void WrapperSurvivesBothSerializationPathsAndItsLookupsRead()
        {
            // Three routes: the object as built, a binary round trip into a new wrapper, and
            // GetObjectData followed by the (SerializationInfo, StreamingContext) constructor.
            AssertLookups( Wrapper() );

            ConfigurationResponseWrapper copy = new ConfigurationResponseWrapper();
            SerializationUtility.Deserialize( SerializationUtility.Serialize( Wrapper() ), copy );
            AssertLookups( copy );

            SerializationInfo info = new SerializationInfo();
            Wrapper().GetObjectData( info, new StreamingContext() );
            AssertLookups( new ConfigurationResponseWrapper( info, new StreamingContext() ) );
        }

        [Fact]
        public void MissingContextReadsAsNoTypeNoMenuAndEmptyArrays()
        {
            // A null context is refused at construction. A wrapper made with no context, however,
            // round-trips with ConfigResponse still null.
            Assert.Throws<ApplicationException>( () => new ConfigurationResponseWrapper( (ConfigurationInstanceProcessingCtx) null ) );
            ConfigurationResponseWrapper empty = new ConfigurationResponseWrapper(), bare = new ConfigurationResponseWrapper();
            SerializationUtility.Deserialize( SerializationUtility.Serialize( new ConfigurationResponseWrapper() ), empty );
            Assert.Null( empty.ConfigResponse );
            SerializationUtility.Deserialize( SerializationUtility.Serialize( new ConfigurationResponseWrapper( new ConfigurationInstanceProcessingCtx() ) ), bare );
            Assert.NotNull( bare.ConfigResponse );
            // With the context absent, or present but unset, the type id reads as null and
            // int.MinValue, the arrays are empty rather than null, and there is no menu.
            foreach (ConfigurationResponseWrapper w in new[] { empty, bare })
            {
                Assert.True( w.CONFIGURATION_IMPLEMENTATION_TYPE_IDIsNull );
                Assert.Equal( int.MinValue, w.CONFIGURATION_IMPLEMENTATION_TYPE_ID );
                Assert.Empty( w.ConfigurationInstanceActions );
                Assert.Empty( w.ConfigurationProcessingAttributes );
                Assert.Null( w.ConfigurationInstanceMenu );
            }
        }

        [Fact]
        public void ValidateReachesTheAttributesThroughTheContext()
        {
            ConfigurationResponseWrapper w = Wrapper();
            w.Validate();
            // A 256-character default on the first attribute must make Validate throw, which it
            // can do only by walking from the wrapper into the context's attributes.
            w.ConfigResponse.ConfigurationProcessingAttributes[0].DEFAULT_VALUE = new string( 'x', 256 );
            Assert.Throws<StringLengthException>( () => w.Validate() );
        }
    }
}
