#!/bin/bash
# Builds the site if needed, creates its database when missing and serves it on 127.0.0.1 with
# fastcgi-mono-server4 behind nginx. Ctrl-C (or SIGTERM) stops both servers.
#   PORT       port to listen on (default 8080)
#   SITE_COPY  an empty folder: the built site is copied into it and served from there with a
#              fresh database and its own run files, leaving src/App_Data/gcm.db alone (the tests use it)
set -euo pipefail
ROOT=$(cd "$(dirname "$0")" && pwd)
PORT=${PORT:-8080}
DLL=$ROOT/src/bin/zentatro.dll

# Build when the site's assembly is missing or older than a source or project file.
if [ ! -f "$DLL" ] || [ -n "$(find "$ROOT/src" "$ROOT/stubs" -path '*/obj' -prune -o \( -name '*.cs' -o -name '*.csproj' \) -newer "$DLL" -print -quit)" ]; then
	dotnet build "$ROOT/src/zentatro.csproj" -nologo -v q
	touch "$DLL"
fi

if [ -n "${SITE_COPY:-}" ]; then
	SITE=$SITE_COPY/site
	RUN=$SITE_COPY/run
	mkdir -p "$SITE"
	cp -a "$ROOT/src/." "$SITE/"
	rm -f "$SITE"/App_Data/*.db
else
	SITE=$ROOT/src
	RUN=$ROOT/run
fi

if [ ! -f "$SITE/App_Data/gcm.db" ]; then
	sqlite3 "$SITE/App_Data/gcm.db" < "$SITE/App_Data/gcm.sql"
fi

# nginx's pid, logs and temp files and the FastCGI socket live in the run folder.
mkdir -p "$RUN"
rm -f "$RUN/fastcgi.sock"
USER_LINE=""
if [ "$(id -u)" = 0 ]; then USER_LINE="user root;"; fi
sed -e "s|@USER@|$USER_LINE|" -e "s|@RUN@|$RUN|g" -e "s|@PORT@|$PORT|g" -e "s|@SITE@|$SITE|g" -e "s|@ROOT@|$ROOT|g" \
	"$ROOT/conf/nginx.conf" > "$RUN/nginx.conf"

export MONO_IOMAP=all
fastcgi-mono-server4 /applications=/:"$SITE" /socket=unix /filename="$RUN/fastcgi.sock" &
FASTCGI=$!
nginx -p "$RUN" -e "$RUN/nginx-error.log" -c "$RUN/nginx.conf" &
NGINX=$!
trap 'kill $FASTCGI $NGINX 2>/dev/null || true' EXIT
trap 'exit 0' INT TERM

echo "GCM site: http://127.0.0.1:$PORT/Default.aspx"
# When either server ends, the other is stopped too.
wait -n
