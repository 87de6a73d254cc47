#!/usr/bin/env bash
# Builds every project of Wawi.sln and runs every test: the net48 test projects under mono with
# NUnit.ConsoleRunner, the net10.0 ones with `dotnet test`; a failed test is shown with its message. Ends with the line
# "N passed, N failed"; a test run that hangs ends after 30 minutes.
# An argument runs only the test projects whose path holds it (./test.sh melveFen.Tests).
set -uo pipefail
cd "$(dirname "$0")"
# The WinForms tests need a display: without one, run under Xvfb. -noreset: Xvfb resets when its last client leaves, and
# refuses a client that comes during the reset (mono connects, leaves and connects again at its first form). -a counts up
# from a random number: runs started together all took the same free number, and after 10 taken ones xvfb-run runs the
# tests on a display that is not its own.
if [ -z "${DISPLAY:-}" ] && command -v xvfb-run >/dev/null; then exec xvfb-run -n $((100 + RANDOM % 9000)) -a -s "-screen 0 1280x1024x24 -noreset" "$0" "$@"; fi
export MONO_IOMAP=all
dotnet build Wawi.sln -nologo -v:q -clp:ErrorsOnly || { echo "0 passed, 1 failed"; exit 1; }
passed=0; failed=0; out=$(mktemp -d); trap 'rm -rf "$out"' EXIT
# The programs' settings, data and temp folders are this run's own: runs side by side don't share their files (the print
# templates' project files, CYLATRO/LLVorlagen in the temp folder, are written, read and removed by each run).
export XDG_CONFIG_HOME="$out/config" XDG_DATA_HOME="$out/data" TMPDIR="$out/tmp"; mkdir -p "$XDG_CONFIG_HOME" "$XDG_DATA_HOME" "$out/home" "$TMPDIR"
# A private copy of the runner: programs under test that keep files beside their exe write them there, not into the
# shared NuGet folder that other runs use at the same time.
console=""
if [ -d ~/.nuget/packages/nunit.consolerunner/3.16.3/tools ]; then
  cp -r ~/.nuget/packages/nunit.consolerunner/3.16.3/tools "$out/runner" && console="$out/runner/nunit3-console.exe"
fi
# A test project references NUnit; its target framework says how it runs.
for proj in $(git ls-files --cached --others --exclude-standard '*.csproj' | xargs grep -l '"NUnit"' | grep -F -- "${1:-}"); do
  dir=$(dirname "$proj"); name=$(basename "$proj" .csproj)
  asm=$(sed -n 's:.*<AssemblyName>\(.*\)</AssemblyName>.*:\1:p' "$proj"); asm=${asm:-$name}
  if grep -q '<TargetFramework>net48<' "$proj"; then
    dll="$dir/bin/Debug/net48/$asm.dll"
    [ -f "$dll" ] || continue
    [ -n "$console" ] || { echo "NUnit.ConsoleRunner 3.16.3 is not restored"; failed=$((failed+1)); continue; }
    xml="$out/$name.xml"
    # Mono keeps its file dialogs' config (.mono/mwf_config) and the user's registry in HOME: the run's own one; the
    # machine's registry (LocalMachine) is the run's own too (RegistryTests write and delete a fixed key there).
    # Mono's WinForms writes a line to stderr for each window message it does not know ("SendMessage (…)"): left out, so
    # that what CI shows of a run ends with its results. rc says why a run left no result (137: killed, 124: timed out).
    (cd "$dir/bin/Debug/net48" && HOME="$out/home" MONO_REGISTRY_PATH="$out/registry" timeout 1800 mono "$console" "$asm.dll" --noheader --inprocess --result="$xml" --work="$out" 2> >(grep -v '^SendMessage (' >&2)) | awk '/^[0-9]+\) /{n=3} n>0{print; n--; next} /^(Test Count|  Failed)/{print}'
    rc=${PIPESTATUS[0]}
    p=$(grep -o '<test-run[^>]*' "$xml" 2>/dev/null | grep -o ' passed="[0-9]*"' | grep -o '[0-9]*'); f=$(grep -o '<test-run[^>]*' "$xml" 2>/dev/null | grep -o ' failed="[0-9]*"' | grep -o '[0-9]*')
    [ -n "$p" ] || { echo "$name: no result (the runner ended with exit code $rc)"; f=1; p=0; }
  else
    log="$out/$name.log"
    dotnet test "$proj" --no-build -nologo -v:q > "$log" 2>&1
    grep -E "^(Passed!|Failed!)|^\s+Failed " "$log" || true
    p=$(grep -oE "Passed: +[0-9]+" "$log" | grep -oE "[0-9]+" | paste -sd+ | bc); f=$(grep -oE "Failed: +[0-9]+" "$log" | grep -oE "[0-9]+" | paste -sd+ | bc)
    [ -n "$p" ] || { cat "$log" | tail -20; p=0; f=1; }
  fi
  echo "$name: ${p:-0} passed, ${f:-0} failed"
  passed=$((passed+${p:-0})); failed=$((failed+${f:-0}))
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
