#!/usr/bin/env bash
# Starts the program under Mono (under Xvfb when there is no display), with the local stand-in
# servers it talks to (stubs/CrmServer: CRM, licence server, DURC API, SMTP). Arguments are passed to the program.
# With LAUNCHER=1 the program is started by the launcher stand-in (stubs/Launcher) over its named pipe.
set -eu
cd "$(dirname "$0")"
export MONO_IOMAP=all
# The browser stand-in reaches only this machine: the public hosts the code names fail at once.
export WEBVIEW2_ADDITIONAL_BROWSER_ARGUMENTS="${WEBVIEW2_ADDITIONAL_BROWSER_ARGUMENTS:---host-resolver-rules=\"MAP * ~NOTFOUND, EXCLUDE 127.0.0.1\"}"
dotnet build src/TestScrapingLauncher.csproj -nologo -v q
dotnet build stubs/CrmServer/CrmServer.csproj -nologo -v q
programma=(mono src/bin/Debug/net48/TestScrapingLauncher.exe "$@")
if [ "${LAUNCHER:-}" = 1 ]; then
  dotnet build stubs/Launcher/Launcher.csproj -nologo -v q
  programma=(mono stubs/Launcher/bin/Debug/net48/Launcher.exe --crm http://127.0.0.1:8765 src/bin/Debug/net48/TestScrapingLauncher.exe)
fi
mono stubs/CrmServer/bin/Debug/net48/CrmServer.exe --port 8765 --data "${CRM_DATI:-/tmp/CrmServer}" &
server=$!
trap 'kill $server 2>/dev/null' EXIT
sleep 1
if [ -n "${DISPLAY:-}" ]; then
  "${programma[@]}"
else
  xvfb-run -a -s "-screen 0 1600x1000x24" "${programma[@]}"
fi
