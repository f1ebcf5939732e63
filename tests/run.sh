#!/usr/bin/env bash
# Builds the solution, then runs each test class in a test process of its own: the program keeps its
# state in statics and the live-server tests share one database per process. Prints the totals.
set -u
cd "$(dirname "$0")/.."
dotnet build MonitoringClient.sln -nologo -v q || exit 1
classes=$(grep -hoE '^\s*public (static )?class [A-Za-z]+Tests\b' tests/*.cs | awk '{print $NF}' | sort -u)
status=0 passed=0 failed=0
for class in $classes; do
  out=$(timeout 600 dotnet test tests/Tests.csproj --no-build --filter "FullyQualifiedName~Tests.$class." 2>&1)
  rc=$?
  echo "$out" | grep -E '\[FAIL\]|Passed!|Failed!|error' 
  line=$(echo "$out" | grep -E '(Passed|Failed)! +- Failed: ' | tail -n 1)
  p=$(echo "$line" | sed -nE 's/.*Passed: *([0-9]+).*/\1/p'); f=$(echo "$line" | sed -nE 's/.*Failed: *([0-9]+),.*/\1/p')
  passed=$((passed + ${p:-0})); failed=$((failed + ${f:-0}))
  if [ $rc -ne 0 ]; then status=1; [ -z "$line" ] && { echo "$class: no result (rc $rc)"; failed=$((failed + 1)); }; fi
done
echo "$passed passed, $failed failed"
exit $status
