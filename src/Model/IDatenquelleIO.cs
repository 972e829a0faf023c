/*
 * Defines the reader contract: call Connect before Execute, which returns each result row as a
 * single string, then call Close.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using MIVIVIK.Datenquellen.Controller;

namespace MIVIVIK.Datenquellen.Model
{
    public interface IDatenquelleIO
    {
        [XmlAttribute("Name")]
        string Name { get; }

        void Connect();

        List<string> Execute(string queryString);

        void Close();
    }
}
