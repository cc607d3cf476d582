#!/usr/bin/env bash
# test.sh: builds ExcelIndex once, then runs it as a user would on files in a temporary folder.
set -u
cd "$(dirname "$0")"
dotnet build src -nologo -v q -o bin/test || { echo "0 passed, 1 failed"; exit 1; }
t=$(mktemp -d)
trap 'rm -rf "$t"' EXIT
pass=0 fail=0
check() { local name=$1; shift; if "$@"; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $name"; fi; }
run() { dotnet bin/test/ExcelIndex.dll "$@"; }

printf '12\n7\n' >"$t/in.txt"
printf 'older, longer content\nthat must go\n' >"$t/out.csv"
run I "$t/in.txt" "$t/out.csv"
check "column I over 12 and 7 writes exactly =I12 and =I7" cmp -s "$t/out.csv" <(printf '=I12\n=I7\n')
run I "$t/in.txt" "$t/in.txt"
check "the same path for INPUTFILE and OUTPUTFILE turns the list in place" cmp -s "$t/in.txt" <(printf '=I12\n=I7\n')

out=$(run I "$t/missing.txt" "$t/none.csv")
check "a missing INPUTFILE is reported" [ "$out" = "Infile: $t/missing.txt Does not exist." ]
check "a missing INPUTFILE writes no OUTPUTFILE" [ ! -e "$t/none.csv" ]

check "a wrong number of arguments prints the usage" grep -qx 'Usage: ExcelIndex.exe COLUMN-HEADER INPUTFILE OUTPUTFILE' <<<"$(run I "$t/in.txt")"

echo "$pass passed, $fail failed"
[ "$fail" -eq 0 ]
