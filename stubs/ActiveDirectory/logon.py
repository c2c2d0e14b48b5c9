#!/usr/bin/env python3
# Stand-in for Active Directory used only on this platform: AD's front door. A simple bind to AD may name the account
# by its logon name (DOMAIN\login, login@domain, or the login alone, as Windows clients pass it) where LDAP wants a
# DN; slapd takes DNs only. This front listens where the directory is served, resolves such a name to the account's
# DN (its sAMAccountName looked up in slapd) in each BindRequest, and passes every other byte through unchanged.
# Usage: logon.py LISTEN_PORT SLAPD_PORT ADMIN_DN ADMIN_PASSWORD BASE_DN (run.sh starts it; 127.0.0.1 only).
import asyncio, subprocess, sys

LISTEN, SLAPD, ADMIN_DN, ADMIN_PW, BASE = int(sys.argv[1]), int(sys.argv[2]), sys.argv[3], sys.argv[4], sys.argv[5]


def ber_length(n):
    if n < 0x80:
        return bytes([n])
    b = n.to_bytes((n.bit_length() + 7) // 8, "big")
    return bytes([0x80 | len(b)]) + b


def read_tlv(data, i):
    """(tag, start of value, end of value) of the element at i."""
    tag, n = data[i], data[i + 1]
    i += 2
    if n & 0x80:
        count = n & 0x7F
        if i + count > len(data):
            raise IndexError(i + count)
        n = int.from_bytes(data[i:i + count], "big")
        i += count
    return tag, i, i + n


def resolve(name):
    """The DN of the account a logon name names, or None (a DN or an empty name is left as it is)."""
    if not name or "=" in name:
        return None
    login = name.split("\\")[-1].split("@")[0]
    escaped = "".join("\\%02x" % ord(c) if c in "*()\\\0" else c for c in login)
    out = subprocess.run(["ldapsearch", "-x", "-LLL", "-o", "ldif-wrap=no", "-H", "ldap://127.0.0.1:%d" % SLAPD, "-D", ADMIN_DN,
                          "-w", ADMIN_PW, "-b", BASE, "(sAMAccountName=%s)" % escaped, "1.1"], capture_output=True, text=True).stdout
    dns = [line[4:] for line in out.splitlines() if line.startswith("dn: ")]
    return dns[0] if len(dns) == 1 else None


def unbind_request(message):
    _, body, _ = read_tlv(message, 0)
    _, _, id_end = read_tlv(message, body)
    return message[id_end] == 0x42                            # [APPLICATION 2] UnbindRequest


def rewrite(message):
    """The LDAPMessage with its BindRequest's name resolved; any other message unchanged."""
    _, body, end = read_tlv(message, 0)
    _, _, id_end = read_tlv(message, body)                    # messageID
    op_tag, op_body, op_end = read_tlv(message, id_end)
    if op_tag != 0x60:                                        # [APPLICATION 0] BindRequest
        return message
    _, _, version_end = read_tlv(message, op_body)            # version
    _, name_start, name_end = read_tlv(message, version_end)  # name (LDAPDN)
    dn = resolve(message[name_start:name_end].decode("utf-8", "replace"))
    if dn is None:
        return message
    name = dn.encode()
    op = message[op_body:version_end] + b"\x04" + ber_length(len(name)) + name + message[name_end:op_end]
    body_bytes = message[body:id_end] + b"\x60" + ber_length(len(op)) + op + message[op_end:end]
    return b"\x30" + ber_length(len(body_bytes)) + body_bytes


async def client_to_slapd(reader, writer, client):
    buf = b""
    while True:
        chunk = await reader.read(65536)
        if not chunk:
            break
        buf += chunk
        while len(buf) >= 2:
            try:
                _, _, end = read_tlv(buf, 0)
            except IndexError:
                break
            if len(buf) < end:
                break
            writer.write(rewrite(buf[:end]))
            unbind = unbind_request(buf)
            buf = buf[end:]
            if unbind:  # the directory hangs up at once, as slapd does (Mono's LDAP client counts on it)
                await writer.drain()
                writer.close()
                client.close()
                return
        await writer.drain()
    writer.close()


async def slapd_to_client(reader, writer):
    while True:
        chunk = await reader.read(65536)
        if not chunk:
            break
        writer.write(chunk)
        await writer.drain()
    writer.close()


async def connection(client_reader, client_writer):
    try:
        slapd_reader, slapd_writer = await asyncio.open_connection("127.0.0.1", SLAPD)
    except OSError:
        client_writer.close()
        return
    await asyncio.gather(client_to_slapd(client_reader, slapd_writer, client_writer), slapd_to_client(slapd_reader, client_writer),
                         return_exceptions=True)


async def main():
    server = await asyncio.start_server(connection, "127.0.0.1", LISTEN)
    async with server:
        await server.serve_forever()


asyncio.run(main())
