/*
 * Runs queries through an ODBC connection built once in the constructor from the base class's
 * connection string, with 120-second connection and command timeouts. Connect must be called
 * before Execute, which returns every result row as a semicolon-joined string through GetResult.
 * Close closes the connection.
 */
using System.Collections.Generic;
using System.Data.Odbc;
using MIVIVIK.Datenquellen.Model;


namespace MIVIVIK.Datenquellen.Controller
{
    public class OdbcDatenquelleIO : DatenquelleIO, IDatenquelleIO
    {
        private readonly OdbcConnection _verbindung;

        public OdbcDatenquelleIO(Datenquelle odbc)
            : base(odbc)
        {
            _verbindung = new OdbcConnection(ConnectionString){ ConnectionTimeout = 120};
        }

        #region IDatenquelle Member

        public void Connect()
        {
            _verbindung.Open();
        }

        public List<string> Execute(string queryString)
        {
            using (OdbcCommand command = new OdbcCommand(queryString, _verbindung){CommandTimeout = 120})
            using (OdbcDataReader dataReader = command.ExecuteReader())
            {
                List<string> result = GetResult(dataReader);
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
