// Stand-in for SQL Server used only on this platform: TDS data types of columns, parameters and values.
using System.Numerics;
using System.Text;
using NpgsqlTypes;

namespace SqlServerStandIn;

enum ColKind { TinyInt, SmallInt, Int, BigInt, Bit, Decimal, Money, Float, Real, DateTime, Date, NVarChar, VarBinary, Guid }

/// <summary>A column or parameter type as sent on the wire; Len is in characters/bytes (-1 = max).</summary>
sealed class Col
{
    public string Name = ""; public ColKind Kind; public int Len = -1; public byte Prec = 38, Scale; public bool Identity;

    public NpgsqlDbType PgType => Kind switch
    {
        ColKind.TinyInt or ColKind.SmallInt or ColKind.Bit => NpgsqlDbType.Smallint, ColKind.Int => NpgsqlDbType.Integer, ColKind.BigInt => NpgsqlDbType.Bigint,
        ColKind.Decimal or ColKind.Money => NpgsqlDbType.Numeric, ColKind.Float => NpgsqlDbType.Double, ColKind.Real => NpgsqlDbType.Real,
        ColKind.DateTime => NpgsqlDbType.Timestamp, ColKind.Date => NpgsqlDbType.Date, ColKind.VarBinary => NpgsqlDbType.Bytea,
        ColKind.Guid => NpgsqlDbType.Uuid, _ => NpgsqlDbType.Unknown
    };

    static readonly DateTime Epoch1900 = new(1900, 1, 1);

    public void WriteTypeInfo(TdsConnection w)
    {
        switch (Kind)
        {
            case ColKind.TinyInt: w.U8(0x26); w.U8(1); break;
            case ColKind.SmallInt: w.U8(0x26); w.U8(2); break;
            case ColKind.Int: w.U8(0x26); w.U8(4); break;
            case ColKind.BigInt: w.U8(0x26); w.U8(8); break;
            case ColKind.Bit: w.U8(0x68); w.U8(1); break;
            case ColKind.Decimal: w.U8(0x6A); w.U8(17); w.U8(Prec); w.U8(Scale); break;
            case ColKind.Money: w.U8(0x6E); w.U8(8); break;
            case ColKind.Float: w.U8(0x6D); w.U8(8); break;
            case ColKind.Real: w.U8(0x6D); w.U8(4); break;
            case ColKind.DateTime: w.U8(0x6F); w.U8(8); break;
            case ColKind.Date: w.U8(0x28); break;
            case ColKind.Guid: w.U8(0x24); w.U8(16); break;
            case ColKind.NVarChar: w.U8(0xE7); w.U16(Len < 0 || Len > 4000 ? 0xFFFF : Math.Max(Len, 1) * 2); w.Raw(TdsConnection.Collation); break;
            case ColKind.VarBinary: w.U8(0xA5); w.U16(Len < 0 || Len > 8000 ? 0xFFFF : Math.Max(Len, 1)); break;
        }
    }

    bool Plp => (Kind == ColKind.NVarChar && (Len < 0 || Len > 4000)) || (Kind == ColKind.VarBinary && (Len < 0 || Len > 8000));

    public void WriteValue(TdsConnection w, object v)
    {
        if (v == null || v is DBNull)
        {
            if (Kind == ColKind.Date || Kind <= ColKind.Guid && Kind != ColKind.NVarChar && Kind != ColKind.VarBinary) { w.U8(0); return; }
            if (Plp) w.I64(-1); else w.U16(0xFFFF);
            return;
        }
        switch (Kind)
        {
            case ColKind.TinyInt: w.U8(1); w.U8(Convert.ToByte(v)); break;
            case ColKind.SmallInt: w.U8(2); w.U16(Convert.ToInt16(v)); break;
            case ColKind.Int: w.U8(4); w.I32(v is uint u ? (int)u : Convert.ToInt32(v)); break;
            case ColKind.BigInt: w.U8(8); w.I64(Convert.ToInt64(v)); break;
            case ColKind.Bit: w.U8(1); w.U8(v is bool b ? (b ? 1 : 0) : Convert.ToInt32(v) != 0 ? 1 : 0); break;
            case ColKind.Float: w.U8(8); w.Raw(BitConverter.GetBytes(Convert.ToDouble(v))); break;
            case ColKind.Real: w.U8(4); w.Raw(BitConverter.GetBytes(Convert.ToSingle(v))); break;
            case ColKind.Money:
                {
                    long m = (long)Math.Round(Convert.ToDecimal(v) * 10000m);
                    w.U8(8); w.I32((int)(m >> 32)); w.I32((int)m); break;
                }
            case ColKind.Decimal:
                {
                    var d = Convert.ToDecimal(v); var bits = decimal.GetBits(d);
                    var mag = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
                    int sc = (bits[3] >> 16) & 0xFF;
                    mag = sc <= Scale ? mag * BigInteger.Pow(10, Scale - sc) : mag / BigInteger.Pow(10, sc - Scale);
                    var bytes = new byte[16]; var mb = mag.ToByteArray(); Array.Copy(mb, bytes, Math.Min(16, mb.Length));
                    w.U8(17); w.U8(d < 0 ? 0 : 1); w.Raw(bytes); break;
                }
            case ColKind.DateTime:
                {
                    var dt = (DateTime)v; var days = (dt.Date - Epoch1900).Days;
                    w.U8(8); w.I32(days); w.I32((int)Math.Round(dt.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0))); break;
                }
            case ColKind.Date:
                {
                    int days = (int)(((DateTime)v).Date.Ticks / TimeSpan.TicksPerDay);
                    w.U8(3); w.U8(days); w.U8(days >> 8); w.U8(days >> 16); break;
                }
            case ColKind.Guid: w.U8(16); w.Raw(((Guid)v).ToByteArray()); break;
            case ColKind.NVarChar:
            case ColKind.VarBinary:
                {
                    byte[] data = Kind == ColKind.VarBinary ? (byte[])v : Encoding.Unicode.GetBytes(v is DateTime t ? t.ToString("yyyy-MM-dd HH:mm:ss.fff") : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                    if (Plp) { w.I64(data.Length); if (data.Length > 0) { w.I32(data.Length); w.Raw(data); } w.I32(0); }
                    else { w.U16(data.Length); w.Raw(data); }
                    break;
                }
        }
    }

    // ---- RPC parameter decoding ----
    static byte[] ReadPlp(TdsMessage m)
    {
        long total = m.I64(); if (total == -1) return null;
        var ms = new MemoryStream();
        for (int n; (n = m.I32()) != 0;) ms.Write(m.Bytes(n));
        return ms.ToArray();
    }

    /// <summary>Reads a parameter's TYPE_INFO and value; returns the value as a CLR object (null for NULL).</summary>
    public static object ReadParam(TdsMessage m, Col c)
    {
        byte t = m.U8();
        int FixedLen(byte tt) => tt switch { 0x30 or 0x32 => 1, 0x34 => 2, 0x38 or 0x3B or 0x7A or 0x3A => 4, _ => 8 };
        switch (t)
        {
            case 0x30: case 0x34: case 0x38: case 0x7F: case 0x32: case 0x3E: case 0x3B: case 0x3D: case 0x3C: case 0x7A: case 0x3A:
                return Fixed(m, c, t switch { 0x30 or 0x34 or 0x38 or 0x7F => 0x26, 0x32 => 0x68, 0x3E or 0x3B => 0x6D, 0x3C or 0x7A => 0x6E, _ => 0x6F }, FixedLen(t), FixedLen(t));
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                { int len = m.U8(); int vl = m.U8(); return Fixed(m, c, t, len, vl); }
            case 0x6A: case 0x6C:
                {
                    m.U8(); c.Kind = ColKind.Decimal; c.Prec = m.U8(); c.Scale = m.U8();
                    int vl = m.U8(); if (vl == 0) return null;
                    bool pos = m.U8() == 1; var mag = new BigInteger(m.Bytes(vl - 1), isUnsigned: true);
                    var d = (decimal)mag / (decimal)BigInteger.Pow(10, c.Scale); return pos ? d : -d;
                }
            case 0x28: { c.Kind = ColKind.Date; int vl = m.U8(); if (vl == 0) return null; var b = m.Bytes(3); return new DateTime((b[0] | b[1] << 8 | b[2] << 16) * TimeSpan.TicksPerDay); }
            case 0x29: case 0x2A: case 0x2B:
                {
                    byte scale = m.U8(); c.Kind = ColKind.DateTime; int vl = m.U8(); if (vl == 0) return null;
                    int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5; var b = m.Bytes(vl);
                    long ticks = 0; for (int i = tl - 1; i >= 0; i--) ticks = ticks << 8 | b[i];
                    for (int i = scale; i < 7; i++) ticks *= 10;
                    if (t == 0x29) return new DateTime(ticks);
                    long days = b[tl] | b[tl + 1] << 8 | b[tl + 2] << 16;
                    var dt = new DateTime(days * TimeSpan.TicksPerDay + ticks);
                    if (t == 0x2B) dt = dt.AddMinutes((short)(b[tl + 3] | b[tl + 4] << 8));
                    return dt;
                }
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                {
                    int max = m.U16(); bool chars = t != 0xA5 && t != 0xAD; if (chars) m.Bytes(5);
                    byte[] data;
                    if (max == 0xFFFF) data = ReadPlp(m);
                    else { int l = m.U16(); data = l == 0xFFFF ? null : m.Bytes(l); }
                    return Str(c, t, data, max == 0xFFFF ? -1 : (t == 0xE7 || t == 0xEF ? max / 2 : max));
                }
            case 0x23: case 0x63: case 0x22:
                {
                    m.I32(); if (t != 0x22) m.Bytes(5);
                    int l = m.I32(); var data = l == -1 ? null : m.Bytes(l);
                    return Str(c, t == 0x23 ? (byte)0xA7 : t == 0x63 ? (byte)0xE7 : (byte)0xA5, data, -1);
                }
            case 0xF1: { m.U8(); c.Kind = ColKind.NVarChar; var d = ReadPlp(m); return d == null ? null : Encoding.Unicode.GetString(d); }
            default: throw new NotSupportedException($"parameter type 0x{t:X2}");
        }
    }

    static object Str(Col c, byte t, byte[] data, int len)
    {
        c.Len = len;
        if (t == 0xA5 || t == 0xAD) { c.Kind = ColKind.VarBinary; return data; }
        c.Kind = ColKind.NVarChar;
        if (data == null) return null;
        return t == 0xE7 || t == 0xEF ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
    }

    static object Fixed(TdsMessage m, Col c, byte t, int len, int vl)
    {
        c.Kind = t switch
        {
            0x26 => len == 1 ? ColKind.TinyInt : len == 2 ? ColKind.SmallInt : len == 4 ? ColKind.Int : ColKind.BigInt,
            0x68 => ColKind.Bit, 0x6D => len == 4 ? ColKind.Real : ColKind.Float, 0x6E => ColKind.Money, 0x6F => ColKind.DateTime, _ => ColKind.Guid
        };
        if (vl == 0) return null;
        var b = m.Bytes(vl);
        switch (c.Kind)
        {
            case ColKind.TinyInt: return (short)b[0];
            case ColKind.SmallInt: return BitConverter.ToInt16(b);
            case ColKind.Int: return BitConverter.ToInt32(b);
            case ColKind.BigInt: return BitConverter.ToInt64(b);
            case ColKind.Bit: return (short)(b[0] != 0 ? 1 : 0);
            case ColKind.Real: return BitConverter.ToSingle(b);
            case ColKind.Float: return BitConverter.ToDouble(b);
            case ColKind.Money: return vl == 4 ? BitConverter.ToInt32(b) / 10000m : ((long)BitConverter.ToInt32(b, 0) << 32 | BitConverter.ToUInt32(b, 4)) / 10000m;
            case ColKind.Guid: return new Guid(b);
            default:
                if (vl == 4) return Epoch1900.AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2));
                return Epoch1900.AddDays(BitConverter.ToInt32(b)).AddTicks((long)Math.Round(BitConverter.ToUInt32(b, 4) * (TimeSpan.TicksPerSecond / 300.0)));
        }
    }

    /// <summary>The TDS type for a T-SQL type name as written in DDL or a parameter declaration.</summary>
    public static Col FromSqlType(string type, int len = -1, int prec = 18, int scale = 0)
    {
        var c = new Col { Len = len };
        switch (type.ToLowerInvariant())
        {
            case "tinyint": c.Kind = ColKind.TinyInt; break;
            case "smallint": c.Kind = ColKind.SmallInt; break;
            case "int": c.Kind = ColKind.Int; break;
            case "bigint": c.Kind = ColKind.BigInt; break;
            case "bit": c.Kind = ColKind.Bit; break;
            case "decimal": case "numeric": c.Kind = ColKind.Decimal; c.Prec = (byte)prec; c.Scale = (byte)scale; break;
            case "money": case "smallmoney": c.Kind = ColKind.Money; break;
            case "float": c.Kind = ColKind.Float; break;
            case "real": c.Kind = ColKind.Real; break;
            case "datetime": case "smalldatetime": case "datetime2": case "datetimeoffset": c.Kind = ColKind.DateTime; break;
            case "date": c.Kind = ColKind.Date; break;
            case "uniqueidentifier": c.Kind = ColKind.Guid; break;
            case "varbinary": case "binary": case "image": case "timestamp": case "rowversion": c.Kind = ColKind.VarBinary; break;
            default: c.Kind = ColKind.NVarChar; break;
        }
        return c;
    }
}
