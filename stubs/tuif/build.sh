#!/bin/sh
# Builds the TUIF client stand-in libyzTotClientApi.so (64-bit, same bitness as mono).
cd "$(dirname "$0")" && gcc -shared -fPIC -O2 -Wall -o libyzTotClientApi.so yzTotClientApi.c -lpthread
