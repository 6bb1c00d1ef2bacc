#!/bin/bash
# Builds both programs, makes its own images with Debian's imagemagick and runs the exes under mono.
root=$(cd "$(dirname "$0")/.." && pwd)
for p in 001_jpgconv 002_giftojpg; do dotnet build -nologo -v q "$root/$p" || exit 1; done
jpgcheck="mono $root/001_jpgconv/bin/Debug/net48/jpgcheck.exe"
giftojpg="mono $root/002_giftojpg/bin/Debug/net48/giftojpg.exe"
tmp=$(mktemp -d); trap 'rm -rf "$tmp"' EXIT; cd "$tmp"
passed=0; failed=0
check() { if [ "$2" = "$3" ]; then passed=$((passed+1)); echo "ok: $1"; else failed=$((failed+1)); echo "FAIL: $1: got '$2', want '$3'"; fi; }

/usr/bin/convert -size 1001x800 xc: +noise Random big.jpg
out=$($jpgcheck big.jpg)
check "jpgcheck shrinks a file over 1 MB" "$out $(identify -format '%m %wx%h' big.jpg)" "Completed JPEG 750x600"

/usr/bin/convert -size 40x30 xc:red small.jpg; cp small.jpg before.jpg
out=$($jpgcheck small.jpg; $jpgcheck missing.jpg)
check "jpgcheck leaves a small file and a missing path alone" "$out $(cmp -s small.jpg before.jpg && echo same)" " same"

/usr/bin/convert -size 64x48 xc:red xc:blue -delay 10 -loop 0 anim.gif
$giftojpg anim.gif out.jpg
check "giftojpg writes the first frame as JPEG" "$(identify -format '%m %wx%h %[fx:p{32,24}.r>0.8&&p{32,24}.b<0.2]' out.jpg)" "JPEG 64x48 1"

$giftojpg 2>/dev/null
check "giftojpg without arguments fails" "$([ $? -ne 0 ] && echo nonzero)" nonzero

echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
