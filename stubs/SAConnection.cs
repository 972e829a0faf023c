// Stand-in für SAConnection des SQL-Anywhere-Providers: öffnet die Verbindung über ODBC
// mit derselben Verbindungszeichenfolge (DSN=…;UID=…;PWD=…;).
using System.Data.Odbc;

namespace iAnywhere.Data.SQLAnywhere
{
    public class SAConnection
    {
        internal readonly OdbcConnection Verbindung;

        public SAConnection(string connectionString)
        {
            Verbindung = new OdbcConnection(connectionString);
        }

        public void Open()
        {
            Verbindung.Open();
        }

        public void Close()
        {
            Verbindung.Close();
        }
    }
}
