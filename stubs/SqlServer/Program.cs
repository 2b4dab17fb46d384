// SQL Server stand-in (not SQL Server): speaks the TDS 7.4 messages that Mono's SqlClient sends (pre-login,
// login, SQL batch, RPC sp_executesql) and runs each statement with its parameters on an in-memory SQLite
// database through Mono.Data.Sqlite; rows, row counts and errors are SQLite's.
// Usage: mono stubs/SqlServer/bin/SqlServer.exe <port> <schema.sql> <seed.sql>
//   Port 0 picks a free port. The schema, then the seed, run on a fresh database at start; the seed may call
//   readfile('name') to load a file beside it as a blob. Prints "listening on 127.0.0.1:<port>" once it
//   accepts connections. Connection string: Data Source=127.0.0.1,<port>;User ID=sa;Password=sa;
//   (any user and password is taken).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    class Program
    {
        static SqliteConnection db;
        // Latin1_General_CI_AS: varchar values come in code page 1252.
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly Encoding VarChar = Encoding.GetEncoding(1252);

        static void Main(string[] args)
        {
            ReadFile.Dir = Path.GetDirectoryName(Path.GetFullPath(args[2]));
            SqliteFunction.RegisterFunction(typeof(ReadFile));
            db = new SqliteConnection("Data Source=:memory:");
            db.Open();
            foreach (string file in new[] { args[1], args[2] })
                using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(file), db))
                    cmd.ExecuteNonQuery();
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient client)
        {
            try
            {
                using (client)
                using (NetworkStream s = client.GetStream())
                {
                    byte type;
                    byte[] msg;
                    while ((msg = ReadMessage(s, out type)) != null)
                    {
                        MemoryStream reply = new MemoryStream();
                        BinaryWriter w = new BinaryWriter(reply);
                        switch (type)
                        {
                            case 0x12: // PRELOGIN: VERSION 15.0.2000, ENCRYPTION not supported
                                w.Write(new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 15, 0, 0x07, 0xD0, 0, 0, 2 });
                                break;
                            // SQL Server checks the login and applies the database, language and
                            // packet size it asks for. This reply never reads the LOGIN7 message,
                            // and Send always cuts replies into packets of at most 4096 bytes.
                            case 0x10: // LOGIN7: collation ENVCHANGE, LOGINACK, DONE
                                w.Write(new byte[] { 0xE3, 8, 0, 7, 5 });
                                w.Write(Collation);
                                w.Write((byte)0);
                                byte[] prog = Encoding.Unicode.GetBytes("SQLite stand-in");
                                w.Write((byte)0xAD);
                                w.Write((ushort)(10 + prog.Length));
                                w.Write(new byte[] { 1, 0x74, 0, 0, 4, (byte)(prog.Length / 2) });
                                w.Write(prog);
                                w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
                                Done(w, 0xFD, 0, 0, 0);
                                break;
                            case 0x01: // SQL batch: ALL_HEADERS, then the text
                                int h = BitConverter.ToInt32(msg, 0);
                                Run(w, Encoding.Unicode.GetString(msg, h, msg.Length - h), null, false);
                                break;
                            // SQL Server runs any stored procedure by RPC. Here only sp_executesql
                            // is served, and any other procedure name or id ends in the error
                            // reply from Run.
                            case 0x03:
                                Run(w, null, msg, true);
                                break;
                            // SQL Server cancels the running request on attention. Here each
                            // request has finished before the next message is read, so the
                            // attention is only acknowledged.
                            case 0x06: // attention
                                Done(w, 0xFD, 0x20, 0, 0);
                                break;
                            default:
                                return;
                        }
                        Send(s, reply.ToArray());
                    }
                }
            }
            catch (IOException) { }
        }

        static byte[] ReadMessage(Stream s, out byte type)
        {
            MemoryStream msg = new MemoryStream();
            byte[] head = new byte[8];
            do
            {
                if (!ReadFull(s, head)) { type = 0; return null; }
                byte[] body = new byte[(head[2] << 8 | head[3]) - 8];
                if (!ReadFull(s, body)) { type = 0; return null; }
                msg.Write(body, 0, body.Length);
            } while ((head[1] & 1) == 0); // status 0x01 ends the message; 0x08 (reset connection) needs nothing here
            type = head[0];
            return msg.ToArray();
        }

        static bool ReadFull(Stream s, byte[] buf)
        {
            for (int n, off = 0; off < buf.Length; off += n)
                if ((n = s.Read(buf, off, buf.Length - off)) == 0)
                    return false;
            return true;
        }

        static void Send(Stream s, byte[] data)
        {
            int off = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(4088, data.Length - off);
                byte[] p = new byte[n + 8];
                p[0] = 0x04;
                p[1] = (byte)(off + n == data.Length ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8);
                p[3] = (byte)(n + 8);
                p[6] = id++;
                Buffer.BlockCopy(data, off, p, 8, n);
                s.Write(p, 0, p.Length);
                off += n;
            } while (off < data.Length);
        }

        // Runs a batch's text, or an RPC sp_executesql (statement, declaration, then the parameters).
        static void Run(BinaryWriter w, string sql, byte[] rpc, bool inProc)
        {
            // All client connections share this single SQLite connection, one request at a time,
            // so a transaction begun by one client also covers the others' statements. SQL Server
            // keeps a separate session for each connection.
            lock (db)
                try
                {
                    using (SqliteCommand cmd = new SqliteCommand(sql, db))
                    {
                        if (rpc != null)
                        {
                            BinaryReader r = new BinaryReader(new MemoryStream(rpc));
                            r.ReadBytes(r.ReadInt32() - 4);
                            if (r.ReadUInt16() != 0xFFFF || r.ReadUInt16() != 10)
                                throw new NotSupportedException("only sp_executesql is served");
                            r.ReadUInt16();
                            for (int i = 0; r.BaseStream.Position < rpc.Length; i++)
                            {
                                string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                                r.ReadByte();
                                object value = ReadValue(r);
                                if (i == 0)
                                    cmd.CommandText = (string)value;
                                else if (i > 1)
                                    cmd.Parameters.Add(new SqliteParameter(name, value));
                            }
                        }
                        using (SqliteDataReader rd = cmd.ExecuteReader())
                        {
                            do
                            {
                                if (rd.FieldCount == 0)
                                    continue;
                                List<object[]> rows = new List<object[]>();
                                while (rd.Read())
                                {
                                    object[] row = new object[rd.FieldCount];
                                    rd.GetValues(row);
                                    rows.Add(row);
                                }
                                byte[] types = Columns(w, rd, rows);
                                foreach (object[] row in rows)
                                    Row(w, types, row);
                                Done(w, (byte)(inProc ? 0xFF : 0xFD), 0x11, 0xC1, rows.Count);
                            } while (rd.NextResult());
                            int changed = rd.RecordsAffected;
                            Done(w, (byte)(inProc ? 0xFE : 0xFD), (ushort)(changed < 0 ? 0 : 0x10), 0, Math.Max(changed, 0));
                        }
                    }
                }
                catch (Exception ex)
                {
                    byte[] text = Encoding.Unicode.GetBytes(ex.Message);
                    byte[] server = Encoding.Unicode.GetBytes("sqlite");
                    w.Write((byte)0xAA);
                    w.Write((ushort)(4 + 1 + 1 + 2 + text.Length + 1 + server.Length + 1 + 4));
                    w.Write(50000);
                    w.Write((byte)1);
                    w.Write((byte)16);
                    w.Write((ushort)(text.Length / 2));
                    w.Write(text);
                    w.Write((byte)(server.Length / 2));
                    w.Write(server);
                    w.Write((byte)0);
                    w.Write(1);
                    Done(w, (byte)(inProc ? 0xFE : 0xFD), 0x02, 0, 0);
                }
        }

        static object ReadValue(BinaryReader r)
        {
            byte type = r.ReadByte();
            if (type == 0xE7 || type == 0xA7) // NVARCHAR, BIGVARCHAR: max length, collation, u16 length
            {
                r.ReadBytes(7);
                ushort n = r.ReadUInt16();
                if (n == 0xFFFF)
                    return null;
                byte[] b = r.ReadBytes(n);
                return type == 0xE7 ? Encoding.Unicode.GetString(b) : VarChar.GetString(b);
            }
            if (type == 0x22) // IMAGE: max length, u32 length
            {
                r.ReadInt32();
                int n = r.ReadInt32();
                return n == -1 ? null : r.ReadBytes(n);
            }
            throw new NotSupportedException("TDS parameter type 0x" + type.ToString("X2") + " is not served");
        }

        // Column types follow the values SQLite gave: integers as BIGINT, reals as FLOAT, blobs as
        // VARBINARY(MAX), anything else as NVARCHAR(MAX).
        static byte[] Columns(BinaryWriter w, SqliteDataReader rd, List<object[]> rows)
        {
            byte[] types = new byte[rd.FieldCount];
            w.Write((byte)0x81);
            w.Write((ushort)types.Length);
            for (int i = 0; i < types.Length; i++)
            {
                // A column of only nulls, or a result with no rows, is sent as NVARCHAR(MAX),
                // while SQL Server would send the column's declared type.
                object v = rows.Find(row => !(row[i] is DBNull))?[i];
                types[i] = v is byte[] ? (byte)0xA5 : v is long || v is int || v is short || v is byte || v is bool ? (byte)0x26
                    : v is double || v is float || v is decimal ? (byte)0x6D : (byte)0xE7;
                w.Write(0);
                w.Write((ushort)1);
                w.Write(types[i]);
                if (types[i] == 0x26 || types[i] == 0x6D)
                    w.Write((byte)8);
                else
                    w.Write((ushort)0xFFFF);
                if (types[i] == 0xE7)
                    w.Write(Collation);
                byte[] name = Encoding.Unicode.GetBytes(rd.GetName(i));
                w.Write((byte)(name.Length / 2));
                w.Write(name);
            }
            return types;
        }

        static void Row(BinaryWriter w, byte[] types, object[] row)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < row.Length; i++)
            {
                object v = row[i];
                if (types[i] == 0x26 || types[i] == 0x6D)
                {
                    w.Write((byte)(v is DBNull ? 0 : 8));
                    if (!(v is DBNull))
                        if (types[i] == 0x26) w.Write(Convert.ToInt64(v)); else w.Write(Convert.ToDouble(v));
                    continue;
                }
                if (v is DBNull)
                {
                    w.Write(ulong.MaxValue);
                    continue;
                }
                byte[] b = types[i] == 0xA5 ? v as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(v))
                    : Encoding.Unicode.GetBytes(Convert.ToString(v));
                w.Write((ulong)b.Length);
                if (b.Length > 0)
                {
                    w.Write(b.Length);
                    w.Write(b);
                }
                w.Write(0);
            }
        }

        static void Done(BinaryWriter w, byte token, ushort status, ushort cmd, long count)
        {
            w.Write(token);
            w.Write(status);
            w.Write(cmd);
            w.Write(count);
        }
    }

    // readfile('name'): the bytes of a file beside the seed script.
    [SqliteFunction(Name = "readfile", Arguments = 1, FuncType = FunctionType.Scalar)]
    class ReadFile : SqliteFunction
    {
        public static string Dir;

        public override object Invoke(object[] args)
        {
            return File.ReadAllBytes(Path.Combine(Dir, (string)args[0]));
        }
    }
}
