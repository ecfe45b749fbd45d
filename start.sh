#!/usr/bin/env bash
# Starts the program as a user would: builds it if needed, records its install directory the way
# setup does (Mono's registry), starts the database and SMS stand-ins, opens the main window.
set -e
cd "$(dirname "$0")"
bin=$PWD/src/bin/Debug/net48
svc=$PWD/stubs/ServiceControl/System.ServiceProcess/bin/Debug/net48
exe=$bin/EVMETOR.AutoMess.exe
if [ ! -f "$exe" ] || [ ! -f "$svc/System.ServiceProcess.dll" ] \
    || [ -n "$(find src stubs/ServiceControl -type f -newer "$exe" -not -path '*/bin/*' -not -path '*/obj/*' | head -n 1)" ]; then
    dotnet build AutoMess.sln
    dotnet build stubs/ServiceControl/System.ServiceProcess
fi

# Setup records the install directory; the program refuses to start from any other.
csharp -e "Microsoft.Win32.Registry.SetValue(@\"HKEY_LOCAL_MACHINE\SOFTWARE\EVMETOR\AutoMess\", \"InstallationUrl\", \"$bin\");"
printf '<appSettings>\n  <add key="DbProvider" value="MySqlConnector" />\n</appSettings>\n' > "$bin/AutoMess.local.config"

# Database stand-in (MariaDB, automess/automess on 127.0.0.1); eshop5 is made only the first time.
bash stubs/db/start.sh
mariadb -h127.0.0.1 -uautomess -pautomess -e "USE eshop5" 2>/dev/null || bash stubs/db/start.sh eshop5

# SMS stand-in on 127.0.0.1:18087 (account 1001/demo/demo), accepted messages in run/sms.jsonl.
mkdir -p run
if ! (exec 3<>/dev/tcp/127.0.0.1/18087) 2>/dev/null; then
    nohup python3 stubs/sms/sms_server.py --port 18087 --id 1001 --user demo --password demo --out run/sms.jsonl >run/sms.log 2>&1 &
fi

export MONO_IOMAP=all MONO_PATH=$svc
if [ -n "$DISPLAY" ]; then
    exec mono "$exe"
fi
exec xvfb-run -a mono "$exe"
