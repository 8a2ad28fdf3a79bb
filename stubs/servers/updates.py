#!/usr/bin/env python3
"""Stand-in for the web servers of the program's update check (check_updates, MainForm.UpdateCheck.cs): the six update
lists at http://www.updates-a.example/wp-content/uploads/2012/03/{Dashupload,BTupload,kc3cupload,kc3bupload}.txt
and http://www.updates-b.example/wp-content/uploads/2016/07/{PSGupload,PSGNewupload}.txt, and the zips they name.

  updates.py [--port 80] [--software 9.9.9.9] [--program 9.9.9] [--firmware 9.9.9]

Run stubs/servers/setup.sh once first (it points both host names at 127.0.0.1). Each list is built on request
in the form check_updates and check_latest read it: lines without a trailing line break, a zip URL on each even
line and the version of what it holds on the odd line after it; line 0 is the program's own package and line 1
the version offered (--software). PSGNewupload.txt starts with the firmware: check_latest takes its lines 0
and 1 (zip and version) as list entries 2 and 3 of a PSG with major version above 2. The zips are built on
request too (deflated, one entry each but the package):
  - a gauge's firmware as TYPE_NAME_VERSION.hex (check_updates saves it as NAME.HEX), of the size upload_hex
    accepts for that type (131072 bytes for KC3/KC3B/KC3C, 350208 for PSG and the BT_CON controller);
  - a gauge's PC program (KC3.EXE ...), a small file under the size replace_exe accepts;
  - the program's package: setup.exe and version.txt. setup.exe stands in for the installer: a small Mono
    program (built here with mcs) that only writes setup.log beside itself, naming the version it would install.
"""
import argparse, http.server, io, os, subprocess, tempfile, zipfile

A = "http://www.updates-a.example/"
B = "http://www.updates-b.example/"
SIZE = {"KC3": 131072, "KC3B": 131072, "KC3C": 131072, "KOS": 131072, "PSG": 350208, "TORTUGO": 350208,
        "BT": 350208, "SAB": 65536}
# list path -> (host, zips in list order); "software" is the package, X.EXE a gauge program, TYPE_NAME firmware
LISTS = {
    "/wp-content/uploads/2012/03/Dashupload.txt": (A, ["software", "KC3.EXE", "KC3_Piezo", "KC3_Wellhead",
                                                       "KC3_Quartz", "KC3_QuartzRTD"]),
    "/wp-content/uploads/2012/03/BTupload.txt": (A, ["BT_CON.EXE", "BT_BTCON"]),
    "/wp-content/uploads/2012/03/kc3cupload.txt": (A, ["KC3C.EXE", "KC3C_KC3CPiezo", "KC3C_KC3CQuartz"]),
    "/wp-content/uploads/2012/03/kc3bupload.txt": (A, ["KC3B.EXE", "KC3B_KC3BPiezo"]),
    "/wp-content/uploads/2016/07/PSGupload.txt": (B, ["PSG.EXE", "PSG_PSGPiezo"]),
    "/wp-content/uploads/2016/07/PSGNewupload.txt": (B, ["PSG_PSGNewPiezo", "PSG.EXE"]),
}
SETUP_CS = r'''
using System; using System.IO;
// Stand-in for the program's installer (backup\setup.exe): installs nothing, only logs that it ran.
class Setup {
    static void Main() {
        string dir = Path.GetDirectoryName(typeof(Setup).Assembly.Location);
        File.AppendAllText(Path.Combine(dir, "setup.log"), DateTime.Now.ToString("s") + " stand-in installer ran: would install version " +
            File.ReadAllText(Path.Combine(dir, "version.txt")).Trim() + "\n");
    }
}
'''


class Handler(http.server.BaseHTTPRequestHandler):
    def version_of(self, item):
        a = self.server.args
        return a.software if item == "software" else a.program if item.endswith(".EXE") else a.firmware

    def do_GET(self):
        if self.path in LISTS:
            host, items = LISTS[self.path]
            lines = []
            for item in items:
                lines += [host + "zips/" + item + ".zip", self.version_of(item)]
            self.send(("\r\n".join(lines)).encode(), "text/plain")
        elif self.path.startswith("/zips/") and self.path.endswith(".zip"):
            item = self.path[6:-4]
            buf = io.BytesIO()
            with zipfile.ZipFile(buf, "w", zipfile.ZIP_DEFLATED) as z:
                ver = self.version_of(item)
                if item == "software":
                    z.write(self.server.setup_exe, "setup.exe")
                    z.writestr("version.txt", ver + "\r\n")
                elif item.endswith(".EXE"):
                    z.writestr(item, ("stand-in %s v%s\r\n" % (item, ver)).encode())
                else:
                    kind = item.split("_")[0]
                    line = ("stand-in firmware %s v%s\r\n" % (item, ver)).encode()
                    z.writestr("%s_%s.hex" % (item, ver), (line * (SIZE[kind] // len(line) + 1))[:SIZE[kind]])
            self.send(buf.getvalue(), "application/zip")
        else:
            self.send_error(404)

    def send(self, data, kind):
        self.send_response(200)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


def main():
    ap = argparse.ArgumentParser(description=__doc__, formatter_class=argparse.RawDescriptionHelpFormatter)
    ap.add_argument("--port", type=int, default=80)
    ap.add_argument("--software", default="9.9.9.9", help="program version offered (a.b.c.d)")
    ap.add_argument("--program", default="9.9.9", help="version of the gauges' PC programs in the lists")
    ap.add_argument("--firmware", default="9.9.9", help="version of the firmware files in the lists")
    a = ap.parse_args()
    work = tempfile.mkdtemp(prefix="updates-")
    with open(os.path.join(work, "setup.cs"), "w") as f:
        f.write(SETUP_CS)
    subprocess.run(["mcs", "-nologo", "-out:" + os.path.join(work, "setup.exe"), os.path.join(work, "setup.cs")],
                   check=True)
    server = http.server.ThreadingHTTPServer(("127.0.0.1", a.port), Handler)
    server.args, server.setup_exe = a, os.path.join(work, "setup.exe")
    print("update stand-in on 127.0.0.1:%d" % a.port, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
