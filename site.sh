#!/bin/bash
# Builds the site and serves it on this machine: the SQL Server stand-in (stubs/SqlServer) with
# src/App_Data/BUS_demo.sql, fastcgi-mono-server4 for src/ behind nginx on 127.0.0.1:8080.
# Stops what it started, by process id, when it ends.
#   ./site.sh start   serves http://127.0.0.1:8080/PCWebPackage/DefaultU.aspx until Ctrl-C
#   ./site.sh test    serves it, runs the tests, then stops
set -e
cd "$(dirname "$0")"
root=$PWD
run=$(mktemp -d)
pids=()
stop() { kill "${pids[@]}" 2>/dev/null || true; wait "${pids[@]}" 2>/dev/null || true; rm -rf "$run"; }
trap stop EXIT
trap 'exit 130' INT TERM

dotnet build src/BusMapProject.csproj
dotnet build stubs/SqlServer/SqlServer.csproj

dotnet stubs/SqlServer/bin/SqlServer.dll src/App_Data/BUS_demo.sql &
pids+=($!)
for i in $(seq 30); do (: > /dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 1; done

# The tests serve the site under a culture that writes a decimal comma, as a server in Viet Nam would.
culture=(); [ "$1" = test ] && culture=(env LC_ALL=vi_VN.UTF-8)
"${culture[@]}" fastcgi-mono-server4 /applications=/:"$root/src/" /socket=tcp:127.0.0.1:9000 > "$run/fastcgi.log" 2>&1 &
pids+=($!)
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log $run/nginx.log;
events {}
http {
    include /etc/nginx/mime.types;
    access_log off;
    server {
        listen 127.0.0.1:8080;
        location /stubs/googlemaps/ { alias $root/stubs/googlemaps/; }
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME $root/src\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:9000;
        }
    }
}
CONF
nginx -c "$run/nginx.conf" -p "$run" &
pids+=($!)

url=http://127.0.0.1:8080/PCWebPackage/DefaultU.aspx
for i in $(seq 120); do curl -sf -o /dev/null "$url" && break; sleep 1; done
if [ "$1" = test ]; then
    dotnet test tests/BusMapProject.Tests.csproj
else
    echo "The site is at $url (Ctrl-C stops it)"
    wait
fi
