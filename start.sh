#!/usr/bin/env bash
# Builds and starts the demo application at http://127.0.0.1:5000 (fastcgi-mono-server4 behind
# nginx) and the gateway stand-in at http://127.0.0.1:5001; stops them all when it ends.
set -e
root="$(cd "$(dirname "$0")" && pwd)"
app="$root/002_SollatroDemoApiControllers"
run="$root/.run"
dotnet build -nologo -v q "$app/SollatroDemoApi.csproj"
dotnet build -nologo -v q "$root/stubs/gateway/gateway.csproj"
mkdir -p "$run/tmp"
cat > "$run/nginx.conf" <<CONF
pid $run/nginx.pid;
error_log $run/nginx-error.log;
daemon off;
events {}
http {
    access_log off;
    client_body_temp_path $run/tmp/body;
    proxy_temp_path $run/tmp/proxy;
    fastcgi_temp_path $run/tmp/fastcgi;
    uwsgi_temp_path $run/tmp/uwsgi;
    scgi_temp_path $run/tmp/scgi;
    server {
        listen 127.0.0.1:5000;
        root $app;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:9000;
        }
    }
}
CONF
trap 'kill $(jobs -p) 2>/dev/null; wait' EXIT
trap 'exit 0' INT TERM
dotnet "$root/stubs/gateway/bin/gateway.dll" --urls http://127.0.0.1:5001 &
fastcgi-mono-server4 /applications=/:"$app"/ /socket=tcp:127.0.0.1:9000 &
nginx -p "$run" -c "$run/nginx.conf" &
echo "SollaTor demo: http://127.0.0.1:5000/"
wait
