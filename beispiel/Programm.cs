/*
 * Loads a Datenbezug from an XML file and runs each task in its Aufgabenliste in order. For each
 * task it registers the Datenbezug, connects the task's Datenquelle, executes the task's
 * QueryString and prints every returned row through the task's Regel.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using MIVIVIK.Datenquellen.Model;

namespace MIVIVIK.Datenquellen.Beispiel
{
    internal static class Programm
    {
        private static void Main(string[] args)
        {
            // The path is made absolute so that GetDirectoryName below yields a real folder; for a
            // bare "cfg.xml" it would give an empty string, which SetCurrentDirectory rejects.
            var pfad = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "Datenbezug.xml"));
            Datenbezug datenbezug;
            using (var datei = File.OpenRead(pfad))
            {
                datenbezug = (Datenbezug)new XmlSerializer(typeof(Datenbezug)).Deserialize(datei);
            }
            // Relative Verzeichnisse der Datenquellen gelten von der Konfigurationsdatei aus.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(pfad));

            foreach (var aufgabe in datenbezug.Aufgabenliste)
            {
                Console.WriteLine("{0} ({1})", aufgabe.Name, aufgabe);
                // Catching per task means one failing source is printed and the loop goes on with
                // the next task.
                try
                {
                    aufgabe.DatenbezugRegistrieren(datenbezug);
                    try
                    {
                        aufgabe.Datenquelle.Connect();
                        foreach (var zeile in aufgabe.Datenquelle.Execute(aufgabe.QueryString))
                        {
                            Console.WriteLine("  " + aufgabe.Regel.Formatieren(zeile));
                        }
                    }
                    finally
                    {
                        // Auch wenn Connect oder Execute scheitert, bleibt keine Verbindung offen.
                        aufgabe.Datenquelle.Close();
                    }
                }
                catch (Exception fehler)
                {
                    Console.WriteLine("  Fehler in {0}: {1}", aufgabe.Name, fehler.Message);
                }
            }
        }
    }
}
