/*
 * STAND-IN, not the company's back end: the small in-memory store of the stand-in web services.
 * It is the data file's XML tree, kept in memory and changed in place by the services' writes.
 * An element maps onto a domain class by name: each attribute sets the public property of the
 * same name, each child element named after a property holds that property (for an array
 * property, its children are the items). Attributes that no property takes (passwords, owners,
 * business units of a trip, ...) are the stand-in's own bookkeeping.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using PELVAVIO.Common.CompactFramework;

namespace MatrixServices
{
    public class Store
    {
        private readonly XElement m_Root;
        private readonly bool m_Loaded;
        private int m_NextId;

        /// <summary>
        /// data.xml beside the program (the build copies it there, and beside the tests).
        /// </summary>
        public static readonly string DefaultDataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml");

        /// <summary>
        /// Loads the data file. A file that can't be read leaves an empty store that says it did
        /// not load (the diagnostic service reports it); LoadError tells why.
        /// </summary>
        public Store(string dataFile)
        {
            try
            {
                m_Root = XDocument.Load(dataFile).Root;
                m_Loaded = true;
            }
            catch (Exception e)
            {
                m_Root = new XElement("MatrixData");
                LoadError = e.Message;
            }
            // New ids follow the highest id in the data (type ids aside).
            m_NextId = 1 + m_Root.Descendants().Attributes()
                .Where(a => (a.Name.LocalName.EndsWith("_ID") && !a.Name.LocalName.EndsWith("TYPE_ID")) || a.Name.LocalName == "UserId")
                .Select(a => { int i; return int.TryParse(a.Value, out i) ? i : 0; })
                .DefaultIfEmpty(0).Max();
        }

        public XElement Root { get { return m_Root; } }
        public bool Loaded { get { return m_Loaded; } }
        public string LoadError { get; private set; }

        public int NextId()
        {
            return m_NextId++;
        }

        /// <summary>
        /// Top-level elements of this name whose attributes equal the given values, in pairs:
        /// Where("Location", "LOCATION_ALIAS", alias, "CUSTOMER_ID", 100).
        /// </summary>
        public IEnumerable<XElement> Where(string name, params object[] attributeValues)
        {
            return Match(m_Root.Elements(name), attributeValues);
        }

        /// <summary>
        /// As Where, at any depth (shipments sit in trips' stops and at the top).
        /// </summary>
        public IEnumerable<XElement> WhereAnywhere(string name, params object[] attributeValues)
        {
            return Match(m_Root.Descendants(name), attributeValues);
        }

        public static IEnumerable<XElement> Match(IEnumerable<XElement> elements, params object[] attributeValues)
        {
            return elements.Where(e =>
            {
                for (int i = 0; i < attributeValues.Length; i += 2)
                {
                    if ((string)e.Attribute((string)attributeValues[i]) != Format(attributeValues[i + 1]))
                        return false;
                }
                return true;
            });
        }

        /// <summary>
        /// The one element that Where finds; an unknown one is a refusal, which the dispatcher turns
        /// into a soap:Fault.
        /// </summary>
        public XElement Get(string name, params object[] attributeValues)
        {
            XElement e = Where(name, attributeValues).FirstOrDefault();
            if (e == null)
                throw new ArgumentException("unknown " + name + " " + string.Join(" ", attributeValues.Select(Format)));
            return e;
        }

        public static T Decode<T>(byte[] data) where T : IBinarySerializable, new()
        {
            if (data == null)
                throw new ArgumentNullException("data", "no document sent");
            T doc = new T();
            SerializationUtility.Deserialize(data, doc);
            return doc;
        }

        public static T Read<T>(XElement e)
        {
            return (T)Read(typeof(T), e);
        }

        /// <summary>
        /// Builds an instance of the type from the element; see the top of the file.
        /// </summary>
        public static object Read(Type type, XElement e)
        {
            object o = Activator.CreateInstance(type);
            foreach (XAttribute a in e.Attributes())
            {
                PropertyInfo p = Property(type, a.Name.LocalName);
                if (p != null && IsSimple(p.PropertyType))
                    p.SetValue(o, Parse(p.PropertyType, a.Value), null);
            }
            foreach (XElement c in e.Elements())
            {
                PropertyInfo p = Property(type, c.Name.LocalName);
                if (p == null || IsSimple(p.PropertyType))
                    continue;
                if (p.PropertyType.IsArray)
                {
                    Type itemType = p.PropertyType.GetElementType();
                    XElement[] items = c.Elements().ToArray();
                    Array array = Array.CreateInstance(itemType, items.Length);
                    for (int i = 0; i < items.Length; i++)
                        array.SetValue(Read(itemType, items[i]), i);
                    p.SetValue(o, array, null);
                }
                else
                {
                    p.SetValue(o, Read(p.PropertyType, c), null);
                }
            }
            return o;
        }

        /// <summary>
        /// The reverse of Read: an element of this name holding the object's set values. A value
        /// whose XIsNull partner is true, a null and an int or date left at MinValue are left out.
        /// </summary>
        public static XElement Write(string name, object o)
        {
            XElement e = new XElement(name);
            Type type = o.GetType();
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!p.CanRead || !p.CanWrite || p.GetIndexParameters().Length > 0 || p.Name.EndsWith("IsNull"))
                    continue;
                PropertyInfo isNull = type.GetProperty(p.Name + "IsNull");
                if (isNull != null && isNull.PropertyType == typeof(bool) && (bool)isNull.GetValue(o, null))
                    continue;
                object v = p.GetValue(o, null);
                if (v == null || v.Equals(int.MinValue) || v.Equals(DateTime.MinValue))
                    continue;
                if (IsSimple(p.PropertyType))
                    e.SetAttributeValue(p.Name, Format(v));
                else if (p.PropertyType.IsArray)
                    e.Add(new XElement(p.Name, ((Array)v).Cast<object>().Where(i => i != null)
                        .Select(i => Write(i.GetType().Name, i))));
                else if (p.PropertyType.IsClass)
                    e.Add(Write(p.Name, v));
            }
            return e;
        }

        private static PropertyInfo Property(Type type, string name)
        {
            PropertyInfo p = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            return p != null && p.CanWrite && p.GetIndexParameters().Length == 0 ? p : null;
        }

        /// <summary>
        /// Values held in one attribute: strings, numbers, dates, enums and arrays of these
        /// (comma-separated).
        /// </summary>
        public static bool IsSimple(Type t)
        {
            if (t.IsArray)
                return IsSimple(t.GetElementType());
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime);
        }

        public static object Parse(Type t, string s)
        {
            if (t == typeof(string))
                return s;
            if (t.IsArray)
            {
                string[] parts = s.Length == 0 ? new string[0] : s.Split(',');
                Array array = Array.CreateInstance(t.GetElementType(), parts.Length);
                for (int i = 0; i < parts.Length; i++)
                    array.SetValue(Parse(t.GetElementType(), parts[i].Trim()), i);
                return array;
            }
            if (t == typeof(DateTime))
                return XmlConvert.ToDateTime(s, XmlDateTimeSerializationMode.RoundtripKind);
            if (t == typeof(bool))
                return XmlConvert.ToBoolean(s.ToLowerInvariant());
            if (t.IsEnum)
                return Enum.Parse(t, s);
            return Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
        }

        public static string Format(object v)
        {
            if (v == null)
                return null;
            if (v is string)
                return (string)v;
            if (v is Array)
                return string.Join(",", ((Array)v).Cast<object>().Select(Format));
            if (v is DateTime)
                return XmlConvert.ToString((DateTime)v, XmlDateTimeSerializationMode.RoundtripKind);
            if (v is bool)
                return (bool)v ? "true" : "false";
            if (v is IFormattable)
                return ((IFormattable)v).ToString(null, CultureInfo.InvariantCulture);
            return v.ToString();
        }
    }
}
