#!/usr/bin/env bash
# Builds the solution and runs every NUnit test assembly under Mono; the last line is "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
dotnet build TellaLin.sln -nologo -v q || exit 1
export MONO_IOMAP=all
runner=$(ls -d ~/.nuget/packages/nunit.runners/2.6.4/tools)/nunit-console.exe
cd bin
rm -f TestResult.xml
timeout 1800 mono "$runner" -nologo -labels TellaLinFacadeNUnits.dll
rc=$?
python3 - <<'PY' || exit 1
import xml.etree.ElementTree as ET
r = ET.parse("TestResult.xml").getroot()
n = lambda k: int(r.get(k, 0))
failed = n("errors") + n("failures")
print("%d passed, %d failed, %d skipped" % (n("total") - failed - n("inconclusive"), failed, n("not-run")))
PY
exit $rc
