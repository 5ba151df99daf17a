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

# Mail and FTP hosts for the MailTools tests, from Debian's packages, on loopback only. Postfix takes
# SMTP on 127.0.0.1:25 for galbemex.test into maildirs that Dovecot serves by POP3 on 127.0.0.1:110
# (user link@galbemex.test, password link; server0..server63@galbemex.test, password link, are
# mailboxes for the server's postbox, one picked per checkout); pyftpdlib serves FTP on
# 127.0.0.1:2121 (user link, password link) from /var/tmp/link-ftp.
need=""
command -v postfix >/dev/null || need="$need postfix"
command -v dovecot >/dev/null || need="$need dovecot-pop3d"
/usr/bin/python3 -c "import pyftpdlib" 2>/dev/null || need="$need python3-pyftpdlib"
if [ -n "$need" ]; then
  echo "postfix postfix/main_mailer_type select No configuration" | $as_root debconf-set-selections
  $as_root apt-get update -qq && DEBIAN_FRONTEND=noninteractive $as_root apt-get install -y -qq $need >/dev/null
fi
id vmail >/dev/null 2>&1 || $as_root useradd -r -d /var/mail/vhosts -s /usr/sbin/nologin vmail
$as_root mkdir -p /var/mail/vhosts/galbemex.test /etc/dovecot/link /var/tmp/link-ftp
$as_root chown -R vmail:vmail /var/mail/vhosts
for box in link $(seq -f server%g 0 63); do echo "$box@galbemex.test galbemex.test/$box/"; done | $as_root tee /etc/postfix/link-mailboxes >/dev/null
$as_root touch /etc/postfix/main.cf
$as_root postconf -e "inet_interfaces = loopback-only" "inet_protocols = ipv4" "myhostname = localhost" \
  "mydestination =" "mynetworks = 127.0.0.0/8" "compatibility_level = 3.6" \
  "virtual_mailbox_domains = galbemex.test" "virtual_mailbox_base = /var/mail/vhosts" \
  "virtual_mailbox_maps = texthash:/etc/postfix/link-mailboxes" \
  "virtual_uid_maps = static:$(id -u vmail)" "virtual_gid_maps = static:$(id -g vmail)"
$as_root postfix status >/dev/null 2>&1 && $as_root postfix reload >/dev/null 2>&1 || $as_root postfix start >/dev/null 2>&1
$as_root tee /etc/dovecot/link/dovecot.conf >/dev/null <<CONF
protocols = pop3
listen = 127.0.0.1
base_dir = /run/dovecot-link
log_path = /var/log/dovecot-link.log
ssl = no
disable_plaintext_auth = no
mail_location = maildir:/var/mail/vhosts/%d/%n
passdb {
  driver = static
  args = password=link
}
userdb {
  driver = static
  args = uid=vmail gid=vmail home=/var/mail/vhosts/%d/%n
}
CONF
if [ -e /run/dovecot-link/master.pid ] && kill -0 "$(cat /run/dovecot-link/master.pid)" 2>/dev/null; then
  $as_root dovecot -c /etc/dovecot/link/dovecot.conf reload >/dev/null 2>&1
else $as_root dovecot -c /etc/dovecot/link/dovecot.conf >/dev/null 2>&1; fi
port_open() { (echo >"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
port_open 2121 || { nohup /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -w -d /var/tmp/link-ftp -u link -P link >/var/tmp/link-ftp.log 2>&1 & }
for port in 25 110 2121; do
  for _ in $(seq 30); do port_open $port && break; sleep 1; done
  port_open $port || { echo "Nothing listens on 127.0.0.1:$port." >&2; exit 1; }
done
echo "SMTP (25), POP3 (110) and FTP (2121) are listening on 127.0.0.1."
