#!/usr/bin/env python3
"""Stand-in for a gauge's USB drive (KC3, KC3B, KC3C, KOS, TORTUGO, PSG).

A gauge is a device and is not rebuilt here: this script only writes the files its drive holds, in the form
the program reads them, and mounts the folder where the program looks for drives.

  gauge.py make FOLDER --type KC3 --serial 123 [options]   write CONFIG.DAT, HW_DIAG.TXT, SETUP.DAT (PSG,
                                                         TORTUGO), the gauge's PC program <TYPE>.EXE and job
                                                         files JOBnnn.KC3; print a JSON summary
  gauge.py attach FOLDER [--at "/media/KC3 v1.0.03"]     bind-mount FOLDER (as root) at a path carrying the label,
                                                         and start `watch` for it in the background
  gauge.py watch FOLDER MOUNTPOINT                       flash BOOT.HEX as the gauge does (see watch)
  gauge.py detach MOUNTPOINT                             unmount it and remove the mount point

The program matches the drive's label against the mount path (type name and a "."), so name the mount point
"<TYPE> v<firmware>", at least 11 characters (the program copies the first 11 into CONFIG.DAT's FIRMWARE
line), e.g. "PSG v3.2.07" or "KC3 v1.0.03"; attach's default is /media/<name of FOLDER>. The memory bar shows
the used space of the mounted volume (for a bind mount, the filesystem FOLDER is on).

Job samples come from a formula, not from canned data: for t seconds after the job start
  pressure    p(t) = p0 + (p1 - p0) * (1 - exp(-t / tau)) + amp * sin(2 pi t / period)   [psi, p1 +100 a job]
  temperature T(t) = t0 + (t1 - t0) * t / duration                                       [deg C]
stored as counts that the program's calculate_values (pressure and temperature polynomials with the
calibration below) turns back into these values to within a count, before its smoothing. The JSON summary
gives per job the sample count, times, first/last values and counts, and a tolerance for the smoothed values.
"""
import argparse, ctypes, json, math, os, shutil, struct, subprocess, sys, time
from datetime import datetime, timedelta

# Character 22 of SELECTED HARDWARE (C = PSG, D and B as check_latest reads them; 0, K, T for the others).
TYPE_CODE = {"KC3": "0", "KC3B": "B", "KC3C": "D", "KOS": "K", "TORTUGO": "T", "PSG": "C"}
FIRMWARE = {"KC3": "1.0.03", "KC3B": "1.0.3", "KC3C": "1.0.3", "KOS": "1.0.03", "TORTUGO": "1.0.0", "PSG": "3.2.07"}

# Calibration written into CONFIG.DAT (all exact in the file's 7-digit form and as float):
#   p_raw = PressScal * (count - PCOffset);  p = PCOEFF[0] + PCOEFF[1] * p_raw + PressOffset
#   t_raw = TempScal * (count - TCOffset);   T = TCOEFF[0] + TCOEFF[1] * p_raw + TCOEFF[2] * t_raw + TempOffset
# (the program stops each sum at the first zero coefficient, so TCOEFF[1] must not be 0).
PRESS_SCAL, PC_OFFSET, PCOEFF = 2.0 ** -10, 2 ** 23, [1.0e4, 1.25]
TEMP_SCAL, TC_OFFSET, TCOEFF = 2.0 ** -7, 2 ** 23, [50.0, 1.0e-5, 2.0e-3]


def e(v):
    return "%+.6E" % v


def config_lines(a, label, clock, logging, create_job, pressure, temperature, total):
    """The 84 lines of CONFIG.DAT, as laid out by the program's own fallback (MainForm.NewGauge.cs)."""
    bat_max = a.batt_max
    bat = int(round(bat_max * a.battery / 100.0))
    punit = a.punit - 8 if a.punit > 7 else a.punit
    hw = a.hw + ("R" if a.rtd and a.type != "PSG" else "0") + TYPE_CODE[a.type] + "00"
    pc = (PCOEFF + [0.0] * 15)[:15]
    tc = (TCOEFF + [0.0] * 10)[:10]
    minp = "%05d" % a.min_pressure if a.min_pressure == int(a.min_pressure) else "%05.1f" % a.min_pressure
    l = ["[CONFIGURATION DATA]", 'GAUGE SERIAL = "%s"' % a.serial, "SELECTED HARDWARE = " + hw,
         "FIRMWARE = " + label[:11].ljust(11),
         "JOB TRIGGER TIME [HH:MM:SS] = 00:00:00", "JOB TRIGGER DATE [DD/MM/YYYY] = 00/00/0000",
         "FIXED SAMPLE RATE = %05d" % a.fixed_rate, "PRESSURE TRIGGER START = %05d" % a.trigger,
         "PRESSURE TRIGGER STOP = 00000", "CREATE JOB = %d" % create_job, "VARIABLE", "SAMPLE RATE,NUMBER OF SAMPLES"]
    l += ["%05d, %07d" % v for v in (a.var + [(0, 0)] * 10)[:10]]
    l += ["", "[CALIBRATION DATA]", "CALIB ID = %05d%s" % (a.calib_id, "G" if a.punit > 7 else "A")]
    l += ["PRESS COEFF[%d]%s= %s" % (i, "  " if i < 10 else " ", e(pc[i])) for i in range(15)]
    l += ["TEMP COEFF[%d] = %s" % (i, e(tc[i])) for i in range(10)]
    l += ["CALIB DATE = " + a.calib_date, "MAX PRESSURE = %05d" % a.max_pressure, "MIN PRESSURE = " + minp,
          "MAX TEMPERATURE = %+04d" % a.max_temp, "MIN TEMPERATURE = %+04d" % a.min_temp,
          "PRESSURE OFFSET = " + e(0), "TEMPERATURE OFFSET = " + e(0),
          "PRESSURE COUNT OFFSET = " + e(PC_OFFSET), "TEMPERATURE COUNT OFFSET = " + e(TC_OFFSET),
          "PRESSURE SCALING = " + e(PRESS_SCAL), "TEMPERATURE SCALING = " + e(TEMP_SCAL), "",
          "RTD OFFSET VALUE = %05d" % (1 if a.rtd else 0)]
    l += ["RTD COEFF[%d] = %s" % (i, e(0)) for i in range(4)]
    l += ["", "BATT LEVEL MAX[uAH] = %08d" % bat_max, "", "[CURRENT INF]", "",
          "BATTERY LEVEL[uAH] %s %08d" % ("1" if a.reset else "=", bat),
          "PRESSURE[psi] = %+010.2f" % pressure, "TEMP[C] = %+07.2f" % temperature, "RTD[C] = %+07.2f" % temperature,
          "LOGGING = %d" % logging, "", clock.strftime("TIME = %H:%M:%S"), clock.strftime("DATE = %d/%m/%Y"), "",
          "%010d" % total, "%010d" % a.resets, "%d%d" % (punit, a.tunit)]
    data = "".join(x + "\r\n" for x in l).encode("ascii")
    assert len(l) == 84 and len(data) == 2048, "CONFIG.DAT must be 84 lines, 2048 bytes (got %d)" % len(data)
    return data


def hw_diag(a):
    """HW_DIAG.TXT: PSG flags sit at the columns update_days, loadPSGData and buttonSetupSave_Click read."""
    ok = lambda m: "OK" if m in a.modules else "NA"
    if a.type == "PSG":
        l = ["[HARDWARE DIAGNOSTIC]", "CPU = OK", "RTC = OK", "FLASH = OK", "SENSOR = OK", "RTD = " + ok("rtd"),
             "ADC = OK", "USB = OK", "DISPLAY = " + ok("display"), "ACC = " + ok("acc"),
             "BLUETOOTH = " + ok("bluetooth"), "CELLULAR = " + ok("cellular"), "ANTENNA = OK",
             "SIM = " + ok("cellular"), "CONN = NA", "GPS = " + ok("gps"), "BATTERY = OK", "TEMP = OK", "[END]"]
    elif a.type == "KC3":
        l = ["[HARDWARE]", "SERIAL = " + a.serial, "PRESSURE = " + ("PIEZO" if a.hw == "P" else "QUARTZ"),
             "TEMPERATURE = OK", "RTD = " + ("OK" if a.rtd else "NA"), "MEMORY = OK", "BATTERY = OK", "",
             "[INTERFACE]", "", "USB = OK", "CLOCK = OK"]
    else:
        l = ["[HARDWARE]", "SERIAL = " + a.serial, "PRESSURE = " + ("PIEZO" if a.hw == "P" else "QUARTZ"),
             "TEMPERATURE = OK", "RTD = " + ("OK" if a.rtd else "NA"), "MEMORY = OK", "BATTERY = OK", "CLOCK = OK",
             "[EEPROM]", "PAGES = 00000000", "CHECKSUM = OK"]
    return "".join(x + "\r\n" for x in l).encode("ascii")


def psg_setup(a, v327):
    """SETUP.DAT of a PSG: the v3.2.7+ layout (838 bytes) or the older one with a label before each value
    (877 bytes), as loadPSGData/buttonSetupSave_Click (PlotDialog.PsgSetupLoad.cs, PlotDialog.PsgSetupSave.cs), update_days (MainForm.GaugeConfiguration.cs) and
    upload_hex's conversion between them (MainForm.SyncAndHexUpload.cs) use them."""
    off = datetime.now().astimezone().utcoffset().total_seconds() / 60 / 15
    tz = "%+03d" % int(off)
    q = lambda s, n: '"' + s.ljust(n) + '"'
    name = ("PSG" + a.serial)[:15]
    if v327:
        l = ["[GAUGE SETUP 3.2.7]", "[DISPLAY]", "1,1", "08:00:00", "17:00:00", "[BLUETOOTH]", q(name, 15),
             "1,1234", "08:00:00", "17:00:00", "[GPS]", "0", "[CELLULAR]", q("", 8), "03600,0", "00000,0",
             "00000,0", "03600", "00:00:00", tz, q("", 100), q("", 20), "0,0", "[APN]", q("", 100), q("", 30),
             q("", 30), "0", q("", 15), q("", 15), q("", 15), "[BT SLAVE UNITS]"]
        l += ['0,"   ","            ","    "'] * 8
    else:
        l = ["[GAUGE SETUP v2.x]", "[DISPLAY]", "DSP_ST = 1", "DISP_ORIENT = 1", "DSP_ON = 08:00:00",
             "DSP_OFF = 17:00:00", "[BLUETOOTH]", 'NAME = ' + q(name, 15), 'PIN = "1234"', "BT_STA = 1",
             "BT_ONT = 08:00:00", "BT_OFFT = 17:00:00", "[GPS]", "GPS_ST = 0", "[CELLULAR]", 'SIMPIN = ' + q("", 8),
             "MSG_RT = 03600", "MSGRT_TX = 0", "HI_ALM = 00000", "HIALM_TX = 0", "LO_ALM = 00000", "LOALM_TX = 0",
             "ALARM_RT = 03600", "DLY_TM = 00:00:00", "TIMEZONE = " + tz, "WEBSERVER = " + q("", 100),
             "USERPHONE = " + q("", 20), "SIM_SET = 0", "CONN_SET = 0", "[APN]", "NAME = " + q("", 100),
             "USER = " + q("", 30), "PASSWORD = " + q("", 30), "DNS1 = " + q("", 15), "DNS2 = " + q("", 15),
             "AUTHTYPE = 0", "STATICIP = " + q("", 15)]
    return "".join(x + "\r\n" for x in l).encode("ascii")


def t2g_setup(a):
    l = ["[SETUP]", "[DEVICE]", "ID = " + a.serial, "MODE = 0", "RATE = %05d" % a.fixed_rate, "[END]"]
    return "".join(x + "\r\n" for x in l).encode("ascii")


def sample_times(a, n):
    """Seconds after the start of each sample, stepped as upload_kc3 steps them (MainForm.UploadKc3.cs): the
    variable-rate rows in order, then the fixed rate (also used while only one variable count is left)."""
    left = [c for r, c in a.var] + [0] * (10 - len(a.var))
    rates = [r for r, c in a.var] + [0] * (10 - len(a.var))
    t, out = 0, []
    for _ in range(n):
        out.append(t)
        seq = next((j for j in range(10) if left[j]), 10)
        if seq == 10 or sum(left) == 1:
            t += a.fixed_rate
        else:
            t += rates[seq]
            left[seq] -= 1
    return out


def counts(p, temp):
    """Counts that the program's calculation turns into p psi and temp deg C (and the values it gives)."""
    pc = int(round((p - PCOEFF[0]) / PCOEFF[1] / PRESS_SCAL)) + PC_OFFSET
    p_raw = PRESS_SCAL * (pc - PC_OFFSET)
    tc = int(round((temp - TCOEFF[0] - TCOEFF[1] * p_raw) / TCOEFF[2] / TEMP_SCAL)) + TC_OFFSET
    if not (0 <= pc < 2 ** 24 and 0 <= tc < 2 ** 24):
        sys.exit("value out of the stand-in's calibrated range: %.2f psi, %.2f C" % (p, temp))
    t_raw = TEMP_SCAL * (tc - TC_OFFSET)
    return pc, tc, PCOEFF[0] + PCOEFF[1] * p_raw, TCOEFF[0] + TCOEFF[1] * p_raw + TCOEFF[2] * t_raw


def bcd(v):
    return (v // 10) << 4 | v % 10


def job_file(a, k, header, start, times, info):
    """A job file: the 2048-byte header, (Q: 8 bytes), a time stamp, samples, then the job-info text records.
    P records are 8 bytes, Q records 10 bytes with 6 filler bytes wherever a record would start on 64 KiB."""
    q = a.hw == "Q"
    out = bytearray(header + (bytes(8) if q else b""))

    def rec(b):
        if q and len(out) % 65536 == 0:
            out.extend(bytes(6))
        out.extend(b)

    d = [bcd(start.day), bcd(start.month), bcd(start.year - 2000)]
    hms = [bcd(start.hour), bcd(start.minute), bcd(start.second)]
    rec(bytes(d + [0, 0] + hms + [0, 5]) if q else bytes(d + [0] + hms + [5]))
    if a.gps:  # a fix: latitude and 3 bytes of longitude, its last byte with altitude and satellites, the UTC stamp
        lat, lon, alt, sats = (float(x) for x in a.gps.split(","))
        la, lo, al = (struct.pack("<f", v) for v in (lat, lon, alt))
        for body, kind in ((la + lo[:3], 28), (lo[3:] + al + bytes([int(sats), 40]), 44), (bytes([0] + d + hms), 60)):
            rec(body + (b"\0\0" if q else b"") + bytes([kind]))
    dur, p1, rows = max(times[-1], 1), a.p1 + 100 * k, []
    tau = a.tau or dur / 4.0
    for t in times:
        p = a.p0 + (p1 - a.p0) * (1 - math.exp(-t / tau)) + a.amp * math.sin(2 * math.pi * t / a.period)
        temp = a.t0 + (a.t1 - a.t0) * t / dur
        pc, tc, pv, tv = counts(p, temp)
        rows.append((t, p, temp, pc, tc, pv, tv))
        if q:
            rec(pc.to_bytes(4, "big") + b"\0" + tc.to_bytes(4, "big") + b"\x0a")
        else:
            rec(pc.to_bytes(3, "big") + b"\0" + tc.to_bytes(3, "big") + b"\x0a")
    if info is not None:
        w = 9 if q else 7
        text = ("\xdb".join(info) + "\xdc").encode("latin-1")
        text += b" " * (-len(text) % w)
        for i in range(0, len(text), w):
            rec(text[i:i + w] + b"\x0d")
    return bytes(out), rows


def make(a):
    if a.type not in TYPE_CODE:
        sys.exit("--type must be one of " + ", ".join(TYPE_CODE))
    a.fw = a.fw or FIRMWARE[a.type]
    label = "%s v%s" % (a.type, a.fw)
    a.var = [tuple(int(x) for x in v.split(":")) for v in a.var.split(",")] if a.var else []
    a.modules = a.modules.split(",")
    if a.rtd and "rtd" not in a.modules:
        a.modules.append("rtd")
    clock = datetime.strptime(a.clock, "%Y-%m-%d %H:%M:%S") if a.clock else datetime.now().replace(microsecond=0)
    times = sample_times(a, a.samples)
    gap = timedelta(seconds=times[-1] + 3600)
    start = datetime.strptime(a.start, "%Y-%m-%d %H:%M:%S") if a.start else \
        (clock - gap * a.jobs).replace(second=0)
    os.makedirs(a.folder, exist_ok=True)
    summary = {"folder": os.path.abspath(a.folder), "label": label, "type": a.type, "serial": a.serial,
               "hardware": a.hw, "clock": clock.isoformat(" "),
               "calibration": {"PressScal": PRESS_SCAL, "PCOffset": PC_OFFSET, "PCoeff": PCOEFF, "PressOffset": 0,
                               "TempScal": TEMP_SCAL, "TCOffset": TC_OFFSET, "TCoeff": TCOEFF, "TempOffset": 0,
                               "resolution_psi": PCOEFF[1] * PRESS_SCAL, "resolution_C": TCOEFF[2] * TEMP_SCAL},
               "formula": {"p0": a.p0, "p1": a.p1, "p1_step_per_job": 100, "tau": a.tau or "duration/4",
                           "amp": a.amp, "period": a.period, "t0": a.t0, "t1": a.t1},
               "jobs": []}
    done = 0
    for k in range(a.jobs):
        s = start + gap * k
        header = config_lines(a, label, s, 1, 1, a.p0, a.t0, a.total_samples or done)
        info = None if a.no_info else [a.well or "Well %s-%d" % (a.serial, k + 1), "UWI-%d" % (k + 1), "Field",
                                       "Formation", "Company", "Build-up", "Bottom"]
        data, rows = job_file(a, k, header, s, times, info)
        name = "JOB%03d.KC3" % (k + 1)
        with open(os.path.join(a.folder, name), "wb") as f:
            f.write(data)
        done += len(rows)
        secs = lambda t: int((s + timedelta(seconds=t) - datetime(1, 1, 1)).total_seconds())
        # calculate_values smooths: the first sample stays, inner ones move by at most 0.005 % of the
        # pressure span (0.01 % of the temperature span), the first and last ten lag by a few steps.
        # tol bounds the smoothed last sample.
        step = lambda c: max([abs(x[c] - y[c]) for x, y in zip(rows[-11:], rows[-10:])] or [0])
        tol = {"pressure": 5 * step(1) + 5e-5 * (a.max_pressure - a.min_pressure) + 0.01,
               "temperature": 5 * step(2) + 1e-4 * (a.max_temp - a.min_temp) + 0.001}
        summary["jobs"].append({
            "file": name, "bytes": len(data), "samples": len(rows), "info": info,
            "start": s.isoformat(" "), "last_sample": (s + timedelta(seconds=rows[-1][0])).isoformat(" "),
            "first_filetime": secs(0), "last_filetime": secs(rows[-1][0]), "last_tolerance": tol,
            "first": {"pressure": rows[0][1], "temperature": rows[0][2], "counts": rows[0][3:5],
                      "calc_pressure": rows[0][5], "calc_temperature": rows[0][6]},
            "last": {"pressure": rows[-1][1], "temperature": rows[-1][2], "counts": rows[-1][3:5],
                     "calc_pressure": rows[-1][5], "calc_temperature": rows[-1][6]}})
    files = {"CONFIG.DAT": config_lines(a, label, clock, a.logging, a.create_job, a.pressure, a.temperature,
                                        a.total_samples or done),
             "HW_DIAG.TXT": hw_diag(a)}
    if a.type == "PSG":
        files["SETUP.DAT"] = psg_setup(a, tuple(int(x) for x in a.fw.split(".")) >= (3, 2, 7))  # as isPSGv327
    elif a.type == "TORTUGO":
        files["SETUP.DAT"] = t2g_setup(a)
    files[a.type + ".EXE"] = ("stand-in for the gauge's PC program %s.EXE\r\n" % a.type).encode()
    for n, d in files.items():
        with open(os.path.join(a.folder, n), "wb") as f:
            f.write(d)
    print(json.dumps(summary, indent=1))


def attach(a):
    at = a.at or os.path.join("/media", os.path.basename(os.path.abspath(a.folder)))
    os.makedirs(at, exist_ok=True)
    subprocess.run(["mount", "--bind", os.path.abspath(a.folder), at], check=True)
    subprocess.Popen([sys.executable, os.path.abspath(__file__), "watch", a.folder, at], start_new_session=True,
                     stdin=subprocess.DEVNULL, stdout=subprocess.DEVNULL, stderr=subprocess.DEVNULL)
    print(at)


def watch(a):
    """While the drive is attached: once BOOT.HEX appears the gauge flashes it. The drive goes away at once
    (unmounted, mount point removed), the update wipes the gauge's files (jobs, CONFIG.DAT, SETUP.DAT, its PC
    program; HW_DIAG.TXT is the gauge's own report) and after --flash seconds the drive comes back at the
    same mount point, the way the upload code waits for it."""
    boot = os.path.join(a.folder, "BOOT.HEX")
    mount, src, dst = ctypes.CDLL(None, use_errno=True).mount, os.path.abspath(a.folder).encode(), a.mountpoint.encode()
    while os.path.isdir(a.mountpoint) and os.path.isdir(a.folder):
        if os.path.exists(boot):
            subprocess.run(["umount", "-l", a.mountpoint], check=True)
            os.rmdir(a.mountpoint)
            size = -1
            while size != os.path.getsize(boot):  # until the program has written all of it
                size = os.path.getsize(boot)
                time.sleep(0.1)
            for n in os.listdir(a.folder):
                if n != "HW_DIAG.TXT":
                    os.remove(os.path.join(a.folder, n))
            time.sleep(a.flash)
            # The program polls for the mount point: mount at once (mount(2), MS_BIND), and should it still
            # have written into the bare mount point before the mount was on it, move that in.
            os.makedirs(a.mountpoint)
            bare = os.open(a.mountpoint, os.O_RDONLY | os.O_DIRECTORY)
            if mount(src, dst, None, 4096, None):
                sys.exit("mount: " + os.strerror(ctypes.get_errno()))
            for _ in range(100):
                for n in os.listdir(bare):
                    shutil.move("/proc/self/fd/%d/%s" % (bare, n), os.path.join(a.folder, n))
                time.sleep(0.02)
            os.close(bare)
        time.sleep(0.05)


def detach(a):
    subprocess.run(["umount", a.mountpoint], check=True)
    os.rmdir(a.mountpoint)


def main():
    ap = argparse.ArgumentParser(description=__doc__, formatter_class=argparse.RawDescriptionHelpFormatter)
    sub = ap.add_subparsers(dest="cmd", required=True)
    m = sub.add_parser("make", help="write a gauge's root files into FOLDER")
    m.add_argument("folder")
    m.add_argument("--type", default="KC3", help="KC3, KC3B, KC3C, KOS, TORTUGO or PSG")
    m.add_argument("--serial", default="123", help="3 characters")
    m.add_argument("--fw", help="firmware version for the label, e.g. 1.0.03 or 3.2.07 (PSG >= 3.2.7: new SETUP)")
    m.add_argument("--hw", default="P", choices="PQ", help="P: piezo (8-byte records), Q: quartz (10-byte)")
    m.add_argument("--rtd", action="store_true", help="gauge has an RTD")
    m.add_argument("--fixed-rate", type=int, default=30, help="seconds")
    m.add_argument("--var", default="", help="variable rates RATE:SAMPLES,... (at most 10 rows)")
    m.add_argument("--trigger", type=int, default=30, help="pressure trigger, psi")
    m.add_argument("--max-pressure", type=int, default=10000)
    m.add_argument("--min-pressure", type=float, default=15)
    m.add_argument("--max-temp", type=int, default=150)
    m.add_argument("--min-temp", type=int, default=-20)
    m.add_argument("--calib-id", type=int, default=1)
    m.add_argument("--calib-date", default="15/01/2024", help="DD/MM/YYYY")
    m.add_argument("--battery", type=float, default=80, help="battery level, %% of --batt-max")
    m.add_argument("--batt-max", type=int, default=15000000, help="uAh")
    m.add_argument("--reset", action="store_true", help="mark a reset in the battery line (PSG asks about it)")
    m.add_argument("--pressure", type=float, default=14.7, help="current pressure, psi")
    m.add_argument("--temperature", type=float, default=25, help="current temperature, C")
    m.add_argument("--punit", type=int, default=0, help="pressure unit index 0-15 (8-15: gauge units)")
    m.add_argument("--tunit", type=int, default=0, help="temperature unit index 0-2")
    m.add_argument("--logging", type=int, default=0, choices=(0, 1))
    m.add_argument("--create-job", type=int, default=0, choices=(0, 1))
    m.add_argument("--total-samples", type=int, default=0, help="counter line 81 (default: the jobs' samples)")
    m.add_argument("--resets", type=int, default=0)
    m.add_argument("--clock", help="gauge clock 'YYYY-MM-DD HH:MM:SS' (default: now)")
    m.add_argument("--jobs", type=int, default=1)
    m.add_argument("--samples", type=int, default=200, help="samples per job")
    m.add_argument("--start", help="first job's start 'YYYY-MM-DD HH:MM:SS' (default: before --clock)")
    m.add_argument("--p0", type=float, default=1200.0)
    m.add_argument("--p1", type=float, default=3000.0, help="build-up end, psi (+100 for each later job)")
    m.add_argument("--tau", type=float, default=0, help="build-up time constant, s (default: duration/4)")
    m.add_argument("--amp", type=float, default=2.0, help="sine amplitude, psi")
    m.add_argument("--period", type=float, default=1800.0, help="sine period, s")
    m.add_argument("--t0", type=float, default=40.0)
    m.add_argument("--t1", type=float, default=85.0)
    m.add_argument("--well", help="well name in the job info")
    m.add_argument("--no-info", action="store_true", help="no job-info text records")
    m.add_argument("--gps", help="LAT,LON,ALT,SATS (--gps=...): a GPS fix recorded after the first time stamp")
    m.add_argument("--modules", default="display,acc,bluetooth,cellular,gps",
                   help="PSG modules fitted (HW_DIAG.TXT): display,acc,bluetooth,cellular,gps,rtd")
    at = sub.add_parser("attach", help="bind-mount FOLDER at a path carrying the label (root)")
    at.add_argument("folder")
    at.add_argument("--at", help="mount point (default /media/<name of FOLDER>)")
    de = sub.add_parser("detach", help="unmount MOUNTPOINT and remove it")
    de.add_argument("mountpoint")
    w = sub.add_parser("watch", help="flash BOOT.HEX written to the drive at MOUNTPOINT (attach starts it)")
    w.add_argument("folder")
    w.add_argument("mountpoint")
    w.add_argument("--flash", type=float, default=2, help="seconds the drive stays away")
    a = ap.parse_args()
    {"make": make, "attach": attach, "detach": detach, "watch": watch}[a.cmd](a)


if __name__ == "__main__":
    main()
