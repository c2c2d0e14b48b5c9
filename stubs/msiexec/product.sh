#!/usr/bin/env bash
# Stand-in for Windows Installer's record of an installed product, used only on this platform (not product
# code): enters (add) or removes (remove) a product in Mono's registry emulation under the keys the setup
# loader (011) reads, HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UserData\S-1-5-18\Products\
# <key>\InstallProperties: Contact, DisplayName and DisplayVersion. The contact and display name are the
# ones the loader looks for, read from its source.
# Usage: product.sh add MAJOR.MINOR.BUILD [bi]  |  product.sh remove
set -euo pipefail
SRC="$(cd "$(dirname "$0")/../.." && pwd)/011_SetupLoaderlevel2/src/Program.cs"
KEY='SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UserData\S-1-5-18\Products\eXPorter2StandIn'
names() { sed -nE 's/.*sDispNameStart = "(.*)";.*/\1/p' "$SRC"; } # BI's first, then the other's
case "${1:-}" in
  add)
    [ $# -ge 2 ] || { echo "usage: $0 add MAJOR.MINOR.BUILD [bi]" >&2; exit 2; }
    export P_CONTACT P_NAME P_VERSION="$2" P_KEY="$KEY"
    P_CONTACT="$(sed -nE 's/.*contact != "(.*)"\) continue;.*/\1/p' "$SRC")"
    if [ "${3:-}" = bi ]; then P_NAME="$(names | sed -n 1p)"; else P_NAME="$(names | sed -n 2p)"; fi
    csharp -e 'var e = System.Environment.GetEnvironmentVariables(); var k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey((string)e["P_KEY"] + @"\InstallProperties"); k.SetValue("Contact", (string)e["P_CONTACT"]); k.SetValue("DisplayName", (string)e["P_NAME"]); k.SetValue("DisplayVersion", (string)e["P_VERSION"]); k.Close();'
    echo "installed: $P_NAME, version $2" ;;
  remove)
    export P_KEY="$KEY"
    csharp -e 'Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree((string)System.Environment.GetEnvironmentVariables()["P_KEY"], false);'
    echo "removed" ;;
  *) echo "usage: $0 add MAJOR.MINOR.BUILD [bi] | remove" >&2; exit 2 ;;
esac
