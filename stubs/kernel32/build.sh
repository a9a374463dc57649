#!/bin/sh
# Builds the kernel32 LoadLibrary stand-in libkernel32.so.
cd "$(dirname "$0")" && gcc -shared -fPIC -O2 -Wall -o libkernel32.so kernel32.c -ldl
