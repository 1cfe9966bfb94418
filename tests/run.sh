#!/usr/bin/env bash
# Builds the libraries and both test projects, then runs every test under Mono in a virtual display.
# Extra arguments go to the xunit console runner (for example: -class GraphTests).
set -eo pipefail
cd "$(dirname "$0")/.."
out="${DRATALIN_OUT:-$PWD/.build}/tests"
for t in GI HMI; do
	dotnet build "tests/Dratalin.$t.Tests/Dratalin.$t.Tests.csproj" -nologo -v q -o "$out/$t"
done
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
set +e
xvfb-run -a mono "$runner" "$out/GI/Dratalin.GI.Tests.dll" "$out/HMI/Dratalin.HMI.Tests.dll" -noshadow -parallel none "$@" | tee "$out/log.txt"
rc=${PIPESTATUS[0]}
awk '/Total: [0-9]+/ { for (i = 1; i <= NF; i++) { if ($i == "Total:") t += $(i+1); if ($i == "Failed:") f += $(i+1); if ($i == "Errors:") f += $(i+1) } }
	END { printf "tests: %d passed, %d failed\n", t - f, f }' "$out/log.txt"
exit $rc
