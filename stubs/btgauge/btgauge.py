#!/usr/bin/env python3
"""Stand-in for a gauge reached over Bluetooth SPP: a PSG, or a G-CON (a KC3-family gauge behind its Bluetooth
controller). A gauge is a device and is not rebuilt here: this process answers the host's frames as the
program's BluetoothService/BluetoothClassic expect them, serving the files of a gauge folder written by
stubs/gauge/gauge.py make, on 127.0.0.1:PORT (the link of the stand-in radio, stubs/InTheHand).

  btgauge.py FOLDER --port 5001 [--controller "BT_CON v1.2"] [--rate 1]

Frames are 515 bytes both ways: type, length (2 bytes, big-endian), 512 payload bytes. The gauge is a PSG when
CONFIG.DAT's SELECTED HARDWARE has a C at character 22 (wellhead status 3 when its LOGGING line is 1, else 4),
else a G-CON (status 0, with a controller text). Reads (CONFIG.DAT, HW_DIAG.TXT, SETUP.DAT, jobs) come from the
folder in 512-byte chunks; configuration and setup writes and deletes change its files. After START_WELLHEAD
the gauge sends a live sample every --rate seconds until it enters USB mode, computed at t seconds after the
start from CONFIG.DAT's current values (pressure P, temperature T):
  pressure P + 5 sin(2 pi t / 60) psi, temperature T + 0.5 sin(2 pi t / 600) C,
  battery and memory from CONFIG.DAT and the job files' size.
"""
import argparse, math, os, socket, struct, threading, time
from datetime import datetime, timedelta

FRAME = 515


def bcd(v):
    return (v // 10) << 4 | v % 10


class Gauge:
    def __init__(self, a, conn):
        self.a, self.conn, self.lock = a, conn, threading.Lock()
        self.clock = timedelta(0)      # gauge clock - this machine's clock, set by GET_TIME
        self.live = None               # the sample thread's stop event while streaming
        self.config, self.setup, self.pages = b"", b"", None

    def path(self, name):
        for n in os.listdir(self.a.folder):
            if n.upper() == name.upper():
                return os.path.join(self.a.folder, n)
        return os.path.join(self.a.folder, name)

    def read(self, name):
        with open(self.path(name), "rb") as f:
            return f.read()

    def line(self, n):
        return self.read("CONFIG.DAT").decode("latin-1").split("\r\n")[n]

    def jobs(self):
        return sorted(n for n in os.listdir(self.a.folder) if n.upper().endswith(".KC3"))

    def is_psg(self):
        return self.line(2)[22] == "C"

    def send(self, kind, payload=b"", length=None):
        length = len(payload) if length is None else length
        frame = bytes([kind, length >> 8 & 255, length & 255]) + payload[:512].ljust(512, b"\0")
        with self.lock:
            self.conn.sendall(frame)

    def now(self):
        return datetime.now() + self.clock

    def controller(self):
        """The controller text: values at the columns the program reads (PlotDialog.BluetoothLive.cs, BluetoothService)."""
        text = bytearray(b" " * 307)

        def put(col, label, value):
            text[col - len(label):col + len(value) + 2] = (label + value + "\r\n").encode()
        text[0:len("[G-CON]\r\n")] = b"[G-CON]\r\n"
        serial = 'SERIAL = %s\r\n' % self.line(1)[16:19]
        text[9:9 + len(serial)] = serial.encode()
        now = self.now()
        put(102, "BATT MAX = ", self.line(68)[22:30])
        put(127, "BATT LEVEL = ", self.line(72)[21:29])
        put(144, "DATE = ", now.strftime("%d/%m/%Y"))
        put(163, "TIME = ", now.strftime("%H:%M:%S"))
        put(217, "MAC = ", "%012X" % (0x0016A4000000 | self.a.port))
        put(248, "FIRMWARE = ", self.a.controller[:11].ljust(11))
        put(270, "MEMORY = ", "OK")
        put(282, "TIMER = ", "OK")
        put(295, "RESETS = ", self.line(82)[:10])
        return bytes(text)

    def used(self):
        return sum(os.path.getsize(self.path(n)) for n in self.jobs())

    def sample(self, t):
        p, temp = float(self.line(73)[16:]), float(self.line(74)[10:])
        batt = 100.0 * float(self.line(72)[21:]) / float(self.line(68)[22:])
        mem = 100.0 * self.used() / (134217728 if self.line(2)[22] in "TBCD" else 33554432)
        now = self.now()
        d = bytearray(40)
        d[3:9] = bytes(bcd(v) for v in (now.day, now.month, now.year - 2000, now.hour, now.minute, now.second))
        d[9:29] = struct.pack("<5f", p + 5 * math.sin(2 * math.pi * t / 60), temp + 0.5 * math.sin(2 * math.pi * t / 600),
                              0, batt, mem)
        return bytes(d)

    def stream(self, stop):
        start = time.time()
        while not stop.wait(self.a.rate):
            try:
                self.send(0x9C, self.sample(time.time() - start))
            except OSError:
                return

    def stop_live(self):
        if self.live:
            self.live.set()
            self.live = None

    def page(self):
        """The next page of the job list for GET_FILE_LISTX (the host's request carries no page number):
        at most 512 bytes of whole "NAME size," entries; the length field is what is left, so over 512
        while pages follow."""
        if self.pages is None:
            self.pages = ",".join("%s %d" % (n, os.path.getsize(self.path(n))) for n in self.jobs()).encode()
        left = self.pages
        if len(left) <= 512:
            self.pages = None
            return left, len(left)
        cut = left.rfind(b",", 0, 512) + 1
        self.pages = left[cut:]
        return left[:cut], len(left)

    def handle(self, kind, length, data):
        if kind == 0x90:                                       # GET_TIME: day, month, year-2000, h, m, s
            self.clock = datetime(2000 + data[2], data[1], data[0], data[3], data[4], data[5]) - datetime.now()
            self.send(0x91)
        elif kind == 0x8D:                                     # GET_WELLHEAD
            status = (3 if self.line(76).endswith("1") else 4) if self.is_psg() else 0
            self.send(0x8E, bytes([status]))
        elif kind == 0x98:                                     # GET_CONTROLLER
            self.send(0x99, self.controller())
        elif kind == 0x8F:                                     # START_WELLHEAD
            if not self.live:
                self.live = threading.Event()
                threading.Thread(target=self.stream, args=(self.live,), daemon=True).start()
        elif kind == 0x81:                                     # GET_USB_CONNECT
            self.stop_live()
            self.config = b""
            self.send(0x82)
        elif kind == 0x83:                                     # GET_USB_DISCONNECT
            self.send(0x84)
        elif kind == 0x89:                                     # GET_DATA "NAME offset"
            name, offset = data[:length].decode("latin-1").split(" ")
            chunk = self.read(name)[int(offset):int(offset) + 512]
            self.send(0x8A, chunk)
        elif kind == 0x92:                                     # GET_MEM_SIZE
            self.send(0x93, struct.pack(">I", self.used()))
        elif kind == 0x87:                                     # GET_FILE_LIST (one page)
            self.pages = None
            text, _ = self.page()
            self.pages = None
            self.send(0x88, text)
        elif kind == 0x9A:                                     # GET_FILE_LISTX (pages)
            text, left = self.page()
            self.send(0x9B, text, left)
        elif kind == 0x8B:                                     # GET_CONFIG: 4 chunks of 512
            self.config += data[:512]
            chunks = len(self.config) // 512
            if chunks == 4:
                with open(self.path("CONFIG.DAT"), "wb") as f:
                    f.write(self.config)
                self.config = b""
            self.send(0x8C, length=chunks)
        elif kind == 0x9D:                                     # GET_SETUP: 2 chunks
            self.setup += data[:512]
            if len(self.setup) == 1024:
                size = os.path.getsize(self.path("SETUP.DAT"))
                with open(self.path("SETUP.DAT"), "wb") as f:
                    f.write(self.setup[:size])
                self.setup = b""
                self.send(0x9E, length=2)
            else:
                self.send(0x9E, length=1)
        elif kind == 0x94:                                     # GET_DELETE "NAME "
            os.remove(self.path(data[:length].decode("latin-1").strip()))
            self.send(0x95)
        elif kind == 0x96:                                     # GET_DELETEALL, answered as a delete
            for n in self.jobs():
                os.remove(self.path(n))
            self.send(0x95)

    def serve(self):
        buf = b""
        try:
            while True:
                got = self.conn.recv(FRAME - len(buf))
                if not got:
                    break
                buf += got
                if len(buf) == FRAME:
                    length = buf[1] << 8 | buf[2]
                    self.handle(buf[0], length, buf[3:3 + min(length, 512)])
                    buf = b""
        finally:
            self.stop_live()
            self.conn.close()


def main():
    ap = argparse.ArgumentParser(description=__doc__, formatter_class=argparse.RawDescriptionHelpFormatter)
    ap.add_argument("folder", help="a gauge folder written by stubs/gauge/gauge.py make")
    ap.add_argument("--port", type=int, required=True)
    ap.add_argument("--controller", default="BT_CON v1.2",
                    help='G-CON controller version; "BT_CON v1.1" lists jobs in one page (GET_FILE_LIST)')
    ap.add_argument("--rate", type=float, default=1.0, help="seconds between live samples")
    a = ap.parse_args()
    srv = socket.socket()
    srv.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    srv.bind(("127.0.0.1", a.port))
    srv.listen(4)
    print("listening on 127.0.0.1:%d" % a.port, flush=True)
    while True:
        conn, _ = srv.accept()
        threading.Thread(target=Gauge(a, conn).serve, daemon=True).start()


if __name__ == "__main__":
    main()
