#!/usr/bin/env bash
# Stand-in printer: this machine has no printer, so a CUPS PDF printer (Debian's cups and
# printer-driver-cups-pdf) takes the program's print jobs; each job becomes a PDF in ~/PDF.
# Run as root: starts the CUPS scheduler if it isn't running and adds the printer "PDF" as default.
set -e
pgrep -x cupsd >/dev/null || /usr/sbin/cupsd
for i in $(seq 50); do lpstat -r >/dev/null 2>&1 && break; sleep 0.2; done
lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpadmin -d PDF
