#!/usr/bin/env bash
# Starts, on this Debian machine, the hosts the programs and tests need. SQL Server is stood in for
# by PostgreSQL through stubs/SqlServerStandIn: this installs and starts PostgreSQL, gives the user
# running it a role (Integrated Security), loads compat.sql, builds the provider, installs it (with
# Npgsql beside it) in Mono's GAC and registers it in Mono's machine.config under
# System.Data.SqlClient, with its handler of the system.data section (ProviderFactoriesSection.cs).
# It can run again.
set -eu
cd "$(dirname "$0")/.."
as_root=""; [ "$(id -u)" = 0 ] || as_root="sudo"
as_postgres() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else sudo -u postgres "$@"; fi; }

command -v pg_ctlcluster >/dev/null || { $as_root apt-get update -qq && DEBIAN_FRONTEND=noninteractive $as_root apt-get install -y -qq postgresql; }
ver=$(ls /usr/lib/postgresql | sort -V | tail -1)
pg_lsclusters -h | grep -q "^$ver *main " || $as_root pg_createcluster "$ver" main
pg_lsclusters -h | grep -q "^$ver *main .*online" || $as_root pg_ctlcluster "$ver" main start
for _ in $(seq 30); do pg_isready -q && break; sleep 1; done

for user in $(id -un) ${SUDO_USER:-}; do
  PGOPTIONS="-c client_min_messages=warning" as_postgres psql -q -v ON_ERROR_STOP=1 -c "DO \$\$BEGIN IF NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = '$user') THEN CREATE ROLE \"$user\" LOGIN SUPERUSER; END IF; END\$\$" >/dev/null
done
for db in template1 postgres; do
  PGOPTIONS="-c client_min_messages=warning" as_postgres psql -q -v ON_ERROR_STOP=1 -d "$db" -f - < stubs/SqlServerStandIn/compat.sql >/dev/null
done

out=stubs/SqlServerStandIn/bin/Release/net48
dotnet build stubs/SqlServerStandIn/SqlServerStandIn.csproj -c Release -v q -nologo
token=$(sn -T "$out/SqlServerStandIn.dll" | sed -n 's/.*Public Key Token: *//p' | tr -d '\r')
# Files that programs may have loaded are replaced only when they changed.
gacdir=/usr/lib/mono/gac/SqlServerStandIn/1.0.0.0__$token
cmp -s "$out/SqlServerStandIn.dll" "$gacdir/SqlServerStandIn.dll" || $as_root gacutil -i "$out/SqlServerStandIn.dll" >/dev/null
for dll in "$out"/*.dll; do cmp -s "$dll" "$gacdir/$(basename "$dll")" || $as_root cp "$dll" "$gacdir/"; done
$as_root python3 - "SqlServerStandIn, Version=1.0.0.0, Culture=neutral, PublicKeyToken=$token" <<'EOF'
import re, sys
path = '/etc/mono/4.5/machine.config'
text = open(path).read()
new = re.sub(r'(<section\s+name="system\.data"\s+type=")[^"]*(")',
             lambda m: m.group(1) + 'SqlServerStandIn.ProviderFactoriesSection, ' + sys.argv[1] + m.group(2), text)
new = re.sub(r'(<add\s+name="[^"]*"\s+invariant="System\.Data\.SqlClient"[^>]*?type=")[^"]*(")',
             lambda m: m.group(1) + 'SqlServerStandIn.SqlServerStandInFactory, ' + sys.argv[1] + m.group(2), new, flags=re.S)
if new != text:
    open(path, 'w').write(new)
EOF
echo "PostgreSQL $ver is running; System.Data.SqlClient is the SQL Server stand-in."
