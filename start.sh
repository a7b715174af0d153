#!/bin/sh
# Builds and starts CacheRight Settings Manager here, with the stand-ins of stubs/ for Windows,
# IIS and the installer. Settings and the sites' folders are kept under $HOME/.cacheright.
set -e
here=$(cd "$(dirname "$0")" && pwd)
out=$here/src/bin/Debug/net48
data=$HOME/.cacheright
dotnet build "$here/src" -nologo -v q
export windir="$here/stubs/Windows" SystemDrive="$data/drive" MONO_REGISTRY_PATH="$data/registry" MONO_IOMAP=all
export PATH="$here/stubs/desktop:$PATH"
mkdir -p "$SystemDrive/inetpub/wwwroot" "$SystemDrive/inetpub/shop" "$SystemDrive/inetpub/intranet"
cd "$out"
if [ ! -d "$MONO_REGISTRY_PATH/LocalMachine/software/melvevio/cacheright" ]; then
    sed "s|@PROGFILES@|$out|" "$here/stubs/CacheRight.reg" > "$data/installer.reg"
    mono regedit.exe /S "$data/installer.reg"
fi
exec mono CacheRight.exe "$@"
