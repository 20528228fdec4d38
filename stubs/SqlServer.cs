// Stand-in for SQL Server, which these machines lack: hands LINQ to SQL's T-SQL on to SQLite,
// rewriting the few T-SQL forms that the crime jobs send.
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace CrimeSpotterServer.Models
{
    public class SqlServer : SqliteConnection
    {
        public SqlServer(string connectionString) : base(connectionString) { }

        public override SqliteCommand CreateCommand()
        {
            return new SqlServerCommand { Connection = this, Transaction = Transaction };
        }

        class SqlServerCommand : SqliteCommand
        {
            public override string CommandText
            {
                get { return base.CommandText; }
                set
                {
                    value = Regex.Replace(value, @"TOP \((\d+)\)(.*)", "$2 LIMIT $1", RegexOptions.Singleline);
                    value = Regex.Replace(value, @"CONVERT\((\w+)(\(\w+\))?,(.*?)\) AS", "CAST($3 AS $1) AS");
                    value = Regex.Replace(value.Replace("SCOPE_IDENTITY()", "last_insert_rowid()"), @"\n\s*\n", ";\n");
                    base.CommandText = value;
                }
            }
        }
    }
}
