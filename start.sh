#!/usr/bin/env bash
# Builds the updater, starts the stand-ins (stubs/stand-ins.sh) and runs the program under Mono from
# a working folder of its own (work/), under Xvfb when there is no display. The C:\ paths of the
# code are file names in that folder.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src -c Release -o build/app > build.log
mkdir -p work
cd work
display=()
[ -n "${DISPLAY:-}" ] || display=(xvfb-run -a -s "-screen 0 1280x800x24")
exec ../stubs/stand-ins.sh "${display[@]}" env LANG="${LANG_OF_UPDATER:-de_DE.UTF-8}" mono ../build/app/idSUpdater.exe
