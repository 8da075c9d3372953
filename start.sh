#!/bin/bash
# Starts obviBex on a clean checkout: builds what is missing, starts the stand-in printers on loopback
# addresses and runs obviBex.exe under Mono, all inside a private network namespace (discovery
# broadcasts never leave the machine). Without a display it runs inside xvfb-run.
# Stand-in printers: 127.0.0.2 CT Series, 127.0.0.3 GL Series, 127.0.0.4 LM Series, 127.0.0.5 MB400i,
# 127.0.0.6 CL4NX Series, 127.0.0.7 CL Series (generic SBPL), 127.0.0.8 TH2 (Ralnevan device),
# 127.0.0.9 CT Series, 127.0.0.10 CL4NX Series, 127.0.0.11 S84 Series, 127.0.0.12 GZ Series, 127.0.0.13 CG4 Series.
# Server stand-in (stubs/ServerStandIn) on 127.0.0.1: web service :8080, update site as obviBex's http_proxy :3128, SMTP :25.
set -e
cd "$(dirname "$0")"
exe=002_obviBex/bin/Debug/net48/obviBex.exe
stand=stubs/PrinterStandIn/bin/Debug/net48/PrinterStandIn.exe
th2=stubs/RalnevanDevice/bin/Debug/net48/RalnevanDevice.exe
servers=stubs/ServerStandIn/bin/Debug/net48/ServerStandIn.exe
if [ ! -f stubs/jccapi32/libjccapi32.so ]; then
  gcc -shared -fPIC -O2 -o stubs/jccapi32/libjccapi32.so stubs/jccapi32/jccapi32.c
fi
for p in 002_obviBex stubs/PrinterStandIn stubs/RalnevanDevice stubs/ServerStandIn; do
  case $p in 002_obviBex) out=$exe;; stubs/PrinterStandIn) out=$stand;; stubs/RalnevanDevice) out=$th2;; *) out=$servers;; esac
  [ -f "$out" ] || dotnet build "$p" -nologo -v q
done
[ "$(id -u)" = 0 ] && ns="unshare -n" || ns="unshare -rn"
state=${STATE:-/tmp/obviBex-printers}
export MONO_IOMAP=all
exec $ns bash -c '
  ip link set lo up; ip route add broadcast 255.255.255.255 dev lo 2>/dev/null || true
  n=2  # "" skips 127.0.0.8, the TH2 below
  for m in "CT Series" "GL Series" "LM Series" "MB400i" "CL4NX Series" "CL Series" "" \
           "CT Series" "CL4NX Series" "S84 Series" "GZ Series" "CG4 Series"; do
    if [ -n "$m" ]; then mono '"$stand"' --model "$m" --ip 127.0.0.$n --state '"$state"'/127.0.0.$n & fi; n=$((n+1))
  done
  mono '"$th2"' --ip 127.0.0.8 --port 9100 --root '"$state"'/127.0.0.8 --udp &
  mono '"$servers"' --state '"$state"' &
  export http_proxy=http://127.0.0.1:3128/
  sleep 2
  echo "Stand-in printers answer on 127.0.0.2 (CT), .3 (GL), .4 (LM), .5 (MB400i), .6 (CL4NX), .7 (CL), .8 (TH2),"
  echo ".9 (CT), .10 (CL4NX), .11 (S84), .12 (GZ), .13 (CG4)."
  cd '"$(dirname $exe)"'
  if [ -n "$DISPLAY" ]; then mono obviBex.exe; else xvfb-run -a mono obviBex.exe; fi
  kill $(jobs -p) 2>/dev/null || true'
