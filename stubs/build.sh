#!/usr/bin/env bash
# Builds the stand-ins into stubs/out: libkernel32.so, and the AppProtectionUtil DLL under
# the name AppPUtilHelper.AppProtectionUtilDll gives on this machine.
set -e
cd "$(dirname "$0")"
mkdir -p out
case "$(uname -m)" in
    aarch64) dll=AppProtectionUtilarm64.dll ;;
    *) dll=AppProtectionUtil64.dll ;;
esac
gcc -shared -fPIC -o out/libkernel32.so kernel32.c -ldl
gcc -shared -fPIC -o "out/$dll" AppProtectionUtil.c
