#!/usr/bin/env python3
"""STAND-IN (test helper, not part of the program): a stand-in for the embedded device that
ConfigurationTool talks to over its serial port. It plays the device's side of the protocol on a
pseudo-terminal, so the real program (run under Mono with stubs/ptyfix/libptyfix.so preloaded)
can poll it, write settings and see the effect in later replies. Python 3, standard library only.

The device it plays is described by a JSON file (see device-235.json beside this file and
README.md). Every answer is computed from the device's state at the moment of the request: the
file's values, plus whatever the program has written since (serial 0x80, settings 0xA0, time 0xA1,
counters 0xA4, sensor parameters 0x90, ...).

Start (creates the pty pair with socat, link /dev/ttyUSB90 for the program):
    python3 stubs/device/device.py stubs/device/device-235.json
    python3 stubs/device/device.py DEVICE.json --link /dev/ttyUSB91 --state /tmp/dev-state.json
With a pty pair that someone else made (e.g. a test started socat itself):
    python3 stubs/device/device.py DEVICE.json --dev /tmp/dev-ttyUSB90.dev

Wire format (checked against src/Form1.2.cs TransmitPacket and src/Form1.3.cs ReceivedPacket):
  request : FF | connectID u64 | cmd u16 | len N u16 | payload[N] | CRC16/MODBUS over bytes 0..N+12
  reply   : FF | cmd u16 | len L u16 | payload[L] | CRC16/MODBUS over bytes 0..L+4
All integers and floats little-endian; the CRC goes low byte first. Exactly one reply frame is
written for every request frame with a good CRC; frames with a bad CRC are logged and dropped.
"""

import argparse
import copy
import json
import os
import select
import signal
import struct
import subprocess
import sys
import time
import tty

# --------------------------------------------------------------------------------------------
# Framing
# --------------------------------------------------------------------------------------------

MAX_REQUEST_PAYLOAD = 241      # TransmitPacket builds in a 256-byte buffer: 256 - 15
STALE_PARTIAL_SECONDS = 0.5    # an incomplete frame older than this is treated as noise


def crc16_modbus(data):
    """CRC-16/MODBUS exactly as Form1.GetCRC16: init 0xFFFF, reflected poly 0xA001, no final XOR."""
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def build_reply(cmd, payload):
    """FF | cmd u16 | len u16 | payload | CRC over everything before it (ReceivedPacket's rule)."""
    head = struct.pack('<BHH', 0xFF, cmd, len(payload)) + bytes(payload)
    return head + struct.pack('<H', crc16_modbus(head))


def build_request(cmd, payload=b'', connect_id=0):
    """The program's request frame (TransmitPacket); used by the self-test and check_replies.py."""
    head = struct.pack('<BQHH', 0xFF, connect_id, cmd, len(payload)) + bytes(payload)
    return head + struct.pack('<H', crc16_modbus(head))


class FrameReader:
    """Cuts request frames out of the byte stream. Bytes before a 0xFF are skipped; a 0xFF whose
    frame has an impossible length or a bad CRC is dropped and the search goes on from the next
    byte; an incomplete frame that gets no more bytes for STALE_PARTIAL_SECONDS is dropped too."""

    def __init__(self, log):
        self.buf = bytearray()
        self.partial_since = None
        self.log = log

    def feed(self, data, now):
        if data:
            self.buf += data
            self.partial_since = now
        frames = []
        while True:
            start = self.buf.find(0xFF)
            if start < 0:
                if self.buf:
                    self.log('noise: %d bytes without 0xFF dropped: %s' % (len(self.buf), self.buf[:32].hex()))
                self.buf.clear()
                break
            if start > 0:
                self.log('noise: %d bytes before 0xFF dropped: %s' % (start, self.buf[:min(start, 32)].hex()))
                del self.buf[:start]
            if len(self.buf) < 13:
                break
            n = struct.unpack_from('<H', self.buf, 11)[0]
            if n > MAX_REQUEST_PAYLOAD:
                self.log('bad header: length %d > %d, 0xFF dropped' % (n, MAX_REQUEST_PAYLOAD))
                del self.buf[:1]
                continue
            if len(self.buf) < n + 15:
                break
            got = struct.unpack_from('<H', self.buf, n + 13)[0]
            want = crc16_modbus(self.buf[:n + 13])
            if got != want:
                self.log('bad CRC: frame %s has %04X, expected %04X; 0xFF dropped'
                         % (self.buf[:n + 15].hex(), got, want))
                del self.buf[:1]
                continue
            connect_id, cmd, _ = struct.unpack_from('<QHH', self.buf, 1)
            frames.append((connect_id, cmd, bytes(self.buf[13:13 + n])))
            del self.buf[:n + 15]
        return frames

    def expire(self, now):
        """Drops an incomplete frame that has been waiting too long (a lost byte on the line)."""
        if self.buf and self.partial_since is not None and now - self.partial_since > STALE_PARTIAL_SECONDS:
            self.log('incomplete frame dropped after %.1f s: %s' % (now - self.partial_since, self.buf[:40].hex()))
            del self.buf[:1]
            self.partial_since = now
            return self.feed(b'', now)
        return []


# --------------------------------------------------------------------------------------------
# Payload helpers
# --------------------------------------------------------------------------------------------

class Payload:
    """A zero-filled payload of fixed size with little-endian setters at payload offsets."""

    def __init__(self, size):
        self.b = bytearray(size)

    def put(self, off, fmt, value):
        struct.pack_into('<' + fmt, self.b, off, value)

    def u8(self, off, v): self.put(off, 'B', int(v) & 0xFF)
    def i8(self, off, v): self.put(off, 'b', clamp(int(v), -128, 127))
    def u16(self, off, v): self.put(off, 'H', int(v) & 0xFFFF)
    def i16(self, off, v): self.put(off, 'h', clamp(int(v), -32768, 32767))
    def u32(self, off, v): self.put(off, 'I', int(v) & 0xFFFFFFFF)
    def i32(self, off, v): self.put(off, 'i', clamp(int(v), -2**31, 2**31 - 1))
    def u64(self, off, v): self.put(off, 'Q', int(v) & 0xFFFFFFFFFFFFFFFF)
    def i64(self, off, v): self.put(off, 'q', int(v))
    def f32(self, off, v): self.put(off, 'f', float(v))
    def f64(self, off, v): self.put(off, 'd', float(v))

    def text(self, off, size, s):
        """ASCII in a fixed slot, NUL padded, cut to the slot (a device never overruns a slot)."""
        raw = str(s or '').encode('ascii', 'replace')[:size]
        self.b[off:off + size] = raw + bytes(size - len(raw))

    def bytes(self):
        return bytes(self.b)


def clamp(v, lo, hi):
    return max(lo, min(hi, v))


def slot_text(raw):
    """A fixed ASCII slot as the device reads it: up to the first NUL."""
    return raw.split(b'\x00', 1)[0].decode('ascii', 'replace')


# --------------------------------------------------------------------------------------------
# Device state
# --------------------------------------------------------------------------------------------

# Settings: what 0xA0 writes and 0xAF (factory reset) restores to the file's values.
DEFAULT_SETTINGS = {
    'period': 60,                    # minutes; reply 0 p46
    'time_zone': 3,                  # hours; the reply-0 clock is local time = UTC + time_zone
    'apn': '"internet","",""',       # reply 2 p0
    'psm_tau': 0,                    # reply 0 p77
    'psm_active_time': 0,            # reply 0 p78
    'psm': 0,                        # reply 0 p75 low nibble (0 off, 1 PSM, 2 eDRX, 3 sleep)
    'network_mode': 0,               # reply 0 p75 high nibble (0 auto, 1 GSM, 2 CAT-M1, 3 NB-IoT, 4 Wi-Fi)
    'leakage_level': 0,              # reply 0 p93
    'battery_level': 5,              # reply 0 p95 (minimum battery level, %)
    'max_active_time': 300,          # reply 0 p98
    'max_reg_time': 240,             # reply 0 p100
    'period_read_sensor': 15,        # reply 0 p102
    'hostname': '"example.org",5000',  # reply 2 p64 (server address "host",port)
    'pri_dns': '8.8.8.8',            # reply 1 p96
    'sec_dns': '8.8.4.4',            # reply 1 p112
    'motion_sensor_calibration': [0, 0, 0],  # reply 0 p120/122/124
    'listen_mode': 0,                # stored only (no reply field carries it)
}

DEFAULT_DEVICE = {
    'voltage': 3.6, 'temperature': 22.0, 'level_battery': 100,
    'low_power': 0, 'speaker': 0, 'case_opened': 0, 'low_level_bat': 0, 'sd_card': 0,
    'eeprom': 0, 'leakage_connected': 0,
    'stage': 0, 'state': 0, 'errors': 0, 'status': 0,
    'factory_date': 0,               # reply 0 p79 (leakage_abs; year + month<<8), written by 0x81
    'server_command': 0, 'rng': 0, 'upd': 0,
}

DEFAULT_MODEM = {
    'powered': True, 'sim_error': False, 'psm_mode': 0, 'no_answer': False,
    'model': 'BC660K-GL', 'revision': 'BC660KGLAAR01A03', 'iccid': '89701010000000000001',
    'imei': 860000000000001, 'imsi': 250010000000001, 'local_ip': '10.0.0.2',
    'last_error_code': 255, 'baudrate': 115200,
}

DEFAULT_NET = {'state': 1, 'band': 20, 'rssi': -70, 'snr': 5}

DEFAULT_COUNTERS = {
    'message_counter': 0, 'sleeptime': 0, 'activetime': 0, 'regtime': 0,
    'metrology_counter': 0, 'connect_unixtime': 0, 'storage_counter': 0,
    'psm_counter': 0, 'total_minutes': 0, 'modem_seconds': 0,
    'modem_seconds_by_zone': [0, 0, 0],
}

DEFAULT_GNSS = {
    'eco_mode_time': 0, 'run_status': 0, 'fix_status': 0, 'sat_gps': 0, 'sat_gnss': 0,
    'sat_glonass': 0, 'latitude': 0.0, 'longitude': 0.0, 'msl': 0, 'unix_time': 0,
    'speed': 0, 'gnss_id': 0, 'state': 0, 'velocity': 0.0, 'mg': [0.0, 0.0, 0.0],
    'snr_gps': 0, 'snr_glonass': 0, 'hdop': 0.0, 'info_version': '',
    'sat': [0, 0, 0, 0], 'snr': [0, 0, 0, 0],
}

DEFAULT_SERVER = {
    'state': '', 'connect_counter': 0, 'upload': 0.0, 'download': 0.0, 'domain_name': '',
    'ip1': '', 'ip2': '', 'dns_error': 0,
    'log': {'transmit_time': 0, 'receive_time': 0, 'diff_time': 0, 'transmit': 0, 'receive': 0,
            'transmited_bytes': 0, 'received_bytes': 0, 'code': 0},
    'tx': '', 'rx': '', 'received_bytes': 0, 'transmited_bytes': 0,
}

DEFAULT_WIFI = {
    'state': 0, 'manual': 0, 'channel': 0, 'rssi': 0,
    'ssid_settings': '', 'pwd_settings': '', 'mac_settings': '',
    'ssid_current': '', 'mac_current': '', 'status': '', 'mac_local': '',
    'access_points': [],             # [{"ecn":3,"rssi":-60,"connect":0,"channel":6,"ssid":"..","mac":".."}]
}

DEFAULT_SENSOR_PARAMETERS = {
    'period_read_sensor': 0, 'alarm_periods': [0, 0, 0], 'temperature_deviations': [0, 0],
    'humidity_deviations': [0, 0], 'alarm_delay': 0, 'period_log_sensor': 0,
    'temperature_max': 0, 'temperature_min': 0, 'humidity_max': 0, 'humidity_min': 0,
    'ignored_limits_sensor': 0, 'level_bor': 0, 'locked_sensor': 0, 'beep': 0, 'wireless_archive': 0,
}

# Water-counter block of reply 0 (sent, with L = 186, only when the file has "water_counter").
DEFAULT_WATER_COUNTER = {
    'state': 0, 'consumption': 0.0, 'velocity': 0.0, 'coefficient': [1.0, 0.0, 0.0],
    'alarm_open_case_time': 0, 'alarm_magnet_time': 0, 'alarm_reverse_time': 0,
    'notify_leakage': 0, 'leakage_time': 0, 'velocity_min': 0, 'notify_pipe_break': 0,
    'pipe_break_time': 0, 'velocity_max': 0, 'flags': 0,
}


def merged(defaults, given):
    """defaults updated with the keys the file gives (one level; nested dicts merged too)."""
    out = copy.deepcopy(defaults)
    for k, v in (given or {}).items():
        if isinstance(out.get(k), dict) and isinstance(v, dict):
            out[k] = merged(out[k], v)
        else:
            out[k] = copy.deepcopy(v)
    return out


def parse_clock(value, now):
    """File "clock": "now" (PC time), a Unix time (UTC seconds; 0 = clock not set, it then runs
    from 1970 as an RTC after power-up), or {"offset": seconds from PC time}. Returns the offset
    of the device's UTC clock from the PC's."""
    if value is None or value == 'now':
        return 0.0
    if isinstance(value, dict):
        return float(value.get('offset', 0))
    return float(value) - now


class Device:
    """The device's state and its answer to each command."""

    def __init__(self, cfg, log):
        self.log = log
        now = time.time()
        self.cfg = cfg
        self.serial = int(cfg.get('serial', 205000000001))
        self.sw_version = str(cfg.get('sw_version', '1.0.0'))
        self.hw_version = str(cfg.get('hw_version', '1.0.0'))
        self.clock_offset = parse_clock(cfg.get('clock', 'now'), now)
        self.reboot_resets_clock = bool(cfg.get('reboot_resets_clock', False))
        self.login = cfg.get('login') or ''
        self.password = cfg.get('password') or ''
        # With a login configured the device refuses (0xBE) after a wrong 0xF0/0xF1 until a
        # right one comes; "require_login": true makes it refuse from the start.
        self.access_denied = bool(self.login) and bool(cfg.get('require_login', False))
        self.initial_settings = merged(DEFAULT_SETTINGS, cfg.get('settings'))
        self.settings = copy.deepcopy(self.initial_settings)
        self.device = merged(DEFAULT_DEVICE, cfg.get('device'))
        self.modem = merged(DEFAULT_MODEM, cfg.get('modem'))
        self.net = merged(DEFAULT_NET, cfg.get('net'))
        self.counters = merged(DEFAULT_COUNTERS, cfg.get('counters'))
        self.gnss = merged(DEFAULT_GNSS, cfg.get('gnss'))
        self.server = merged(DEFAULT_SERVER, cfg.get('server'))
        self.wifi = merged(DEFAULT_WIFI, cfg.get('wifi'))
        self.sensor_parameters = merged(DEFAULT_SENSOR_PARAMETERS, cfg.get('sensor_parameters'))
        self.water_counter = (merged(DEFAULT_WATER_COUNTER, cfg['water_counter'])
                              if cfg.get('water_counter') is not None else None)
        self.reply3 = copy.deepcopy(cfg.get('reply3') or {})   # per-type data for REPLY3_BUILDERS
        self.boot_time = now
        self.reboots = 0
        self.factory_resets = 0
        self.last_d0 = None
        self.requests = {}               # "0x00" -> count, for tests
        self.last_request = None
        if len(str(self.serial)) != 12:
            self.log('warning: serial %d is not 12 digits; the program shows it red' % self.serial)

    # ---- derived values ----

    @property
    def type(self):
        """Device type = leading 3 digits of the 12-digit serial (Modules.Device.type)."""
        return self.serial // 1000000000

    def utc_now(self):
        return time.time() + self.clock_offset

    def local_unixtime(self):
        """Reply-0 unixtime: the device's local time as Unix seconds (UTC + time zone)."""
        return int(self.utc_now() + int(self.settings['time_zone']) * 3600)

    def set_clock(self, utc):
        self.clock_offset = float(utc) - time.time()

    # ---- request dispatch ----

    def handle(self, cmd, payload):
        """Returns (reply cmd, reply payload, changed) for one request."""
        key = '0x%02X' % cmd
        self.requests[key] = self.requests.get(key, 0) + 1
        self.last_request = {'cmd': key, 'len': len(payload), 'payload': payload.hex()}
        if cmd in (0xF0, 0xF1):
            return self.cmd_login(cmd, payload)
        if self.access_denied:
            return 0xBE, b'', False
        handler = COMMANDS.get(cmd)
        if handler is None:
            self.log('command 0x%02X is not known to the stand-in: plain ack' % cmd)
            return cmd, b'', False
        return handler(self, cmd, payload)

    # ---- polls 0..5 ----

    def reply0(self, cmd, payload):
        """Reply 0x00, device information. Offsets: ReceivedPacket case 0 (protocol.md §6.1)."""
        d, m, n, c, s = self.device, self.modem, self.net, self.counters, self.settings
        wc = self.water_counter
        p = Payload(186 if wc is not None else 128)
        p.u64(0, self.serial)
        p.text(8, 8, self.sw_version)
        p.text(16, 8, self.hw_version)
        p.u8(24, (bit(d['low_power']) << 0) | (bit(m['powered']) << 1) | (bit(m['sim_error']) << 2)
             | ((int(n['state']) & 3) << 3) | ((int(m['psm_mode']) & 3) << 5) | (bit(m['no_answer']) << 7))
        p.u8(25, (bit(d['speaker']) << 0) | (bit(d['case_opened']) << 1) | (bit(d['low_level_bat']) << 2)
             | (bit(d['sd_card']) << 3) | (bit(d['eeprom']) << 4) | (bit(d['leakage_connected']) << 7))
        p.u8(26, n['band'])
        p.i8(27, n['rssi'])
        p.i8(28, n['snr'])
        p.i32(29, self.local_unixtime())
        p.f32(33, d['voltage'])
        p.f32(37, d['temperature'])
        p.u8(41, d['level_battery'])
        p.u32(42, c['message_counter'])
        p.u16(46, s['period'])
        p.u32(48, c['sleeptime'])
        p.u16(52, c['activetime'])
        p.u16(56, c['regtime'])
        p.u16(58, c['metrology_counter'])
        p.i32(60, c['connect_unixtime'])
        p.u16(64, c['storage_counter'])
        p.i32(66, d['rng'])
        p.i32(70, d['upd'])
        p.u8(74, d['stage'])
        p.u8(75, (int(s['psm']) & 15) | ((int(s['network_mode']) & 15) << 4))
        p.u8(76, d['state'])
        p.u8(77, s['psm_tau'])
        p.u8(78, s['psm_active_time'])
        p.u16(79, d['factory_date'])
        p.u32(81, c['psm_counter'])
        p.u32(85, c['total_minutes'])
        p.u32(89, c['modem_seconds'])
        p.u16(93, s['leakage_level'])
        p.u8(95, s['battery_level'])
        p.u16(96, d['server_command'])
        p.u16(98, s['max_active_time'])
        p.u16(100, s['max_reg_time'])
        p.u16(102, s['period_read_sensor'])
        for i in range(3):
            p.u32(104 + 4 * i, c['modem_seconds_by_zone'][i])
        p.u16(116, d['errors'])
        p.u16(118, d['status'])
        for i in range(3):
            p.i16(120 + 2 * i, s['motion_sensor_calibration'][i])
        if wc is not None:
            # Overlaps p123..125 (motion calibration) exactly as the program reads it.
            p.u16(123, wc['state'])
            p.f64(125, wc['consumption'])
            p.f64(133, wc['velocity'])
            for i in range(3):
                p.f64(141 + 8 * i, wc['coefficient'][i])
            p.i32(165, wc['alarm_open_case_time'])
            p.i32(169, wc['alarm_magnet_time'])
            p.i32(173, wc['alarm_reverse_time'])
            p.u8(177, wc['notify_leakage'])
            p.u8(178, wc['leakage_time'])
            p.u16(179, wc['velocity_min'])
            p.u8(181, wc['notify_pipe_break'])
            p.u8(182, wc['pipe_break_time'])
            p.u16(183, wc['velocity_max'])
            p.u8(185, wc['flags'])
        return 0x00, p.bytes(), False

    def reply1(self, cmd, payload):
        """Reply 0x01, modem/SIM/IP/GNSS, 233 bytes (ReceivedPacket case 1, protocol.md §6.2)."""
        m, g, s = self.modem, self.gnss, self.settings
        p = Payload(233)
        p.text(0, 16, m['model'])
        p.text(16, 16, m['revision'])
        p.text(32, 32, m['iccid'])
        p.u64(64, m['imei'])
        p.u64(72, m['imsi'])
        p.text(80, 16, m['local_ip'])
        p.text(96, 16, s['pri_dns'])
        p.text(112, 16, s['sec_dns'])
        p.u16(128, m['last_error_code'])
        p.u64(130, g['eco_mode_time'])
        p.u8(138, g['run_status'])
        p.u8(139, g['fix_status'])
        p.u8(140, g['sat_gps'])
        p.u8(141, g['sat_gnss'])
        p.u8(142, g['sat_glonass'])
        p.f64(143, g['latitude'])
        p.f64(151, g['longitude'])
        p.i32(159, g['msl'])
        p.u32(163, int(self.utc_now()) if g['unix_time'] == 'now' else g['unix_time'])
        p.u16(167, g['speed'])
        p.u8(169, g['gnss_id'])
        p.u8(170, g['state'])
        p.f64(171, g['velocity'])
        for i in range(3):
            p.f32(179 + 4 * i, g['mg'][i])
        p.u8(191, g['snr_gps'])
        p.u8(192, g['snr_glonass'])
        p.f64(193, g['hdop'])
        p.text(201, 16, g['info_version'])
        for i in range(4):
            p.u8(217 + 2 * i, g['sat'][i])
            p.u8(218 + 2 * i, g['snr'][i])
        return 0x01, p.bytes(), False

    def reply2(self, cmd, payload):
        """Reply 0x02, APN and server, 643 bytes (ReceivedPacket case 2, protocol.md §6.3)."""
        v, s, lg = self.server, self.settings, self.server['log']
        p = Payload(643)
        p.text(0, 64, s['apn'])
        p.text(64, 64, s['hostname'])
        p.text(128, 64, v['state'])
        p.u16(192, v['connect_counter'])
        p.f32(194, v['upload'])
        p.f32(198, v['download'])
        p.text(202, 64, v['domain_name'])
        p.text(266, 32, v['ip1'])
        p.text(298, 32, v['ip2'])
        p.u8(330, v['dns_error'])
        p.u64(331, lg['transmit_time'])
        p.u64(339, lg['receive_time'])
        p.i64(347, lg['diff_time'])
        p.u16(355, lg['transmit'])
        p.u16(357, lg['receive'])
        p.u16(359, lg['transmited_bytes'])
        p.u16(361, lg['received_bytes'])
        p.u8(363, lg['code'])
        p.text(371, 128, v['tx'])
        p.text(499, 128, v['rx'])
        p.u64(627, v['received_bytes'])
        p.u64(635, v['transmited_bytes'])
        return 0x02, p.bytes(), False

    def reply3(self, cmd, payload):
        """Reply 0x03: its layout depends on the type (protocol.md §6.4); see REPLY3_BUILDERS."""
        builder = REPLY3_BUILDERS.get(self.type, reply3_minimal)
        return 0x03, builder(self), False

    def reply4(self, cmd, payload):
        """Reply 0x04, Wi-Fi state, 234 bytes (ReceivedPacket case 4, protocol.md §6.5)."""
        w = self.wifi
        p = Payload(234)
        p.u8(0, w['state'])
        p.u8(1, w['manual'])
        p.i16(2, w['channel'])
        p.i16(4, w['rssi'])
        p.text(6, 32, w['ssid_settings'])
        p.text(38, 32, w['pwd_settings'])
        p.text(70, 18, w['mac_settings'])
        p.text(88, 32, w['ssid_current'])
        p.text(120, 18, w['mac_current'])
        p.text(138, 64, w['status'])
        p.text(202, 32, w['mac_local'])
        return 0x04, p.bytes(), False

    def reply5(self, cmd, payload):
        """Reply 0x05, Wi-Fi access-point list: count u8, then 54-byte entries (§6.5)."""
        aps = self.wifi['access_points'][:64]
        p = Payload(1 + 54 * len(aps))
        p.u8(0, len(aps))
        for i, ap in enumerate(aps):
            q = 1 + 54 * i
            p.u8(q, ap.get('ecn', 0))
            p.i8(q + 1, ap.get('rssi', 0))
            p.i8(q + 2, ap.get('connect', 0))
            p.u8(q + 3, ap.get('channel', 0))
            p.text(q + 4, 32, ap.get('ssid', ''))
            p.text(q + 36, 18, ap.get('mac', ''))
        return 0x05, p.bytes(), False

    # ---- writes ----

    def cmd_serial(self, cmd, payload):
        """0x80: serial u64. The type (leading 3 digits) changes with it."""
        if len(payload) >= 8:
            self.serial = struct.unpack_from('<Q', payload, 0)[0]
            self.log('serial set to %d (type %d)' % (self.serial, self.type))
            return cmd, b'', True
        return cmd, b'', False

    def cmd_factory_date(self, cmd, payload):
        """0x81: u16 year + month<<8, read back in reply 0 p79."""
        if len(payload) >= 2:
            self.device['factory_date'] = struct.unpack_from('<H', payload, 0)[0]
            return cmd, b'', True
        return cmd, b'', False

    def cmd_sensor_parameters(self, cmd, payload):
        """0x90: sensor parameters, 25 bytes (protocol.md §6.6)."""
        if len(payload) < 25:
            self.log('0x90 payload %d bytes < 25: ignored' % len(payload))
            return cmd, b'', False
        f = struct.unpack_from('<HHHHBBBBHHbbbbBBBBB', payload, 0)
        sp = self.sensor_parameters
        sp['period_read_sensor'] = f[0]
        sp['alarm_periods'] = list(f[1:4])
        sp['temperature_deviations'] = list(f[4:6])
        sp['humidity_deviations'] = list(f[6:8])
        sp['alarm_delay'], sp['period_log_sensor'] = f[8], f[9]
        sp['temperature_max'], sp['temperature_min'], sp['humidity_max'], sp['humidity_min'] = f[10:14]
        (sp['ignored_limits_sensor'], sp['level_bor'], sp['locked_sensor'], sp['beep'],
         sp['wireless_archive']) = f[14:19]
        return cmd, b'', True

    def cmd_settings(self, cmd, payload):
        """0xA0: device settings, 222 bytes (protocol.md §6.6; TransmitPacket case 0xA0)."""
        if len(payload) < 222:
            self.log('0xA0 payload %d bytes < 222: ignored' % len(payload))
            return cmd, b'', False
        s = self.settings
        serial = struct.unpack_from('<Q', payload, 0)[0]
        if serial:
            self.serial = serial
        else:
            self.log('0xA0 carries serial 0: the serial is kept')
        s['period'] = struct.unpack_from('<H', payload, 8)[0]
        s['time_zone'] = struct.unpack_from('<b', payload, 10)[0]
        s['apn'] = slot_text(payload[11:75])
        s['psm_tau'], s['psm_active_time'], s['psm'], s['network_mode'] = payload[75:79]
        (s['leakage_level'], s['battery_level'], s['max_active_time'], s['max_reg_time'],
         s['period_read_sensor']) = struct.unpack_from('<HHHHH', payload, 79)
        s['hostname'] = slot_text(payload[115:179])
        s['pri_dns'] = slot_text(payload[179:195])
        s['sec_dns'] = slot_text(payload[195:211])
        utc = struct.unpack_from('<I', payload, 211)[0]
        self.set_clock(utc)
        s['motion_sensor_calibration'] = list(struct.unpack_from('<hhh', payload, 215))
        s['listen_mode'] = payload[221]
        self.log('settings written; clock set to %d (UTC)' % utc)
        return cmd, b'', True

    def cmd_time(self, cmd, payload):
        """0xA1: UTC Unix time u32 sets the clock."""
        if len(payload) >= 4:
            utc = struct.unpack_from('<I', payload, 0)[0]
            self.set_clock(utc)
            self.log('clock set to %d (UTC)' % utc)
            return cmd, b'', True
        return cmd, b'', False

    def cmd_session(self, cmd, payload):
        """0xA2: extra communication session: one more message, connect time now."""
        self.counters['message_counter'] += 1
        self.counters['connect_unixtime'] = self.local_unixtime()
        self.server['connect_counter'] = (int(self.server['connect_counter']) + 1) & 0xFFFF
        return cmd, b'', True

    def cmd_modem_off(self, cmd, payload):
        """0xA3: modem off (sleep): reply-0 modem-powered bit clears, network not registered."""
        self.modem['powered'] = False
        self.net['state'] = 0
        return cmd, b'', True

    def cmd_counters(self, cmd, payload):
        """0xA4: total_minutes, modem_seconds, message_counter, psm_counter, 4 x u32 (0 from
        the menu): the counters take the values sent."""
        if len(payload) >= 16:
            c = self.counters
            (c['total_minutes'], c['modem_seconds'], c['message_counter'],
             c['psm_counter']) = struct.unpack_from('<IIII', payload, 0)
            return cmd, b'', True
        return cmd, b'', False

    def cmd_modem_reboot(self, cmd, payload):
        """0xA5: modem reboot: powered again, answering, network registered (home)."""
        self.modem['powered'] = True
        self.modem['no_answer'] = False
        self.net['state'] = 1
        return cmd, b'', True

    def cmd_modem_baudrate(self, cmd, payload):
        """0xA6: modem baud u32; the answer is 0xA6 with the modem's text, computed from it."""
        if len(payload) < 4:
            return cmd, b'ERROR\r\n', False
        baud = struct.unpack_from('<I', payload, 0)[0]
        self.modem['baudrate'] = baud
        return cmd, ('AT+IPR=%d\r\nOK\r\n' % baud).encode('ascii'), True

    def cmd_wifi_reload(self, cmd, payload):
        """0xA7: reload the access-point list (the list is the file's)."""
        return cmd, b'', False

    def cmd_wifi_connect(self, cmd, payload):
        """0xA8: ssid[32] password[32] mac[18] become the saved and current access point."""
        w = self.wifi
        w['ssid_settings'] = slot_text(payload[0:32])
        w['pwd_settings'] = slot_text(payload[32:64])
        w['mac_settings'] = slot_text(payload[64:82])
        w['ssid_current'], w['mac_current'] = w['ssid_settings'], w['mac_settings']
        w['state'] = 1
        w['status'] = 'CONNECTED'
        for ap in w['access_points']:
            ap['connect'] = 1 if ap.get('ssid') == w['ssid_current'] else 0
        return cmd, b'', True

    def cmd_wifi_disconnect(self, cmd, payload):
        """0xA9: disconnect from the access point."""
        w = self.wifi
        w['ssid_current'] = w['mac_current'] = ''
        w['state'] = 0
        w['status'] = 'DISCONNECTED'
        for ap in w['access_points']:
            ap['connect'] = 0
        return cmd, b'', True

    def cmd_wifi_manual(self, cmd, payload):
        """0xAA: toggle scanning / manual control."""
        self.wifi['manual'] = 0 if self.wifi['manual'] else 1
        return cmd, b'', True

    def cmd_factory_reset(self, cmd, payload):
        """0xAF: the settings go back to the file's values."""
        self.settings = copy.deepcopy(self.initial_settings)
        self.factory_resets += 1
        return cmd, b'', True

    def cmd_reboot(self, cmd, payload):
        """0xC0: reboot: uptime restarts, stage/state flags clear, modem powered and registered;
        with "reboot_resets_clock" the clock restarts from 0 (the program then sends 0xA1)."""
        self.boot_time = time.time()
        self.reboots += 1
        self.device['stage'] = 0
        self.device['state'] = 0
        self.modem['powered'] = True
        self.modem['no_answer'] = False
        self.net['state'] = 1
        if self.reboot_resets_clock:
            self.set_clock(0)
        return cmd, b'', True

    def cmd_login(self, cmd, payload):
        """0xF0/0xF1: login[16] + password[16]. Without a configured login: always accepted.
        A wrong pair makes the device answer 0xBE to this and every later request until a right
        pair arrives; a right pair is answered with the same command (the program has no case for
        it: any valid frame will do)."""
        login = slot_text(payload[0:16])
        password = slot_text(payload[16:32])
        if not self.login:
            return cmd, b'', False
        ok = login == self.login and password == self.password
        changed = self.access_denied == ok
        self.access_denied = not ok
        self.log('login %r: %s' % (login, 'accepted' if ok else 'refused (0xBE from now on)'))
        return (cmd if ok else 0xBE), b'', changed

    # ---- bootloader and pass-through (to be filled in) ----

    def cmd_bootloader_chunk(self, cmd, payload):
        """0xB0 firmware chunk: addr u32 | size u16 | data[size]. NOT IMPLEMENTED YET.
        To do: keep data at addr; answer addr u32 | size u32 | errors u32 (errors 0), protocol.md
        §7. Until then an empty 0xB0 answer, which the program treats as a failed chunk."""
        self.log('0xB0 bootloader chunk: not implemented yet (empty answer)')
        return cmd, b'', False

    def cmd_bootloader_crc(self, cmd, payload):
        """0xB1 firmware CRC. NOT IMPLEMENTED YET. To do: answer crc u16 = CRC-16/MODBUS of the
        bytes stored by 0xB0 from the image start to its end (protocol.md §7)."""
        self.log('0xB1 bootloader CRC: not implemented yet (empty answer)')
        return cmd, b'', False

    def cmd_passthrough(self, cmd, payload):
        """0xD0: pass-through to an attached device (protocol.md §6.7). The answer is 0xD0 with
        a payload computed by D0_HANDLERS[type] (to be added per type); by default the attached
        device echoes the command bytes."""
        handler = D0_HANDLERS.get(self.type, d0_echo)
        answer = handler(self, payload)
        self.last_d0 = {'request': payload.hex(), 'answer': answer.hex()}
        return cmd, answer, True

    # ---- state dump ----

    def snapshot(self):
        return {
            'serial': self.serial, 'type': self.type,
            'sw_version': self.sw_version, 'hw_version': self.hw_version,
            'clock_utc': int(self.utc_now()), 'clock_local': self.local_unixtime(),
            'clock_offset': round(self.clock_offset, 3),
            'access_denied': self.access_denied, 'login': self.login,
            'settings': self.settings, 'device': self.device, 'modem': self.modem,
            'net': self.net, 'counters': self.counters, 'gnss': self.gnss,
            'server': self.server, 'wifi': self.wifi, 'sensor_parameters': self.sensor_parameters,
            'water_counter': self.water_counter,
            'boot_time': int(self.boot_time), 'reboots': self.reboots,
            'factory_resets': self.factory_resets, 'last_d0': self.last_d0,
            'requests': self.requests, 'last_request': self.last_request,
        }


def bit(v):
    return 1 if v else 0


# Reply-3 builders by device type: function(device) -> payload bytes. Layouts are in protocol.md
# §6.4 and ReceivedPacket case 3. A type without a builder answers an empty reply 3, which the
# program accepts (L = 0: nothing decoded, the poll chain goes on).
def reply3_minimal(dev):
    return b''


REPLY3_BUILDERS = {
    # 210: LoRaWAN keys, 214: Elmerex, 222/243: Elmerex Standard, 235/253: HDC gateway,
    # 242/252/266: single sensor, 250/251: navigation seal, 254/261/263/264/265: HDC,
    # 262: LoRa base station  -- to be added, e.g.  235: reply3_hdc_gateway,
}


# 0xD0 pass-through answers by device type: function(device, request bytes) -> answer bytes.
def d0_echo(dev, request):
    return bytes(request)


D0_HANDLERS = {
    # e.g. 214: Elmerex valve commands, 262: LoRa base station, water counter ... to be added
}


COMMANDS = {
    0x00: Device.reply0, 0x01: Device.reply1, 0x02: Device.reply2,
    0x03: Device.reply3, 0x04: Device.reply4, 0x05: Device.reply5,
    0x80: Device.cmd_serial, 0x81: Device.cmd_factory_date, 0x90: Device.cmd_sensor_parameters,
    0xA0: Device.cmd_settings, 0xA1: Device.cmd_time, 0xA2: Device.cmd_session,
    0xA3: Device.cmd_modem_off, 0xA4: Device.cmd_counters, 0xA5: Device.cmd_modem_reboot,
    0xA6: Device.cmd_modem_baudrate, 0xA7: Device.cmd_wifi_reload, 0xA8: Device.cmd_wifi_connect,
    0xA9: Device.cmd_wifi_disconnect, 0xAA: Device.cmd_wifi_manual,
    0xAF: Device.cmd_factory_reset, 0xB0: Device.cmd_bootloader_chunk,
    0xB1: Device.cmd_bootloader_crc, 0xC0: Device.cmd_reboot, 0xD0: Device.cmd_passthrough,
}


# --------------------------------------------------------------------------------------------
# The link: socat pty pair, or an existing pty
# --------------------------------------------------------------------------------------------

class Link:
    def __init__(self, args, log):
        self.log = log
        self.socat = None
        self.fd = None
        dev = args.dev
        if dev is None:
            dev = args.dev_link or ('/tmp/dev-%s.dev' % os.path.basename(args.link))
            self.start_socat(args.link, dev)
        self.dev = dev
        self.fd = os.open(dev, os.O_RDWR | os.O_NOCTTY | os.O_NONBLOCK)
        try:
            tty.setraw(self.fd)
        except Exception as e:      # socat already set raw; a non-tty (e.g. a FIFO) is fine too
            log('setraw %s: %s' % (dev, e))
        log('device side open: %s' % dev)

    def start_socat(self, link, dev):
        if os.path.lexists(link) and not os.path.islink(link):
            raise SystemExit('device.py: %s exists and is not a symlink; choose another --link' % link)
        cmd = ['socat', '-d', '-d', 'pty,raw,echo=0,link=%s' % link, 'pty,raw,echo=0,link=%s' % dev]
        self.log('starting: %s' % ' '.join(cmd))
        log_path = dev + '.socat.log'      # socat's own messages (a file, so a pipe never fills)
        log_file = open(log_path, 'w')
        try:
            self.socat = subprocess.Popen(cmd, stdin=subprocess.DEVNULL, stdout=subprocess.DEVNULL,
                                          stderr=log_file)
        except FileNotFoundError:
            raise SystemExit('device.py: socat not found (apt-get install -y socat)')
        finally:
            log_file.close()
        deadline = time.time() + 5
        text = ''
        while time.time() < deadline:
            with open(log_path, errors='replace') as f:
                text = f.read()
            if 'starting data transfer loop' in text and os.path.exists(link) and os.path.exists(dev):
                break
            if self.socat.poll() is not None:
                raise SystemExit('device.py: socat exited: %s' % text.strip().replace('\n', ' | '))
            time.sleep(0.02)
        else:
            self.stop()
            raise SystemExit('device.py: socat did not start in 5 s: %s' % text.strip().replace('\n', ' | '))
        self.log('socat pid %d: program side %s, device side %s (socat log %s)'
                 % (self.socat.pid, link, dev, log_path))

    def stop(self):
        if self.fd is not None:
            try:
                os.close(self.fd)
            except OSError:
                pass
            self.fd = None
        if self.socat is not None and self.socat.poll() is None:
            self.socat.terminate()           # SIGTERM: socat removes its links
            try:
                self.socat.wait(3)
            except subprocess.TimeoutExpired:
                self.socat.kill()
                self.socat.wait()
        self.socat = None

    def write(self, data):
        view = memoryview(data)
        while view:
            try:
                n = os.write(self.fd, view)
                view = view[n:]
            except BlockingIOError:
                select.select([], [self.fd], [], 1.0)


# --------------------------------------------------------------------------------------------
# Main loop
# --------------------------------------------------------------------------------------------

def describe(cmd):
    return NAMES.get(cmd, '')


NAMES = {
    0x00: 'poll device', 0x01: 'poll modem', 0x02: 'poll server', 0x03: 'poll type block',
    0x04: 'poll Wi-Fi', 0x05: 'poll AP list', 0x80: 'serial', 0x81: 'factory date',
    0x90: 'sensor params', 0xA0: 'settings', 0xA1: 'time', 0xA2: 'session', 0xA3: 'modem off',
    0xA4: 'counters', 0xA5: 'modem reboot', 0xA6: 'modem baud', 0xA7: 'Wi-Fi reload',
    0xA8: 'Wi-Fi connect', 0xA9: 'Wi-Fi disconnect', 0xAA: 'Wi-Fi manual',
    0xAF: 'factory reset', 0xB0: 'fw chunk', 0xB1: 'fw CRC', 0xBE: 'ACCESS DENIED',
    0xC0: 'reboot', 0xD0: 'pass-through', 0xF0: 'login', 0xF1: 'login',
}


def main():
    ap = argparse.ArgumentParser(description='Device stand-in for ConfigurationTool (see README.md).')
    ap.add_argument('config', help='device JSON file, e.g. stubs/device/device-235.json')
    ap.add_argument('--link', default='/dev/ttyUSB90',
                    help='program-side pty link socat creates (default /dev/ttyUSB90; Mono lists '
                         '/dev/ttyS*, /dev/ttyUSB*, /dev/ttyACM*)')
    ap.add_argument('--dev-link', default=None,
                    help='device-side pty link (default /tmp/dev-<basename of --link>.dev)')
    ap.add_argument('--dev', default=None,
                    help='open this existing device-side pty instead of starting socat')
    ap.add_argument('--state', default=None, help='write the state as JSON to FILE on each change')
    ap.add_argument('--quiet-polls', action='store_true', help='do not log polls 0..5')
    args = ap.parse_args()

    def log(msg):
        t = time.time()
        sys.stderr.write('%s.%03d device: %s\n' % (time.strftime('%H:%M:%S', time.localtime(t)),
                                                   int(t * 1000) % 1000, msg))
        sys.stderr.flush()

    with open(args.config, encoding='utf-8') as f:
        cfg = json.load(f)
    dev = Device(cfg, log)
    log('type %d, serial %d, sw %s, hw %s, login %s' % (dev.type, dev.serial, dev.sw_version,
        dev.hw_version, repr(dev.login) if dev.login else 'none'))

    last_state = [None]

    def write_state():
        if not args.state:
            return
        text = json.dumps(dev.snapshot(), indent=1, sort_keys=True)
        if text == last_state[0]:
            return
        tmp = args.state + '.tmp'
        with open(tmp, 'w', encoding='utf-8') as f:
            f.write(text)
        os.replace(tmp, args.state)
        last_state[0] = text

    link = Link(args, log)
    stopping = [False]

    def on_signal(signum, frame):
        stopping[0] = True

    signal.signal(signal.SIGTERM, on_signal)
    signal.signal(signal.SIGINT, on_signal)
    write_state()
    reader = FrameReader(log)
    try:
        while not stopping[0]:
            try:
                ready, _, _ = select.select([link.fd], [], [], 0.1)
            except InterruptedError:
                continue
            now = time.time()
            data = b''
            if ready:
                try:
                    data = os.read(link.fd, 4096)
                except BlockingIOError:
                    data = b''
                except OSError as e:          # EIO: the other side is gone (socat ended)
                    log('read error: %s; stopping' % e)
                    break
                if not data and link.socat is not None and link.socat.poll() is not None:
                    log('socat exited; stopping')
                    break
            frames = reader.feed(data, now) if data else reader.expire(now)
            for connect_id, cmd, payload in frames:
                rcmd, rpayload, changed = dev.handle(cmd, payload)
                frame = build_reply(rcmd, rpayload)
                link.write(frame)
                if not (args.quiet_polls and cmd <= 5 and rcmd == cmd):
                    log('RX 0x%02X %-14s len=%-3d id=%016X%s -> TX 0x%02X len=%d%s' % (
                        cmd, describe(cmd), len(payload), connect_id,
                        (' ' + payload[:24].hex()) if payload and cmd > 5 else '',
                        rcmd, len(rpayload), '' if rcmd == cmd else ' (' + describe(rcmd) + ')'))
                if changed:
                    log('state changed by 0x%02X' % cmd)
                write_state()
    finally:
        link.stop()
        log('stopped')


if __name__ == '__main__':
    main()
