using System.Xml.Serialization;


namespace MIVIVIK.Datenquellen.Model
{
    public class Abfrage
    {
        [XmlAttribute("Name")]
        public string Name;

        [XmlText]
        public string QueryString;

        public string GetQueryString(Filter filter)
        {
            return filter.FilterAnwenden(new TripleDes().Decrypt(QueryString));
        }
    }
}
