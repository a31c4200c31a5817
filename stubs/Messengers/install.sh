#!/bin/sh
# Registers messenger.sh (through jalbeRix-messengers.desktop) with xdg-utils as the handler of
# tg: and viber: URIs for the current user. Needs xdg-utils.
set -e
dir="$(cd "$(dirname "$0")" && pwd)"
apps="${XDG_DATA_HOME:-$HOME/.local/share}/applications"
mkdir -p "$apps"
chmod +x "$dir/messenger.sh"
sed "s|@DIR@|$dir|" "$dir/jalbeRix-messengers.desktop" > "$apps/jalbeRix-messengers.desktop"
xdg-mime default jalbeRix-messengers.desktop x-scheme-handler/tg x-scheme-handler/viber
if command -v update-desktop-database >/dev/null; then update-desktop-database "$apps"; fi
echo "tg: and viber: URIs are logged to ${XDG_STATE_HOME:-$HOME/.local/state}/jalbeRix-messengers.log"
