#!/bin/sh
# Stand-in for the platform's Linux x64 update package: it installs nothing and only records that it ran.
echo "$(date -u +%Y-%m-%dT%H:%M:%SZ) StreamSync360 update stand-in ran" >> "${TMPDIR:-/tmp}/StreamSync360.Update.log"
