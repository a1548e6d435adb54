#!/usr/bin/env python3
"""Stand-in for a remote I/O module (a device, not rebuilt here).

Opens a pseudo-terminal, links its device at the given path and answers as one module in the
ASCII protocol (commands and replies end in CR, no checksum). It answers only commands whose two
address digits are its address, and its address is 00 while INIT* is closed:
  $AAM -> !AA<model>        $AAI -> !AA1 with INIT* closed, !AA0 with INIT* open
Nothing else is answered.
"""
import argparse
import os
import tty

parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
parser.add_argument("link", help="path at which to link the pseudo-terminal's device")
parser.add_argument("--model", default="7017R")
parser.add_argument("--init", choices=["closed", "open"], default="closed", help="INIT* state")
parser.add_argument("--address", default="01", help="address in two hex digits, used while INIT* is open")
args = parser.parse_args()

address = "00" if args.init == "closed" else args.address.upper()
master, slave = os.openpty()
tty.setraw(slave)
if os.path.lexists(args.link):
    os.remove(args.link)
os.symlink(os.ttyname(slave), args.link)
print("module %s, INIT* %s, address %s at %s" % (args.model, args.init, address, args.link), flush=True)

pending = b""
while True:
    pending += os.read(master, 256)
    while b"\r" in pending:
        line, pending = pending.split(b"\r", 1)
        cmd = line.decode("ascii", "replace")
        if len(cmd) != 4 or cmd[0] != "$" or cmd[1:3].upper() != address:
            continue
        if cmd[3] == "M":
            os.write(master, ("!%s%s\r" % (address, args.model)).encode("ascii"))
        elif cmd[3] == "I":
            os.write(master, ("!%s%s\r" % (address, "1" if args.init == "closed" else "0")).encode("ascii"))
