/*
 * Reads a semicolon-separated text file from the data source's directory and returns its lines
 * with every field trimmed, so results have the same row format the database readers produce.
 * Connect and Close do nothing here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using MIVIVIK.Datenquellen.Model;


namespace MIVIVIK.Datenquellen.Controller
{
    public class CsvDatenquelleIO : IDatenquelleIO
    {
        private Datenquelle _odbc;

        public CsvDatenquelleIO(Datenquelle odbc)
        {
            _odbc = odbc;
            Name = odbc.Name;
        }

        public string Name { get; set; }

        public string Datei { get; set; }

        public string Format { get; set; }

        public void Connect()
        {
        }

        public List<string> Execute(string queryString)
        {
            // The query string is used as a file name relative to Verzeichnis, and each line is
            // split, trimmed and rejoined; for example the line " a ; b" becomes "a;b".
            return File.ReadAllLines(Path.Combine(_odbc.Verzeichnis, queryString))
                       .Select(zeile => String.Join(";", zeile.Split(';').Select(feld => feld.Trim())))
                       .ToList();
        }

        public void Close()
        {
        }
    }
}
