/*
 * Loads an XML file from the given path into an XDocument for LINQ to XML.
 */
using System.Xml.Linq;

namespace Visual_Metel
{
    public class Fattura
    {
        //leggo un file xml
        public static XDocument Load_modello(string _path)
        {
            return XDocument.Load(_path);
        }
    }
}
