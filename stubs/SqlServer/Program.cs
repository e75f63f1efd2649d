// Stand-in for Microsoft SQL Server, which can't be had here. It speaks the TDS protocol that the
// service's own System.Data.SqlClient sends, on 127.0.0.1, and hands each statement to SQLite
// (Microsoft.Data.Sqlite) after translating the T-SQL that the service uses. The database is made from
// the product's own schema (T-SQL CREATE TABLE and CREATE PROCEDURE) when its file is missing.
//
// Usage: SqlServerStandIn --port 14330 --database data/pos.db --schema src/App_Data/Schema.sql [--sql "..."]
// With --sql the statements are run on the database, the rows they answer are written tab-separated
// to the standard output, and the program ends (used to load and read rows).
using System.Net;
using System.Net.Sockets;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

public static class Program
{
    public static async Task<int> Main(string[] args)
    {
        var options = new Dictionary<string, string>();
        for (int i = 0; i + 1 < args.Length; i += 2) options[args[i].TrimStart('-')] = args[i + 1];
        string databaseFile = Path.GetFullPath(options["database"]);
        var schema = Schema.Load(options["schema"]);
        string connectionString = new SqliteConnectionStringBuilder { DataSource = databaseFile, DefaultTimeout = 60 }.ToString();
        if (!File.Exists(databaseFile))
        {
            Directory.CreateDirectory(Path.GetDirectoryName(databaseFile));
            string newFile = databaseFile + ".new";
            File.Delete(newFile);
            using (var create = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = newFile, Pooling = false }.ToString()))
            {
                create.Open();
                foreach (string statement in schema.CreateStatements) Execute(create, statement);
            }
            File.Move(newFile, databaseFile);
            using var wal = new SqliteConnection(connectionString);
            wal.Open();
            Execute(wal, "PRAGMA journal_mode=WAL");
        }
        if (options.TryGetValue("sql", out string sql))
        {
            using var connection = new SqliteConnection(connectionString);
            connection.Open();
            foreach (string statement in TSql.Statements(sql, schema))
            {
                using var command = connection.CreateCommand();
                command.CommandText = statement;
                using var reader = command.ExecuteReader();
                while (reader.Read())
                    Console.WriteLine(string.Join("\t", Enumerable.Range(0, reader.FieldCount).Select(i => reader.IsDBNull(i) ? "NULL" : Convert.ToString(reader.GetValue(i), System.Globalization.CultureInfo.InvariantCulture))));
            }
            return 0;
        }
        var listener = new TcpListener(IPAddress.Loopback, int.Parse(options["port"]));
        listener.Start();
        Console.WriteLine($"SQL Server stand-in on 127.0.0.1,{options["port"]} with {databaseFile}");
        while (true)
        {
            TcpClient client = await listener.AcceptTcpClientAsync();
            _ = Task.Run(() => new Session(client, connectionString, schema).Run());
        }
    }

    internal static void Execute(SqliteConnection connection, string sql)
    {
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        command.ExecuteNonQuery();
    }
}
