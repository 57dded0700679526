// A stand-in for SQL Server, which can't run here: it listens on 127.0.0.1 and speaks as much TDS 7.4 as
// Mono's System.Data.SqlClient needs for the editor's calls (PRELOGIN, LOGIN7, SQL batch and RPC
// sp_executesql with NVARCHAR parameters), handing each statement, its parameters bound by name, to SQLite.
// Usage: SqlServerStub <port> <database file> <schema file>; the schema runs on a new database file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

static class SqlServerStub
{
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static SqliteConnection Db;

    static void Main(string[] args)
    {
        bool isNew = !File.Exists(args[1]);
        Db = new SqliteConnection("Data Source=" + args[1]);
        Db.Open();
        if (isNew)
        {
            using SqliteCommand cmd = Db.CreateCommand();
            cmd.CommandText = File.ReadAllText(args[2]);
            cmd.ExecuteNonQuery();
        }
        // Accepts connections from this machine only; each client gets its own background thread,
        // and all share the one SQLite connection.
        TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + args[0]);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Serve(TcpClient client)
    {
        using NetworkStream stream = client.GetStream();
        try
        {
            byte type;
            byte[] message;
            while ((message = ReadMessage(stream, out type)) != null)
            {
                MemoryStream reply = new MemoryStream();
                BinaryWriter w = new BinaryWriter(reply, Encoding.Unicode);
                if (type == 0x12) PreLogin(w);
                else if (type == 0x10) LoginAck(w);
                else if (type == 0x01) Batch(w, message);
                else if (type == 0x03) Rpc(w, new BinaryReader(new MemoryStream(message), Encoding.Unicode));
                else if (type == 0x06) Done(w, 0x20, 0);
                else continue;
                Send(stream, 0x04, reply.ToArray());
            }
        }
        catch (IOException) { }
        client.Close();
    }

    // A SQL batch: ALL_HEADERS, which starts with its own length, then the statement's text.
    static void Batch(BinaryWriter w, byte[] message)
    {
        int headers = BitConverter.ToInt32(message, 0);
        Execute(w, Encoding.Unicode.GetString(message, headers, message.Length - headers), new List<SqliteParameter>());
    }

    static byte[] ReadMessage(Stream s, out byte type)
    {
        MemoryStream ms = new MemoryStream();
        type = 0;
        while (true)
        {
            byte[] header = new byte[8];
            if (!ReadExact(s, header)) return null;
            type = header[0];
            byte[] body = new byte[((header[2] << 8) | header[3]) - 8];
            if (!ReadExact(s, body)) return null;
            ms.Write(body);
            if ((header[1] & 1) != 0) return ms.ToArray();
        }
    }

    static bool ReadExact(Stream s, byte[] buffer)
    {
        for (int n = 0, read; n < buffer.Length; n += read)
            if ((read = s.Read(buffer, n, buffer.Length - n)) == 0) return false;
        return true;
    }

    static void Send(Stream s, byte type, byte[] data)
    {
        const int max = 4096 - 8;
        byte id = 1;
        int off = 0;
        do
        {
            int n = Math.Min(max, data.Length - off);
            bool last = off + n == data.Length;
            s.Write(new byte[] { type, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, id++, 0 });
            s.Write(data, off, n);
            off += n;
        } while (off < data.Length);
    }

    // Version, encryption 2 (not supported, so the client goes on in clear), instance 0, MARS off.
    static void PreLogin(BinaryWriter w)
    {
        // Encryption is always refused here, unlike SQL Server, which can offer or require TLS.
        byte[][] options = { new byte[] { 15, 0, 7, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
        byte[] ids = { 0, 1, 2, 4 };
        int offset = options.Length * 5 + 1;
        for (int i = 0; i < options.Length; i++)
        {
            w.Write(ids[i]);
            w.Write(new byte[] { (byte)(offset >> 8), (byte)offset, 0, (byte)options[i].Length });
            offset += options[i].Length;
        }
        w.Write((byte)0xFF);
        foreach (byte[] option in options) w.Write(option);
    }

    // LOGINACK, then the collation (ENVCHANGE 7), which the client needs before its first RPC.
    static void LoginAck(BinaryWriter w)
    {
        const string name = "SQL Server stand-in";
        w.Write((byte)0xAD);
        w.Write((ushort)(1 + 4 + 1 + name.Length * 2 + 4));
        w.Write((byte)1);
        w.Write(new byte[] { 0x74, 0, 0, 4 });
        BVarChar(w, name);
        w.Write(new byte[] { 15, 0, 7, 0xD0 });
        w.Write((byte)0xE3);
        w.Write((ushort)8);
        w.Write((byte)7);
        w.Write((byte)5);
        w.Write(Collation);
        w.Write((byte)0);
        Done(w, 0, 0);
    }

    // sp_executesql (ProcID 10): the statement and the declaration come unnamed, then the named parameters.
    static void Rpc(BinaryWriter w, BinaryReader r)
    {
        r.BaseStream.Position = r.ReadInt32();
        ushort nameLength = r.ReadUInt16();
        // Any RPC other than sp_executesql gets an error here, where SQL Server would run the
        // named procedure.
        if (nameLength != 0xFFFF || r.ReadUInt16() != 10)
        {
            Error(w, "Only sp_executesql is supported.");
            return;
        }
        r.ReadUInt16();
        List<string> values = new List<string>();
        List<SqliteParameter> parameters = new List<SqliteParameter>();
        while (r.BaseStream.Position < r.BaseStream.Length)
        {
            string name = new string(r.ReadChars(r.ReadByte()));
            r.ReadByte();
            byte type = r.ReadByte();
            // A parameter of any type but NVARCHAR fails the whole call, though SQL Server accepts
            // other types.
            if (type != 0xE7)
            {
                Error(w, "Only NVARCHAR parameters are supported.");
                return;
            }
            ushort maxLength = r.ReadUInt16();
            r.ReadBytes(5);
            string value = maxLength == 0xFFFF ? ReadPlp(r) : ReadShortLength(r);
            if (name.Length == 0) values.Add(value);
            else parameters.Add(new SqliteParameter(name, (object)value ?? DBNull.Value));
        }
        Execute(w, values[0], parameters);
    }

    static string ReadShortLength(BinaryReader r)
    {
        ushort length = r.ReadUInt16();
        return length == 0xFFFF ? null : Encoding.Unicode.GetString(r.ReadBytes(length));
    }

    static string ReadPlp(BinaryReader r)
    {
        if (r.ReadUInt64() == ulong.MaxValue) return null;
        MemoryStream ms = new MemoryStream();
        for (uint chunk; (chunk = r.ReadUInt32()) != 0;) ms.Write(r.ReadBytes((int)chunk));
        return Encoding.Unicode.GetString(ms.ToArray());
    }

    // Rows come back as COLMETADATA, ROW and DONE, every column NVARCHAR(MAX); other statements as DONE with
    // the row count; a SQLite error as ERROR, which the client raises as a SqlException.
    static void Execute(BinaryWriter w, string sql, List<SqliteParameter> parameters)
    {
        MemoryStream result = new MemoryStream();
        BinaryWriter rw = new BinaryWriter(result, Encoding.Unicode);
        try
        {
            lock (Db)
            {
                using SqliteCommand cmd = Db.CreateCommand();
                // The text runs in SQLite's dialect, so T-SQL that SQLite lacks fails here though
                // SQL Server would run it.
                cmd.CommandText = sql;
                cmd.Parameters.AddRange(parameters);
                using SqliteDataReader reader = cmd.ExecuteReader();
                if (reader.FieldCount == 0)
                {
                    Done(rw, 0x10, Math.Max(0, reader.RecordsAffected));
                }
                else
                {
                    // Every column is described as NVARCHAR(MAX) and each value is sent as text,
                    // so readers get strings where SQL Server sends the column's own type.
                    rw.Write((byte)0x81);
                    rw.Write((ushort)reader.FieldCount);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        rw.Write(0u);
                        rw.Write((ushort)1);
                        rw.Write((byte)0xE7);
                        rw.Write((ushort)0xFFFF);
                        rw.Write(Collation);
                        string name = reader.GetName(i);
                        BVarChar(rw, name.Length > 128 ? name.Substring(0, 128) : name);
                    }
                    long rows = 0;
                    for (; reader.Read(); rows++)
                    {
                        rw.Write((byte)0xD1);
                        for (int i = 0; i < reader.FieldCount; i++) WritePlp(rw, reader.IsDBNull(i) ? null : Convert.ToString(reader.GetValue(i)));
                    }
                    Done(rw, 0x10, rows);
                }
            }
            w.Write(result.ToArray());
        }
        catch (Exception ex)
        {
            Error(w, ex.Message);
        }
    }

    static void WritePlp(BinaryWriter w, string value)
    {
        if (value == null)
        {
            w.Write(ulong.MaxValue);
            return;
        }
        byte[] bytes = Encoding.Unicode.GetBytes(value);
        w.Write((ulong)bytes.Length);
        if (bytes.Length > 0)
        {
            w.Write((uint)bytes.Length);
            w.Write(bytes);
        }
        w.Write(0u);
    }

    static void Error(BinaryWriter w, string message)
    {
        const string server = "stand-in";
        w.Write((byte)0xAA);
        w.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
        // The error number and severity are fixed, while SQL Server reports each error's own
        // number.
        w.Write(50000);
        w.Write((byte)1);
        w.Write((byte)16);
        w.Write((ushort)message.Length);
        w.Write(Encoding.Unicode.GetBytes(message));
        BVarChar(w, server);
        w.Write((byte)0);
        w.Write(1);
        Done(w, 0x02, 0);
    }

    static void Done(BinaryWriter w, ushort status, long rows)
    {
        w.Write((byte)0xFD);
        w.Write(status);
        w.Write((ushort)0);
        w.Write(rows);
    }

    static void BVarChar(BinaryWriter w, string value)
    {
        w.Write((byte)value.Length);
        w.Write(Encoding.Unicode.GetBytes(value));
    }
}
