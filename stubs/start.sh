#!/usr/bin/env bash
# Starts SLC1_N with stand-ins for its outside devices (stubs/Devices): four LL28 leak testers, the line PLC
# and two network barcode scanners, at the addresses in src/bin/Debug/net48/config.json (loopback only).
#   LEAK1..LEAK4   leak value each tester reports (default 1.5)
#   CODES1/CODES2  codes the two scanners hand out, space separated
#   NO_APP=1       start only the stand-ins and wait (Ctrl-C stops them)
# Stand-in output goes to run/*.log at the repo root.
set -euo pipefail

ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
APP_DIR="$ROOT/src/bin/Debug/net48"
DEVICES="$ROOT/stubs/Devices/bin/Debug/net48/Devices.exe"
RUN="$ROOT/run"

if [[ ! -f "$APP_DIR/SLC1_N.exe" || ! -f "$DEVICES" ]]; then
    (cd "$ROOT" && dotnet build SLC1_N.sln)
fi

# Addresses from the shipped config.json; a missing file or key falls back to the defaults.
CONFIG="$APP_DIR/config.json"
[[ -f "$CONFIG" ]] || CONFIG="$ROOT/src/config.json"
read -r CH1 CH2 CH3 CH4 PLC_IP PLC_PORT SC1_IP SC1_PORT SC2_IP SC2_PORT < <(python3 -c '
import json, os, sys
defaults = [("CH1_IP", "127.0.0.1"), ("CH2_IP", "127.0.0.2"), ("CH3_IP", "127.0.0.3"), ("CH4_IP", "127.0.0.4"),
            ("PLC_IP", "127.0.0.5"), ("PLC_Port", 502),
            ("Saoma_IP1", "127.0.0.1"), ("Saoma_Port1", 51111), ("Saoma_IP2", "127.0.0.1"), ("Saoma_Port2", 52222)]
path = sys.argv[1]
cfg = json.load(open(path, encoding="utf-8-sig")) if os.path.isfile(path) else {}
print(" ".join(str(cfg.get(key) or default).strip() for key, default in defaults))
' "$CONFIG")

for ip in "$CH1" "$CH2" "$CH3" "$CH4" "$PLC_IP" "$SC1_IP" "$SC2_IP"; do
    if [[ ! "$ip" =~ ^127\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}$ ]]; then
        echo "start.sh: refusing to start a stand-in at $ip (not in 127.0.0.0/8); fix $CONFIG" >&2
        exit 1
    fi
done

mkdir -p "$RUN"
PIDS=()
cleanup() {
    for pid in "${PIDS[@]}"; do kill "$pid" 2>/dev/null || true; done
    wait 2>/dev/null || true
}
trap cleanup EXIT
trap 'exit 130' INT TERM

device() { # device <log name> <args...>
    local log="$RUN/$1.log"; shift
    mono "$DEVICES" "$@" >"$log" 2>&1 &
    PIDS+=($!)
}

device ll28-ch1 ll28 "$CH1" "${LEAK1:-1.5}"
device ll28-ch2 ll28 "$CH2" "${LEAK2:-1.5}"
device ll28-ch3 ll28 "$CH3" "${LEAK3:-1.5}"
device ll28-ch4 ll28 "$CH4" "${LEAK4:-1.5}"
device plc plc "$PLC_IP" "$PLC_PORT"
# shellcheck disable=SC2086  # codes are space separated on purpose
device scanner1 scanner "$SC1_IP" "$SC1_PORT" ${CODES1:-A000000001}
# shellcheck disable=SC2086
device scanner2 scanner "$SC2_IP" "$SC2_PORT" ${CODES2:-B000000001}
sleep 1
for pid in "${PIDS[@]}"; do
    if ! kill -0 "$pid" 2>/dev/null; then
        echo "start.sh: a stand-in exited at once; see $RUN/*.log" >&2
        tail -n 3 "$RUN"/*.log >&2
        exit 1
    fi
done
echo "stand-ins running: testers $CH1 $CH2 $CH3 $CH4, PLC $PLC_IP:$PLC_PORT, scanners $SC1_IP:$SC1_PORT $SC2_IP:$SC2_PORT (logs in $RUN)"

if [[ "${NO_APP:-}" == 1 ]]; then
    echo "NO_APP=1: not starting SLC1_N; Ctrl-C to stop"
    wait
fi

cd "$APP_DIR"
if [[ -z "${DISPLAY:-}" ]]; then
    MONO_IOMAP=all xvfb-run -a mono SLC1_N.exe
else
    MONO_IOMAP=all mono SLC1_N.exe
fi
