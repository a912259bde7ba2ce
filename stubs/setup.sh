#!/usr/bin/env bash
# Lays out and starts the stand-ins that SyroRex needs off Windows (see the README):
# Debian's packages (Mono, Xvfb, openbox, MIT Kerberos, pyftpdlib), the Kerberos realm
# (kerberos.sh), the service definitions of the service stand-in, the SQL Server instance that
# SQL Server setup would write into the registry, the FTP server behind upload-server.example,
# and an Xvfb display with Debian's openbox as its window manager, as on a desktop. Source it
# from the checkout: . stubs/setup.sh <state folder>
# It exports DISPLAY, MONO_IOMAP, SERVICES_STUB_DIR, TASKSCHEDULER_STUB_DIR and the
# Kerberos variables.
top=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
state=$(realpath -m "${1:-$top/.state}")
mkdir -p "$state"

packages="mono-complete xvfb openbox krb5-kdc krb5-admin-server krb5-user python3-pyftpdlib"
if ! dpkg -s $packages >/dev/null 2>&1; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $packages >/dev/null
fi

dotnet build -v q -nologo "$top/stubs/SqlServer/SqlServer.csproj" -o "$state/sqlserver" >/dev/null

. "$top/stubs/kerberos.sh" "$state"

export MONO_IOMAP=all
export SERVICES_STUB_DIR=$state/services TASKSCHEDULER_STUB_DIR=$state/tasks
mkdir -p "$SERVICES_STUB_DIR" "$TASKSCHEDULER_STUB_DIR" "$state/ftp"
cat > "$SERVICES_STUB_DIR/MSSQL\$SQLEXPRESS.service" <<CONF
DisplayName=SQL Server (SQLEXPRESS)
Command=exec dotnet "$state/sqlserver/SqlServerStandIn.dll" 1433 "$state/data" >> "$state/sqlserver.log" 2>&1
CONF
cat > "$SERVICES_STUB_DIR/FTPServer.service" <<CONF
DisplayName=FTP server (upload-server.example)
Command=exec /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 21 -w -d "$state/ftp" -u "<FTP_USERNAME>" -P "<FTP_PASSWORD>" >> "$state/ftp.log" 2>&1
CONF
grep -q "upload-server.example" /etc/hosts || echo "127.0.0.1 upload-server.example" >> /etc/hosts

# What Windows and SQL Server setup write into the registry, and the services started through
# the service stand-in.
cat > "$state/services.cs" <<CS
Microsoft.Win32.Registry.LocalMachine.CreateSubKey("Software\\\\Microsoft\\\\Windows\\\\CurrentVersion\\\\Uninstall");
Microsoft.Win32.Registry.LocalMachine.CreateSubKey("Software\\\\Wow6432Node\\\\Microsoft\\\\Windows\\\\CurrentVersion\\\\Uninstall");
Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\\\Microsoft\\\\Microsoft SQL Server\\\\Instance Names\\\\SQL").SetValue("SQLEXPRESS", "MSSQL13.SQLEXPRESS");
foreach (var name in new[] { "MSSQL\$SQLEXPRESS", "FTPServer" }) {
  var service = new System.ServiceProcess.ServiceController(name);
  if (service.Status == System.ServiceProcess.ServiceControllerStatus.Running) {
    service.Stop();
    service.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Stopped);
  }
  service.Start();
}
CS
dotnet build -v q -nologo "$top/stubs/ServiceProcess/ServiceProcess.csproj" -o "$state/stubs" >/dev/null
csharp -r:"$state/stubs/Stubs.ServiceProcess.dll" "$state/services.cs" 2>&1 | grep -v "warning" || true
for i in $(seq 1 50); do (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 0.2; done

if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:91
  pgrep -f "Xvfb $DISPLAY" >/dev/null || (Xvfb $DISPLAY -screen 0 1280x1024x24 >/dev/null 2>&1 &)
  sleep 1
  pgrep -x openbox >/dev/null || (openbox >/dev/null 2>&1 &)
fi
