/*
 * Runs tasks of the sample Datenbezug against a real database through plain ODBC, a SQL Server
 * driver string and the SQL Anywhere provider, and compares the rows as semicolon-joined strings.
 */
using System.Data.Odbc;
using Xunit;

namespace MIVIVIK.Datenquellen.Tests
{
    // Braucht die Datenbank, die stubs/datenbank-einrichten.sh einrichtet.
    public class DatenbankTests
    {
        [Fact]
        public void OdbcUndOdbc64LiefernZeilenUndNullAlsLeeresFeld()
        {
            // A NULL in the fourth column comes back as an empty last field, as in the Bank row
            // ending in ";".
            Assert.Equal(new[] { "1000;Kasse;1250.50;Hauptkasse", "1200;Bank;48000.00;", "4400;Erlöse;-73500.25;Umsatz 19 %" },
                         ModelTests.Ausfuehren("Konten über ODBC"));
            // The 64-bit ODBC task's query returns only the first two of these accounts.
            Assert.Equal(new[] { "1000;Kasse;1250.50;Hauptkasse", "1200;Bank;48000.00;" },
                         ModelTests.Ausfuehren("Sollkonten über ODBC 64"));
        }

        [Fact]
        public void SqlServerVerbindetUeberTreiberzeichenfolge()
        {
            Assert.Equal(new[] { "1000;Kasse Filiale;310.00;" }, ModelTests.Ausfuehren("Filialkasse über SQL Server"));
        }

        [Fact]
        public void SybaseLiefertZeilenUeberDenProvider()
        {
            Assert.Equal(new[] { "4400;Erlöse;-73500.25;Umsatz 19 %" }, ModelTests.Ausfuehren("Erlöse über SQL Anywhere"));
        }

        [Fact]
        public void FalschesPasswortLaesstConnectScheitern()
        {
            var aufgabe = ModelTests.Registrieren("Falsches Passwort");

            // The wrong password must fail in Connect, not later in Execute.
            Assert.Throws<OdbcException>(() => aufgabe.Datenquelle.Connect());
        }
    }
}
