#!/usr/bin/env bash
# Builds and starts the site on 127.0.0.1:8080, checks each job over HTTP, then stops what it started.
set -u
cd "$(dirname "$0")/.."
site=http://127.0.0.1:8080
passed=0 failed=0

bash start.sh & start=$!
trap 'kill $start' EXIT
for i in $(seq 90); do curl -sf -o /dev/null "$site/" || ! kill -0 $start 2>/dev/null && break; sleep 2; done

# check NAME CODE TEXT... -- CURL_ARGS: the answer has status CODE and holds each TEXT.
check() {
  local name=$1 code=$2 texts=() out=$(mktemp)
  shift 2
  while [ "$1" != -- ]; do texts+=("$1"); shift; done
  shift
  local status=$(curl -s -o "$out" -w '%{http_code}' "$@") ok=1
  [ "$status" = "$code" ] || ok=0
  for text in "${texts[@]}"; do grep -qF -- "$text" "$out" || ok=0; done
  if [ $ok = 1 ]; then passed=$((passed + 1)); echo "pass: $name"
  else failed=$((failed + 1)); echo "FAIL: $name (status $status)"; head -c 600 "$out"; echo; fi
  rm -f "$out"
}

teams=('"total":5' '"Id":1,"TeamName":"New York Yankees"' '"Boston Red Soxs"' '"Baltimore Orioles"' '"Tampa Bay Rays"' '"Id":5,"TeamName":"Toronto Blue Jays"')

check "/ lists the teams through both actions" 200 '<table' '"/Home/_SelectAjax"' '"/Home/_SaveAjax"' -- "$site/"
check "/Home/Index/5 is the same page" 200 '<table' '"/Home/_SelectAjax"' '"/Home/_SaveAjax"' -- "$site/Home/Index/5"
check ".axd is left to its own handler" 500 -- "$site/trace.axd"
check "_SelectAjax answers the five teams" 200 "${teams[@]}" '"modelState":{}' -- -X POST "$site/Home/_SelectAjax"
check "_SaveAjax saves a team with no id" 200 "${teams[@]}" '"modelState":{}' -- -d 'TeamName=New+York+Mets&Location=Queens' "$site/Home/_SaveAjax"
check "_SaveAjax refuses a blank name and location" 200 "${teams[@]}" \
  '"TeamName":["The TeamName field is required."]' '"Location":["The Location field is required."]' \
  -- -d 'Id=2&TeamName=+++&Location=' "$site/Home/_SaveAjax"
check "GET _SelectAjax renders the Error view" 500 'an error occurred while processing your request' -- "$site/Home/_SelectAjax"

echo "$passed passed, $failed failed"
[ $failed = 0 ]
