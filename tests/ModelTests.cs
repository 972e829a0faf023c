/*
 * Provides the helpers the other test classes use to load the sample Datenbezug and run one of its
 * tasks, plus unit tests for registration, Filter placeholders, Regel formatting and TripleDes
 * decryption. Each call reads the XML again, so every test gets fresh objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using MIVIVIK.Datenquellen.Controller;
using MIVIVIK.Datenquellen.Model;
using Xunit;

namespace MIVIVIK.Datenquellen.Tests
{
    public class ModelTests
    {
        // Lädt den Datenbezug des Beispiels und registriert die genannte Aufgabe, wie ein Aufrufer es tut.
        internal static Aufgabe Registrieren(string aufgabenName)
        {
            Datenbezug datenbezug;
            using (var datei = File.OpenRead(Path.Combine(AppContext.BaseDirectory, "Datenbezug.xml")))
            {
                datenbezug = (Datenbezug)new XmlSerializer(typeof(Datenbezug)).Deserialize(datei);
            }
            // Single throws if no task or more than one task has this name.
            var aufgabe = datenbezug.Aufgabenliste.Single(a => a.Name == aufgabenName);
            aufgabe.DatenbezugRegistrieren(datenbezug);
            return aufgabe;
        }

        // Führt die Aufgabe aus: Connect, Execute mit ihrer Abfrage, Close.
        internal static List<string> Ausfuehren(string aufgabenName)
        {
            // Close is reached only if Connect and Execute succeed.
            var aufgabe = Registrieren(aufgabenName);
            aufgabe.Datenquelle.Connect();
            var zeilen = aufgabe.Datenquelle.Execute(aufgabe.QueryString);
            aufgabe.Datenquelle.Close();
            return zeilen;
        }

        [Fact]
        public void RegistrierteAufgabeHatQuelleRegelUndEntschluesselteGefilterteAbfrage()
        {
            // Registration has to fill in the source, the rule and the final query; before it,
            // QueryString is not expected to read "konten_100.csv".
            var aufgabe = Registrieren("Konten aus CSV");

            Assert.IsType<CsvDatenquelleIO>(aufgabe.Datenquelle);
            Assert.Equal("Kontendateien", aufgabe.Datenquelle.Name);
            Assert.Equal("Mandant100", aufgabe.Regel.Name);
            Assert.Equal("konten_100.csv", aufgabe.QueryString);
        }

        [Fact]
        public void FilterSetztWerteUndLeereWerte()
        {
            // Each placeholder in angle brackets is replaced by the matching Filter property.
            const string abfrage = "m=<Mandant> k=<Kontonummer> a=<Kontoart>";

            var gesetzt = new Filter { Mandant = "100", Kontonummer = "1200", Kontoart = "S" };
            Assert.Equal("m=100 k=1200 a=S", gesetzt.FilterAnwenden(abfrage));

            var leer = new Filter { Kontonummer = "", Kontoart = null };
            // The assertion expects an unset Mandant to leave its placeholder empty, while an
            // empty or null Kontonummer and Kontoart become "%".
            Assert.Equal("m= k=% a=%", leer.FilterAnwenden(abfrage));
        }

        [Fact]
        public void FormatierenFuelltAufUndSetztFormatEin()
        {
            // Digits pads with leading zeros: "42" with 5 becomes "00042", while "123456" is
            // already longer and stays as it is.
            Assert.Equal("00042", new Regel { Digits = 5 }.Formatieren("42"));
            Assert.Equal("123456", new Regel { Digits = 5, Format = "" }.Formatieren("123456"));
            // A Format without "{0}" is appended, and one with "{0}" takes the whole value in its
            // place.
            Assert.Equal("42 EUR", new Regel { Format = " EUR" }.Formatieren("42"));
            Assert.Equal("Konto 0042;Kasse", new Regel { Digits = 4, Format = "Konto {0}" }.Formatieren("0042;Kasse"));
        }

        [Fact]
        public void TripleDesEntschluesseltFremdErzeugtenText()
        {
            // openssl enc -des-ede3-cbc -K 0102…18 -iv 0102030405060708 -base64
            Assert.Equal("SELECT 1", new TripleDes().Decrypt("uveeU0DXkHh735cUrFPFzg=="));
        }
    }
}
