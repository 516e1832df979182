#!/usr/bin/env bash
# Starts the site: builds it if needed, starts MariaDB in a data folder of the project's (loading
# schema.sql into a new database), fastcgi-mono-server4 and nginx on 127.0.0.1, prints the page
# URLs and stays up until stopped. Ports and the data folder can be set from outside:
#   PORT (8080)  DB_PORT (3307)  FCGI_PORT (9000)  DATA (./data)
set -eu
ROOT=$(cd "$(dirname "$0")" && pwd)
PORT=${PORT:-8080}
DB_PORT=${DB_PORT:-3307}
FCGI_PORT=${FCGI_PORT:-9000}
DATA=${DATA:-$ROOT/data}
SITE=$ROOT/web
mkdir -p "$DATA" "$SITE/App_Data"

[ -f "$SITE/bin/Gcm.dll" ] || dotnet build "$SITE/Gcm.Web.csproj" -nologo -v q
# Browser libraries from npm (package.json); nginx serves them under scripts/.
[ -f "$ROOT/node_modules/jquery/dist/jquery.min.js" ] || npm install --prefix "$ROOT" --no-audit --no-fund >/dev/null

PIDS=()
stop() {
    for p in "${PIDS[@]}"; do kill "$p" 2>/dev/null || true; done
    mariadb-admin --no-defaults --socket="$DATA/mysql.sock" -uroot shutdown 2>/dev/null || true
    wait 2>/dev/null || true
}
trap stop EXIT
trap 'exit 0' INT TERM

# MariaDB
NEW_DB=0
if [ ! -d "$DATA/db" ]; then
    mariadb-install-db --user=root --datadir="$DATA/db" --auth-root-authentication-method=normal --skip-test-db >"$DATA/install.log" 2>&1
    NEW_DB=1
fi
mariadbd --no-defaults --user=root --datadir="$DATA/db" --socket="$DATA/mysql.sock" --port="$DB_PORT" \
    --bind-address=127.0.0.1 --pid-file="$DATA/mysqld.pid" --log-error="$DATA/mariadb.log" &
PIDS+=($!)
until mariadb-admin --no-defaults --socket="$DATA/mysql.sock" -uroot ping >/dev/null 2>&1; do sleep 0.5; done
if [ $NEW_DB = 1 ]; then
    mariadb --no-defaults --socket="$DATA/mysql.sock" -uroot < "$ROOT/schema.sql"
    mariadb --no-defaults --socket="$DATA/mysql.sock" -uroot -e \
        "CREATE USER 'gcm'@'127.0.0.1' IDENTIFIED BY 'gcm'; GRANT ALL ON gcm.* TO 'gcm'@'127.0.0.1';"
fi

# The site's connection string points at this database.
cat > "$SITE/App_Data/connections.config" <<EOF
<connectionStrings>
  <add name="gcm" connectionString="Server=127.0.0.1;Port=$DB_PORT;Database=gcm;User ID=gcm;Password=gcm;SslMode=None" />
</connectionStrings>
EOF

# Mono's FastCGI server behind nginx
MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:"$FCGI_PORT" \
    >"$DATA/fastcgi.log" 2>&1 &
PIDS+=($!)
mkdir -p "$DATA/nginx"
cat > "$DATA/nginx/nginx.conf" <<EOF
daemon off;
pid $DATA/nginx/nginx.pid;
error_log $DATA/nginx/error.log;
events { worker_connections 64; }
http {
  access_log off;
  client_body_temp_path $DATA/nginx/body;
  fastcgi_temp_path $DATA/nginx/fastcgi;
  proxy_temp_path $DATA/nginx/proxy;
  uwsgi_temp_path $DATA/nginx/uwsgi;
  scgi_temp_path $DATA/nginx/scgi;
  include /etc/nginx/mime.types;
  charset utf-8;
  server {
    listen 127.0.0.1:$PORT;
    root $SITE;
    location = /scripts/jquery.js { alias $ROOT/node_modules/jquery/dist/jquery.min.js; }
    location = /scripts/jquery.validationEngine.js { alias $ROOT/stubs/validationEngine/jquery.validationEngine.js; }
    location ~ \.(js|css|png|jpg|jpeg|gif)$ { }
    location / {
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
    }
  }
}
EOF
nginx -c "$DATA/nginx/nginx.conf" &
PIDS+=($!)

echo "Site: http://127.0.0.1:$PORT/"
for page in Consultas_de_Nota_de_Puni__es Consulta_de_Procedimento_Disciplinar_Preliminar Listagem_Geral_de_GCM \
    PROC_DISC_PREL_ARQUIVOS___CONSULTA TB_ELOGIOS_Repeater Consulta_de_Solicita__o_de_F_rias_Folgas TB_CURSOS_COLABORADOR_Listagem; do
    echo "  http://127.0.0.1:$PORT/$page.aspx"
done
wait
