using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MIVIVIK.Datenquellen.Model;

namespace MIVIVIK.Datenquellen.Controller
{
    public abstract class DatenquelleIO
    {
        protected readonly Datenquelle Odbc;

        public static IDatenquelleIO Create(Datenquelle odbc)
        {
            if (odbc == null) return Dummy;

            if (odbc.Treiber == Treibertyp.Csv)
                return new CsvDatenquelleIO(odbc);
            if (odbc.Treiber == Treibertyp.Sybase)
                return new SybaseDatenquelleIO(odbc);

            return new OdbcDatenquelleIO(odbc);
        }

        private static IDatenquelleIO Dummy
        {
            get { return new CsvDatenquelleIO(new Datenquelle()); }       
        }

        protected DatenquelleIO(Datenquelle odbc)
        {
            Odbc = odbc;
        }

        public string Name
        {
            get { return Odbc.Name; }
        }

        protected List<string> GetResult(IDataReader reader)
        {
            var outputData = new List<string>();

            while (reader.Read())
            {
                var sb = new StringBuilder(reader.IsDBNull(0) ? "" : reader.GetString(0).Trim());
                for (int i = 1; i < reader.FieldCount; i++)
                {
                    sb.Append(";");
                    if (!reader.IsDBNull(i))
                    {
                        sb.Append(reader.GetString(i).Trim());
                    }
                }
                outputData.Add(sb.ToString());
            }
            return outputData;
        }

        protected string ConnectionString
        {
            get
            {
                switch (Odbc.Treiber)
                {
                    case Treibertyp.Odbc:
                    case Treibertyp.Odbc64:
                        return String.Format("Dsn={0};Uid={1};Pwd={2};",
                                             Odbc.Name, BenutzerDecrypt, PasswortDecrypt);

                    case Treibertyp.SqlServer:
                        return String.Format(
                            "Driver={{SQL Server}};Server={0};Database={1};Uid={2};Pwd={3};",
                            Odbc.Server, Odbc.Datenbank, BenutzerDecrypt,
                            PasswortDecrypt);

                    case Treibertyp.Sybase:
                        return String.Format("DSN={0};UID={1};PWD={2};",
                                             Odbc.Name, BenutzerDecrypt, PasswortDecrypt);

                    default:
                        return "";
                }
            }
        }

        protected string BenutzerDecrypt
        {
            get
            {
                return new TripleDes().Decrypt(Odbc.Benutzer);
            }
        }

        protected string PasswortDecrypt
        {
            get
            {
                return new TripleDes().Decrypt(Odbc.Passwort);
            }
        }

        public override int GetHashCode()
        {
            return Name.GetHashCode();
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
