#!/usr/bin/env bash
# Builds, starts the web service stand-in (stubs/MonStub) on 127.0.0.1:8080 unless it already runs,
# then starts the program under Mono.
set -e
cd "$(dirname "$0")"
dotnet build SchoolClient2.slnx -v q -nologo
stub=stubs/MonStub/bin/Debug/net48
if ! (echo > /dev/tcp/127.0.0.1/8080) 2>/dev/null; then
    nohup mono $stub/MonStub.exe http://127.0.0.1:8080/ $stub/mon.db > $stub/MonStub.log 2>&1 &
    for i in $(seq 50); do (echo > /dev/tcp/127.0.0.1/8080) 2>/dev/null && break; sleep 0.2; done
fi
cd src/bin/Debug/net48
exec mono SchoolClient2.exe
