using System;
using System.Xml;
using System.Collections;

namespace EasyHash.UI
{
	/// <summary>
	/// Wraps up the xml Configuration file for application 
	/// </summary>
	public class PrivateXmlConfig
	{
		/// <summary>
		/// array holding the various fiels
		/// </summary>
		protected ArrayList m_aFields = new ArrayList();

		/// <summary>
		/// array holding the values for the various fields
		/// </summary>
		protected ArrayList m_aValues = new ArrayList();

		/// <summary>
		/// Constructor
		/// </summary>
		public PrivateXmlConfig()
		{
		}

		/// <summary>
		/// Load the contents of a xml file in to the arrays
		/// </summary>
		/// <param name="strFile">The xml file to load</param>
		/// <returns>System error code</returns>
		public uint LoadFromFile(string strFile)
		{
			// Return codes: 0 on success, 1 when the file cannot be loaded or parsed, 2 when it
			// has no root element, 3 when the root is not named "Configuration". Loaded keys are
			// appended to the fields already held, so loading twice yields duplicates and GetValue
			// returns the first one.
			XmlDocument oXmlDoc	= new XmlDocument();
			try
			{
				oXmlDoc.Load(strFile);
			}
			catch(Exception)
			{
				return (0x001);
			}
			
			XmlNode oNode;
			XmlNode oNodeValue;
			string strValue;

			//pick up the doc element
			XmlElement Root = oXmlDoc.DocumentElement;
			if(Root == null)
				return (0x002); // ? file
			if(Root.Name != "Configuration")
				return (0x003);	// not this one

			//Loop thru the nodes of the document
			int i = 0;
			while(i < Root.ChildNodes.Count)
			{
				//pick up the tag Name
				oNode = Root.ChildNodes[i].Attributes?.GetNamedItem("Name");
				// A child without a Name attribute, or without attributes at all such as a
				// comment, adds nothing to either list.
				if(oNode==null) // no name, we can't insert the item
				{
					i++;
					continue;
				}
				//pick up the value assigned to the tag
				oNodeValue	= Root.ChildNodes[i].Attributes.GetNamedItem("Value");

				strValue = oNode.Value;
				m_aFields.Add(strValue);

				// A missing Value attribute is stored as an empty string so m_aFields and
				// m_aValues stay the same length and paired by index.
				if (oNodeValue != null)
				{
					strValue = oNodeValue.Value;
					m_aValues.Add(strValue);
				}
				else
				{
					strValue = "";
					m_aValues.Add(strValue);
				}
				i++;
			}
			return (0);
		}

		/// <summary>
		/// Save the contents of arrays to an xml document
		/// </summary>
		/// <param name="strFile">The name of the file to save</param>
		/// <returns>Systen  erro code</returns>
		public uint SaveToFile(string strFile)
		{
			XmlTextWriter textWriter;
			try
			{
				// A null encoding makes the writer use UTF-8.
				textWriter	= new XmlTextWriter(strFile, null);
			}
			catch(Exception)
			{
				return (0x001);	// open failed
			}
			if (textWriter == null)
				return (0x002);	// ? null

			textWriter.WriteStartDocument();
			textWriter.WriteWhitespace("\r\n");
			textWriter.WriteStartElement("Configuration");
			textWriter.WriteWhitespace("\r\n");

			// Each field becomes a tab-indented <Key Name=".." Value=".."/> line, the shape
			// LoadFromFile reads back.
			for (int i= 0; i< m_aFields.Count; i++)
			{
				textWriter.WriteWhitespace("\t");
				textWriter.WriteStartElement("Key");
				textWriter.WriteAttributeString("Name", (string)m_aFields[i]);
				textWriter.WriteAttributeString("Value", (string)m_aValues[i]);
				textWriter.WriteEndElement();
				textWriter.WriteWhitespace("\r\n");
			}

			textWriter.WriteEndElement();
			textWriter.WriteWhitespace("\r\n");
			textWriter.WriteEndDocument();

			textWriter.Close();

			return (0);
		}

		/// <summary>
		/// Get a value according to the field name
		/// </summary>
		/// <param name="strField">The name of the field to the vlaue for</param>
		/// <returns>The value of the field</returns>
		public string GetValue(string strField)
		{
			// Names are matched with the string == operator, which is case-sensitive.
			for (int i=0; i< m_aFields.Count; i++)
				if ( (string)m_aFields[i] == strField)
					return (string)m_aValues[i];
			// An unknown field and a field stored with an empty value both give "".
			return "";
		}

		/// <summary>
		/// Set a value for a field
		/// </summary>
		/// <param name="strField">The field to set the value for</param>
		/// <param name="strValue">The value to set</param>
		public void SetValue(string strField, string strValue)
		{
			int iItem = -1;

			for (int i=0; i< m_aFields.Count; i++)
				if ( (string)m_aFields[i] == strField)
				{
					iItem = i;
					break;
				}
			// New fields go into both lists together to keep the indices paired.
			if ( iItem == -1)
			{
				m_aFields.Add(strField);
				m_aValues.Add(strValue);
				return;
			}
			m_aFields[iItem]	= strField;
			m_aValues[iItem]	= strValue;
		}
	}
}
