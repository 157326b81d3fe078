#!/usr/bin/env python3
# A stand-in for the servo drive: Modbus RTU slave 1 on a pseudo-terminal, functions 3 and 16 on
# 65536 registers; the sampled-data block (4096 registers from 4096) holds a sine wave.
# Usage: drive.py PORT [--set ADDR=VALUE ...] [--bad-crc]  (--bad-crc: every reply has a wrong CRC)
import math, os, select, sys, termios, tty

def crc(b):
    c = 0xFFFF
    for x in b:
        c ^= x
        for _ in range(8):
            c = (c >> 1) ^ 0xA001 if c & 1 else c >> 1
    return bytes([c & 0xFF, c >> 8])

regs = [0] * 65536
for i in range(4096):
    regs[4096 + i] = round(10000 * math.sin(2 * math.pi * i / 512)) & 0xFFFF
args = sys.argv[2:]
for i, a in enumerate(args):
    if a == '--set':
        k, v = args[i + 1].split('=')
        regs[int(k, 0)] = int(v, 0) & 0xFFFF
bad = '--bad-crc' in args

fd = os.open(sys.argv[1], os.O_RDWR | os.O_NOCTTY)
tty.setraw(fd)
termios.tcflush(fd, termios.TCIFLUSH)
print('ready', flush=True)
buf = b''
while True:
    if not select.select([fd], [], [], 0.05)[0]:
        buf = b''
        continue
    buf += os.read(fd, 4096)
    while len(buf) >= 8:
        n = 9 + buf[6] if buf[1] == 16 else 8
        if len(buf) < n:
            break
        f, buf = buf[:n], buf[n:]
        if f[0] != 1 or crc(f[:-2]) != f[-2:]:
            buf = b''
            continue
        a, c = f[2] << 8 | f[3], f[4] << 8 | f[5]
        if f[1] not in (3, 16):
            r = bytes([1, f[1] | 0x80, 1])
        elif a + c > 65536:
            r = bytes([1, f[1] | 0x80, 2])
        elif f[1] == 3:
            r = bytes([1, 3, 2 * c]) + b''.join(regs[a + i].to_bytes(2, 'big') for i in range(c))
        else:
            for i in range(c):
                regs[a + i] = f[7 + 2 * i] << 8 | f[8 + 2 * i]
            r = f[:6]
        os.write(fd, r + (bytes(x ^ 0xFF for x in crc(r)) if bad else crc(r)))
