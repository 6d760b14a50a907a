#!/usr/bin/env bash
# Stand-in for the registry keys every Windows machine has and the program opens without creating
# them. Mono keeps its registry in folders, a key a lower-case folder: HKLM under
# /etc/mono/registry/LocalMachine, HKCU under ~/.mono/registry/CurrentUser.
set -e
machine=/etc/mono/registry/LocalMachine
user="$HOME/.mono/registry/CurrentUser"
mkdir -p "$machine/software/wow6432node/microsoft/windows/currentversion/run" \
         "$user/software/microsoft/windows/currentversion/run" \
         "$user/software/microsoft/windows/currentversion/privacy"
