#!/usr/bin/env bash
# Starts HotelDesk the way a user runs it: ./start.sh
# ./start.sh test builds everything and runs all tests; ./start.sh CMD... runs CMD in the same environment.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all PATH="$PWD/stubs/bin:$PATH"
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :77 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    export DISPLAY=:77
    sleep 1
fi
if ! pgrep -x cupsd >/dev/null; then
    cupsd
    sleep 1
fi
if ! lpstat -p PDF >/dev/null 2>&1; then
    lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
    lpoptions -d PDF >/dev/null
fi
case "${1:-}" in
    "")
        [ -f src/bin/Debug/net48/HotelDesk.exe ] || dotnet build HotelDesk.sln
        exec mono src/bin/Debug/net48/HotelDesk.exe ;;
    test)
        dotnet build HotelDesk.sln
        exec mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
            tests/HotelDesk.Tests/bin/Debug/net48/HotelDesk.Tests.dll ;;
    *)
        exec "$@" ;;
esac
