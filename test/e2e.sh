#!/bin/bash
# End-to-end test: builds the site, starts it as the README does, and reads the grid's names in page order.
cd "$(dirname "$0")/.."
dotnet build src || exit 1
setsid ./serve > /tmp/GridPureAlphabeticalOrder-serve.log 2>&1 &
trap "kill -- -$!" EXIT
page() { curl -s "http://localhost:8080$1"; }
names() { page "$1" | grep -o '<tr><td>[^<]*' | cut -d'>' -f3 | xargs; }
passed=0 failed=0
check() {
    if [ "$2" = "$3" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL $1: got '$2', want '$3'"; fi
}
for i in $(seq 60); do page / | grep -q GridNames && break; sleep 1; done
seeded="Alpha Zulu charlie omega Mike Nike Spike Shrike"
check "message" "$(page / | grep -o 'Custom Sorting Demo' | head -1)" "Custom Sorting Demo"
check "seeded order" "$(names /)" "$seeded"
check "Name ascending" "$(names '/?GridNames-orderBy=Name-asc')" "Alpha charlie Mike Nike omega Shrike Spike Zulu"
check "Name descending" "$(names '/?GridNames-orderBy=Name-desc')" "Zulu Spike Shrike omega Nike Mike charlie Alpha"
check "Age ascending" "$(names '/?GridNames-orderBy=Age-asc')" "Zulu Alpha omega charlie Mike Nike Spike Shrike"
check "Age descending" "$(names '/?GridNames-orderBy=Age-desc')" "Mike Nike Spike Shrike charlie omega Alpha Zulu"
check "unknown column" "$(names '/?GridNames-orderBy=Height-asc')" "$seeded"
check "About" "$(page /Home/About | grep -o '<h2>About</h2>')" "<h2>About</h2>"
echo "$passed passed, $failed failed"
[ $failed = 0 ]
