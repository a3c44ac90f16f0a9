#!/bin/bash
# Builds the stand-ins, GALLARIA.dll, the three programs and the tests into out/, then runs the
# tests. Needs mono-complete, gcc and the .NET SDK (see .ci/run).
set -e
cd "$(dirname "$0")"
mkdir -p out/tests
# Mono unloads native libraries as it shuts down; the stand-in's poller must not be left in
# unloaded code.
gcc -O2 -shared -fPIC -Wl,-z,nodelete -o out/PKTUSB64.dll stubs/PKTUSB64.c -lpthread -ldl
gcc -O2 -shared -fPIC -o out/libkernel32.so stubs/kernel32.c
gcc -O2 -shared -fPIC -o out/libuser32.so stubs/user32.c -ldl
# The tests load them from beside their own copy of GALLARIA.dll.
cp out/PKTUSB64.dll out/libkernel32.so out/libuser32.so out/tests/
dotnet build GALLARIA.sln -nologo -v q
# The tests run with their own settings folder and simulation folder.
rm -rf out/tests/home out/tests/sim
mkdir -p out/tests/home out/tests/sim
cd out/tests
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
# The device tool's forms need a display: Xvfb stands in when there is none.
[ -n "$DISPLAY" ] || xvfb="xvfb-run -a"
XDG_CONFIG_HOME="$PWD/home" HOME="$PWD/home" PKTUSB_SIM="$PWD/sim" \
    $xvfb mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    Tests.dll -noshadow -noappdomain -parallel none -verbose "$@"
