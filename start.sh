#!/usr/bin/env bash
# Starts the program on this machine: builds it, starts the stand-in SydaZa server, installs a copy of the
# built service into run/service with the InstallUtil stand-in, and runs it under mono-service.
set -eu
cd "$(dirname "$0")"
token=6F9619FF-8B86-D011-B42D-00C04FC964FF   # the organisation token and key that the stand-in server accepts
key=StandInKey
dotnet build stubs/StandInServer -nologo -v q
dotnet build stubs/InstallUtil -nologo -v q
[ -f run/server.pid ] && kill "$(cat run/server.pid)" 2>/dev/null || true
rm -rf run && mkdir run
cp -r src/SydaZa.Windows.Service.Base/SydaZa.Windows.Service.Base/bin/Debug/net48 run/service
mono stubs/StandInServer/bin/Debug/net48/StandInServer.exe $token $key > run/server.log 2>&1 &
echo $! > run/server.pid
mono stubs/InstallUtil/bin/Debug/net48/InstallUtil.exe /token=$token /securitykey=$key /server=localhost \
  /database=SydaZa /username= /password= '/datafolder=\\' "$PWD/run/service/SydaZa.Windows.Service.Base.exe"
# a small MaxLogSize, so that a log upload shows within minutes
sed -i 's|<value>5242880</value>|<value>2048</value>|' run/service/SydaZa.Windows.Service.Base.exe.config
sleep 2
mono-service -l:"$PWD/run/service.lock" -d:"$PWD/run/service" SydaZa.Windows.Service.Base.exe
echo "Started: the service's log is run/service/SydaZaDataService.log, the stand-in server's output run/server.log."
