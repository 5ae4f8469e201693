#!/usr/bin/env python3
"""Stand-in for the laser rangefinder with its tilt sensor, on a pseudo-terminal.

It opens a pseudo-terminal in raw mode, links its slave at PORT (default /dev/ttyUSB0, so that
检测串口 lists it) and answers the frames that CommunicationClass sends, from the values on its
command line; each list is used in turn and repeated:

    python3 stubs/rangefinder.py [PORT [DISTANCES [ANGLES]]] [--period=MS]
    python3 stubs/rangefinder.py /dev/ttyUSB0 12.3,4.5,0 -10,5.5

Command: 55 AA CMD FF FF FF FF SUM, SUM the low byte of the sum of bytes 2 to 6; a frame with a
wrong header or checksum is ignored. Reply: 55 AA CMD B3 B4 B5 B6 SUM, SUM over bytes 0 to 6.
  0x88  one distance: B3 = 01, B5 B6 the distance in 0.1 m, big-endian. A distance of 0 means no
        echo: B3 = 00 and B6 = NO_ECHO.
  0x89  continuous measuring: a 0x89 distance reply every period (300 ms by default) until 0x8E.
  0x8E  horizontal measuring: stops continuous measuring and answers one distance, as 0x88 does.
  0x8A  one angle: B3 = 01, B5 B6 the angle in 0.1 degree, signed 16-bit, big-endian.
"""
import itertools
import os
import select
import signal
import sys
import time
import tty

HEAD = b"\x55\xaa"
MES_DIS, MES_DCS, MES_DCP, MES_ACC = 0x88, 0x89, 0x8E, 0x8A
NO_ECHO = 0x1F  # error code of a measurement without echo


def reply(cmd, ok, value):
    frame = HEAD + bytes([cmd, ok, 0, (value >> 8) & 0xFF, value & 0xFF])
    return frame + bytes([sum(frame) & 0xFF])


def distance_reply(cmd, metres):
    if metres == 0:
        return reply(cmd, 0x00, NO_ECHO)
    return reply(cmd, 0x01, round(metres * 10))


def main(args):
    period = 0.3
    for arg in [a for a in args if a.startswith("--period=")]:
        period = int(arg.split("=", 1)[1]) / 1000.0
        args.remove(arg)
    port = args[0] if len(args) > 0 else "/dev/ttyUSB0"
    distances = itertools.cycle(float(v) for v in (args[1] if len(args) > 1 else "12.3").split(","))
    angles = itertools.cycle(float(v) for v in (args[2] if len(args) > 2 else "0").split(","))

    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.islink(port):
        os.remove(port)
    os.symlink(os.ttyname(slave), port)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print(port, "->", os.ttyname(slave), flush=True)

    received = b""
    next_send = None  # time of the next continuous reply
    try:
        while True:
            timeout = None if next_send is None else max(0.0, next_send - time.monotonic())
            if select.select([master], [], [], timeout)[0]:
                received += os.read(master, 256)
            while len(received) >= 8:
                frame, cmd = received[:8], received[2]
                if frame[:2] != HEAD or sum(frame[2:7]) & 0xFF != frame[7]:
                    received = received[1:]
                    continue
                received = received[8:]
                if cmd == MES_DIS:
                    os.write(master, distance_reply(MES_DIS, next(distances)))
                elif cmd == MES_DCS:
                    next_send = time.monotonic() + period
                elif cmd == MES_DCP:
                    next_send = None
                    os.write(master, distance_reply(MES_DCP, next(distances)))
                elif cmd == MES_ACC:
                    os.write(master, reply(MES_ACC, 0x01, round(next(angles) * 10) & 0xFFFF))
            if next_send is not None and time.monotonic() >= next_send:
                os.write(master, distance_reply(MES_DCS, next(distances)))
                next_send += period
    finally:
        if os.path.islink(port) and os.readlink(port) == os.ttyname(slave):
            os.remove(port)


if __name__ == "__main__":
    main(sys.argv[1:])
