#!/usr/bin/env bash
# Stops the remote-service stand-in that start.sh started (by its pid file).
cd "$(dirname "$0")"
[ -f run/server.pid ] && kill "$(cat run/server.pid)" 2>/dev/null; rm -f run/server.pid
