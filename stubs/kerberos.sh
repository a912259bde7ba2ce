#!/usr/bin/env bash
# Stand-in for Windows authentication: a Kerberos realm of Debian's MIT Kerberos on loopback,
# so that SqlClient's Integrated Security gets a ticket for the SQL Server stand-in.
# Usage: source stubs/kerberos.sh <state folder>. Exports KRB5_CONFIG, KRB5_KDC_PROFILE and
# KRB5CCNAME; makes the realm, the user's principal and the MSSQLSvc principals of the
# stand-in under every name this machine goes by, starts the KDC and gets a ticket.
krb_state=$(realpath -m "${1:?state folder}")/krb5
realm=SYROREX.TEST
mkdir -p "$krb_state"
export KRB5_CONFIG=$krb_state/krb5.conf KRB5_KDC_PROFILE=$krb_state/kdc.conf KRB5CCNAME=FILE:$krb_state/ccache
cat > "$KRB5_CONFIG" <<CONF
[libdefaults]
  default_realm = $realm
  rdns = false
  dns_canonicalize_hostname = false
  dns_lookup_kdc = false
  dns_lookup_realm = false
[realms]
  $realm = {
    kdc = 127.0.0.1:8888
  }
[domain_realm]
  .localdomain = $realm
CONF
cat > "$KRB5_KDC_PROFILE" <<CONF
[kdcdefaults]
  kdc_listen = 127.0.0.1:8888
  kdc_tcp_listen = 127.0.0.1:8888
[realms]
  $realm = {
    database_name = $krb_state/principal
    key_stash_file = $krb_state/stash
    acl_file = $krb_state/kadm5.acl
  }
CONF
if [ ! -f "$krb_state/principal" ]; then
  kdb5_util create -s -r "$realm" -P stand-in-master-key >/dev/null 2>&1
  kadmin.local -r "$realm" -q "addprinc -pw user-password $(id -un)" >/dev/null 2>&1
  for host in $(printf "%s\n" localhost "$(hostname)" "$(hostname -f)" | sort -u); do
    for suffix in "" :1433 :sqlexpress :SQLEXPRESS; do
      kadmin.local -r "$realm" -q "addprinc -randkey MSSQLSvc/$host$suffix" >/dev/null 2>&1
    done
  done
fi
pkill -f "krb5kdc.*$krb_state" || true
krb5kdc -P "$krb_state/kdc.pid" -n > "$krb_state/kdc.log" 2>&1 &
sleep 1
echo user-password | kinit "$(id -un)" >/dev/null 2>&1
