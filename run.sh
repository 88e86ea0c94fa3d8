#!/bin/bash
# ./run.sh <wr_GFMISM01|JaltaLin> <Form> [id~name~dep~right~year]   runs one screen
# ./run.sh test                                                      runs the tests
# Both start PostgreSQL, the database mis and the stand-in WS_WRS1 server first.
cd "$(dirname "$0")" || exit 1
# what this starts (PostgreSQL, build servers) keeps no lock that a caller such as flock holds
exec 3>&- 4>&- 5>&- 6>&- 7>&- 8>&- 9>&-
case "$1" in
  wr_GFMISM01) cDir=wr_GFMISM01 ;;
  JaltaLin) cDir=JaltaLin ;;
  test) ;;
  *) echo "usage: $0 <wr_GFMISM01|JaltaLin> <Form> [id~name~dep~right~year] | $0 test" >&2; exit 2 ;;
esac
[ "$1" = test ] || [ -n "$2" ] || { echo "$0: which form?" >&2; exit 2; }

# PostgreSQL, role and database mis
command -v pg_ctlcluster >/dev/null || { apt-get update && apt-get install -y postgresql; } || exit 1
[ -n "$(pg_lsclusters -h)" ] || pg_createcluster "$(ls /usr/lib/postgresql | sort -n | tail -1)" main
read -r nVer cCluster _ cStatus _ < <(pg_lsclusters -h | head -1)
[ "$cStatus" = online ] || pg_ctlcluster "$nVer" "$cCluster" start || exit 1
asPostgres() { runuser -u postgres -- psql -qtAX -v ON_ERROR_STOP=1 "$@"; }
asPostgres -c "do \$\$begin if not exists (select from pg_roles where rolname='mis') then create role mis login password 'mis'; end if; end\$\$"
[ "$(asPostgres -c "select 1 from pg_database where datname='mis'")" = 1 ] || runuser -u postgres -- createdb -O mis -E UTF8 -T template0 mis || exit 1
export PGPASSWORD=mis PGOPTIONS='-c client_min_messages=warning'
asMis() { psql -h 127.0.0.1 -U mis -d mis -qtAX -v ON_ERROR_STOP=1 "$@"; }
if [ "$1" = test ] || [ "$(asMis -c "select 1 from pg_namespace where nspname='mis'")" != 1 ]; then
  asMis -f db/mis.sql || exit 1
fi
asMis -f stubs/WS_WRS1/compat.sql || exit 1

# build when an executable is missing or older than a source
cServer=stubs/WS_WRS1/bin/Debug/net48/WS_WRS1.exe
for cExe in $cServer ${cDir:+$cDir/bin/Debug/net48/$1.exe}; do
  if [ ! -f "$cExe" ] || [ -n "$(find . \( -name bin -o -name obj -o -name run \) -prune -o -newer "$cExe" -type f \
      \( -name '*.cs' -o -name '*.csproj' -o -name '*.config' -o -name '*.resx' -o -name '*.props' -o -name '*.slnx' \) -print -quit)" ]; then
    dotnet build Finance.slnx -nologo -v q || exit 1
    break
  fi
done

# the stand-in server, unless one already answers
answers() { (exec 3<>/dev/tcp/127.0.0.1/8731) 2>/dev/null; }
if ! answers; then
  mono $cServer &
  nServer=$!
  trap 'kill $nServer' EXIT
  for i in $(seq 50); do answers && break; sleep 0.2; done
fi

if [ "$1" = test ]; then
  xvfb-run -a dotnet test tests "${@:2}"
  exit
fi
mkdir -p run
[ -d JaltaLin/Reports ] && for f in JaltaLin/Reports/*; do cp "$f" "run/C:\\GrowAccount\\Reports\\${f##*/}"; done
cd run && xvfb-run -a mono "../$cDir/bin/Debug/net48/$1.exe" RESIKLO "$2" x "${3:-0001~ผู้ทดสอบ~01~1~$(($(date +%Y) + 543))}"
