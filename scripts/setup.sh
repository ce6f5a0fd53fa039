#!/usr/bin/env bash
# Installs what the build, the tests and the example need from Debian's packages when it is
# missing, and sets up the stand-in for a real printer: CUPS with the cups-pdf virtual printer
# "PDF" as the default printer.
set -eu
SUDO=""; [ "$(id -u)" = 0 ] || SUDO=sudo
need=""
for p in mono-devel libgdiplus xvfb xauth cups printer-driver-cups-pdf; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  $SUDO apt-get update
  DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y --no-install-recommends $need
fi
pgrep -x cupsd >/dev/null || $SUDO /usr/sbin/cupsd
for i in $(seq 1 50); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.2; done
if ! lpstat -p PDF >/dev/null 2>&1; then
  $SUDO lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
fi
$SUDO lpadmin -d PDF
