using System;
using System.Text;
using System.Xml;
using System.IO;


using System.Xml.Serialization;


namespace UnityDashboard
{
    public class XmlHelper
    {
        /// <summary>
        /// Prevents instances; all members are static.
        /// </summary>
        private XmlHelper()
        {

        }

        /// <summary>
        /// Change the value of the given element in the XML document
        /// </summary>
        /// <param name="doc">
        /// The XML document
        /// </param>
        /// <param name="elementName">
        /// Name of the element
        /// </param>
        /// <param name="elementValue">
        /// Value of the element
        /// </param>
        public static void SetElementValue(XmlDocument doc, string elementName, string elementValue)
        {
            try
            {
                XmlNodeList nodeList;
                XmlNode xmlNode;
                nodeList = doc.GetElementsByTagName(elementName);
                if (nodeList.Count != 0)
                {
                    // Only the first element with that tag, in document order, is changed. With no
                    // match the document is left as it is and no error is raised.
                    xmlNode = nodeList[0];
                    // InnerText replaces all child nodes and escapes the value as text.
                    xmlNode.InnerText = elementValue;
                    xmlNode = null;
                }
                nodeList = null;
            }
            catch (Exception e)
            {
                WallBoardApp.LogException("XmlHelper", "SetElementValue", e);
            }
        }

        /// <summary>
        /// Converts an XML string to an object instance using XmlSerializer
        /// </summary>
        /// <typeparam name="T">The type to deserialize the XML to</typeparam>
        /// <param name="inputString">The XML content</param>
        /// <returns>An instance of T reflecting the supplied XML</returns>
        public static T DeserializeToObject<T>(string inputString) where T : class
        {

            XmlSerializer ser = new XmlSerializer(typeof(T));

            // The text is passed on as UTF-8 bytes, so input whose declaration names utf-16, as
            // StringWriter output does, fails to read here.
            using (MemoryStream memStream = new MemoryStream(Encoding.UTF8.GetBytes(inputString)))
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // A DOCTYPE is skipped instead of throwing, and with no resolver no external
                // resource is fetched.
                settings.DtdProcessing = DtdProcessing.Ignore;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(memStream, settings))
                {
                    // Malformed XML or a type mismatch throws to the caller; nothing is caught
                    // here.
                    return (T)ser.Deserialize(reader);
                }
            }



        }
    }
}
