using System;

namespace AlraLios.Shared
{
	/// <summary>
	/// This class stores key-value pairs of strings. This is the most permissive type
	/// of name-value pair collection.
	/// </summary>
	[CLSCompliant(true)]
	[System.Xml.Serialization.XmlRoot]
	public class NameValuePair
	{
		/// <summary>
		/// Starts as an empty string, so a pair built with the default constructor never reports a
		/// null Name.
		/// </summary>
		protected string m_sName = String.Empty;

		protected string m_sValue = String.Empty;

		/// <summary>
		/// Base constructor.
		/// </summary>
		public NameValuePair()
		{}

		/// <summary>
		///  Constructor.
		/// </summary>
		public NameValuePair(string sName, string sValue)
		{
			// Null arguments are stored as given; the empty string defaults apply only to the
			// default constructor.
			m_sName = sName;
			m_sValue = sValue;
		}

		/// <summary>
		///  Get/Set the Name.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute]
		public string Name
		{
			get
			{
				return m_sName;
			}
			set
			{
				m_sName = value;
			}
		}

		/// <summary>
		///  Get/Set the Value.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute]
		public string Value
		{
			get
			{
				return m_sValue;
			}
			set
			{
				m_sValue = value;
			}
		}
	}
}
