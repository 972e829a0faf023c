/*
 * Holds one data source's settings read from XML. Treiber defaults to Odbc, Benutzer and Passwort
 * hold Base64 ciphertext, and only the CSV reader uses Verzeichnis.
 */
using System.Xml.Serialization;


namespace MIVIVIK.Datenquellen.Model
{
    public class Datenquelle
    {
        [XmlAttribute]
        public string Name { get; set; }

        public Treibertyp Treiber = Treibertyp.Odbc;
        public string Server { get; set; }
        public string Datenbank { get; set; }
        public string Benutzer;
        public string Passwort;
        public string Verzeichnis { get; set; }
    }
}
