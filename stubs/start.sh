#!/bin/bash
# Starts the stand-ins of stubs/ that are not running (Combox + driver on a socat pseudo-terminal
# pair, the profile cloud, the `lp` label printer) and then the program under mono.
# Usage: stubs/start.sh [--driver "ID addr=value ..." | --driver none] [--stand-ins-only]
# (default driver "4099 8=3": ID 4099, firmware 3 at 0x08, the first model of src/OTConfig.otconfig)
# A second start with another --driver swaps the driver behind the running Combox stand-in.
# Environment: OTPT_HOME (run folder, default /tmp/otprogramtool), COMBOX_PORT (/dev/ttyUSB9),
# OTPT_CLOUD_PORT (8090), OTPT_LABELS (printed labels, default $OTPT_HOME/labels).
set -e
stubs="$(cd "$(dirname "$0")" && pwd)"
root="$(dirname "$stubs")"
home="${OTPT_HOME:-/tmp/otprogramtool}"
port="${COMBOX_PORT:-/dev/ttyUSB9}"
cloud_port="${OTPT_CLOUD_PORT:-8090}"
export OTPT_LABELS="${OTPT_LABELS:-$home/labels}"
driver="${COMBOX_DRIVER:-4099 8=3}"
program=1
while [ $# -gt 0 ]; do
    case "$1" in
        --driver) driver="$2"; shift ;;
        --stand-ins-only) program= ;;
    esac
    shift
done
mkdir -p "$home/cloud/profiles" "$home/log" "$OTPT_LABELS"
[ -f "$home/cloud/tokens" ] || echo "standin-token 1" > "$home/cloud/tokens"
token="$(awk 'NR==1 {print $1}' "$home/cloud/tokens")"

# Build what needs building.
mkdir -p "$stubs/bin"
[ "$stubs/bin/ttyshim.so" -nt "$stubs/ttyshim.c" ] || gcc -shared -fPIC -O2 -o "$stubs/bin/ttyshim.so" "$stubs/ttyshim.c" -ldl
for project in "$stubs/Combox" "$stubs/Cloud" ${program:+"$root/src"}; do
    dotnet build -nologo -v q "$project" > "$home/build.log" || { cat "$home/build.log"; exit 1; }
done
out="$root/src/bin/Debug/net48"

running() { [ -f "$home/$1.pid" ] && kill -0 "$(cat "$home/$1.pid")" 2>/dev/null; }

# The driver file is read by the Combox stand-in whenever it changes.
echo "$driver" > "$home/driver"
if ! running socat || ! running combox; then
    running combox && kill "$(cat "$home/combox.pid")"
    running socat && kill "$(cat "$home/socat.pid")"
    rm -f "$home/combox-pty"
    setsid socat pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$home/combox-pty" > "$home/socat.log" 2>&1 &
    echo $! > "$home/socat.pid"
    while [ ! -e "$home/combox-pty" ]; do sleep 0.1; done
    setsid mono "$stubs/Combox/bin/Debug/net48/Combox.exe" "$home/combox-pty" "$home/driver" > "$home/combox.log" 2>&1 &
    echo $! > "$home/combox.pid"
fi
if ! running cloud; then
    setsid mono "$stubs/Cloud/bin/Debug/net48/Cloud.exe" "$cloud_port" "$home/cloud/profiles" "$home/cloud/tokens" "$home/cloud/records" > "$home/cloud.log" 2>&1 &
    echo $! > "$home/cloud.pid"
fi
echo "Combox + driver ($driver): $port; cloud: http://127.0.0.1:$cloud_port/ (token $token)"
[ -n "$program" ] || exit 0

# Point the program's settings at the stand-ins: mono reads user settings only from this user.config.
cfg="${XDG_DATA_HOME:-$HOME/.local/share}/OTProgramTool/OTProgramTool.exe_Url_$(printf 'file://%s' "$out/OTProgramTool.exe" | sha1sum | cut -c1-40)/user.config"
mkdir -p "$(dirname "$cfg")"
grep -qs "<OTProgramTool.Properties.Settings>" "$cfg" || cat > "$cfg" <<'END'
<?xml version="1.0" encoding="utf-8"?>
<configuration>
  <configSections>
    <sectionGroup name="userSettings" type="System.Configuration.UserSettingsGroup, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089">
      <section name="OTProgramTool.Properties.Settings" type="System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" requirePermission="false" />
    </sectionGroup>
  </configSections>
  <userSettings><OTProgramTool.Properties.Settings>
</OTProgramTool.Properties.Settings></userSettings>
</configuration>
END
set_setting() {
    NAME="$1" VALUE="$2" perl -0pi -e 's{<setting name="$ENV{NAME}" serializeAs="String">.*?</setting>\s*}{}s; s{(?=</OTProgramTool.Properties.Settings>)}{<setting name="$ENV{NAME}" serializeAs="String"><value>$ENV{VALUE}</value></setting>\n}' "$cfg"
}
set_setting cloudUrl "http://127.0.0.1:$cloud_port"
set_setting cloudDataUrl "http://127.0.0.1:$cloud_port/otdata/"
set_setting cloudAuthToken "$token"
set_setting enableCloud True
set_setting enablePrint True
set_setting defaultPrinter labels
set_setting upgradeSettings False
set_setting enableLogging True
set_setting loggingFolder "$home/log"

echo "Printed labels: $OTPT_LABELS"
echo "Posted OTdata records: $home/cloud/records (profiles served from $home/cloud/profiles)"
echo "CSV log: $home/log"
if [ -z "$DISPLAY" ]; then
    [ -e /tmp/.X11-unix/X99 ] || { setsid Xvfb :99 > "$home/xvfb.log" 2>&1 & sleep 1; }
    export DISPLAY=:99
fi
cd "$out"
PATH="$stubs:$PATH" MONO_IOMAP=all LD_PRELOAD="$stubs/bin/ttyshim.so" exec mono OTProgramTool.exe
