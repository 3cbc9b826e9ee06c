#!/usr/bin/env bash
# Builds the sender and starts it on this machine, or with "test" runs its tests, with the
# stand-ins of stubs/ on 127.0.0.1: the maker's server, WhatsApp Web and geckodriver.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all CHROMIUM_FLAGS="--no-sandbox $CHROMIUM_FLAGS" PATH="$PWD/stubs/geckodriver:$PATH"
export BULK_SENDER_SERVER="http://127.0.0.1:${MAKER_PORT:=8801}" BULK_SENDER_WHATSAPP="http://127.0.0.1:${WHATSAPP_PORT:=8802}"
mkdir -p stubs/bin; for p in ChromeDriverUpdater Setup; do mcs -out:stubs/bin/$p.exe stubs/$p.cs; done
python3 stubs/maker_server.py "$MAKER_PORT" &
python3 stubs/whatsapp_web.py "$WHATSAPP_PORT" &
trap 'kill $(jobs -p) 2>/dev/null' EXIT
x() { if [ -n "$DISPLAY" ]; then "$@"; else xvfb-run -a -s "-screen 0 1280x800x24" "$@"; fi; }
if [ "$1" = test ]; then
    x dotnet test tests --logger "console;verbosity=normal"
else
    dotnet build src -nologo -v q
    x mono src/bin/Debug/net48/Selenium_WhatsApp_Bulk_Sender.exe
fi
