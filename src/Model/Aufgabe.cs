/*
 * Describes a task that names a data source, a rule and a query in XML attributes, then resolves
 * those names against a Datenbezug into live objects. DatenbezugRegistrieren must run before
 * QueryString is read, because it fills Abfrage and Regel, which that property dereferences.
 */
using System;
using MIVIVIK.Datenquellen.Controller;
using System.Xml.Serialization;

namespace MIVIVIK.Datenquellen.Model
{
    public class Aufgabe
    {
        [XmlAttribute("Name")]
        public string Name = "";

        [XmlAttribute("Datenquelle")]
        public string DatenquelleName;

        [XmlAttribute("Regel")]
        public string RegelName;

        [XmlAttribute("Abfrage")]
        public string AbfrageName;

        [XmlIgnore]
        public IDatenquelleIO Datenquelle;

        [XmlIgnore]
        public Regel Regel;

        [XmlIgnore]
        internal Abfrage Abfrage;

        [XmlIgnore]
        public string QueryString
        {
            get { return Abfrage.GetQueryString(Regel.Filter); }
        }

        public override string ToString()
        {
            return String.Format("{0} - {1} - {2}", DatenquelleName, RegelName, AbfrageName);
        }

        /// <summary>
        /// An unknown data source name makes GetDatenquelle return null, which Create turns into
        /// the CSV dummy reader.
        /// </summary>
        public void DatenbezugRegistrieren(Datenbezug datenbezug)
        {
            Abfrage = datenbezug.GetAbfrage(AbfrageName);
            Datenquelle = DatenquelleIO.Create(datenbezug.GetDatenquelle(DatenquelleName));
            Regel = datenbezug.GetRegel(RegelName);
        }
    }
}
