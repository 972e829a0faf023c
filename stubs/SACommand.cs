// Stand-in für SACommand des SQL-Anywhere-Providers: führt die Abfrage über ODBC aus.
using System;
using System.Data.Odbc;

namespace iAnywhere.Data.SQLAnywhere
{
    public class SACommand : IDisposable
    {
        private readonly OdbcCommand _befehl;

        public SACommand(string commandText, SAConnection connection)
        {
            _befehl = new OdbcCommand(commandText, connection.Verbindung);
        }

        public SADataReader ExecuteReader()
        {
            return new SADataReader(_befehl.ExecuteReader());
        }

        public void Dispose()
        {
            _befehl.Dispose();
        }
    }
}
