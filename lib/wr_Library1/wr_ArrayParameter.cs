/*
 * Wraps an ArrayList so it can travel as the XML of a string array. Serialization writes each item
 * as text, and Deserialization parses such XML into a new wrapper without touching this one.
 */
using System.Collections;
using System.IO;
using System.Xml.Serialization;

namespace wr_Library1
{
    /// <summary>
    /// An ArrayList of strings carried as XML.
    /// </summary>
    public class wr_ArrayParameter
    {
        private ArrayList aList;

        public wr_ArrayParameter()
        {
            aList = new ArrayList();
        }

        public wr_ArrayParameter(ArrayList aData)
        {
            // Keeps the caller's list itself, not a copy, so later changes to either list show in
            // both.
            aList = aData;
        }

        public ArrayList getObject()
        {
            return aList;
        }

        public string Serialization()
        {
            string[] aText = new string[aList.Count];
            for (int i = 0; i < aList.Count; i++)
            {
                // A null item becomes "", so after a round trip every item is a string and nulls
                // come back as empty strings.
                aText[i] = aList[i] == null ? "" : aList[i].ToString();
            }
            StringWriter oWriter = new StringWriter();
            new XmlSerializer(typeof(string[])).Serialize(oWriter, aText);
            return oWriter.ToString();
        }

        public wr_ArrayParameter Deserialization(string cXml)
        {
            string[] aText = (string[])new XmlSerializer(typeof(string[])).Deserialize(new StringReader(cXml));
            return new wr_ArrayParameter(new ArrayList(aText));
        }
    }
}
