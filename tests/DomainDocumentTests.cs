/*
 * Uses reflection to check every serializable document in the domain assembly. Each is filled with
 * non-default values, written and read back in binary, and also through GetObjectData and the
 * SerializationInfo constructor where a type has both. Diff then compares it field by field with
 * the original. A few documents are also read from records restamped with an earlier version
 * string. A second test checks that Validate accepts empty strings and that overlong ones throw
 * nothing but StringLengthException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Elsazo.MatrixMobile.CF.DomainObjects;
using PELVAVIO.Common.CompactFramework;
using Xunit;

namespace Elsazo.Tests
{
    public class DomainDocumentTests
    {
        const BindingFlags F = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static IEnumerable<FieldInfo> Fields( Type t )
        {
            // Walks declared fields from the type up its bases, stopping before DomainObject so
            // its own fields are neither filled nor compared.
            for (; t != null && t != typeof( DomainObject ) && t != typeof( object ); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields( F | BindingFlags.DeclaredOnly )) yield return f;
        }

        // Every field gets a value unlike its default; IsNull flags say "present"; nested documents and arrays
        // of them are filled the same way, a few levels deep.
        static object Fill( Type t, int depth, int seed )
        {
            if (t == typeof( string )) return "s" + seed;
            if (t == typeof( bool )) return true;
            if (t == typeof( DateTime )) return new DateTime( 2020, 1, 2, 3, 4, 5 ).AddMinutes( seed );
            if (t.IsEnum) return Enum.GetValues( t ).GetValue( Enum.GetValues( t ).Length - 1 );
            // seed % 100 + 1 keeps numbers from 1 to 100, never 0 and small enough for a byte;
            // seed 107 gives 8.
            if (t.IsPrimitive || t == typeof( decimal )) return Convert.ChangeType( seed % 100 + 1, t );
            if (t.IsArray)
            {
                // An array gets one element. If Fill cannot make the element type, the result is
                // null and the field keeps its constructed value.
                object e = Fill( t.GetElementType(), depth, seed + 1 );
                if (e == null) return null;
                Array a = Array.CreateInstance( t.GetElementType(), 1 );
                a.SetValue( e, 0 );
                return a;
            }
            // depth < 4 stops recursion through documents that contain their own type or each
            // other.
            if (typeof( DomainObject ).IsAssignableFrom( t ) && !t.IsAbstract && depth < 4 && t.GetConstructor( Type.EmptyTypes ) != null)
            {
                object o = Activator.CreateInstance( t );
                int i = 0;
                foreach (FieldInfo f in Fields( t ))
                {
                    if (f.IsInitOnly) continue;
                    // IsNull flags are set false, so each paired value counts as present and gets
                    // written. Other bools get true.
                    bool flag = f.FieldType == typeof( bool ) && f.Name.EndsWith( "IsNull" );
                    // Each field gets its own seed: under seed 1 the first three fields get 8, 9
                    // and 10.
                    object v = flag ? (object) false : Fill( f.FieldType, depth + 1, seed * 7 + ++i );
                    if (v != null) f.SetValue( o, v );
                }
                return o;
            }
            return null;
        }

        /// <summary>
        /// Returns null when a and b are equal, and otherwise the path to the first difference,
        /// built from "." field names and "[i]" indexes. Leaf mismatches add both values. Arrays
        /// compare by length and then by element, documents field by field, and everything else by
        /// Equals.
        /// </summary>
        static string Diff( object a, object b, string path )
        {
            if (a == null || b == null) return a == b ? null : path;
            Type t = a.GetType();
            if (t != b.GetType()) return path;
            if (t.IsArray)
            {
                Array x = (Array) a, y = (Array) b;
                if (x.Length != y.Length) return path;
                for (int i = 0; i < x.Length; i++)
                {
                    string d = Diff( x.GetValue( i ), y.GetValue( i ), path + "[" + i + "]" );
                    if (d != null) return d;
                }
                return null;
            }
            if (a is DomainObject)
            {
                foreach (FieldInfo f in Fields( t ))
                {
                    string d = Diff( f.GetValue( a ), f.GetValue( b ), path + "." + f.Name );
                    if (d != null) return d;
                }
                return null;
            }
            return a.Equals( b ) ? null : path + " (" + a + " != " + b + ")";
        }

        [Fact]
        public void EveryDocumentRoundTripsWithItsFieldsSetThroughBothPaths()
        {
            Type[] types = typeof( Trip ).Assembly.GetTypes()
                .Where( t => typeof( IBinarySerializable ).IsAssignableFrom( t ) && !t.IsAbstract && t.GetConstructor( Type.EmptyTypes ) != null )
                .ToArray();
            // Guards against a scan that finds too few types, which would let the test pass
            // without checking much.
            Assert.True( types.Length > 100 );
            List<string> failures = new List<string>();
            foreach (Type t in types)
            {
                try
                {
                    object original = Fill( t, 0, 1 );
                    byte[] bytes = SerializationUtility.Serialize( (IBinarySerializable) original );
                    // The copy starts as a parameterless instance, so a field the document fails
                    // to write keeps a value unlike the filled one.
                    IBinarySerializable copy = (IBinarySerializable) Activator.CreateInstance( t );
                    SerializationUtility.Deserialize( bytes, copy );
                    string d = Diff( original, copy, t.Name );
                    if (d != null) failures.Add( "binary: " + d );

                    // ISerializable: GetObjectData, then the (SerializationInfo, StreamingContext) constructor
                    MethodInfo god = t.GetMethod( "GetObjectData", new[] { typeof( SerializationInfo ), typeof( StreamingContext ) } );
                    ConstructorInfo ctor = t.GetConstructor( F, null, new[] { typeof( SerializationInfo ), typeof( StreamingContext ) }, null );
                    // Types lacking either half of the SerializationInfo route are checked only in
                    // binary.
                    if (god == null || ctor == null) continue;
                    SerializationInfo info = new SerializationInfo();
                    god.Invoke( original, new object[] { info, new StreamingContext() } );
                    d = Diff( original, ctor.Invoke( new object[] { info, new StreamingContext() } ), t.Name );
                    if (d != null) failures.Add( "info: " + d );
                }
                catch (Exception e)
                {
                    // Reflection wraps exceptions from invoked members, so the inner one is
                    // reported.
                    if (e is TargetInvocationException) e = e.InnerException;
                    failures.Add( t.Name + ": " + e.GetType().Name + " " + e.Message );
                }
            }
            Assert.True( failures.Count == 0, string.Join( "\n", failures ) );

            // Records these documents wrote, with every field, while they still stamped their earlier version.
            foreach (KeyValuePair<Type, string> earlier in new Dictionary<Type, string> { { typeof( Trip ), "2.9.0.0" }, { typeof( ShipmentDeliveryDoc ), "2.1.0.0" }, { typeof( ShipmentPickupDoc ), "1.1.0.0" } })
            {
                // Each record is written now, restamped with the earlier version and read back.
                // The copy must still equal the original in every field.
                object original = Fill( earlier.Key, 0, 1 );
                IBinarySerializable copy = (IBinarySerializable) Activator.CreateInstance( earlier.Key );
                SerializationUtility.Deserialize( Restamp( SerializationUtility.Serialize( (IBinarySerializable) original ), earlier.Value ), copy );
                Assert.Null( Diff( original, copy, earlier.Key.Name ) );
            }
        }

        // The version string opens the field block, after the record's length, its id and the block's length.
        static byte[] Restamp( byte[] record, string version )
        {
            BinaryReader r = new BinaryReader( new MemoryStream( record ) );
            int recordLength = r.ReadInt32(), id = r.ReadInt32(), blockLength = r.ReadInt32();
            // Difference in characters between the new and the written version. Adding it to both
            // lengths keeps them covering the restamped string: a stamp 2 characters longer raises
            // each by 2.
            int grown = version.Length - r.ReadString().Length;
            MemoryStream stamped = new MemoryStream();
            BinaryWriter w = new BinaryWriter( stamped );
            w.Write( recordLength + grown );
            w.Write( id );
            w.Write( blockLength + grown );
            w.Write( version );
            // Asking for the whole record length returns just the bytes left after the version.
            w.Write( r.ReadBytes( record.Length ) );
            return stamped.ToArray();
        }

        [Fact]
        public void ValidateRefusesStringsPastTheirLength()
        {
            // 30 characters pass and 31 fail, and the message gives both lengths and the type.
            Stop stop = new Stop { ENTITY_TYPE = "D", LOCATION_ALIAS = new string( 'a', 30 ) };
            stop.Validate();
            stop.LOCATION_ALIAS = new string( 'a', 31 );
            Assert.Contains( "max length=30 actual length=31 (Stop", Assert.Throws<StringLengthException>( () => stop.Validate() ).Message );

            // Validating the Trip reaches its stop, whose two-character ENTITY_TYPE fails where
            // "D" passed, and the message names the field.
            Trip trip = new Trip { ROUTE_ID_NUMBER = "R1", STOPS = new[] { new Stop { ENTITY_TYPE = "DX" } } };
            Assert.Contains( "m_ENTITY_TYPE", Assert.Throws<StringLengthException>( () => trip.Validate() ).Message );

            // Every document passes with empty strings; with long ones, those that check lengths throw only StringLengthException.
            int checking = 0;
            foreach (Type t in typeof( Trip ).Assembly.GetTypes().Where( t => typeof( DomainObject ).IsAssignableFrom( t ) && !t.IsAbstract && t.GetConstructor( Type.EmptyTypes ) != null ))
            {
                // Empty strings must always pass. At 5000 characters a StringLengthException
                // counts the type as checking lengths, and any other exception fails the test.
                foreach (int length in new[] { 0, 5000 })
                {
                    DomainObject o = (DomainObject) Activator.CreateInstance( t );
                    foreach (FieldInfo f in Fields( t ).Where( f => f.FieldType == typeof( string ) )) f.SetValue( o, new string( 'x', length ) );
                    // Ids are set too, so that a sentinel foreign key is not what throws.
                    foreach (FieldInfo f in Fields( t ).Where( f => f.FieldType == typeof( int ) )) f.SetValue( o, 1 );
                    if (length == 0) o.Validate();
                    else if (Record.Exception( () => o.Validate() ) is StringLengthException) checking++;
                    else Assert.Null( Record.Exception( () => o.Validate() ) );
                }
            }
            // Requiring at least 50 checking types shows the count actually finds them.
            Assert.True( checking >= 50, checking.ToString() );
        }
    }
}
