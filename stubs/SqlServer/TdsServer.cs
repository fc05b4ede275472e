// Stand-in for Microsoft SQL Server (development/CI on machines where SQL Server can't run):
// one client connection over TDS - pre-login (no encryption), login with SQL Server
// authentication, SQL batches, RPC calls of sp_executesql, transaction manager requests and
// attention - answered through a SqlSession.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;

namespace SqlServerStandIn
{
    public class TdsServer
    {
        private const byte Prelogin = 0x12, Login7 = 0x10, SqlBatch = 0x01, Rpc = 0x03, Attention = 0x06, TransactionManager = 0x0E, Reply = 0x04;
        private const string ServerName = "SQLSTANDIN";

        private readonly TcpClient client;
        private readonly NetworkStream stream;
        private readonly Catalog catalog;
        private readonly string user, password;
        private int packetSize = 4096;
        private SqlSession session;

        public TdsServer(TcpClient client, Catalog catalog, string user, string password)
        {
            this.client = client;
            this.catalog = catalog;
            this.user = user;
            this.password = password;
            stream = client.GetStream();
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    var msg = TdsReader.ReadMessage(stream);
                    if (msg == null)
                        return;
                    switch (msg.Type)
                    {
                        case Prelogin: AnswerPrelogin(); break;
                        case Login7: if (!Login(msg.Data)) return; break;
                        case Attention:
                            var attn = new TdsWriter();
                            attn.Done(TdsWriter.TokenDone, TdsWriter.DoneAttn, 0, 0);
                            Send(attn);
                            break;
                        default:
                            if (session == null)
                                return;
                            if ((msg.Status & 0x18) != 0)
                                session.Reset((msg.Status & 0x10) != 0);
                            if (msg.Type == SqlBatch) AnswerBatch(msg.Data);
                            else if (msg.Type == Rpc) AnswerRpc(msg.Data);
                            else if (msg.Type == TransactionManager) AnswerTransaction(msg.Data);
                            else return;
                            break;
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                session?.Dispose();
                client.Close();
            }
        }

        private void Send(TdsWriter w) => TdsWriter.Send(stream, Reply, w.ToArray(), packetSize);

        private void AnswerPrelogin()
        {
            // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS (off)
            var data = new byte[] { 16, 0, 0x10, 0x00, 0, 0, 2, 0, 0 };
            var options = new (byte Token, int Length)[] { (0, 6), (1, 1), (2, 1), (3, 0), (4, 1) };
            var w = new TdsWriter();
            int offset = options.Length * 5 + 1, at = 0;
            foreach (var (token, length) in options)
            {
                w.Byte(token);
                w.Byte((byte)(offset >> 8)); w.Byte((byte)offset);
                w.Byte((byte)(length >> 8)); w.Byte((byte)length);
                offset += length;
            }
            w.Byte(0xFF);
            foreach (var (token, length) in options)
            {
                w.Bytes(data.Skip(at).Take(length).ToArray());
                at += length;
            }
            Send(w);
        }

        private bool Login(byte[] data)
        {
            TdsReader.ReadLogin(data, out string loginUser, out string loginPassword, out string database, out int requestedSize, out bool sspi);
            var w = new TdsWriter();
            string db = string.IsNullOrEmpty(database) ? "master" : catalog.FindDatabase(database);
            // Integrated (SSPI) logins are always refused here; SQL Server on Windows accepts them
            // for Windows and domain accounts.
            if (sspi)
                return Refuse(w, 18452, "Login failed. The login is from an untrusted domain and cannot be used with Integrated authentication.");
            // Only the one user name and password given to the constructor are accepted; SQL
            // Server checks against its own logins.
            if (!string.Equals(loginUser, user, StringComparison.OrdinalIgnoreCase) || loginPassword != password)
                return Refuse(w, 18456, $"Login failed for user '{loginUser}'.");
            if (db == null)
            {
                w.Message(true, 4060, 1, 11, $"Cannot open database \"{database}\" requested by the login. The login failed.", ServerName);
                return Refuse(w, 18456, $"Login failed for user '{loginUser}'.");
            }
            session = new SqlSession(catalog, db);
            int size = requestedSize >= 512 && requestedSize <= 32767 ? requestedSize : 4096;
            w.EnvChange(1, db, "master");
            w.Message(false, 5701, 2, 0, $"Changed database context to '{db}'.", ServerName);
            w.EnvChangeBytes(7, TdsWriter.Collation, new byte[0]);
            w.EnvChange(2, "us_english", "");
            w.LoginAck("Microsoft SQL Server");
            w.EnvChange(4, size.ToString(), packetSize.ToString());
            w.Done(TdsWriter.TokenDone, 0, 0, 0);
            Send(w);
            packetSize = size;
            return true;
        }

        private bool Refuse(TdsWriter w, int number, string message)
        {
            w.Message(true, number, 1, 14, message, ServerName);
            w.Done(TdsWriter.TokenDone, TdsWriter.DoneError, 0, 0);
            Send(w);
            return false;
        }

        private void AnswerBatch(byte[] data)
        {
            var r = new TdsReader(data);
            r.AllHeaders();
            Write(session.ExecuteBatch(r.RestAsUnicode(), null), false);
        }

        private void AnswerRpc(byte[] data)
        {
            var r = new TdsReader(data);
            r.AllHeaders();
            int nameLength = r.UShort();
            // Of the numbered procedure ids only 10 is recognised; SQL Server also accepts others,
            // such as sp_prepare and sp_execute, which here become "#" and are refused below.
            string proc = nameLength == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "#") : r.Unicode(nameLength);
            r.UShort(); // option flags
            var values = new List<(string Name, object Value)>();
            List<Reply> replies;
            try
            {
                while (!r.AtEnd)
                {
                    string name = r.BVarChar();
                    r.Byte(); // status flags
                    values.Add((name, r.TypedValue()));
                }
                // Only sp_executesql runs here; any other procedure, including SQL Server's own
                // system procedures, gets error 2812.
                if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || values.Count == 0 || !(values[0].Value is string sql))
                    throw new SqlServerError(2812, $"Could not find stored procedure '{proc}'.");
                var parameters = values.Skip(2).ToDictionary(v => v.Name.ToLowerInvariant(), v => v.Value);
                replies = session.ExecuteBatch(sql, parameters);
            }
            catch (Exception e) when (e is SqlServerError || e is NotSupportedException)
            {
                replies = new List<Reply>();
                SqlSession.AddError(replies, e as SqlServerError ?? new SqlServerError(50000, e.Message));
            }
            Write(replies, true);
        }

        private void AnswerTransaction(byte[] data)
        {
            var r = new TdsReader(data);
            r.AllHeaders();
            int request = r.UShort();
            var replies = new List<Reply>();
            try
            {
                switch (request)
                {
                    case 5: // TM_BEGIN_XACT
                        replies.AddRange(session.Begin());
                        break;
                    case 7: // TM_COMMIT_XACT
                    case 8: // TM_ROLLBACK_XACT
                        r.BVarChar();
                        bool beginAgain = !r.AtEnd && (r.Byte() & 1) != 0;
                        replies.AddRange(request == 7 ? session.Commit() : session.Rollback());
                        if (beginAgain)
                            replies.AddRange(session.Begin());
                        break;
                    default:
                        // Only begin, commit and rollback are handled; SQL Server also answers
                        // other transaction manager requests, such as saving a savepoint.
                        throw new SqlServerError(50000, "This transaction manager request is not supported by the SQL Server stand-in.");
                }
                replies.Add(new DoneReply());
            }
            catch (SqlServerError e)
            {
                SqlSession.AddError(replies, e);
            }
            Write(replies, false);
        }

        /// <summary>Turns a session's replies into tokens: result sets, errors, environment changes and DONE tokens
        /// (DONEINPROC inside an RPC, which then ends with a return status and DONEPROC).</summary>
        private void Write(List<Reply> replies, bool rpc)
        {
            var w = new TdsWriter();
            int lastDone = replies.FindLastIndex(x => x is DoneReply);
            for (int i = 0; i < replies.Count; i++)
            {
                switch (replies[i])
                {
                    case RowsReply rows:
                        w.ColMetadata(rows.Columns);
                        foreach (var row in rows.Rows)
                            w.Row(rows.Columns, row);
                        break;
                    case ErrorReply e:
                        w.Message(!e.Info, e.Number, 1, e.Class, e.Message, ServerName);
                        break;
                    case EnvReply env:
                        if (env.NewBytes != null) w.EnvChangeBytes(env.Kind, env.NewBytes, env.OldBytes);
                        else w.EnvChange(env.Kind, env.New, env.Old);
                        break;
                    case DoneReply done:
                        int status = (done.Count >= 0 ? TdsWriter.DoneCount : 0) | (done.Error ? TdsWriter.DoneError : 0) |
                                     (session.TranCount > 0 ? TdsWriter.DoneInXact : 0) | (rpc || i != lastDone ? TdsWriter.DoneMore : 0);
                        w.Done(rpc ? TdsWriter.TokenDoneInProc : TdsWriter.TokenDone, status, done.CurCmd, Math.Max(done.Count, 0));
                        break;
                }
            }
            if (rpc)
            {
                // The return status is always 0 here; SQL Server sends the value the procedure
                // returns.
                w.ReturnStatus(0);
                w.Done(TdsWriter.TokenDoneProc, session.TranCount > 0 ? TdsWriter.DoneInXact : 0, 0xE0, 0);
            }
            else if (lastDone < 0)
                w.Done(TdsWriter.TokenDone, session.TranCount > 0 ? TdsWriter.DoneInXact : 0, 0, 0);
            Send(w);
        }
    }
}
