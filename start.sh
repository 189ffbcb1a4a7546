#!/usr/bin/env bash
# Builds everything, starts three device stand-ins (stubs/DeviceService) on 127.0.0.2, 127.0.0.3
# and 127.0.0.4, then the program under Mono. The stand-ins stop when the program ends.
# ./start.sh [program arguments]; DEVICES=0 ./start.sh starts the program alone.
set -uo pipefail
cd "$(dirname "$0")"
dotnet build EvmeFen.slnx -nologo -v q -clp:ErrorsOnly || exit 1
export MONO_IOMAP=all LD_LIBRARY_PATH="$PWD/stubs/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" SystemRoot="$PWD/stubs/SystemRoot"
devices="${DEVICES:-1}"
pids=()
if [ "$devices" != 0 ]; then
    storage="${TMPDIR:-/tmp}/evmefen-devices"
    service=stubs/DeviceService/bin/Debug/net48/DeviceService.exe
    mono "$service" --address 127.0.0.2 --name Device-A --serial SN-1001 --version 1.27 --storage "$storage/A" --user admin --password secret & pids+=($!)
    mono "$service" --address 127.0.0.3 --name Device-B --serial SN-1002 --version 1.30 --storage "$storage/B" --user admin --password secret & pids+=($!)
    mono "$service" --address 127.0.0.4 --name Device-C --serial SN-1003 --version 1.26 --storage "$storage/C" --user admin --password secret & pids+=($!)
    trap 'kill "${pids[@]}" 2>/dev/null' EXIT
fi
mono src/EvmeFen/bin/Debug/net48/EvmeFen.exe "$@"
