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

Wire format (checked against src/Form1.Transmit.cs TransmitPacket and src/Form1.Receive.cs ReceivedPacket):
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
        self.initial_reply3 = copy.deepcopy(self.reply3)       # Elmerex Standard factory reset
        self.r3_cursor = 0                                     # 262: first item of the next page
        # Bootloader (0xB0/0xB1): the image being written, contiguous from `start`.
        self.boot = {'start': None, 'image': bytearray(), 'last': None, 'open': False, 'chunks': 0,
                     'refused': 0, 'crc': None,
                     'damage_byte': (cfg.get('bootloader') or {}).get('damage_byte'),
                     'refuse_chunk': (cfg.get('bootloader') or {}).get('refuse_chunk')}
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
        """0x90: sensor parameters, 25 bytes (protocol.md §6.6). Every HDC sensor of reply 3 takes
        them (its own hdc_period, limits, ... keys are dropped)."""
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
        for s in self.reply3.get('sensors', []):
            for key, _ in SENSOR_PARAMS:
                s.pop(key, None)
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
        """0xA7: a new scan: the access-point list sorted by RSSI (strongest first), `scans` + 1."""
        w = self.wifi
        w['access_points'].sort(key=lambda ap: -int(ap.get('rssi', -128)))
        w['scans'] = int(w.get('scans', 0)) + 1
        return cmd, b'', True

    def cmd_wifi_connect(self, cmd, payload):
        """0xA8: ssid[32] password[32] mac[18] (Wifi.access_point, 82 bytes) become the saved and
        current access point; state 4 (connected); channel, RSSI and a missing MAC from the
        scanned AP of that SSID, whose `connect` becomes 1."""
        w = self.wifi
        w['ssid_settings'] = slot_text(payload[0:32])
        w['pwd_settings'] = slot_text(payload[32:64])
        w['mac_settings'] = slot_text(payload[64:82])
        ap = next((a for a in w['access_points'] if a.get('ssid') == w['ssid_settings']), {})
        w['ssid_current'] = w['ssid_settings']
        w['mac_current'] = w['mac_settings'] or ap.get('mac', '')
        w['channel'], w['rssi'] = ap.get('channel', 0), ap.get('rssi', 0)
        w['state'] = 4
        w['status'] = 'CONNECTED'
        for a in w['access_points']:
            a['connect'] = 1 if a is ap else 0
        return cmd, b'', True

    def cmd_wifi_disconnect(self, cmd, payload):
        """0xA9: disconnect: state 6, no current AP."""
        w = self.wifi
        w['ssid_current'] = w['mac_current'] = ''
        w['channel'] = w['rssi'] = 0
        w['state'] = 6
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

    # ---- bootloader and pass-through ----

    def cmd_bootloader_chunk(self, cmd, payload):
        """0xB0 firmware chunk: addr u32 | size u16 | data[size] (protocol.md §7). Answer addr u32 |
        size u32 | errors u32. With no image open, a chunk at addr >= 0x4000 starts one; then a
        chunk must follow the previous one, repeat it (its answer was lost) or restart at the
        start. errors: 1 out of sequence, 2 address below 0x4000, 4 size != data length; nothing
        is stored then, and the program sends the same chunk again. With `damage_byte` N, byte N
        of the image is stored inverted; with `refuse_chunk` N, chunk N is refused once."""
        if len(payload) < 6:
            return cmd, struct.pack('<III', 0, 0, 4), False
        addr, size = struct.unpack_from('<IH', payload)
        data = payload[6:6 + size]
        b, err = self.boot, 0
        if len(data) != size:
            err = 4
        elif not b['open'] or addr == b['start']:
            if addr < 0x4000:
                err = 2
            else:
                b.update(start=addr, image=bytearray(), last=None, open=True)
        elif addr not in (b['start'] + len(b['image']), b['last']):
            err = 1
        if not err and b['refuse_chunk'] == b['chunks']:
            b['refuse_chunk'] = None          # `refuse_chunk` N: chunk N is refused once
            err = 1
        if err:
            b['refused'] += 1
            self.log('0xB0 chunk at 0x%X refused (errors %d)' % (addr, err))
            return cmd, struct.pack('<III', addr, size, err), True
        off = addr - b['start']
        b['image'][off:off + size] = data
        n = b['damage_byte']
        if n is not None and off <= n < off + size:
            b['image'][n] ^= 0xFF
        b['last'] = addr
        b['chunks'] += 1
        return cmd, struct.pack('<III', addr, size, 0), True

    def cmd_bootloader_crc(self, cmd, payload):
        """0xB1: crc u16 = CRC-16/MODBUS of the image held (first to last address written); the
        image is closed, so the next 0xB0 starts a new one."""
        b = self.boot
        b['crc'] = crc16_modbus(b['image'])
        b['open'] = False
        return cmd, struct.pack('<H', b['crc']), True

    def cmd_passthrough(self, cmd, payload):
        """0xD0: pass-through to an attached device (protocol.md §6.7). FF 03 ... goes to the
        water counter / navigation seal, other requests to D0_HANDLERS[type]; the default
        echoes the request bytes."""
        if len(payload) >= 5 and payload[:2] == b'\xff\x03':
            answer = d0_ff03(self, payload)
        else:
            answer = D0_HANDLERS.get(self.type, d0_echo)(self, payload)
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
            'water_counter': self.water_counter, 'reply3': self.reply3, 'reply3_cursor': self.r3_cursor,
            'bootloader': {k: (v.hex() if k == 'image' else v) for k, v in self.boot.items()},
            'boot_time': int(self.boot_time), 'reboots': self.reboots,
            'factory_resets': self.factory_resets, 'last_d0': self.last_d0,
            'requests': self.requests, 'last_request': self.last_request,
        }


def bit(v):
    return 1 if v else 0


# --------------------------------------------------------------------------------------------
# Reply 3 by device type (ReceivedPacket case 3). The builders read dev.reply3 (the file's
# "reply3" plus what the program wrote since) and, for the HDC types, dev.sensor_parameters.
# A key missing from "reply3" is 0 / "" (times: "now").
# --------------------------------------------------------------------------------------------

def unix_of(dev, v):
    """A time in the file: "now" (the device clock), a negative number (that many seconds
    before now) or a Unix time."""
    now = int(dev.utc_now())
    if v is None or v == 'now':
        return now
    return now + int(v) if int(v) < 0 else int(v)


def ver3(s):
    """"x.y.z" as 3 bytes (the 262 items carry versions so)."""
    parts = [int(x) & 0xFF for x in str(s or '0.0.0').split('.')[:3]]
    return bytes(parts + [0] * (3 - len(parts)))


def put(p, off, fmt, v):
    """Payload field by struct format; 's8' is an 8-byte text slot."""
    if fmt[0] == 's':
        p.text(off, int(fmt[1:]), v)
    else:
        p.put(off, fmt, float(v) if fmt in 'fd' else int(v))


def reply3_lorawan(dev):                                                        # 210
    r, p = dev.reply3, Payload(200)
    for off, size, key in ((0, 16, 'deveui'), (16, 16, 'appeui'), (32, 32, 'appkey'),
                           (64, 8, 'devadr'), (72, 128, 'message')):
        p.text(off, size, r.get(key, ''))
    return p.bytes()


def reply3_elmerex(dev):                                                        # 214 Winner
    """p0 noAnswer, p1 state u16, p2+i wsr.state[i], p13+i rssi[i], p23+7i 7-byte records
    (number, -, version, address 3 bytes LE). The program reads wsr.state[0] at p2, the high
    byte of state: state is written last, so that byte is state's."""
    r, p = dev.reply3, Payload(93)
    p.u8(0, r.get('no_answer', 0))
    for i, w in enumerate(r.get('wsr', [])[:10]):
        p.u8(2 + i, w.get('state', 0))
        p.i8(13 + i, w.get('rssi', 0))
        p.u8(23 + 7 * i, w.get('number', 0))
        p.u8(25 + 7 * i, w.get('version', 0))
        p.b[26 + 7 * i:29 + 7 * i] = struct.pack('<I', int(w.get('address', 0)) & 0xFFFFFF)[:3]
    p.u16(1, r.get('state', 0))
    return p.bytes()


def reply3_elmerex_standard(dev):                                               # 222, 243
    r, p = dev.reply3, Payload(69)
    p.u8(0, r.get('system_flags', 0))
    p.u16(1, r.get('flags_reason_send', 0))
    p.u16(3, r.get('situation_flags', 0))       # bits 8..11: valve 1 open, 2 closed
    for i, w in enumerate(r.get('wsr', [])[:32]):
        p.u8(5 + i, w.get('state', 0))
        p.i8(37 + i, w.get('rssi', 0))
    return p.bytes()


# Base-station item, protocol -> offsets in the 128-byte item of: limits (4 x i8), periods
# (board, hdc, log u16), ignored/BOR/locked, board sw+hw (3+3 bytes), lastUtc u32.
BS_LAYOUT = {2: (79, 83, 89, 40, None), 3: (40, 44, 50, 92, None), 4: (40, 83, 89, 92, 98),
             5: (40, 83, 89, 92, 98), 6: (44, 85, 91, 94, 100)}


def bs_item(dev, p, q, it):
    g = it.get
    proto = int(g('protocol', 3))
    p.u8(q, g('queue', 0))
    p.u8(q + 1, proto)
    p.u64(q + 4, g('board_id', 0))
    p.u64(q + 12, g('serial_number', 0))
    p.u8(q + 20, g('channel', 0))
    p.u8(q + 21, g('cmd', 0))
    p.u32(q + 23, unix_of(dev, g('utc')))
    p.u16(q + 27, g('board_status', 2))          # b1 = connected
    p.u16(q + 29, g('board_interval', 0))
    p.i8(q + 31, g('rssi', 0))
    p.i8(q + 32, g('snr', 0))
    p.u8(q + 33, g('percent', 0))
    t = 38 if proto == 6 else 36
    p.put(q + 34, 'I' if proto == 6 else 'H', int(g('status', 0)))
    p.i16(q + t, round(float(g('temperature', 0)) * 100))
    p.i16(q + t + 2, round(float(g('humidity', 0)) * 100))
    if proto == 6:
        p.i16(q + 42, round(float(g('pressure', 0)) / 0.0750064))
        p.i8(q + 48, round(float(g('p_max', 0)) / 7.50064))
        p.i8(q + 49, round(float(g('p_min', 0)) / 7.50064))
    lim, per, flg, brd, last = BS_LAYOUT.get(proto, (79, 83, 89, None, None))
    for k, key in enumerate(('t_max', 't_min', 'h_max', 'h_min')):
        p.i8(q + lim + k, g(key, 0))
    for k, key in enumerate(('board_period', 'hdc_period', 'log_period')):
        p.u16(q + per + 2 * k, g(key, 0))
    for k, key in enumerate(('ignored', 'bor', 'locked')):
        p.u8(q + flg + k, g(key, 0))
    if brd:
        p.b[q + brd:q + brd + 6] = ver3(g('board_sw')) + ver3(g('board_hw'))
    if last and g('last_utc') is not None:
        p.u32(q + last, unix_of(dev, g('last_utc')))
    p.b[q + 65:q + 71] = ver3(g('sw')) + ver3(g('hw'))
    p.u64(q + 71, g('factory_number', 0))


def reply3_base_station(dev):                                                   # 262
    """One page of `page_size` items from a cursor that runs round the list (the last page of
    a round is shorter). Header: rfPwr, rfStatus, currentItems (this page), totalItems."""
    r = dev.reply3
    items = r.get('items', [])
    start = dev.r3_cursor % len(items) if items else 0
    page = items[start:start + max(1, int(r.get('page_size', 4)))]
    dev.r3_cursor = (start + len(page)) % max(1, len(items))
    p = Payload(7 + 128 * len(page))
    p.u8(0, r.get('rf_pwr', 0))
    p.u16(1, r.get('rf_status', 0))
    p.u16(3, len(page))
    p.u16(5, len(items))
    for i, it in enumerate(page):
        bs_item(dev, p, 7 + 128 * i, it)
    return p.bytes()


def reply3_seal_board(dev):                                                     # 250
    items = dev.reply3.get('items', [])
    p = Payload(2 + 32 * len(items))
    p.u16(0, len(items))
    for i, it in enumerate(items):
        q, g = 2 + 32 * i, it.get
        p.u64(q, g('id', 0))
        p.i8(q + 8, g('rssi_base', 0))
        p.u8(q + 9, g('cmd_queue', 0))
        p.u32(q + 10, unix_of(dev, g('utc')))
        p.u16(q + 14, g('time_span', 0))
        p.u32(q + 16, g('status', 0))
        for k, key in enumerate(('errors', 'full_scale', 'cap')):
            p.u8(q + 20 + k, g(key, 0))
        p.i8(q + 23, g('rssi', 0))
        p.i8(q + 24, g('temperature', 0))
        p.u8(q + 25, g('rope_scale', 0))
        p.u16(q + 26, g('revision', 0))
    return p.bytes()


def reply3_seal(dev):                                                           # 251
    """status bits: 4 activated, 5 radio on, 6 paired, 7..10 lock (1 open, 2 closed, 4 opening,
    8 closing), 11 rope, 12 cover open, 13..15 shock X/Y/Z, 16 NFC, 17 low battery."""
    r, p = dev.reply3, Payload(21)
    p.u32(0, r.get('status', 0))
    p.u8(4, r.get('errors', 0))
    p.u8(5, r.get('full_scale', 0))
    p.u64(6, r.get('base_serial', 0))
    p.i16(14, r.get('rssi', 0))
    p.u8(16, r.get('rope_scale', 0))
    p.u16(17, r.get('rope_value', 0))
    p.u16(19, r.get('rope_limit', 0))
    return p.bytes()


# HDC sensor parameters: a sensor's own key, else what 0x90 wrote (sensor_parameters).
SENSOR_PARAMS = (('hdc_period', 'period_read_sensor'), ('log_period', 'period_log_sensor'),
                 ('t_max', 'temperature_max'), ('t_min', 'temperature_min'),
                 ('h_max', 'humidity_max'), ('h_min', 'humidity_min'),
                 ('ignored', 'ignored_limits_sensor'), ('bor', 'level_bor'), ('locked', 'locked_sensor'))

# HDC sensor: key, format, offset in the 64-byte sensor of 235/253 with sw < 13, offset in the
# 72-byte sensor of 235/253 (sw >= 13) and 254/261/263/264/265, offset in the single-sensor
# reply of 242/252/256/266 (None: not in that layout).
HDC_SENSOR = [
    ('serial', 'Q', 0, 0, 0), ('factory_number', 'Q', None, 8, None), ('temperature', 'f', 8, 16, 10),
    ('humidity', 'f', 12, 20, 14), ('voltage', 'f', 16, 24, None), ('unix_time', 'i', 20, 28, None),
    ('status', 'H', None, 32, 8), ('state', 'H', 26, 34, None), ('hdc_period', 'H', 28, 36, 22),
    ('log_period', 'H', 30, 38, 24), ('alarm', 'B', None, 40, None), ('type', 'B', 32, 41, 27),
    ('bor', 'B', 33, 42, 26), ('locked', 'B', 34, 43, 28), ('connected', 'B', 35, 44, None),
    ('get_version', 'B', 36, 45, None), ('ignored', 'B', 38, 47, 29), ('percent', 'B', 39, 48, None),
    ('t_max', 'b', 40, 49, 18), ('t_min', 'b', 41, 50, 19), ('h_max', 'b', 42, 51, 20),
    ('h_min', 'b', 43, 52, 21), ('hw', 's8', 44, 53, None), ('sw', 's8', 52, 61, None),
    ('alarm_start', 'B', None, 69, None),
]


def sensor_values(dev, s, serial=0):
    v = {'serial': serial, 'connected': 1, 'hw': '', 'sw': ''}
    v.update(s)
    v['unix_time'] = unix_of(dev, s.get('unix_time'))
    for key, src in SENSOR_PARAMS:
        v[key] = s.get(key, dev.sensor_parameters[src])
    return v


def reply3_hdc(dev):
    """235/253: sw < 13: 4 x 64-byte sensors + 7-byte trailer; else m x 72 + 23. 254/261/263/
    264/265: m x 72 + 37 (m <= 5). 242/252/256/266: the device itself as one sensor, 37 bytes."""
    r, sp = dev.reply3, dev.sensor_parameters
    sensors = r.get('sensors', [])
    if dev.type in (242, 252, 256, 266):
        p = Payload(37)
        v = sensor_values(dev, sensors[0] if sensors else {}, dev.serial)
        for key, fmt, _, _, off in HDC_SENSOR:
            if off is not None:
                put(p, off, fmt, v.get(key, 0))
        p.u8(35, sp['beep'])
        p.u8(36, sp['wireless_archive'])
        return p.bytes()
    gateway = dev.type in (235, 253)
    old = gateway and int(dev.sw_version.split('.')[0] or 0) < 13
    size, m = (64, 4) if old else (72, min(len(sensors), 5))
    t = size * m
    p = Payload(t + (7 if old else 23 if gateway else 37))
    for i, s in enumerate(sensors[:m]):
        v = sensor_values(dev, s)
        for key, fmt, o_old, o_new, _ in HDC_SENSOR:
            off = o_old if old else o_new
            if off is not None:
                put(p, size * i + off, fmt, v.get(key, 0))
    p.u16(t, r.get('alarm', 0))
    p.u8(t + 2, r.get('total', sum(1 << i for i, s in enumerate(sensors[:m]) if s.get('connected', 1))))  # channel mask
    for k, key in enumerate(('number', 'attempt', 'received', 'stage')):
        p.u8(t + 3 + k, r.get(key, 0))
    if old:
        return p.bytes()
    p.u8(t + 7, r.get('call_by_alarm', 0))
    p.u8(t + 8, r.get('call_by_change_parameter', 0))
    p.u16(t + 9, sp['period_read_sensor'])       # 235/253: hdc.period; others: periodReadSensor
    for k in range(3):
        p.u16(t + 11 + 2 * k, sp['alarm_periods'][k])
    for k in range(2):
        p.u8(t + 17 + k, sp['temperature_deviations'][k])
        p.u8(t + 19 + k, sp['humidity_deviations'][k])
    p.u16(t + 21, sp['alarm_delay'])
    if not gateway:
        p.u16(t + 23, sp['period_log_sensor'])
        p.u16(t + 25, r.get('pending_time', 0))
        p.u8(t + 27, r.get('num_cold_chain', 0))
        for k, key in enumerate(('temperature_max', 'temperature_min', 'humidity_max', 'humidity_min',
                                 'ignored_limits_sensor', 'level_bor', 'locked_sensor', 'beep',
                                 'wireless_archive')):
            put(p, t + 28 + k, 'b' if k < 4 else 'B', sp[key])
    return p.bytes()


def reply3_minimal(dev):
    return b''


REPLY3_BUILDERS = {210: reply3_lorawan, 214: reply3_elmerex, 222: reply3_elmerex_standard,
                   243: reply3_elmerex_standard, 250: reply3_seal_board, 251: reply3_seal,
                   262: reply3_base_station}
REPLY3_BUILDERS.update({t: reply3_hdc for t in (235, 253, 242, 252, 256, 266, 254, 261, 263, 264, 265)})


# --------------------------------------------------------------------------------------------
# 0xD0 pass-through (protocol.md §6.7): function(device, request) -> answer bytes.
# --------------------------------------------------------------------------------------------

def d0_echo(dev, request):
    return bytes(request)


def d0_elmerex(dev, req):
    """214, FF C0 op: 20 open (refused while opening is forbidden), 2C close, 5E allow / 5D
    forbid opening (state bit 15), 11 drive state, 12 WSR states, 13 WSR RSSI. Answer FF C0 op +
    the valve state (state & 3), the forbid bit, or the 10 WSR bytes."""
    if len(req) < 3 or req[:2] != b'\xff\xc0' or req[2] not in (0x11, 0x12, 0x13, 0x20, 0x2C, 0x5D, 0x5E):
        return bytes(req)
    r, op = dev.reply3, req[2]
    st = int(r.get('state', 0))
    if op == 0x20 and not st >> 15 & 1:
        st = st & ~3 | 1
    elif op == 0x2C:
        st = st & ~3 | 2
    elif op in (0x5D, 0x5E):
        st = st | 0x8000 if op == 0x5D else st & ~0x8000
    r['state'] = st
    wsr = (r.get('wsr', []) + [{}] * 10)[:10]
    if op in (0x12, 0x13):
        data = bytes(int(w.get('state' if op == 0x12 else 'rssi', 0)) & 0xFF for w in wsr)
    else:
        data = bytes([st >> 15 & 1 if op in (0x5D, 0x5E) else st & 3])
    return bytes(req[:3]) + data


def d0_elmerex_standard(dev, req):
    """222/243, FF op op 00: 10 general data (systemFlags, flagsReasonSend, situationFlags),
    11 the 32 WSR states, 14 the 32 RSSI, 21 open / 22 close (situationFlags bits 8..11 := 1 / 2,
    answer the nibble), A1 factory reset (reply3 := the file's, answer 0)."""
    if len(req) < 3 or req[0] != 0xFF or req[1] != req[2] or req[1] not in (0x10, 0x11, 0x14, 0x21, 0x22, 0xA1):
        return bytes(req)
    op = req[1]
    if op == 0xA1:
        dev.reply3 = copy.deepcopy(dev.initial_reply3)
    r = dev.reply3
    if op in (0x21, 0x22):
        r['situation_flags'] = int(r.get('situation_flags', 0)) & ~0xF00 | (op - 0x20) << 8
    wsr = (r.get('wsr', []) + [{}] * 32)[:32]
    if op == 0x10:
        data = struct.pack('<BHH', r.get('system_flags', 0), r.get('flags_reason_send', 0), r.get('situation_flags', 0))
    elif op in (0x11, 0x14):
        data = bytes(int(w.get('state' if op == 0x11 else 'rssi', 0)) & 0xFF for w in wsr)
    else:
        data = bytes([int(r.get('situation_flags', 0)) >> 8 & 0xF if op != 0xA1 else 0])
    return bytes(req[:3]) + data


def d0_base_station(dev, req):
    """262, 40 bytes [op][sn u64][...]: sn 0 = every item, else the items with board_id sn.
    0x00 clears their queue (queue, cmd := 0); 0x98, 0x92, 0x83 queue the op (queue + 1,
    cmd := op); 0x98 with more than sn (the "factory params" form: interval u16, tMax, tMin,
    hMax, hMin i8, archive u16, period u16, alarmDelay u16, locked, BOR, beep) also sets those
    fields. Answer: op, sn, the number of items it applied to (u16)."""
    if len(req) < 9 or req[0] not in (0x00, 0x83, 0x92, 0x98):
        return bytes(req)
    op, sn = req[0], struct.unpack_from('<Q', req, 1)[0]
    hit = [it for it in dev.reply3.get('items', []) if sn == 0 or int(it.get('board_id', 0)) == sn]
    for it in hit:
        it['queue'], it['cmd'] = (0, 0) if op == 0 else (int(it.get('queue', 0)) + 1, op)
        if op == 0x98 and len(req) >= 24 and any(req[9:]):
            f = struct.unpack_from('<HbbbbHHHBBB', req, 9)
            (it['board_interval'], it['t_max'], it['t_min'], it['h_max'], it['h_min'], it['log_period'],
             it['hdc_period'], it['alarm_delay'], it['locked'], it['bor'], it['beep']) = f
    return struct.pack('<BQH', op, sn, len(hit))


def d0_ff03(dev, req):
    """FF 03 sub lenLo lenHi data (WaterCounterSendCommand): the water counter (0x01..0x12, when
    the file has "water_counter") and the navigation seal (0x20..0x24, types 250/251). Answer:
    FF 03 sub len + the value now in effect. Anything else is echoed."""
    sub, n = req[2], struct.unpack_from('<H', req, 3)[0]
    data = bytes(req[5:5 + n])
    if 0x20 <= sub <= 0x24 and dev.type in (250, 251) and data:
        v = struct.unpack_from('<h', data)[0] if len(data) >= 2 else data[0]
        out = struct.pack('<h', seal_command(dev, sub, v))
    elif dev.water_counter is not None and sub in WC_COMMANDS:
        out = WC_COMMANDS[sub](dev.water_counter, data)
        if out is None:
            dev.log('water counter 0x%02X: %d data bytes, too few: ignored' % (sub, len(data)))
            out = b''
    else:
        return bytes(req)
    return bytes(req[:3]) + struct.pack('<H', len(out)) + out


def seal_command(dev, sub, v):
    """0x20 mode (status bit 4), 0x21 pairing (bit 6; 251: base_serial := pair_serial or 0),
    0x22 lock 1 open / 2 close (bits 7..10 := 1 / 2), 0x23 fullScale 0..3, 0x24 ropeScale 0..2.
    250: applied to every seal in the main board's list. Returns the value now in effect."""
    r = dev.reply3
    targets = r.get('items', []) if dev.type == 250 else [r]
    for t in targets:
        st = int(t.get('status', 0))
        if sub == 0x20:
            st = st & ~0x10 | (0x10 if v else 0)
        elif sub == 0x21:
            st = st & ~0x40 | (0x40 if v else 0)
            if dev.type == 251:
                r.setdefault('pair_serial', r.get('base_serial', 0))
                r['base_serial'] = r['pair_serial'] if v else 0
        elif sub == 0x22 and v in (1, 2):
            st = st & ~0x780 | v << 7
        elif sub == 0x23:
            t['full_scale'] = v & 3
        elif sub == 0x24:
            t['rope_scale'] = clamp(v, 0, 2)
        t['status'] = st
    if not targets:
        return v
    t = targets[0]
    return {0x20: t['status'] >> 4 & 1, 0x21: t['status'] >> 6 & 1, 0x22: t['status'] >> 7 & 0xF,
            0x23: t.get('full_scale', 0), 0x24: t.get('rope_scale', 0)}[sub]


def wc_serial(w, d):
    if len(d) < 8:
        return None
    w['serial'] = struct.unpack_from('<Q', d)[0]
    return struct.pack('<Q', w['serial'])


def wc_volume(w, d):                      # the dialog sends [v, 0, 0], "reset readings" one 0.0
    if len(d) < 8:
        return None
    w['consumption'] = struct.unpack_from('<d', d)[0]
    return struct.pack('<d', w['consumption'])


def wc_coefficients(w, d):
    if len(d) < 24:
        return None
    w['coefficient'] = list(struct.unpack_from('<3d', d))
    return struct.pack('<3d', *w['coefficient'])


def wc_time(w, d):                        # the counter's clock; no reply-0 field shows it
    if len(d) < 4:
        return None
    w['time'] = struct.unpack_from('<I', d)[0]
    return struct.pack('<I', w['time'])


WC_ALARMS = (('alarm_open_case_time', 0), ('alarm_magnet_time', 2), ('alarm_reverse_time', 3))


def wc_reset_alarms(w, d):
    """flags u8 + 3 x i32: for flag bit i the alarm time i := the value and its state bit
    (open case 0, magnet 2, reverse 3) clears. Answer: state u16."""
    if len(d) < 13:
        return None
    vals = struct.unpack_from('<3i', d, 1)
    for i, (key, st_bit) in enumerate(WC_ALARMS):
        if d[0] >> i & 1:
            w[key] = vals[i]
            w['state'] = int(w['state']) & ~(1 << st_bit)
    return struct.pack('<H', w['state'])


WC_PARAMS = ('notify_leakage', 'leakage_time', 'velocity_min', 'notify_pipe_break', 'pipe_break_time',
             'velocity_max', 'flags')


def wc_parameters(w, d):
    if len(d) < 9:
        return None
    w.update(zip(WC_PARAMS, struct.unpack_from('<BBHBBHB', d)))
    return struct.pack('<BBHBBHB', *(w[k] for k in WC_PARAMS))


def wc_clear(w, d):
    """Clear memory: volume, velocity and alarm times 0, the alarm bits of state clear (the
    modes, bits 4 and 5, stay). Answer: state u16."""
    w['consumption'] = w['velocity'] = 0.0
    for key, _ in WC_ALARMS:
        w[key] = 0
    w['state'] = int(w['state']) & 0x30
    return struct.pack('<H', w['state'])


def wc_metrology(w, d):                   # state bit 4 ("Импульсный режим")
    w['state'] = int(w['state']) | 0x10
    return struct.pack('<H', w['state'])


def wc_technological(w, d):               # key u8: state bit 5 ("Технологический режим")
    if len(d) < 1:
        return None
    w['state'] = int(w['state']) & ~0x20 | (0x20 if d[0] else 0)
    return struct.pack('<H', w['state'])


WC_COMMANDS = {0x01: wc_serial, 0x02: wc_volume, 0x03: wc_coefficients, 0x04: wc_time,
               0x05: wc_reset_alarms, 0x06: wc_parameters, 0x10: wc_clear, 0x11: wc_metrology,
               0x12: wc_technological}

D0_HANDLERS = {214: d0_elmerex, 222: d0_elmerex_standard, 243: d0_elmerex_standard, 262: d0_base_station}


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
# The link: socat pty pair
# --------------------------------------------------------------------------------------------

class Link:
    def __init__(self, args, log):
        self.log = log
        self.socat = None
        self.fd = None
        dev = args.dev_link or ('/tmp/dev-%s.dev' % os.path.basename(args.link))
        self.start_socat(args.link, dev)
        self.dev = dev
        self.fd = os.open(dev, os.O_RDWR | os.O_NOCTTY | os.O_NONBLOCK)
        try:
            tty.setraw(self.fd)
        except Exception as e:      # socat already set raw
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
    ap.add_argument('--state', default=None, help='write the state as JSON to FILE on each change')
    ap.add_argument('--quiet-polls', action='store_true', help='do not log polls 0..5')
    ap.add_argument('--damage-byte', type=int, default=None, metavar='N',
                    help='store byte N of a firmware image inverted (the 0xB1 CRC then differs)')
    args = ap.parse_args()

    def log(msg):
        t = time.time()
        sys.stderr.write('%s.%03d device: %s\n' % (time.strftime('%H:%M:%S', time.localtime(t)),
                                                   int(t * 1000) % 1000, msg))
        sys.stderr.flush()

    with open(args.config, encoding='utf-8') as f:
        cfg = json.load(f)
    dev = Device(cfg, log)
    if args.damage_byte is not None:
        dev.boot['damage_byte'] = args.damage_byte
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

    stopping = [False]

    def on_signal(signum, frame):
        stopping[0] = True

    signal.signal(signal.SIGTERM, on_signal)     # before socat starts: an early SIGTERM still
    signal.signal(signal.SIGINT, on_signal)      # ends in link.stop(), no orphaned socat
    link = Link(args, log)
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
