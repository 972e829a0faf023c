/*
 * Replaces every occurrence of the placeholders <Kontonummer>, <Kontoart> and <Mandant> in a query
 * text with the filter's values. Mandant defaults to an empty string.
 */
using System.Xml.Serialization;


namespace MIVIVIK.Datenquellen.Model
{
    public class Filter
    {
        [XmlAttribute("Mandant")]
        public string Mandant = "";
        private string _kontonummer;

        [XmlAttribute("Kontonummer")]
        public string Kontonummer
        {
            // An unset or empty value reads as "%", the SQL LIKE wildcard, so a query written as
            // LIKE '<Kontonummer>' matches any value.
            get { return string.IsNullOrEmpty(_kontonummer) ? "%" : _kontonummer; }
            set { _kontonummer = value; }
        }

        private string _kontoart;

        [XmlAttribute("Kontoart")]
        public string Kontoart
        {
            get { return string.IsNullOrEmpty(_kontoart) ? "%" : _kontoart; }
            set { _kontoart = value; }
        }

        public string FilterAnwenden(string queryString)
        {
            return queryString.Replace("<Kontonummer>", Kontonummer)
                              .Replace("<Kontoart>", Kontoart)
                              .Replace("<Mandant>", Mandant);
        }
    }
}
