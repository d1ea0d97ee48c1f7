#!/usr/bin/env bash
# Builds the program with its stand-ins. `./build.sh test` (the default) builds everything and runs
# the tests under Mono and Xvfb; `./build.sh start [file.dlp]` builds if needed and starts the program.
set -euo pipefail
cd "$(dirname "$0")"
packages="${NUGET_PACKAGES:-$HOME/.nuget/packages}"

case "${1:-test}" in
test)
    dotnet build tests/CDEditor.Tests -c Release -nologo -v quiet
    log=$(mktemp)
    status=0
    xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
        tests/CDEditor.Tests/bin/Release/net48/CDEditor.Tests.dll -parallel none -noshadow | tee "$log" || status=$?
    grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$log" |
        awk -F'[:,] *' '{ printf "xunit: %d passed, %d failed, %d skipped\n", $2 - $4 - $6 - $8, $4 + $6, $8 }'
    rm -f "$log"
    exit $status
    ;;
start)
    shift
    echo "The main window comes into the build with a later step." >&2
    exit 1
    ;;
*)
    echo "usage: $0 [test | start [file.dlp]]" >&2
    exit 2
    ;;
esac
