// Stand-in of Android.Database: a cursor over rows kept in memory.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Database
{
    public interface ICursor : IJavaObject
    {
        int Count { get; }
        bool IsAfterLast { get; }
        bool MoveToFirst();
        bool MoveToNext();
        int GetColumnIndex(string columnName);
        string[] GetColumnNames();
        string GetString(int columnIndex);
        int GetInt(int columnIndex);
        long GetLong(int columnIndex);
        void Close();
    }

    public class MatrixCursor : Java.Lang.Object, ICursor
    {
        private readonly string[] _columns;
        private readonly List<object[]> _rows = new List<object[]>();
        private int _position = -1;

        public MatrixCursor(string[] columnNames) { _columns = columnNames; }

        /// <summary>
        /// Accepts a row of any length here; Android's MatrixCursor throws IllegalArgumentException
        /// unless the row matches the column count.
        /// </summary>
        public void AddRow(object[] columnValues) { _rows.Add(columnValues); }

        public int Count { get { return _rows.Count; } }
        public bool IsAfterLast { get { return _position >= _rows.Count; } }
        public bool MoveToFirst() { _position = 0; return _rows.Count > 0; }
        public bool MoveToNext() { _position = Math.Min(_position + 1, _rows.Count); return _position < _rows.Count; }
        public int GetColumnIndex(string columnName) { return Array.IndexOf(_columns, columnName); }
        public string[] GetColumnNames() { return _columns; }
        public string GetString(int columnIndex) { var v = _rows[_position][columnIndex]; return v == null ? null : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// Convert rounds fractions, so 2.7 gives 3 here, where Android truncates it to 2.
        /// </summary>
        public int GetInt(int columnIndex) { return Convert.ToInt32(_rows[_position][columnIndex] ?? 0); }
        public long GetLong(int columnIndex) { return Convert.ToInt64(_rows[_position][columnIndex] ?? 0); }
        public void Close() { }
    }

    public class CursorWrapper : Java.Lang.Object
    {
        public CursorWrapper(ICursor cursor) { WrappedCursor = cursor; }

        public ICursor WrappedCursor { get; private set; }
    }
}

namespace Android.Database.Sqlite
{
    public sealed class SQLiteException : Java.Lang.RuntimeException
    {
    }
}
