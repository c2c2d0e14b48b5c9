// Stand-in for SQL Server used only on this platform: TDS 7.4 packet and token encoding.
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

/// <summary>One TDS message (all packets up to end-of-message) as read from the client.</summary>
sealed class TdsMessage
{
    public byte Type; public byte Status; public byte[] Data; public int Pos;
    public bool Reset => (Status & 0x18) != 0;
    public bool KeepTran => (Status & 0x10) != 0;
    public byte U8() => Data[Pos++];
    public ushort U16() { var v = BitConverter.ToUInt16(Data, Pos); Pos += 2; return v; }
    public int I32() { var v = BitConverter.ToInt32(Data, Pos); Pos += 4; return v; }
    public long I64() { var v = BitConverter.ToInt64(Data, Pos); Pos += 8; return v; }
    public byte[] Bytes(int n) { var b = new byte[n]; Array.Copy(Data, Pos, b, 0, n); Pos += n; return b; }
    public string Ucs2(int chars) { var s = Encoding.Unicode.GetString(Data, Pos, chars * 2); Pos += chars * 2; return s; }
    public string BVarChar() => Ucs2(U8());
    public string UsVarChar() => Ucs2(U16());
    public void SkipAllHeaders() { int total = BitConverter.ToInt32(Data, Pos); Pos += total; }
}

/// <summary>Reads messages and writes token streams as packets of the negotiated size.</summary>
sealed class TdsConnection
{
    readonly NetworkStream _s;
    public int PacketSize = 4096;
    readonly MemoryStream _out = new();
    public TdsConnection(NetworkStream s) { _s = s; }

    void ReadExact(byte[] b, int off, int n)
    {
        while (n > 0) { int r = _s.Read(b, off, n); if (r <= 0) throw new EndOfStreamException(); off += r; n -= r; }
    }

    public TdsMessage Read()
    {
        var msg = new TdsMessage(); var body = new MemoryStream(); var h = new byte[8]; bool first = true;
        while (true)
        {
            ReadExact(h, 0, 8);
            int len = (h[2] << 8) | h[3];
            var buf = new byte[len - 8]; ReadExact(buf, 0, buf.Length); body.Write(buf);
            if (first) { msg.Type = h[0]; msg.Status = h[1]; first = false; }
            if ((h[1] & 1) != 0) break;
        }
        msg.Data = body.ToArray();
        return msg;
    }

    // ---- token writing (buffered until Flush) ----
    public void U8(int v) => _out.WriteByte((byte)v);
    public void U16(int v) { U8(v); U8(v >> 8); }
    public void I32(int v) => _out.Write(BitConverter.GetBytes(v));
    public void I64(long v) => _out.Write(BitConverter.GetBytes(v));
    public void Raw(byte[] b) => _out.Write(b);
    public void BVarChar(string s) { s ??= ""; U8(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { s ??= ""; U16(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
    public long Length => _out.Length;

    byte _packetId = 1;

    /// <summary>Sends the buffered tokens; eom=false sends only whole packets and keeps the rest (large results).</summary>
    public void Flush(bool eom = true)
    {
        var data = _out.ToArray(); _out.SetLength(0);
        int max = PacketSize - 8, off = 0;
        while (eom ? off < data.Length || off == 0 : data.Length - off >= max)
        {
            int n = Math.Min(max, data.Length - off);
            var p = new byte[n + 8];
            p[0] = 0x04; p[1] = (byte)(eom && off + n >= data.Length ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
            p[6] = _packetId++; Array.Copy(data, off, p, 8, n);
            _s.Write(p); off += n;
            if (n == 0) break;
        }
        if (!eom) { _out.Write(data, off, data.Length - off); return; }
        _packetId = 1; _s.Flush();
    }

    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS

    public void EnvChange(byte type, string newV, string oldV)
    {
        U8(0xE3); U16(3 + 2 * (newV.Length + oldV.Length)); U8(type); BVarChar(newV); BVarChar(oldV);
    }
    public void EnvChangeBytes(byte type, byte[] newV, byte[] oldV)
    {
        U8(0xE3); U16(3 + newV.Length + oldV.Length); U8(type); U8(newV.Length); Raw(newV); U8(oldV.Length); Raw(oldV);
    }
    public void Message(bool error, int number, byte state, byte cls, string text, string server, int line = 1)
    {
        text ??= ""; if (text.Length > 4000) text = text[..4000];
        U8(error ? 0xAA : 0xAB);
        U16(4 + 1 + 1 + 2 + 2 * text.Length + 1 + 2 * server.Length + 1 + 4);
        I32(number); U8(state); U8(cls); UsVarChar(text); BVarChar(server); BVarChar(""); I32(line);
    }
    public const int DoneMore = 1, DoneError = 2, DoneCount = 0x10, DoneAttn = 0x20;
    public void Done(byte token, int status, int curCmd, long rows) { U8(token); U16(status); U16(curCmd); I64(rows); }
}
