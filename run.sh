#!/usr/bin/env bash
# ./run.sh test    set up, recreate the test database from db/, build, run the tests under Xvfb
# ./run.sh start   set up, create the program database from db/ when it is missing, build, start
set -euo pipefail
cd "$(dirname "$0")"

setting() { sed -n "s/.*key=\"$1\" value=\"\([^\"]*\)\".*/\1/p" "$2"; }
as_postgres() { (cd /tmp && PGOPTIONS=--client-min-messages=warning runuser -u postgres -- psql -qtAX -v ON_ERROR_STOP=1 "$@"); }

# start_postgres: starts the first cluster, showing why when it can't; fails unless it answers.
start_postgres() {
    local cluster out
    cluster=$(pg_lsclusters -h | head -1 | awk '{print $1, $2}')
    [ -n "$cluster" ] || return 1
    install -d -o postgres -g postgres -m 2775 /var/run/postgresql
    out=$(pg_ctlcluster $cluster start 2>&1) || case "$out" in *"already running"*) ;; *) echo "$out" >&2; return 1 ;; esac
    for _ in $(seq 30); do pg_isready -q && return 0; sleep 1; done
    return 1
}

setup() {
    local missing=() package
    for package in mono-devel xvfb xauth libgdiplus fonts-farsiweb postgresql; do
        dpkg -s "$package" >/dev/null 2>&1 || missing+=("$package")
    done
    if [ ${#missing[@]} -gt 0 ]; then
        apt-get update -qq
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
    fi
    if ! start_postgres; then
        echo "PostgreSQL did not start; its cluster is made anew" >&2
        set -- $(pg_lsclusters -h | head -1)
        [ -z "${1:-}" ] || pg_dropcluster --stop "$1" "$2" 2>/dev/null || rm -rf "/etc/postgresql/$1/$2" "$6"
        pg_createcluster "$(ls /usr/lib/postgresql | sort -n | tail -1)" main >/dev/null
        start_postgres
    fi
    export MONO_IOMAP=all
}

# price_service: builds the stand-in of the web price service when needed, starts it on a free port of
# 127.0.0.1 (stopped when this script ends) and points http_proxy at it, so the program's fixed URL reaches it.
price_service() {
    local dir=stubs/price-service out port=
    if [ ! -f $dir/bin/PriceService.exe ] || [ $dir/PriceService.cs -nt $dir/bin/PriceService.exe ]; then
        mkdir -p $dir/bin
        mcs -out:$dir/bin/PriceService.exe $dir/PriceService.cs
    fi
    out=$(mktemp)
    mono $dir/bin/PriceService.exe 0 >"$out" &
    trap "kill $! 2>/dev/null; rm -f '$out'" EXIT
    for _ in $(seq 50); do port=$(sed -n 's/^listening on //p' "$out"); [ -n "$port" ] && break; sleep 0.1; done
    [ -n "$port" ] || { echo "the price service did not start" >&2; return 1; }
    export http_proxy="http://127.0.0.1:$port"
}

# database CONFIG [recreate]: the role and the database that CONFIG names, built from db/*.sql.
database() {
    local db user password script
    db=$(setting Database "$1"); user=$(setting User "$1"); password=$(setting Password "$1")
    as_postgres -c "do \$\$ begin if not exists (select from pg_roles where rolname = '$user') then create role \"$user\"; end if; end \$\$"
    as_postgres -c "alter role \"$user\" login password '$password'"
    as_postgres -c "alter role \"$user\" set search_path = dbo"
    if [ "${2:-}" = recreate ]; then as_postgres -c "drop database if exists \"$db\" with (force)"; fi
    if [ -z "$(as_postgres -c "select 1 from pg_database where datname = '$db'")" ]; then
        as_postgres -c "create database \"$db\" owner \"$user\""
        for script in db/*.sql; do
            PGPASSWORD="$password" psql -qX -v ON_ERROR_STOP=1 -h localhost -U "$user" -d "$db" -f "$script" >/dev/null
        done
    fi
}

case "${1:-}" in
    test)
        setup
        database tests/App.config recreate
        dotnet build tests/Start.Tests.csproj -nologo -v q
        price_service
        set +e
        output=$(xvfb-run -a dotnet test tests/Start.Tests.csproj -nologo --no-build 2>&1)
        status=$?
        set -e
        echo "$output"
        passed=$(echo "$output" | grep -oE 'Passed: +[0-9]+' | tail -1 | grep -oE '[0-9]+' || echo 0)
        failed=$(echo "$output" | grep -oE 'Failed: +[0-9]+' | tail -1 | grep -oE '[0-9]+' || echo 0)
        echo "$passed passed, $failed failed"
        exit $status
        ;;
    start)
        setup
        database src/App.config
        dotnet build src/Start.csproj -nologo -v q
        price_service
        # A change of user restarts the program as a new process: the price service (and Xvfb) stay while one runs.
        run() { mono src/bin/Debug/net48/Start.exe; while pgrep -f net48/Start.exe >/dev/null; do sleep 1; done; }
        if [ -n "${DISPLAY:-}" ]; then
            run
        else
            export -f run
            xvfb-run -a bash -c run
        fi
        ;;
    *)
        echo "usage: $0 test|start" >&2
        exit 2
        ;;
esac
