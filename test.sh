#!/usr/bin/env bash
# Builds the solution and runs every NUnit test assembly under Mono; the last line is "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
dotnet build TellaLin.sln -nologo -v q || exit 1
export MONO_IOMAP=all
runner=$(ls -d ~/.nuget/packages/nunit.runners/2.6.4/tools)/nunit-console.exe
# Fresh settings (%APPDATA%) and a fresh test database, made by TellaLinFacadeNUnits' own CreateAccessDatabase.
export XDG_CONFIG_HOME=$(mktemp -d)
cd bin
rm -rf TestDb Setup.xml TestResult.xml
run() { timeout 1800 xvfb-run -a mono "$runner" -nologo -labels "$@"; }
run TellaLinFacadeNUnits.dll -run=TellaLin.Facade.NUnits.TestDatabaseProvider.CreateAccessDatabase -xml=Setup.xml
# Every fixture of TellaLinFacadeNUnits but those that need what this machine lacks (README, "Tests left out"):
# ReportServiceTest renders reports, UpdateServiceTest updates the 1.82 database file, and three tests of
# TpClientLicensingServiceTest add licence keys that don't verify; its fourth test (an invalid key is refused) runs.
leave_out="ReportServiceTest|UpdateServiceTest|TpClientLicensingServiceTest"
fixtures=$(grep -l "\[TestFixture" ../TellaLinFacadeNUnits/src/*.cs | xargs grep -ho "public class [A-Za-z]*" \
  | awk '{print "TellaLin.Facade.NUnits." $3}' | grep -Ev "\.($leave_out)$" | paste -sd, -)
run TellaLinFacadeNUnits.dll -exclude=Initial,InitialSqlServer \
  -run=$fixtures,TellaLin.Facade.NUnits.TpClientLicensingServiceTest.TestApplicationLicenseException
rc=$?
# 015: the sync service's tests, an assembly of their own; their set-up makes TestDb/TellaLin.SyncTest.mdb, sets it as
# the default connection and hosts ServiceHoster on the ports of TellaLinSyncServiceNUnits.dll.config.
rm -f SyncService.xml
run TellaLinSyncServiceNUnits.dll -xml=SyncService.xml || rc=$?
# The other test assemblies (the WPF side's), each with a result file of its own name.
rm -f *NUnits.xml
for t in $(ls *NUnits.dll | grep -Ev "^(TellaLinFacadeNUnits|TellaLinSyncServiceNUnits)\.dll$"); do
  run "$t" -xml="${t%.dll}.xml" || rc=$?
done
python3 - <<'PY' || exit 1
import glob, xml.etree.ElementTree as ET
counts = [0, 0, 0]
for f in ["Setup.xml", "TestResult.xml", "SyncService.xml"] + glob.glob("*NUnits.xml"):
    r = ET.parse(f).getroot()
    n = lambda k: int(r.get(k, 0))
    failed = n("errors") + n("failures")
    counts = [counts[0] + n("total") - failed - n("inconclusive"), counts[1] + failed, counts[2] + n("not-run")]
print("%d passed, %d failed, %d skipped" % tuple(counts))
PY
exit $rc
