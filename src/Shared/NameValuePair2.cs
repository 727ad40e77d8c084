/*
 * Holds one pair of arbitrary objects, a name and a value, and maps them to XML elements whose
 * names reflect the runtime type of each. Both fields start null and are set through the
 * two-argument constructor or the properties, which store and return the objects unchanged with no
 * checks. NameValuePairs2 keeps instances of this type in a list and indexes them by Name.
 */
using System;

namespace AlraLios.Shared
{
	/// <summary>
	/// This class stores name-value pairs of objects. This is the most permissive type
	/// of name-value pair collection.
	/// </summary>
	[System.Xml.Serialization.XmlRoot]
	[CLSCompliant(true)]
	public class NameValuePair2
	{
		/// <summary>
		/// Used as a Hashtable key by NameValuePairs2, so its Equals and GetHashCode decide which
		/// pairs count as having the same name.
		/// </summary>
		protected object m_Name = null;

		protected object m_Value = null;

		/// <summary>
		/// Base constructor.
		/// </summary>
		public NameValuePair2()
		{}

		/// <summary>
		///  Constructor.
		/// </summary>
		public NameValuePair2(Object oName, Object oValue)
		{
			m_Name = oName;
			m_Value = oValue;
		}

		/// <summary>
		///  Get/Set the Name.
		/// </summary>
		[System.Xml.Serialization.XmlElement("NameString",typeof(string),IsNullable = true)]
		public object Name
		{
			// XmlSerializer writes and reads the name as a NameString element, so only string
			// names serialize.
			get
			{
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}

		/// <summary>
		///  Get/Set the Value.
		/// </summary>
		[
		System.Xml.Serialization.XmlElement("ValueInt16",typeof(short),IsNullable = false),
		System.Xml.Serialization.XmlElement("ValueDouble",typeof(double),IsNullable = false),
		System.Xml.Serialization.XmlElement("ValueSingle",typeof(float),IsNullable = false),
		System.Xml.Serialization.XmlElement("ValueDbAttributes",typeof(DbConnectionAttributes),IsNullable = true),
		System.Xml.Serialization.XmlElement("ValueBoolean",typeof(bool),IsNullable = false),
		System.Xml.Serialization.XmlElement("ValueByte",typeof(byte),IsNullable = false),
		System.Xml.Serialization.XmlElement("ValueSByte",typeof(sbyte),IsNullable = false),
		System.Xml.Serialization.XmlElement("ValueChar",typeof(char),IsNullable = false),
		System.Xml.Serialization.XmlElement("ValueDecimal",typeof(decimal),IsNullable = false),
		System.Xml.Serialization.XmlElement("ValueUInt32",typeof(uint),IsNullable = false),
		System.Xml.Serialization.XmlElement("ValueInt64",typeof(long),IsNullable = false),
		System.Xml.Serialization.XmlElement("ValueUInt16",typeof(ushort),IsNullable = false),
		System.Xml.Serialization.XmlElement("ValueInt32",typeof(int),IsNullable = false),
		System.Xml.Serialization.XmlElement("ValueUInt64",typeof(ulong),IsNullable = false),
		System.Xml.Serialization.XmlElement("ValueString",typeof(string),IsNullable = true)
		]
		public object Value
		{
			// XmlSerializer picks the element name from the value's runtime type: an int is
			// written as ValueInt32, a double as ValueDouble, a DbConnectionAttributes as
			// ValueDbAttributes, and a value of any unlisted type makes serialization throw
			// InvalidOperationException.
			get
			{
				return m_Value;
			}
			set
			{
				m_Value = value;
			}
		}
	}
}
