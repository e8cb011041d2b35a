#!/bin/bash
# Gives these machines the printer that the DGVPrinter stand-in's preview needs: Mono lays out a
# PrintDocument's pages only for a printer known to CUPS. Starts the CUPS scheduler when it is
# not running and adds the queue "Preview" (Preview.ppd beside this file, at an address nothing
# listens on) as the default printer. Needs the Debian packages cups-daemon and cups-client.
set -e
running() { lpstat -r 2>/dev/null | grep -q "is running"; }
running || cupsd
for i in $(seq 1 40); do
    running && break
    sleep 0.25
done
lpadmin -p Preview -E -v ipp://127.0.0.1:9/none -P "$(dirname "$0")/Preview.ppd" 2>/dev/null
lpadmin -d Preview
