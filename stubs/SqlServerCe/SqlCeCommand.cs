// Stand-in for Microsoft SQL Server Compact 3.5 (System.Data.SqlServerCe): command and parameters,
// run by SQLite through Mono.Data.Sqlite. The foreign-key "alter table" statements of NHibernate's
// MsSqlCeDialect, which SQLite has no syntax for, are the only statements it does not run.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand : DbCommand
    {
        private static readonly Regex ForeignKeyAlter = new Regex(
            @"^\s*alter\s+table\s+\S+\s+(add\s+constraint\s+\S+\s+foreign\s+key\b|drop\s+constraint\s+\S+\s*$)",
            RegexOptions.IgnoreCase);

        private readonly SqlCeParameterCollection _parameters = new SqlCeParameterCollection();

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbTransaction DbTransaction { get; set; }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return _parameters; }
        }

        public override void Cancel()
        {
        }

        /// <summary>
        /// Prepare does nothing in this stub, and a fresh SqliteCommand is built on every
        /// execution, unlike SQL Server Compact, which prepares the command for reuse.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new SqlCeParameter();
        }

        public override int ExecuteNonQuery()
        {
            return ForeignKeyAlter.IsMatch(CommandText) ? 0 : ToSqlite().ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return ToSqlite().ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ToSqlite().ExecuteReader(behavior);
        }

        private SqliteCommand ToSqlite()
        {
            var transaction = (SqlCeTransaction)Transaction;
            // CommandType is not passed on, so the text always runs as SQL; SQL Server Compact
            // reads CommandType.TableDirect as a table name instead.
            var command = new SqliteCommand(CommandText, ((SqlCeConnection)Connection).Inner, transaction?.Inner)
            {
                CommandTimeout = CommandTimeout
            };
            foreach (var p in _parameters.Items)
                command.Parameters.Add(new SqliteParameter(p.ParameterName, p.DbType) { Value = p.Value ?? DBNull.Value });
            return command;
        }
    }

    public sealed class SqlCeParameter : DbParameter
    {
        /// <summary>
        /// SqlDbType is a plain property here, and ToSqlite passes on only the name, DbType and
        /// Value. Setting it leaves DbType unchanged, unlike SQL Server Compact, where setting one
        /// of the two sets the other.
        /// </summary>
        public SqlDbType SqlDbType { get; set; }
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override object Value { get; set; }

        public override void ResetDbType()
        {
            DbType = DbType.String;
        }
    }

    public sealed class SqlCeParameterCollection : DbParameterCollection
    {
        internal readonly List<SqlCeParameter> Items = new List<SqlCeParameter>();

        public override int Count
        {
            get { return Items.Count; }
        }

        public override object SyncRoot
        {
            get { return ((ICollection)Items).SyncRoot; }
        }

        public override int Add(object value)
        {
            Items.Add((SqlCeParameter)value);
            return Items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (var value in values)
                Add(value);
        }

        public override void Clear()
        {
            Items.Clear();
        }

        public override bool Contains(object value)
        {
            return Items.Contains(value as SqlCeParameter);
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)Items).CopyTo(array, index);
        }

        public override IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        public override int IndexOf(object value)
        {
            return Items.IndexOf((SqlCeParameter)value);
        }

        public override int IndexOf(string parameterName)
        {
            return Items.FindIndex(p => p.ParameterName == parameterName);
        }

        public override void Insert(int index, object value)
        {
            Items.Insert(index, (SqlCeParameter)value);
        }

        public override void Remove(object value)
        {
            Items.Remove((SqlCeParameter)value);
        }

        public override void RemoveAt(int index)
        {
            Items.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            RemoveAt(IndexOf(parameterName));
        }

        protected override DbParameter GetParameter(int index)
        {
            return Items[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            return Items[IndexOf(parameterName)];
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            Items[index] = (SqlCeParameter)value;
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            SetParameter(IndexOf(parameterName), value);
        }
    }
}
