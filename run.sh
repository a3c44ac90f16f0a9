#!/bin/bash
# Starts one program of the suite on the simulated devices:
#   ./run.sh concentrator | lcd | lorveren
# The simulation folder is out/sim (PKTUSB_SIM), filled from stubs/sim on first use; the device
# tool runs under Xvfb when there is no display.
set -e
cd "$(dirname "$0")/out"
export PKTUSB_SIM="${PKTUSB_SIM:-$PWD/sim}"
[ -e "$PKTUSB_SIM/devices.txt" ] || { mkdir -p "$PKTUSB_SIM"; cp ../stubs/sim/devices.txt "$PKTUSB_SIM/"; }
case "$1" in
    concentrator) exec mono GALLARIAConcentraterDemo.exe ;;
    lcd) exec mono GALLARIALCDDemo.exe ;;
    lorveren)
        if [ -z "$DISPLAY" ]; then exec xvfb-run -a mono LorveRen.exe; else exec mono LorveRen.exe; fi ;;
    *) echo "usage: $0 concentrator|lcd|lorveren"; exit 2 ;;
esac
