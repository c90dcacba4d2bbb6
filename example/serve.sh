#!/usr/bin/env bash
# Builds the library, copies it into example/bin and serves the example page with
# fastcgi-mono-server4 behind nginx, both on 127.0.0.1, until stopped with Ctrl+C.
# PORT sets the HTTP port (8080), FASTCGI_PORT the port between the two (9000).
set -e
here=$(cd "$(dirname "$0")" && pwd)
port=${PORT:-8080}
fastcgi_port=${FASTCGI_PORT:-9000}

dotnet build "$here/../src/zalnoRo.WebControls.csproj" -c Release
mkdir -p "$here/bin"
cp "$here/../src/bin/Release/net48/zalnoRo.WebControls.dll" "$here/bin/"

run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
	access_log off;
	client_body_temp_path $run;
	fastcgi_temp_path $run;
	server {
		listen 127.0.0.1:$port;
		root $here;
		index Default.aspx;
		location / {
			fastcgi_index Default.aspx;
			fastcgi_pass 127.0.0.1:$fastcgi_port;
			include /etc/nginx/fastcgi_params;
			fastcgi_param PATH_INFO "";
			fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
		}
	}
}
CONF

fastcgi-mono-server4 --applications=/:"$here" --socket=tcp:127.0.0.1:$fastcgi_port &
mono_pid=$!
nginx -c "$run/nginx.conf" -g "daemon off;" &
nginx_pid=$!
trap 'kill $nginx_pid $mono_pid 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM

echo "Serving the example at http://127.0.0.1:$port/"
wait
