#!/bin/bash
# Builds the add-in, the stand-ins and the tests, then runs the tests under mono and a virtual display.
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Tests.csproj -nologo -v q
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all
export MONO_REGISTRY_PATH="$(mktemp -d)"
export CADHOST_STATE="$(mktemp -d)"
export HOME="$(mktemp -d)"
run() {
  xvfb-run -a timeout -s KILL 900 mono "$runner" build/ValbeVik.Tests.dll -parallel none -noshadow "$@" 2>&1 | tee build/xunit.out
  return ${PIPESTATUS[0]}
}
set +e
run "$@"; code=$?
# Mono's WinForms now and then aborts natively (exit 134 or 139, a double free in libgdiplus) and
# may then hang; such a run, killed after 15 minutes, ends without xunit's totals and is made once
# more. A failing test ends the run with its totals and is not run again.
if [ $code -ne 0 ] && ! grep -q "Total: " build/xunit.out; then
  echo "mono ended without results (exit $code); the tests run once more"
  run "$@"; code=$?
fi
set -e
# xunit ends with "Total: N, Errors: E, Failed: F, Skipped: S"; say it as "N passed, N failed".
python3 - <<'PY'
import re
t = open("build/xunit.out").read()
m = re.findall(r"Total: (\d+), Errors: (\d+), Failed: (\d+), Skipped: (\d+)", t)
total, errors, failed, skipped = map(int, m[-1]) if m else (0, 1, 0, 0)
print(f"{total - failed - skipped} passed, {failed + errors} failed, {skipped} skipped")
PY
exit $code
