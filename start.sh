#!/usr/bin/env bash
# Builds ExtjsWeb and serves it on 127.0.0.1:$PORT (8080 when not set): nginx passes every request to
# fastcgi-mono-server4 on 127.0.0.1:$PORT+1. Stays in the foreground; stopping it stops both.
set -e
cd "$(dirname "$0")"
dotnet build ExtjsWeb
port=${PORT:-8080}
run=$(mktemp -d)
cat > $run/nginx.conf <<CONF
daemon off;
pid $run/nginx.pid;
error_log stderr;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:$port;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$((port + 1));
        }
    }
}
CONF
trap 'kill $(jobs -p) 2> /dev/null; rm -rf $run' EXIT
fastcgi-mono-server4 /applications=/:$(pwd)/ExtjsWeb /socket=tcp:127.0.0.1:$((port + 1)) &
nginx -p $run -c $run/nginx.conf &
wait -n
