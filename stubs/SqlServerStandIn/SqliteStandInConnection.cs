// SQLite stand-in for SQL Server (not part of the product): a connection whose commands take T-SQL.
using System.Collections;
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// Every command, EF's or one made on the raw connection, has its text rewritten by
    /// SqliteStandIn.Rewrite and takes parameters of another provider (SqlParameter) by name and value.
    /// </summary>
    public class SqliteStandInConnection : SqliteConnection
    {
        public SqliteStandInConnection(string connectionString) : base(connectionString)
        {
        }

        public override void Open()
        {
            base.Open();
            // Unlike SqliteConnection.Open, this also creates the client database's tables when
            // the file is that database and it has no tables.
            SqliteStandInSchema.CreateClient(this);
        }

        public override SqliteCommand CreateCommand() =>
            new SqliteStandInCommand { Connection = this, CommandTimeout = DefaultTimeout, Transaction = Transaction };
    }

    public class SqliteStandInCommand : SqliteCommand
    {
        private SqliteStandInParameters _parameters;

        public override string CommandText
        {
            get => base.CommandText;
            // Unlike SqliteCommand, the text is rewritten when it is set, so reading it back gives
            // the rewritten SQL.
            set => base.CommandText = SqliteStandIn.Rewrite(value);
        }

        protected override DbParameterCollection DbParameterCollection => _parameters ??= new SqliteStandInParameters(Parameters);
    }

    /// <summary>
    /// The command's own parameters, reached through DbCommand.Parameters.
    /// </summary>
    public class SqliteStandInParameters : DbParameterCollection
    {
        private readonly SqliteParameterCollection _inner;

        public SqliteStandInParameters(SqliteParameterCollection inner) => _inner = inner;

        public override int Add(object value) =>
            _inner.Add((object)(value as SqliteParameter ?? new SqliteParameter(((DbParameter)value).ParameterName, ((DbParameter)value).Value ?? DBNull.Value)));

        public override void AddRange(Array values)
        {
            foreach (var value in values)
                Add(value);
        }

        public override int Count => _inner.Count;
        public override object SyncRoot => _inner.SyncRoot;
        public override void Clear() => _inner.Clear();
        public override bool Contains(object value) => _inner.Contains(value);
        public override bool Contains(string value) => _inner.Contains(value);
        public override void CopyTo(Array array, int index) => _inner.CopyTo(array, index);
        public override IEnumerator GetEnumerator() => _inner.GetEnumerator();
        public override int IndexOf(object value) => _inner.IndexOf(value);
        public override int IndexOf(string parameterName) => _inner.IndexOf(parameterName);
        public override void Insert(int index, object value) => _inner.Insert(index, value);
        public override void Remove(object value) => _inner.Remove(value);
        public override void RemoveAt(int index) => _inner.RemoveAt(index);
        public override void RemoveAt(string parameterName) => _inner.RemoveAt(parameterName);
        protected override DbParameter GetParameter(int index) => _inner[index];
        protected override DbParameter GetParameter(string parameterName) => _inner[parameterName];
        protected override void SetParameter(int index, DbParameter value) => _inner[index] = (SqliteParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => _inner[parameterName] = (SqliteParameter)value;
    }
}
