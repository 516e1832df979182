#!/usr/bin/env bash
# The test command: builds the site and the tests, starts MariaDB and the site (run.sh) on free
# local ports with a data folder of their own, runs the tests under Mono with the xunit console
# runner, stops what it started, and ends with "N passed, N failed" and the runner's exit code.
set -u
ROOT=$(cd "$(dirname "$0")" && pwd)
cd "$ROOT"
dotnet build tests/Gcm.Tests/Gcm.Tests.csproj -nologo -v q || { echo "0 passed, 1 failed"; exit 1; }

free_port() { python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])'; }
export PORT=$(free_port) DB_PORT=$(free_port) FCGI_PORT=$(free_port)
export DATA=$(mktemp -d)
./run.sh >"$DATA/run.log" 2>&1 &
RUN=$!
for i in $(seq 1 240); do
    curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$PORT/TB_ELOGIOS_Repeater.aspx" 2>/dev/null | grep -q 200 && break
    sleep 1
done

RUNNER=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
GCM_URL="http://127.0.0.1:$PORT/" GCM_SITE="$ROOT/web" \
GCM_DB="Server=127.0.0.1;Port=$DB_PORT;Database=gcm;User ID=gcm;Password=gcm;SslMode=None" \
    mono --debug "$RUNNER" tests/Gcm.Tests/bin/Debug/net48/Gcm.Tests.dll -nologo 2>&1 | sed 's/\xEF\xBB\xBF//g' | tee "$DATA/tests.log"
RC=${PIPESTATUS[0]}

kill $RUN 2>/dev/null; wait $RUN 2>/dev/null
SUMMARY=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$DATA/tests.log" | tail -n 1)
read -r TOTAL ERRORS FAILED SKIPPED <<<"$(echo "$SUMMARY" | tr -dc '0-9 ' | tr -s ' ')"
if [ -z "${TOTAL:-}" ]; then TOTAL=0 ERRORS=1 FAILED=0 SKIPPED=0; [ $RC = 0 ] && RC=1; fi
rm -rf "$DATA"
echo "$((TOTAL - FAILED - SKIPPED)) passed, $((FAILED + ERRORS)) failed"
exit $RC
