#!/bin/bash
# End-to-end test: runs the program with the account piped on standard input.
cd "$(dirname "$0")"
dotnet build src/MSGraphSDKConsoleApp --nologo -v q || exit 1
pass=0 fail=0
check() {
  out=$(echo "$1" | dotnet run --project src/MSGraphSDKConsoleApp --no-build)
  if grep -q "$2" <<< "$out"; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL $1: $out"; fi
}
check ada@contoso.com 'Ada Lovelace$'
check grace@contoso.com InvalidAuthenticationToken
echo "$pass passed, $fail failed"
[ "$fail" = 0 ]
