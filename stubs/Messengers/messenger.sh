#!/bin/sh
# Stand-in for Telegram and Viber, the chat programs that the program opens by a tg: or viber:
# URI: logs the URI it was opened with (stdout and the log file) and does nothing else.
log="${XDG_STATE_HOME:-$HOME/.local/state}/jalbeRix-messengers.log"
mkdir -p "$(dirname "$log")"
echo "$(date '+%F %T') $1" | tee -a "$log"
