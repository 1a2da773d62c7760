#!/usr/bin/env python3
"""Stand-in for the Wiegand card reader (a device that can't be had here), not part of the program.
It opens a pty in raw mode, links its slave at a port name, and speaks the protocol in stubs/README.md:
it answers the link probe, the format query and the set commands, holding the current format code,
and prints a line for each set command. Its boot loader takes a firmware image in blocks, keeps it in
the file --firmware names and prints its size; a refused block drops the image and ends the transfer.
With --echo it is another device instead, which sends back every byte.
It prints one line when it is ready and removes its link when it ends (Ctrl+C or SIGTERM)."""
import argparse, os, signal, sys, tty

SET_CODES = {0x1A: 26, 0x20: 32, 0x84: 132, 0x22: 34, 0x28: 40, 0x38: 56, 0x40: 64}


def reply(master, code):
    os.write(master, bytes([0xAA, 0x55, code, (code + 0xAA) & 0xFF]))


def main():
    parser = argparse.ArgumentParser(description=__doc__)
    parser.add_argument("--port", default="/dev/ttyUSB0", help="where to link the pty's slave")
    parser.add_argument("--format", type=int, default=26, help="format code at start: 26 32 132 34 40 56 64")
    parser.add_argument("--accept", default="26,32,132,34,40,56,64", help="the format codes it takes",
                        type=lambda codes: {int(c) for c in codes.split(",")})
    parser.add_argument("--firmware", default="firmware.bin", help="where to keep a firmware image")
    parser.add_argument("--echo", action="store_true", help="be another device on the port, which sends back what it gets")
    parser.add_argument("--refuse-block", type=int, default=0, help="answer this block (1 is the first) with 55")
    args = parser.parse_args()

    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(args.port):
        os.remove(args.port)
    os.symlink(os.ttyname(slave), args.port)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    code = args.format
    buf = b""
    image = None  # the firmware image while the boot loader takes one
    try:
        print("reader ready on %s, format %d" % (args.port, code), flush=True)
        while True:
            buf += os.read(master, 256)
            if args.echo:
                os.write(master, buf)
                buf = b""
            while True:
                if image is not None:
                    if not buf:
                        break
                    n = buf[0]
                    if n == 0:
                        buf = buf[1:]
                        with open(args.firmware, "wb") as f:
                            f.write(image)
                        os.write(master, b"\xAA")
                        print("firmware kept: %d bytes in %s" % (len(image), args.firmware), flush=True)
                        image = None
                        continue
                    if len(buf) < n + 2:
                        break
                    data, check, buf = buf[1:n + 1], buf[n + 1], buf[n + 2:]
                    blocks += 1
                    if check != (sum(data) + 0xAA) & 0xFF or blocks == args.refuse_block:
                        os.write(master, b"\x55")
                        print("firmware block %d refused" % blocks, flush=True)
                        image = None
                    else:
                        image += data
                        os.write(master, b"\xAA")
                    continue
                if len(buf) < 4:
                    break
                if buf[0] != 0x55 or buf[1] != 0x55:
                    buf = buf[1:]
                elif buf[2] == 0x02:
                    if len(buf) < 5:
                        break
                    buf = buf[5:]
                    reply(master, 0x02)
                else:
                    command, check, buf = buf[2], buf[3], buf[4:]
                    if check != (command + 0xAA) & 0xFF:
                        continue
                    if command in SET_CODES:
                        if SET_CODES[command] in args.accept:
                            code = SET_CODES[command]
                        print("set 55 55 %02X %02X: format %d" % (command, check, code), flush=True)
                    if command == 0x00 or command in SET_CODES:
                        reply(master, code)
                    if command == 0xF0:
                        reply(master, 0xF0)
                        print("boot loader entered", flush=True)
                        image, blocks = bytearray(), 0
    except KeyboardInterrupt:
        pass
    finally:
        os.remove(args.port)


if __name__ == "__main__":
    main()
