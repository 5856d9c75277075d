#!/usr/bin/env bash
# Installs what is missing (Debian), builds the program and the tests, and runs the tests
# under Mono in a virtual X display.
set -euo pipefail
cd "$(dirname "$0")/.."

if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null \
   || ! ls /usr/lib/libgdiplus.so* >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel libgdiplus xvfb xauth
fi

dotnet build tests/TranslationKIT.Tests -c Debug

sPackages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: *//')
sRunner="$sPackages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"

# Mono's file dialog keeps its last folder under HOME: the tests get a home of their own
export HOME=$(mktemp -d)
mkdir -p "$HOME/Desktop"

set +e
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$sRunner" \
    tests/TranslationKIT.Tests/bin/Debug/net48/TranslationKIT.Tests.dll -noshadow -parallel none | tee /tmp/transkit-tests.log
iResult=${PIPESTATUS[0]}
set -e

# the closing line: N passed, N failed
grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' /tmp/transkit-tests.log | tail -n 1 \
    | awk -F'[:,] *' '{ print ($2 - $4 - $6 - $8) " passed, " ($4 + $6) " failed, " $8 " skipped" }'
exit $iResult
