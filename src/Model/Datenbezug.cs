/*
 * Is the XML root that lists data sources, rules, tasks and queries, and finds an entry in a list
 * by its exact, case-sensitive name. Each lookup asserts in debug builds that exactly one entry
 * matches. With several matches it returns the first one, and with none it returns a fallback that
 * depends on the kind of entry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;


namespace MIVIVIK.Datenquellen.Model
{
    public class Datenbezug
    {
        [XmlArray("Datenquellen")]
        [XmlArrayItem("Odbc")]
        public List<Datenquelle> Datenquellen = new List<Datenquelle>();

        [XmlArray("Regelwerk")]
        public List<Regel> Regelwerk = new List<Regel>();

        [XmlArray("Aufgabenliste")]
        public List<Aufgabe> Aufgabenliste;

        [XmlArray("Abfragen")]
        public List<Abfrage> Abfragen = new List<Abfrage>();

        internal Abfrage GetAbfrage(string name)
        {
            var gefiltert = Abfragen.Where(abfrage => abfrage.Name.Equals(name)).ToList();
            Debug.Assert(gefiltert.Count == 1, String.Format("Es wurden {0} Ergebnisse gefunden.", gefiltert.Count));
            // With no match, the result is an empty Abfrage with no query text.
            return gefiltert.Count >= 1 ? gefiltert.First() : new Abfrage();
        }

        internal Datenquelle GetDatenquelle(string name)
        {
            var gefiltert = Datenquellen.Where(quelle => quelle.Name.Equals(name)).ToList();
            Debug.Assert(gefiltert.Count == 1, String.Format("Es wurden {0} Ergebnisse gefunden.", gefiltert.Count));
            // With no match, the result is null, which DatenquelleIO.Create turns into the CSV
            // dummy reader.
            return gefiltert.Count >= 1 ? gefiltert.First() : null;
        }

        internal Regel GetRegel(string name)
        {
            var gefiltert = Regelwerk.Where(regel => regel.Name.Equals(name)).ToList();
            Debug.Assert(gefiltert.Count == 1, String.Format("Es wurden {0} Ergebnisse gefunden.", gefiltert.Count));

            // With no match, the result is a Regel with the default "{0}" format and an empty
            // filter.
            return gefiltert.Count >= 1 ? gefiltert.First() : new Regel();
        }
    }
}
