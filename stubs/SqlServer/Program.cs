// Stand-in for Microsoft SQL Server, which this machine does not have: it speaks TDS 7.4 on
// 127.0.0.1:1433 to System.Data.SqlClient and hands the SQL to an in-memory SQLite database.
// At start it runs the T-SQL script given as its argument (batches split by GO): CREATE PROCEDURE
// batches are kept as name -> body, the others run in SQLite. An RPC request runs the body of the
// named procedure with its NVARCHAR parameters bound by name; a SQL batch request runs its text.
// No encryption, any login is taken; only what the site and its tests use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;

class Program
{
    const int PacketSize = 4096;
    static readonly SqliteConnection db = new SqliteConnection("Data Source=:memory:");
    static readonly Dictionary<string, string> procedures = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

    static void Main(string[] args)
    {
        db.Open();
        Regex procedure = new Regex(@"^\s*CREATE\s+PROC(?:EDURE)?\s+(\w+).*?\bAS\b(.*)$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        foreach (string batch in Regex.Split(File.ReadAllText(args[0]), @"^\s*GO\s*$", RegexOptions.Multiline))
        {
            Match m = procedure.Match(batch);
            if (m.Success) procedures[m.Groups[1].Value] = m.Groups[2].Value;
            else if (batch.Trim().Length > 0) new SqliteCommand(batch, db).ExecuteNonQuery();
        }
        TcpListener listener = new TcpListener(IPAddress.Loopback, 1433);
        listener.Start();
        Console.WriteLine("SQL Server stand-in on 127.0.0.1:1433, " + procedures.Count + " procedures");
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Serve(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            try
            {
                byte type;
                byte[] message;
                while ((message = ReadMessage(stream, out type)) != null)
                {
                    var reply = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
                    // Any login is accepted: the login packet is never read and the reply is
                    // always an acknowledgement, unlike SQL Server, which checks the credentials
                    // and answers a bad login with an error.
                    if (type == 0x12) PreLogin(reply);
                    else if (type == 0x10) LoginAck(reply);
                    else
                    {
                        var request = new BinaryReader(new MemoryStream(message), Encoding.Unicode);
                        request.ReadBytes(request.ReadInt32() - 4); // ALL_HEADERS
                        try
                        {
                            if (type == 0x03) Rpc(request, reply);
                            else if (type == 0x01) Execute(Encoding.Unicode.GetString(request.ReadBytes(message.Length - (int)request.BaseStream.Position)), null, reply, 0xFD);
                            else throw new NotSupportedException("TDS message type " + type);
                        }
                        catch (Exception ex)
                        {
                            reply.BaseStream.SetLength(0);
                            Error(reply, ex.Message);
                        }
                    }
                    WriteMessage(stream, ((MemoryStream)reply.BaseStream).ToArray());
                }
            }
            catch (IOException) { }
        }
    }

    /// <summary>Reads one message (all its packets up to the end-of-message status); null at the end of the stream.</summary>
    static byte[] ReadMessage(Stream stream, out byte type)
    {
        var message = new MemoryStream();
        byte[] header = new byte[8];
        type = 0;
        do
        {
            if (!ReadFull(stream, header)) return null;
            type = header[0];
            byte[] data = new byte[(header[2] << 8 | header[3]) - 8];
            if (!ReadFull(stream, data)) return null;
            message.Write(data, 0, data.Length);
        } while ((header[1] & 0x01) == 0);
        return message.ToArray();
    }

    static bool ReadFull(Stream stream, byte[] buffer)
    {
        for (int read = 0, n; read < buffer.Length; read += n)
            if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0) return false;
        return true;
    }

    /// <summary>Sends a tabular result (type 4) in packets of at most PacketSize bytes.</summary>
    static void WriteMessage(Stream stream, byte[] data)
    {
        int offset = 0;
        byte packetId = 1;
        do
        {
            int length = Math.Min(PacketSize - 8, data.Length - offset);
            bool last = offset + length == data.Length;
            stream.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packetId++, 0 }, 0, 8);
            stream.Write(data, offset, length);
            offset += length;
        } while (offset < data.Length);
    }

    static void PreLogin(BinaryWriter reply)
    {
        // VERSION at offset 11 (6 bytes), ENCRYPTION at offset 17 (1 byte: 0x02, not supported), terminator
        reply.Write(new byte[] { 0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 15, 0, 0x07, 0xD0, 0, 0, 0x02 });
    }

    static void LoginAck(BinaryWriter reply)
    {
        EnvChange(reply, 1, BVarChar("BUS_demo"), BVarChar("master"));
        EnvChange(reply, 4, BVarChar(PacketSize.ToString()), BVarChar("4096"));
        EnvChange(reply, 7, new byte[] { 5, 0x09, 0x04, 0xD0, 0x00, 0x34 }, new byte[] { 0 }); // SQL_Latin1_General_CP1_CI_AS
        byte[] name = BVarChar("SQL Server stand-in");
        reply.Write((byte)0xAD);
        reply.Write((ushort)(1 + 4 + name.Length + 4));
        reply.Write(new byte[] { 1, 0x74, 0x00, 0x00, 0x04 }); // SQL_TSQL, TDS 7.4
        reply.Write(name);
        reply.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        Done(reply, 0xFD, 0, 0, 0);
    }

    static void EnvChange(BinaryWriter reply, byte type, byte[] newValue, byte[] oldValue)
    {
        reply.Write((byte)0xE3);
        reply.Write((ushort)(1 + newValue.Length + oldValue.Length));
        reply.Write(type);
        reply.Write(newValue);
        reply.Write(oldValue);
    }

    static byte[] BVarChar(string value)
    {
        byte[] text = Encoding.Unicode.GetBytes(value);
        byte[] result = new byte[text.Length + 1];
        result[0] = (byte)value.Length;
        text.CopyTo(result, 1);
        return result;
    }

    /// <summary>Runs the stored procedure that an RPC request names, with its NVARCHAR parameters.</summary>
    static void Rpc(BinaryReader request, BinaryWriter reply)
    {
        int nameLength = request.ReadUInt16();
        if (nameLength == 0xFFFF) throw new NotSupportedException("RPC by procedure id");
        string name = new string(request.ReadChars(nameLength));
        request.ReadUInt16(); // option flags
        var parameters = new Dictionary<string, object>();
        while (request.BaseStream.Position < request.BaseStream.Length)
        {
            string parameter = new string(request.ReadChars(request.ReadByte()));
            request.ReadByte(); // status flags
            byte type = request.ReadByte();
            // Only NVARCHAR parameters are read, so a command that adds an int with AddWithValue
            // fails here, though SQL Server would run it.
            if (type != 0xE7) throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
            request.ReadBytes(2 + 5); // max length, collation
            int length = request.ReadUInt16();
            parameters[parameter] = length == 0xFFFF ? null : Encoding.Unicode.GetString(request.ReadBytes(length));
        }
        string body;
        if (!procedures.TryGetValue(name, out body)) throw new InvalidOperationException("Could not find stored procedure '" + name + "'.");
        Execute(body, parameters, reply, 0xFF);
        reply.Write((byte)0x79);
        // The return status is always 0 and no output parameter values are sent back, whereas SQL
        // Server returns the procedure's RETURN value and its output parameters.
        reply.Write(0); // return status
        Done(reply, 0xFE, 0, 0, 0);
    }

    /// <summary>Runs one statement in SQLite and writes its rows (COLMETADATA, ROW) and a done token.</summary>
    static void Execute(string sql, Dictionary<string, object> parameters, BinaryWriter reply, byte doneToken)
    {
        lock (db)
        {
            var cmd = new SqliteCommand(sql, db);
            if (parameters != null)
                foreach (var p in parameters) cmd.Parameters.AddWithValue(p.Key, p.Value ?? (object)DBNull.Value);
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                if (reader.FieldCount == 0)
                {
                    Done(reply, doneToken, 0x10, 0, reader.RecordsAffected);
                    return;
                }
                var rows = new List<object[]>();
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    rows.Add(row);
                }
                // a column is BIGINT or FLOAT when all its values are, else NVARCHAR
                byte[] types = new byte[reader.FieldCount];
                for (int c = 0; c < types.Length; c++)
                {
                    types[c] = 0;
                    foreach (object[] row in rows)
                    {
                        byte t = row[c] is long ? (byte)0x26 : row[c] is double ? (byte)0x6D : row[c] is DBNull ? (byte)0 : (byte)0xE7;
                        if (t != 0) types[c] = types[c] == 0 || types[c] == t ? t : (byte)0xE7;
                    }
                    if (types[c] == 0) types[c] = 0xE7;
                }
                reply.Write((byte)0x81);
                reply.Write((ushort)types.Length);
                for (int c = 0; c < types.Length; c++)
                {
                    reply.Write(0); // user type
                    reply.Write((ushort)0x0001); // flags: nullable
                    reply.Write(types[c]);
                    if (types[c] == 0xE7) { reply.Write((ushort)8000); reply.Write(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }); }
                    else reply.Write((byte)8);
                    reply.Write(BVarChar(reader.GetName(c)));
                }
                foreach (object[] row in rows)
                {
                    reply.Write((byte)0xD1);
                    for (int c = 0; c < types.Length; c++)
                    {
                        object value = row[c];
                        if (types[c] == 0xE7)
                        {
                            if (value is DBNull) { reply.Write((ushort)0xFFFF); continue; }
                            byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
                            reply.Write((ushort)text.Length);
                            reply.Write(text);
                        }
                        else if (value is DBNull) reply.Write((byte)0);
                        else
                        {
                            reply.Write((byte)8);
                            if (types[c] == 0x26) reply.Write((long)value); else reply.Write((double)value);
                        }
                    }
                }
                Done(reply, doneToken, 0x10, 0xC1, rows.Count);
            }
        }
    }

    static void Done(BinaryWriter reply, byte token, ushort status, ushort command, long count)
    {
        reply.Write(token);
        reply.Write(status);
        reply.Write(command);
        reply.Write(count);
    }

    static void Error(BinaryWriter reply, string message)
    {
        byte[] text = Encoding.Unicode.GetBytes(message);
        byte[] server = BVarChar("BUS_demo");
        reply.Write((byte)0xAA);
        reply.Write((ushort)(4 + 1 + 1 + 2 + text.Length + server.Length + 1 + 4));
        reply.Write(50000);
        reply.Write(new byte[] { 1, 16 }); // state, class
        reply.Write((ushort)message.Length);
        reply.Write(text);
        reply.Write(server);
        reply.Write((byte)0); // procedure name
        reply.Write(1); // line number
        Done(reply, 0xFD, 0x02, 0, 0);
    }
}
