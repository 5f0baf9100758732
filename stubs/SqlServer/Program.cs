// Stand-in for Microsoft SQL Server: speaks the part of TDS 7.4 that Mono's SqlClient uses and runs the
// statements on SQLite. Usage: SqlServer [--port N] [--db FILE] [script.sql ...]
using System.Net;
using System.Net.Sockets;
using Microsoft.Data.Sqlite;

internal static class Program
{
    private static string DbFile = "";

    private static async Task Main(string[] args)
    {
        int port = 1433;
        var scripts = new List<string>();
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--port")
                port = int.Parse(args[++i]);
            else if (args[i] == "--db")
                DbFile = Path.GetFullPath(args[++i]);
            else
                scripts.Add(args[i]);
        }
        if (DbFile == "")
            DbFile = Path.GetTempFileName();

        foreach (var script in scripts)
            RunScript(script);

        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"Listening on 127.0.0.1:{port}");
        while (true)
        {
            var client = await listener.AcceptTcpClientAsync();
            _ = Task.Run(new TdsSession(client).Run);
        }
    }

    // An in-memory main database with the data file attached as dbo, so [dbo].[Table] resolves.
    public static SqliteConnection OpenDatabase()
    {
        var connection = new SqliteConnection("Data Source=:memory:;Pooling=False");
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = $"ATTACH DATABASE '{DbFile.Replace("'", "''")}' AS dbo";
        command.ExecuteNonQuery();
        return connection;
    }

    // Microsoft.Data.Sqlite runs every statement of the text, stopping at the first error.
    private static void RunScript(string path)
    {
        using var connection = OpenDatabase();
        using var command = connection.CreateCommand();
        command.CommandText = File.ReadAllText(path);
        try
        {
            command.ExecuteNonQuery();
        }
        catch (Exception e)
        {
            Console.WriteLine($"{path}: {e.Message}");
        }
    }
}
