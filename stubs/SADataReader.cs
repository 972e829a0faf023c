// Stand-in für SADataReader des SQL-Anywhere-Providers: ein IDataReader, der an den
// Leser von ODBC weiterreicht.
using System;
using System.Data;

namespace iAnywhere.Data.SQLAnywhere
{
    public class SADataReader : IDataReader
    {
        private readonly IDataReader _leser;

        internal SADataReader(IDataReader leser)
        {
            _leser = leser;
        }

        public object this[int i] => _leser[i];
        public object this[string name] => _leser[name];
        public int Depth => _leser.Depth;
        public bool IsClosed => _leser.IsClosed;
        public int RecordsAffected => _leser.RecordsAffected;
        public int FieldCount => _leser.FieldCount;

        public void Close() => _leser.Close();
        public void Dispose() => _leser.Dispose();
        public DataTable GetSchemaTable() => _leser.GetSchemaTable();
        public bool NextResult() => _leser.NextResult();
        public bool Read() => _leser.Read();
        public bool GetBoolean(int i) => _leser.GetBoolean(i);
        public byte GetByte(int i) => _leser.GetByte(i);
        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length) =>
            _leser.GetBytes(i, fieldOffset, buffer, bufferoffset, length);
        public char GetChar(int i) => _leser.GetChar(i);
        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length) =>
            _leser.GetChars(i, fieldoffset, buffer, bufferoffset, length);
        public IDataReader GetData(int i) => _leser.GetData(i);
        public string GetDataTypeName(int i) => _leser.GetDataTypeName(i);
        public DateTime GetDateTime(int i) => _leser.GetDateTime(i);
        public decimal GetDecimal(int i) => _leser.GetDecimal(i);
        public double GetDouble(int i) => _leser.GetDouble(i);
        public Type GetFieldType(int i) => _leser.GetFieldType(i);
        public float GetFloat(int i) => _leser.GetFloat(i);
        public Guid GetGuid(int i) => _leser.GetGuid(i);
        public short GetInt16(int i) => _leser.GetInt16(i);
        public int GetInt32(int i) => _leser.GetInt32(i);
        public long GetInt64(int i) => _leser.GetInt64(i);
        public string GetName(int i) => _leser.GetName(i);
        public int GetOrdinal(string name) => _leser.GetOrdinal(name);
        public string GetString(int i) => _leser.GetString(i);
        public object GetValue(int i) => _leser.GetValue(i);
        public int GetValues(object[] values) => _leser.GetValues(values);
        public bool IsDBNull(int i) => _leser.IsDBNull(i);
    }
}
