/*
 * Runs queries through a SQL Anywhere connection created once in the constructor from the base
 * class's Sybase DSN string. Connect opens it and must come before Execute, which reads every row
 * of the result into semicolon-joined strings through GetResult. Close closes the connection
 * again. Unlike the ODBC reader, this one sets no timeouts.
 */
using System.Collections.Generic;
using MIVIVIK.Datenquellen.Model;
using iAnywhere.Data.SQLAnywhere;


namespace MIVIVIK.Datenquellen.Controller
{
    class SybaseDatenquelleIO : DatenquelleIO, IDatenquelleIO
    {
        private readonly SAConnection _verbindung;

        public SybaseDatenquelleIO(Datenquelle odbc)
            : base(odbc)
        {
            _verbindung = new SAConnection(ConnectionString);
        }

        #region IDatenquelle Member

        public void Connect()
        {
            _verbindung.Open();
        }

        public List<string> Execute(string queryString)
        {
            using (var command = new SACommand(queryString, _verbindung))
            using (SADataReader dataReader = command.ExecuteReader())
            {
                var result = GetResult(dataReader);
                dataReader.Close();
                return result;
            }
        }

        public void Close()
        {
            if (_verbindung != null)
            {
                _verbindung.Close();
            }
        }

        #endregion
    }
}
