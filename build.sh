#!/usr/bin/env bash
# Builds the program with its stand-ins. `./build.sh test` (the default) builds everything and runs
# the tests under Mono and Xvfb; `./build.sh start [file.dlp]` builds if needed and starts the program.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
packages="${NUGET_PACKAGES:-$HOME/.nuget/packages}"

case "${1:-test}" in
test)
    cd "$here"
    dotnet build tests/CDEditor.Tests -c Release -nologo -v quiet -clp:ErrorsOnly
    # The runner starts from the tests' folder, so the program finds its files (settings.ini) there.
    output=tests/CDEditor.Tests/bin/Release/net48
    cp "$packages"/xunit.runner.console/2.9.3/tools/net472/xunit.* "$output"
    log=$(mktemp)
    status=0
    xvfb-run -a mono "$output/xunit.console.exe" "$output/CDEditor.Tests.dll" -parallel none -noshadow -noappdomain | tee "$log" || status=$?
    grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$log" |
        awk -F'[:,] *' '{ printf "xunit: %d passed, %d failed, %d skipped\n", $2 - $4 - $6 - $8, $4 + $6, $8 }'
    rm -f "$log"
    exit $status
    ;;
start)
    shift
    dotnet build "$here/src" -c Release -nologo -v quiet -clp:ErrorsOnly
    exec mono "$here/src/bin/Release/net48/CDEditor.exe" "$@"
    ;;
*)
    echo "usage: $0 [test | start [file.dlp]]" >&2
    exit 2
    ;;
esac
