#!/usr/bin/env bash
# Starts the loopback test servers (idempotent): Debian's openssh-server for SFTP and
# pyftpdlib for FTP, with one local test user that logs in by password or by key.
# The tests read the same values from these environment variables (defaults shown).
set -euo pipefail

TA_USER="${TA_USER:-tauser}"
TA_PASS="${TA_PASS:-tapass}"
TA_SFTP_PORT="${TA_SFTP_PORT:-2222}"
TA_FTP_PORT="${TA_FTP_PORT:-2121}"
TA_SERVER_DIR="${TA_SERVER_DIR:-/tmp/ta-servers}"
TA_FTP_DIR="${TA_FTP_DIR:-$TA_SERVER_DIR/ftp}"

port_open() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

mkdir -p "$TA_SERVER_DIR" "$TA_FTP_DIR"
chmod 755 "$TA_SERVER_DIR"

# Host keys and the test user with an upload folder.
ssh-keygen -A >/dev/null
if ! id "$TA_USER" >/dev/null 2>&1; then
	useradd -m -s /bin/bash "$TA_USER"
fi
echo "$TA_USER:$TA_PASS" | chpasswd
home="$(getent passwd "$TA_USER" | cut -d: -f6)"
mkdir -p "$home/upload" "$home/.ssh"

# Key pair in a PEM format SSH.NET reads; the public half is the user's authorized key.
if [ ! -f "$TA_SERVER_DIR/id_rsa" ]; then
	ssh-keygen -q -t rsa -b 2048 -m PEM -N "" -f "$TA_SERVER_DIR/id_rsa"
fi
chmod 644 "$TA_SERVER_DIR/id_rsa"
cp "$TA_SERVER_DIR/id_rsa.pub" "$home/.ssh/authorized_keys"
chown -R "$TA_USER:$TA_USER" "$home"
chmod 700 "$home/.ssh"
chmod 600 "$home/.ssh/authorized_keys"

# SFTP on loopback only.
if ! port_open "$TA_SFTP_PORT"; then
	mkdir -p /run/sshd
	/usr/sbin/sshd -p "$TA_SFTP_PORT" -o ListenAddress=127.0.0.1 \
		-o PasswordAuthentication=yes -o PubkeyAuthentication=yes \
		-o PidFile="$TA_SERVER_DIR/sshd.pid"
fi

# FTP on loopback only, writable by the test user (Debian's python3, which has python3-pyftpdlib).
if ! port_open "$TA_FTP_PORT"; then
	nohup setsid /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p "$TA_FTP_PORT" -w \
		-u "$TA_USER" -P "$TA_PASS" -d "$TA_FTP_DIR" >"$TA_SERVER_DIR/ftp.log" 2>&1 </dev/null &
fi

for port in "$TA_SFTP_PORT" "$TA_FTP_PORT"; do
	for _ in $(seq 1 60); do
		port_open "$port" && break
		sleep 0.5
	done
	port_open "$port" || { echo "server on port $port did not start" >&2; exit 1; }
done
echo "SFTP 127.0.0.1:$TA_SFTP_PORT and FTP 127.0.0.1:$TA_FTP_PORT are up (user $TA_USER, key $TA_SERVER_DIR/id_rsa)"
