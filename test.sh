#!/usr/bin/env bash
# Builds the whole suite and runs all its tests under Mono. It starts what the tests need, Xvfb and the
# stand-ins in stubs/ (SQL Server, head office), and stops them afterwards. Prints "N passed, N failed".
cd "$(dirname "$0")" || exit 1
export NTLM_USER_FILE="$PWD/stubs/ntlm_user_file"
export HEAD_OFFICE_URL=http://127.0.0.1:18480/api/v1/ HEAD_OFFICE_DATA HEAD_OFFICE_MASTER_PASS=stand-in-master-pass
dotnet build Syletro.sln -nologo -v q || exit 1

work=$(mktemp -d)
HEAD_OFFICE_DATA="$work/headoffice"
pids=()
trap 'kill "${pids[@]}" 2>/dev/null; wait 2>/dev/null; rm -rf "$work"' EXIT
Xvfb -displayfd 3 -screen 0 1280x1024x24 -nolisten tcp 3>"$work/display" >"$work/xvfb.log" 2>&1 & pids+=($!)
for _ in $(seq 100); do [ -s "$work/display" ] && break; sleep 0.2; done
[ -s "$work/display" ] || { cat "$work/xvfb.log"; echo "0 passed, 1 failed"; exit 1; }
export DISPLAY=":$(cat "$work/display")"
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll "$work/sqldata" >"$work/sql.log" 2>&1 & pids+=($!)
dotnet stubs/HeadOffice/bin/Debug/net10.0/HeadOffice.dll 18480 "$HEAD_OFFICE_DATA" SYLETRO "$HEAD_OFFICE_MASTER_PASS" >"$work/headoffice.log" 2>&1 & pids+=($!)
for log in sql headoffice; do
  for _ in $(seq 100); do grep -q '^ready' "$work/$log.log" && break; sleep 0.2; done
  grep -q '^ready' "$work/$log.log" || { cat "$work/$log.log"; echo "0 passed, 1 failed"; exit 1; }
done

runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
mono "$runner" tests/Syletro.Tests/bin/Debug/net48/Syletro.Tests.dll -noshadow -xml "$work/results.xml" "$@"
status=$?
if [ -f "$work/results.xml" ]; then
  total=$(grep -o 'total="[0-9]*"' "$work/results.xml" | head -1 | tr -dc 0-9)
  failed=$(grep -o 'failed="[0-9]*"' "$work/results.xml" | head -1 | tr -dc 0-9)
  errors=$(grep -o 'errors="[0-9]*"' "$work/results.xml" | head -1 | tr -dc 0-9)
  skipped=$(grep -o 'skipped="[0-9]*"' "$work/results.xml" | head -1 | tr -dc 0-9)
  failed=$((failed + errors))
  echo "$((total - failed - skipped)) passed, $failed failed"
else
  echo "0 passed, 1 failed"
  status=1
fi
exit $status
