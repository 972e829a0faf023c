using System;
using System.Collections.Generic;

using MIVIVIK.Datenquellen.Model;


namespace MIVIVIK.Datenquellen.Controller
{
    public class CsvDatenquelleIO : IDatenquelleIO
    {
        private Datenquelle _odbc;

        public CsvDatenquelleIO(Datenquelle odbc)
        {
            _odbc = odbc;
        }

        public string Name { get; set; }

        public string Datei { get; set; }

        public string Format { get; set; }

        public void Connect()
        {
            throw new NotSupportedException();
        }

        public List<string> Execute(string queryString)
        {
            throw new NotSupportedException();
        }

        public void Close()
        {
            throw new NotSupportedException();
        }
    }
}
