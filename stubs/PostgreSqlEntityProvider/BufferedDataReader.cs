// Stand-in for SQL Server's EF support (the SqlClient EF provider), running the model on PostgreSQL:
// a data reader that holds all rows of all result sets in memory, in the CLR types that EF expects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;

namespace PostgreSqlEntityProvider
{
    internal sealed class BufferedDataReader : DbDataReader
    {
        private sealed class ResultSet
        {
            public string[] Names;
            public Type[] Types;
            public string[] TypeNames;
            public readonly List<object[]> Rows = new List<object[]>();
        }

        private readonly List<ResultSet> results = new List<ResultSet>();
        private readonly int recordsAffected;
        private int resultIndex, rowIndex = -1;
        private bool closed;

        internal BufferedDataReader(DbDataReader reader, List<Type> columnTypes)
        {
            do
            {
                var result = new ResultSet { Names = new string[reader.FieldCount], Types = new Type[reader.FieldCount], TypeNames = new string[reader.FieldCount] };
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    result.Names[i] = reader.GetName(i);
                    result.Types[i] = results.Count == 0 && i < columnTypes.Count ? columnTypes[i] : reader.GetFieldType(i);
                    result.TypeNames[i] = reader.GetDataTypeName(i);
                }
                while (reader.Read())
                {
                    var row = new object[reader.FieldCount];
                    for (int i = 0; i < row.Length; i++) row[i] = ToType(reader.GetValue(i), result.Types[i]);
                    result.Rows.Add(row);
                }
                results.Add(result);
            }
            while (reader.NextResult());
            recordsAffected = reader.RecordsAffected;
        }

        private static object ToType(object value, Type type)
        {
            if (value is DBNull || value.GetType() == type) return value;
            if (type == typeof(DateTimeOffset)) return new DateTimeOffset((DateTime)value);
            if (type == typeof(Guid)) return new Guid(value.ToString());
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        private ResultSet Result { get { return results[resultIndex]; } }
        private object[] Current { get { return Result.Rows[rowIndex]; } }

        public override int Depth { get { return 0; } }
        public override int FieldCount { get { return Result.Names.Length; } }
        public override bool HasRows { get { return Result.Rows.Count > 0; } }
        public override bool IsClosed { get { return closed; } }
        public override int RecordsAffected { get { return recordsAffected; } }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public override bool Read() { return ++rowIndex < Result.Rows.Count; }

        public override bool NextResult()
        {
            if (resultIndex + 1 >= results.Count) return false;
            resultIndex++;
            rowIndex = -1;
            return true;
        }

        /// <summary>
        /// Close only sets the flag, and the buffered rows can still be read afterwards, whereas
        /// SqlClient's SqlDataReader throws InvalidOperationException on reads once it is closed.
        /// </summary>
        public override void Close() { closed = true; }
        public override string GetName(int ordinal) { return Result.Names[ordinal]; }
        /// <summary>
        /// The lookup here is case-sensitive only and throws IndexOutOfRangeException on a miss;
        /// SqlDataReader.GetOrdinal falls back to a case-insensitive search when the exact name is
        /// not found.
        /// </summary>
        public override int GetOrdinal(string name)
        {
            int ordinal = Array.IndexOf(Result.Names, name);
            if (ordinal < 0) throw new IndexOutOfRangeException(name);
            return ordinal;
        }

        public override Type GetFieldType(int ordinal) { return Result.Types[ordinal]; }
        public override string GetDataTypeName(int ordinal) { return Result.TypeNames[ordinal]; }
        public override object GetValue(int ordinal) { return Current[ordinal]; }
        public override bool IsDBNull(int ordinal) { return Current[ordinal] is DBNull; }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            Array.Copy(Current, values, count);
            return count;
        }

        public override bool GetBoolean(int ordinal) { return (bool)GetValue(ordinal); }
        public override byte GetByte(int ordinal) { return (byte)GetValue(ordinal); }
        public override char GetChar(int ordinal) { return (char)GetValue(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return (DateTime)GetValue(ordinal); }
        public override decimal GetDecimal(int ordinal) { return (decimal)GetValue(ordinal); }
        public override double GetDouble(int ordinal) { return (double)GetValue(ordinal); }
        public override float GetFloat(int ordinal) { return (float)GetValue(ordinal); }
        public override Guid GetGuid(int ordinal) { return (Guid)GetValue(ordinal); }
        public override short GetInt16(int ordinal) { return (short)GetValue(ordinal); }
        public override int GetInt32(int ordinal) { return (int)GetValue(ordinal); }
        public override long GetInt64(int ordinal) { return (long)GetValue(ordinal); }
        public override string GetString(int ordinal) { return (string)GetValue(ordinal); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            return Copy((byte[])GetValue(ordinal), dataOffset, buffer, bufferOffset, length);
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            return Copy(GetString(ordinal).ToCharArray(), dataOffset, buffer, bufferOffset, length);
        }

        private static long Copy<T>(T[] data, long dataOffset, T[] buffer, int bufferOffset, int length)
        {
            if (buffer == null) return data.Length;
            int count = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            Array.Copy(data, dataOffset, buffer, bufferOffset, count);
            return count;
        }
    }
}
