#!/usr/bin/env bash
# Stand-in for a real printer (a device, not rebuilt): starts CUPS and makes the cups-pdf virtual
# printer the default queue, so each print job lands as a PDF in ~/PDF.
set -e
if ! lpstat -r 2>/dev/null | grep -q "is running"; then cupsd; fi
for i in $(seq 100); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.1; done
lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
