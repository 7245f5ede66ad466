#!/bin/sh
# Starts the scanner stand-in (stubs/scanner.c) on COM7 of the program folder, then the program
# with the pseudo-terminal fix (stubs/ptyfix.c) preloaded; the scanner is unplugged when the
# program ends. Both are built by `dotnet build ScanWare_UI.csproj`. SCANNER_OPTIONS are passed
# to the stand-in (for example "-s 10" for a turntable that runs off time), the arguments to the
# program. The Windows fonts the designers name are drawn through stubs/fonts.conf.
export FONTCONFIG_FILE="$(cd "$(dirname "$0")" && pwd)/fonts.conf"
cd "$(dirname "$0")/../bin/Debug/net48" || exit 1
./scanner $SCANNER_OPTIONS &
scanner=$!
sleep 1
LD_PRELOAD="$PWD/libptyfix.so" mono WelleLio.exe "$@"
kill $scanner
