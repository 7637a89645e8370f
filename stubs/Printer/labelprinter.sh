#!/bin/sh
# Stand-in for a label printer behind the print driver: a private CUPS scheduler (Debian's cups)
# with one raw queue, LabelPrinter, the default. Labels and driver-printed receipts (PrintDocument
# under Mono goes through libcups) land as PostScript in DIR/out/job-N.ps, written by a small
# backend (labelfile) that keeps each job's data.
# Usage: sh labelprinter.sh DIR   then start the program with CUPS_SERVER=DIR/cups.sock
# Stop:  kill "$(cat DIR/cupsd.pid)"
set -e
DIR=$(realpath -m "${1:?usage: labelprinter.sh DIR}")
mkdir -p "$DIR/bin/backend" "$DIR/etc/ppd" "$DIR/spool/tmp" "$DIR/cache" "$DIR/state" "$DIR/log" "$DIR/out"
chmod 777 "$DIR/out" "$DIR/spool/tmp"
for d in cgi-bin daemon driver filter monitor notifier; do ln -sfn "/usr/lib/cups/$d" "$DIR/bin/$d"; done
cat > "$DIR/bin/backend/labelfile" <<'END'
#!/bin/sh
# CUPS backend: writes each job's data to job-N.ps in the folder named by the device URI
[ $# -eq 0 ] && { echo 'file labelfile "Unknown" "Label file stand-in"'; exit 0; }
if [ -n "$6" ]; then cat "$6"; else cat; fi > "${DEVICE_URI#labelfile:}/job-$1.ps"
END
chmod 700 "$DIR/bin/backend/labelfile"
cat > "$DIR/etc/cupsd.conf" <<EOF
Listen $DIR/cups.sock
DefaultAuthType None
LogLevel warn
WebInterface No
<Location />
  Order allow,deny
  Allow all
</Location>
<Policy default>
  <Limit All>
    Order deny,allow
  </Limit>
</Policy>
EOF
cat > "$DIR/etc/cups-files.conf" <<EOF
ServerRoot $DIR/etc
RequestRoot $DIR/spool
TempDir $DIR/spool/tmp
CacheDir $DIR/cache
StateDir $DIR/state
ErrorLog $DIR/log/error_log
AccessLog $DIR/log/access_log
PageLog $DIR/log/page_log
ServerBin $DIR/bin
DataDir /usr/share/cups
EOF
/usr/sbin/cupsd -f -c "$DIR/etc/cupsd.conf" -s "$DIR/etc/cups-files.conf" > "$DIR/log/cupsd.out" 2>&1 &
echo $! > "$DIR/cupsd.pid"
for i in 1 2 3 4 5 6 7 8 9 10; do [ -S "$DIR/cups.sock" ] && break; sleep 1; done
/usr/sbin/lpadmin -h "$DIR/cups.sock" -p LabelPrinter -E -v "labelfile:$DIR/out" -m raw 2>/dev/null
/usr/sbin/lpadmin -h "$DIR/cups.sock" -d LabelPrinter
echo "CUPS_SERVER=$DIR/cups.sock"
