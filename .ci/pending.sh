#!/usr/bin/env bash
# Recomputes Pending.props: drops every file with a compile error (method bodies included) until the
# rest compiles, then builds. Run from the project root: bash .ci/pending.sh
set -euo pipefail
proj=Finanzplaner.csproj
T=${TMPDIR:-/tmp}/pendingfix-$(id -u)-$(echo "$PWD" | md5sum | cut -c1-8)
dotnet build "$(dirname "$0")/pendingfix" -c Release -o $T/bin -v q -nologo > /dev/null
w=$(mktemp -d)
: > $w/badxaml
# phase 1: XAML markup errors
while true; do
  dotnet $T/bin/pendingfix.dll /dev/null /dev/null "$PWD" /dev/null Pending.props $w/badxaml 2>/dev/null || true
  out=$(dotnet build $proj -v q -nologo 2>&1 || true)
  new=$(echo "$out" | grep -oE '^/[^(]+\.xaml\([0-9]+,[0-9]+\): error' | sed -E 's/\([0-9]+,[0-9]+\): error//' | sort -u || true)
  [ -z "$new" ] && break
  echo "$new" >> $w/badxaml; sort -u -o $w/badxaml $w/badxaml
  echo "xaml bad: $(wc -l < $w/badxaml)" >&2
done
items() { dotnet msbuild $proj -nologo -p:IncludePending=true -t:"$1" -getItem:"$2" | grep '"FullPath"' | sed -E 's/.*"FullPath": "(.*)",?$/\1/'; }
items ResolveReferences Compile > $w/src
items ResolveReferences Page > $w/xaml
find obj -name '*.g.cs' | sed "s|^|$PWD/|" | sort -u >> $w/src
sort -u -o $w/src $w/src
items FindReferenceAssembliesForReferences ReferencePathWithRefAssemblies > $w/refs
# phase 2: C# errors; a page whose type dropped out shows only in the final build (markup pass 2)
while true; do
  dotnet $T/bin/pendingfix.dll $w/src $w/refs "$PWD" $w/xaml Pending.props $w/badxaml
  out=$(dotnet build $proj -v q -nologo 2>&1 || true)
  new=$(echo "$out" | grep -oE '^/[^(]+\.xaml\([0-9]+,[0-9]+\): error' | sed -E 's/\([0-9]+,[0-9]+\): error//' | sort -u || true)
  [ -z "$new" ] && break
  echo "$new" >> $w/badxaml; sort -u -o $w/badxaml $w/badxaml
  echo "xaml bad after C#: $(wc -l < $w/badxaml)" >&2
done
echo "$out" | tail -3
rm -rf $w
