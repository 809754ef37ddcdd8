#!/usr/bin/env bash
# Builds everything and runs the tests under a virtual display (the README's one command).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build FocusLynx.sln -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
cd bin
# The serial-lines stand-in (stubs/SerialLines) lets Mono's SerialPort open the socat serial ports.
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" env LD_PRELOAD="$PWD/libserial_lines.so" mono "$runner" FocusLynx.Tests.dll -parallel none -noshadow "$@"
