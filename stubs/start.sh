#!/bin/sh
# Stand-in for the part of Windows the program finds at start: every Windows has the per-user Run
# key (HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\Run), while Mono's registry starts empty.
# This creates that key in Mono's registry when it is missing, then runs the built program under Mono.
top=$(cd "$(dirname "$0")/.." && pwd)
exe="$top/bin/Debug/net48/VirtualDesktops.exe"
[ -f "$exe" ] || dotnet build "$top/VirtualDesktops.csproj" -nologo -v q || exit 1
mkdir -p "$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run"
exec mono "$exe" "$@"
