#!/usr/bin/env bash
# Builds the solution and runs the tests under Xvfb (net48 tests run through Mono).
set -uo pipefail
cd "$(dirname "$0")"
dotnet build Billing.slnx -v q -nologo || exit 1
run() { xvfb-run -a dotnet test tests/Billing.Tests/Billing.Tests.csproj --no-build -nologo 2>&1 | tee /tmp/billing-test.log; return "${PIPESTATUS[0]}"; }
run; rc=$?
# Mono's X connection fails now and then for every form test; one rerun clears it.
if [ $rc -ne 0 ] && grep -q "Could not open display" /tmp/billing-test.log; then run; rc=$?; fi
exit $rc
