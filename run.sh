#!/usr/bin/env bash
# Starts the billing list (or, with the argument costbill, the cost-bill list); builds first if needed.
set -euo pipefail
cd "$(dirname "$0")"
[ -f src/bin/Debug/net48/Billing.exe ] || dotnet build src/Billing.csproj -v q -nologo
if [ -n "${DISPLAY:-}" ]; then
  exec mono src/bin/Debug/net48/Billing.exe "$@"
else
  exec xvfb-run -a mono src/bin/Debug/net48/Billing.exe "$@"
fi
