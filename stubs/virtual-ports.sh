#!/bin/bash
# Stand-in for two serial ports with their devices: starts the program (through DataReceivedHost,
# with the modem lines of serial-env.sh) on virtual ports COM40 and COM41 in the working directory,
# with COM40-device for the GPS receiver's end and COM41-device for the application's.
# Build stubs first (dotnet build stubs).
stubs=$(cd "$(dirname "$0")" && pwd)
"$stubs/null-modem.sh" 40 &
gps=$!
"$stubs/null-modem.sh" 41 &
app=$!
trap 'kill $gps $app' EXIT
"$stubs/serial-env.sh" mono "$stubs/bin/Debug/net48/DataReceivedHost.exe"
