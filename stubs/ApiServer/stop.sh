#!/usr/bin/env bash
# Stops the remote-service stand-in that start.sh started (by its pid file) and waits until it has ended,
# so that 8443 no longer answers when this returns.
cd "$(dirname "$0")"
[ -f run/server.pid ] && pid=$(cat run/server.pid) && kill "$pid" 2>/dev/null && while kill -0 "$pid" 2>/dev/null; do sleep 0.1; done
rm -f run/server.pid
