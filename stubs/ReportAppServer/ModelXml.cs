// Stand-in for the report application server's XML persistence (ISPersistXml of its model objects):
// the plain XML format of the stand-in engine. An object is an element named by its class (Table,
// DBField, ...); its simple properties are attributes; a property holding an object is a child
// element named by the property with the object's element inside; a collection's items are its
// children; a loose value is <Item type="System.Int32">5</Item>. Report files, XmlSerializerClass
// and the client document all read and write this format.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using AlraLios.ReportAppServer.CommonObjectModel;
using AlraLios.ReportAppServer.XmlSerialize;

namespace AlraLios.ReportAppServer.StandIn
{
    public static class ModelXml
    {
        static readonly string[] Namespaces = {
            "AlraLios.ReportAppServer.DataDefModel", "AlraLios.ReportAppServer.ReportDefModel",
            "AlraLios.ReportAppServer.CubeDefModel", "AlraLios.ReportAppServer.CommonObjectModel" };

        /// <summary>The model class for an element name, e.g. "Table" gives TableClass.</summary>
        public static Type FindType(string name)
        {
            var asm = typeof(ModelObject).Assembly;
            foreach (var ns in Namespaces)
            {
                var t = asm.GetType(ns + "." + name + "Class");
                if (t != null && typeof(ModelObject).IsAssignableFrom(t)) return t;
            }
            return null;
        }

        public static string ElementName(object o) => o.GetType().Name.EndsWith("Class") ? o.GetType().Name.Substring(0, o.GetType().Name.Length - 5) : o.GetType().Name;

        static IEnumerable<PropertyInfo> Properties(Type t) =>
            t.GetProperties(BindingFlags.Public | BindingFlags.Instance)
             .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0);

        static bool IsSimple(Type t) => t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(byte[]);

        static string ToText(object v)
        {
            if (v is byte[] b) return Convert.ToBase64String(b);
            if (v is DateTime d) return d.ToString("o", CultureInfo.InvariantCulture);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        static object FromText(string s, Type t)
        {
            if (t == typeof(string)) return s;
            if (t.IsEnum) return Enum.Parse(t, s);
            if (t == typeof(byte[])) return Convert.FromBase64String(s);
            if (t == typeof(DateTime)) return DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            return Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
        }

        /// <summary>The model class of a property's declared type (Fields gives FieldsClass, ISCRField gives FieldClass).</summary>
        static Type DeclaredClass(PropertyInfo p)
        {
            var n = p.PropertyType.Name;
            return FindType(n.StartsWith("ISCR") ? n.Substring(4) : n);
        }

        public static XmlElement Save(XmlDocument doc, object o)
        {
            var e = doc.CreateElement(ElementName(o));
            Write(e, o);
            return e;
        }

        /// <summary>Writes the properties and items of o into the element e.</summary>
        public static void Write(XmlElement e, object o)
        {
            var doc = e.OwnerDocument;
            foreach (var p in Properties(o.GetType()))
            {
                var v = p.GetValue(o, null);
                if (v == null) continue;
                if (IsSimple(p.PropertyType)) e.SetAttribute(p.Name, ToText(v));
                else
                {
                    var pe = doc.CreateElement(p.Name);
                    // An object of just the property's type is written into the property's element.
                    if (v is ModelObject && v.GetType() == DeclaredClass(p)) Write(pe, v);
                    else pe.AppendChild(ValueElement(doc, v, "Value"));
                    e.AppendChild(pe);
                }
            }
            if (o is DataDefModel.PropertyBagClass bag)
            {
                foreach (string id in bag)
                {
                    var pe = ValueElement(doc, bag[id], "Property");
                    pe.SetAttribute("id", id);
                    e.AppendChild(pe);
                }
            }
            else if (o is IEnumerable items && o is ModelObject)
                foreach (var i in items) e.AppendChild(ValueElement(doc, i, "Item"));
        }

        static XmlElement ValueElement(XmlDocument doc, object v, string name)
        {
            if (v is ModelObject || v is ISPersistXml) return SaveAny(doc, v);
            var e = doc.CreateElement(name);
            if (v != null)
            {
                e.SetAttribute("type", v.GetType().FullName);
                e.InnerText = ToText(v);
            }
            return e;
        }

        static XmlElement SaveAny(XmlDocument doc, object v)
        {
            if (v is ModelObject) return Save(doc, v);
            // Objects of the stand-in that persist themselves (the client document) write into a root element of their own name.
            var e = doc.CreateElement(ElementName(v));
            ((ISPersistXml)v).Save(e, 0, null);
            return e;
        }

        public static object Load(XmlElement e)
        {
            if (e.Name == "Item" || e.Name == "Value" || e.Name == "Property")
            {
                var tn = e.GetAttribute("type");
                if (tn == "") return null;
                return FromText(e.InnerText, Type.GetType(tn, true));
            }
            var t = FindType(e.Name) ?? throw new FormatException("The report format has no object called " + e.Name);
            var o = Activator.CreateInstance(t);
            Read(e, o);
            return o;
        }

        /// <summary>Reads the attributes and child elements of e into o.</summary>
        public static void Read(XmlElement e, object o)
        {
            var t = o.GetType();
            foreach (XmlAttribute a in e.Attributes)
            {
                var p = t.GetProperty(a.Name);
                if (p != null && p.CanWrite) p.SetValue(o, FromText(a.Value, p.PropertyType), null);
            }
            foreach (XmlNode n in e.ChildNodes)
            {
                if (!(n is XmlElement c)) continue;
                var p = t.GetProperty(c.Name);
                if (p != null && p.CanWrite && p.GetIndexParameters().Length == 0 && !(o is DataDefModel.PropertyBagClass && c.Name == "Property"))
                {
                    var inner = c.ChildNodes.OfType<XmlElement>().ToList();
                    var own = DeclaredClass(p);
                    // (a property bag written into the element has entries, each with its id: a bag among them is no value of the property)
                    if (inner.Count == 1 && c.Attributes.Count == 0 && (inner[0].Name == "Value" || (FindType(inner[0].Name) is Type it && p.PropertyType.IsAssignableFrom(it) && !inner[0].HasAttribute("id"))))
                        p.SetValue(o, Load(inner[0]), null);
                    else if (own != null)
                    {
                        var v = Activator.CreateInstance(own);
                        Read(c, v);
                        p.SetValue(o, v, null);
                    }
                    else
                        p.SetValue(o, null, null);
                }
                else if (o is DataDefModel.PropertyBagClass bag)
                    bag.Add(c.GetAttribute("id"), Load(c));
                else if (o is IEnumerable)
                    t.GetMethods().First(m => m.Name == "Add" && m.GetParameters().Length == 1).Invoke(o, new[] { Load(c) });
            }
        }

        public static string ToXmlString(object o)
        {
            var doc = new XmlDocument();
            doc.AppendChild(SaveAny(doc, o));
            return doc.OuterXml;
        }
    }
}

namespace AlraLios.ReportAppServer.CommonObjectModel
{
    using AlraLios.ReportAppServer.StandIn;

    public abstract partial class ModelObject : ISPersistXml
    {
        void ISPersistXml.GetIIDs(out int pIIDCount, out Guid ppIIDs) { pIIDCount = 0; ppIIDs = Guid.Empty; }
        string ISPersistXml.GetTypeName() => ClassName;
        void ISPersistXml.Save(object pXmlElement, int bResetDirtyFlag, ISXmlSerializationContext pContext) => ModelXml.Write((XmlElement)pXmlElement, this);
        void ISPersistXml.Load(object pXmlElement, ISXmlSerializationContext pContext) => ModelXml.Read((XmlElement)pXmlElement, this);
        int ISPersistXml.IsDirty() => 1;
    }
}
