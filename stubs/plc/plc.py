#!/usr/bin/env python3
"""Stand-in for the controller (a device; not an emulator of its ladder logic).

Opens a pseudo-terminal, links it as a serial port name that Mono's SerialPort.GetPortNames
lists (default /dev/ttyUSB0) and answers Modbus RTU unit 1, functions 03 and 16, on the
register map that jalrovio uses:
  - every register written is kept (download frames, debug blocks, breakpoints);
  - a write at 0x5000 is a command: [0xA55A,0x7192] start, [0x5AA5,0x2019] stop,
    [0x33AA,0x0810] stop (StopPlc);
  - start runs to the step target at 0x5004 (0xFFFF = free run, which stops at the next
    breakpoint of 0x5005..0x5009, each (type<<12)|step, 0 = unused);
  - a read of 0x5000..0x5003 gives [CRC-16 of the downloaded program words, 0 (the step count
    is not known without ladder logic), status, current step]. Status: bit 15 running,
    0xA019 stopped at a step or breakpoint, 0x8000 running free, 0 stopped;
  - SIGUSR1 stops it as if halted at the controller itself (status 0).
With a dump file, every write leaves there a JSON record of the registers and the download
frames by number ({"regs": {address: word}, "frames": {number: [103 words]}}).
Usage: python3 stubs/plc/plc.py [/dev/ttyUSB0 [dump.json]]
jalrovio needs LD_PRELOAD=stubs/plc/bin/ptyioctl.so (built from ptyioctl.c) to open the pty.
"""
import json, os, pty, signal, sys, tty

UNIT, CMD, TARGET, BREAKS = 1, 0x5000, 0x5004, 0x5005
regs = {}
state = {"status": 0, "step": 0}
program = {}  # download frame number -> its 100 payload words
frames = {}  # download frame number -> the whole frame
dump = sys.argv[2] if len(sys.argv) > 2 else None


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def program_crc():
    data = bytearray()
    for k in sorted(program):
        for w in program[k]:
            data += bytes((w & 0xFF, w >> 8))
    return crc16(data)


def command(words):
    if words[:2] == [0xA55A, 0x7192]:
        target = regs.get(TARGET, 0)
        if target != 0xFFFF:
            state.update(status=0xA019, step=target)
            return
        steps = sorted(w & 0x0FFF for w in (regs.get(BREAKS + i, 0) for i in range(5)) if w)
        if steps:
            after = [s for s in steps if s > state["step"]]
            state.update(status=0xA019, step=(after or steps)[0])
        else:
            state["status"] = 0x8000
    elif words[:2] in ([0x5AA5, 0x2019], [0x33AA, 0x0810]):
        state["status"] = 0


def read(start, count):
    view = {CMD: program_crc(), CMD + 1: 0, CMD + 2: state["status"], CMD + 3: state["step"]}
    return [view.get(a, regs.get(a, 0)) for a in range(start, start + count)]


def write(start, words):
    for i, w in enumerate(words):
        regs[start + i] = w
    if len(words) == 103:  # a download frame: [frame count, number, payload..., magic]
        frames[words[1]] = words
        if words[1] == 0:
            program.clear()
        else:
            program[words[1]] = words[2:102]
    if start == CMD:
        command(words)
    if dump:
        with open(dump + ".tmp", "w") as f:
            json.dump({"regs": regs, "frames": frames}, f)
        os.replace(dump + ".tmp", dump)


def frame(body):
    crc = crc16(body)
    return bytes(body) + bytes((crc & 0xFF, crc >> 8))


def answer(req):
    """Returns (bytes used, reply) for a complete request at the head of req, else (0, None)."""
    if len(req) < 8:
        return 0, None
    fc = req[1]
    size = 9 + req[6] if fc == 16 else 8
    if len(req) < size:
        return 0, None
    if crc16(req[:size - 2]) != req[size - 2] | req[size - 1] << 8:
        return len(req), None  # a broken frame: drop what came in
    if req[0] != UNIT:
        return size, None
    start, count = req[2] << 8 | req[3], req[4] << 8 | req[5]
    if fc == 3:
        body = bytearray((UNIT, 3, count * 2))
        for w in read(start, count):
            body += bytes((w >> 8, w & 0xFF))
    elif fc == 16:
        write(start, [req[7 + 2 * i] << 8 | req[8 + 2 * i] for i in range(count)])
        body = req[:6]
    else:
        body = bytes((UNIT, fc | 0x80, 1))
    return size, frame(body)


def main():
    link = sys.argv[1] if len(sys.argv) > 1 else "/dev/ttyUSB0"
    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.islink(link):
        os.unlink(link)
    os.symlink(os.ttyname(slave), link)
    signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))
    signal.signal(signal.SIGUSR1, lambda *a: state.update(status=0))
    print("controller stand-in on", link, flush=True)
    buf = b""
    try:
        while True:
            buf += os.read(master, 512)
            used, reply = answer(buf)
            while used:
                buf = buf[used:]
                if reply:
                    os.write(master, reply)
                used, reply = answer(buf)
    finally:
        os.unlink(link)


if __name__ == "__main__":
    main()
