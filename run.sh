#!/usr/bin/env bash
# bash run.sh start: PostgreSQL (database "ems" made and loaded from db/ems.sql when missing),
#   the SMS stand-in, the build, fastcgi-mono-server4 and nginx on http://127.0.0.1:8080/
# bash run.sh test: start, load tests/data.sql, run the tests
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all

start() {
    read -r ver cluster _ < <(pg_lsclusters -h | head -n 1)
    pg_ctlcluster "$ver" "$cluster" start 2>/dev/null || true
    until pg_isready -q -h 127.0.0.1; do sleep 1; done
    if ! runuser -u postgres -- psql -tAc "select 1 from pg_roles where rolname='ems'" | grep -q 1; then
        runuser -u postgres -- psql -qc "create role ems login password 'ems'"
    fi
    if ! runuser -u postgres -- psql -tAc "select 1 from pg_database where datname='ems'" | grep -q 1; then
        runuser -u postgres -- createdb -O ems ems
        PGPASSWORD=ems psql -q -h 127.0.0.1 -U ems -d ems -f db/ems.sql
    fi

    dotnet build src/WebEMS.csproj -nologo -v q

    pkill -f stubs/sms_gateway.py || true
    pkill -f fastcgi-mono-server4 || true
    [ -f /tmp/ems-nginx.pid ] && kill "$(cat /tmp/ems-nginx.pid)" 2>/dev/null || true
    sleep 1
    setsid python3 stubs/sms_gateway.py /tmp/ems-sms-outbox.txt > /tmp/ems-sms.log 2>&1 < /dev/null &
    setsid fastcgi-mono-server4 --applications=/:"$PWD/src" --socket=tcp:127.0.0.1:9000 > /tmp/ems-mono.log 2>&1 < /dev/null &
    nginx -p "$PWD" -c host/nginx.conf
    for _ in $(seq 60); do
        curl -sf -o /dev/null http://127.0.0.1:8080/ems_test.aspx && echo "site: http://127.0.0.1:8080/ems_test.aspx" && return
        sleep 2
    done
    echo "the site did not start: see /tmp/ems-mono.log" >&2
    exit 1
}

case "$1" in
    start) start ;;
    test)
        start
        PGPASSWORD=ems psql -q -h 127.0.0.1 -U ems -d ems -f tests/data.sql
        dotnet test tests -nologo
        ;;
    *) echo "usage: bash run.sh start|test" >&2; exit 2 ;;
esac
