/*
 * Checks the sample CSV task: its query returns the file's lines as rows, and a missing file's
 * FileNotFoundException reaches the caller.
 */
using System.IO;
using Xunit;

namespace MIVIVIK.Datenquellen.Tests
{
    public class CsvTests
    {
        [Fact]
        public void CsvAufgabeLiestZeilenDerDatei()
        {
            Assert.Equal(new[] { "1000;Kasse;1250.50", "1200;Bank;48000.00", "4400;Erlöse;-73500.25" },
                         ModelTests.Ausfuehren("Konten aus CSV"));
        }

        [Fact]
        public void FehlendeDateiErreichtDenAufrufer()
        {
            var aufgabe = ModelTests.Registrieren("Konten aus CSV");

            // Execute is called without Connect and with a file name instead of the task's
            // QueryString.
            Assert.Throws<FileNotFoundException>(() => aufgabe.Datenquelle.Execute("konten_999.csv"));
        }
    }
}
