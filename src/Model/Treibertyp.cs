/*
 * Lists the driver kinds that DatenquelleIO.Create and ConnectionString switch on.
 */
namespace MIVIVIK.Datenquellen.Model
{
    public enum Treibertyp
    {
        Odbc = 0,
        Odbc64,
        SqlServer,
        Sybase,
        Csv
    }
}
