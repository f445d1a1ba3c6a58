#!/usr/bin/env bash
# Stand-in for a printer: starts Debian's CUPS (packages cups, printer-driver-cups-pdf) with a cups-pdf queue "PDF" as
# the default printer, so that what the program prints (System.Drawing printing under Mono goes to the CUPS default
# printer) lands as PDF files in one folder: $PRINTER_OUT, else /var/spool/cups-pdf. Idempotent: run it again at any
# time.
set -euo pipefail

SUDO=""
if [ "$(id -u)" != "0" ]; then SUDO="sudo"; fi
OUT="${PRINTER_OUT:-/var/spool/cups-pdf}"

$SUDO install -d -m 1777 "$OUT"
# Every job's pages land in the one folder, whoever prints.
$SUDO sed -i -E -e '/^#?Out /d' -e '/^#?AnonDirName /d' /etc/cups/cups-pdf.conf
printf 'Out %s\nAnonDirName %s\n' "$OUT" "$OUT" | $SUDO tee -a /etc/cups/cups-pdf.conf >/dev/null

if ! lpstat -r 2>/dev/null | grep -q "is running"; then
    $SUDO install -d /run/cups
    $SUDO cupsd
    for _ in $(seq 30); do
        if lpstat -r 2>/dev/null | grep -q "is running"; then break; fi
        sleep 1
    done
fi
lpstat -r | grep -q "is running" || { echo "start.sh: CUPS did not start" >&2; exit 1; }

$SUDO lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
$SUDO lpadmin -d PDF
echo "Printer stand-in: default printer PDF, pages land in $OUT"
