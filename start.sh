#!/bin/sh
# Starts ConfigurationTool under Mono, under xvfb-run when no display is set.
# config.ini, model_*.ini and logs/ are written in the current directory.
root=$(cd "$(dirname "$0")" && pwd)
exe="$root/src/bin/Release/net48/ConfigurationTool.exe"
[ -f "$exe" ] || dotnet build "$root/src/ConfigurationTool.csproj" -c Release -nologo -v q >&2 || exit 1
[ -f "$root/stubs/ptyfix/libptyfix.so" ] || make -s -C "$root/stubs/ptyfix" >&2 || exit 1
export MONO_IOMAP=all LANG=ru_RU.UTF-8 PATH="$root/stubs/bin:$PATH" LD_PRELOAD="$root/stubs/ptyfix/libptyfix.so"
if [ -z "$DISPLAY" ]; then
	exec xvfb-run -a -s "-screen 0 1600x1000x24" mono "$exe" "$@"
fi
exec mono "$exe" "$@"
