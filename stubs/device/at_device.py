#!/usr/bin/env python3
"""Stand-in for the module on the serial line (a device taking AT commands), for tests and trials.

Usage: python3 stubs/device/at_device.py /dev/ttyUSB<n>
Opens a pseudo-terminal, links its slave end as the given path and keeps that end open itself,
so the program may close and reopen the port. Each line ending in CR LF is answered: OK to a line
starting with AT, ERROR otherwise; AT+MQTTSUB="topic",qos remembers the topic and
AT+MQTTUNSUB="topic" of a topic not held answers ERROR. Prints READY, then RX <line> and TX <answer>.
Runs until killed; removes the link on exit. Mono needs LD_PRELOAD=stubs/device/libptymodem.so.
"""
import os, re, select, signal, sys, tty

link = sys.argv[1]
master, slave = os.openpty()
tty.setraw(slave)
if os.path.lexists(link):
    os.remove(link)
os.symlink(os.ttyname(slave), link)
signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))
topics = set()


def answer(line):
    m = re.match(r'AT\+MQTTSUB="([^"]*)",\d+$', line)
    if m:
        topics.add(m.group(1))
    m = re.match(r'AT\+MQTTUNSUB="([^"]*)"$', line)
    if m:
        if m.group(1) not in topics:
            return "ERROR"
        topics.discard(m.group(1))
    return "OK" if line.startswith("AT") else "ERROR"


try:
    print("READY", flush=True)
    buf = b""
    while True:
        select.select([master], [], [])
        buf += os.read(master, 4096)
        while b"\r\n" in buf:
            line, buf = buf.split(b"\r\n", 1)
            line = line.decode("utf-8", "replace")
            ans = answer(line)
            print("RX " + line, flush=True)
            print("TX " + ans, flush=True)
            os.write(master, ("\r\n" + ans + "\r\n").encode())
finally:
    os.remove(link)
