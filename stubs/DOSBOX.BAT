#!/bin/sh
# Stand-in for a game's DOSBOX.BAT, which on Windows starts DOSBox (not rebuilt here).
echo "DOSBOX.BAT stand-in ran in $PWD"
