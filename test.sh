#!/bin/bash
# Builds the launcher and runs it under Mono in a scratch folder, one check per job.
dotnet build -o bin >/dev/null || exit 1
exe=$PWD/bin/DOSBOXBATLauncher.exe p=0 f=0; cd "$(mktemp -d)"
ok() { if [ "$2" = 0 ]; then p=$((p+1)); else f=$((f+1)); echo "FAIL: $1"; fi; }
printf '#!/bin/sh\nsleep 1; echo ran >>out\n' >DOSBOX.BAT; chmod +x DOSBOX.BAT
mono $exe; a=$(cat out); mono $exe; [ "$a" = ran ] && [ "$(cat out)" = $'ran\nran' ] && [ ! -e error.log ]; ok launch $?
chmod -x DOSBOX.BAT; mono $exe; mono $exe; [ "$(grep -c '^Error: ' error.log)" = 2 ]; ok failed-start $?
rm DOSBOX.BAT error.log; xvfb-run -a sh -c "mono $exe & timeout 30 xdotool search --sync --onlyvisible --name '^OK\$' windowfocus --sync key Return && wait \$!"
[ $? = 0 ] && [ ! -e error.log ]; ok missing-file $?
echo "$p passed, $f failed"; [ $f = 0 ]
