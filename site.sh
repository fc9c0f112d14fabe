#!/usr/bin/env bash
# bash site.sh setup  - once: Debian and npm packages, the PostgreSQL database from PetLog/schema.sql
# bash site.sh start  - builds PetLog into src/bin and serves src/ on http://127.0.0.1:8080/
set -e
cd "$(dirname "$0")"
here=$PWD
case "$1" in
setup)
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete mono-fastcgi-server4 nginx postgresql
    service postgresql start
    npm install --prefix src --no-save jquery jquery-ui
    if su postgres -c "createdb petlog"; then
        su postgres -c "psql -c \"CREATE ROLE petlog LOGIN PASSWORD 'petlog'\" -c 'ALTER DATABASE petlog OWNER TO petlog'"
        PGPASSWORD=petlog psql -q -h 127.0.0.1 -U petlog -d petlog -f PetLog/schema.sql
    fi
    ;;
start)
    service postgresql start
    dotnet build PetLog/PetLog.csproj
    mkdir -p .run
    while pkill -f fastcgi-mono-server4; do sleep 1; done
    while pkill -F .run/nginx.pid 2>/dev/null; do sleep 1; done
    nohup fastcgi-mono-server4 /applications=/:"$here/src" /socket=tcp:127.0.0.1:9000 >.run/mono.log 2>&1 &
    cat >.run/nginx.conf <<CONF
pid $here/.run/nginx.pid;
error_log $here/.run/nginx.log;
events {}
http {
    access_log off;
    client_body_temp_path $here/.run;
    client_max_body_size 20m;
    server {
        listen 127.0.0.1:8080;
        root $here/src;
        location / {
            fastcgi_pass 127.0.0.1:9000;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF
    nginx -c "$here/.run/nginx.conf"
    until (echo >/dev/tcp/127.0.0.1/9000) 2>/dev/null; do sleep 1; done
    ;;
esac
