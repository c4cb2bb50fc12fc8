#!/usr/bin/env bash
# Installs what the terminal needs on a new Debian machine and starts the printer stand-in:
# Mono with libgdiplus, Xvfb, and CUPS with the CUPS-PDF queue as the default printer, so a
# printed ticket lands as a PDF in ~/PDF.
set -euo pipefail

need=()
for pkg in mono-complete libgdiplus xvfb xauth cups printer-driver-cups-pdf poppler-utils; do
    dpkg -s "$pkg" >/dev/null 2>&1 || need+=("$pkg")
done
if [ ${#need[@]} -gt 0 ]; then
    export DEBIAN_FRONTEND=noninteractive
    apt-get update -qq
    apt-get install -y -qq "${need[@]}" >/dev/null
fi

lpstat -r 2>/dev/null | grep -q "scheduler is running" || { cupsd; sleep 2; }
if ! lpstat -p CUPS-PDF >/dev/null 2>&1; then
    lpadmin -p CUPS-PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
fi
lpoptions -d CUPS-PDF >/dev/null
