#!/usr/bin/env python3
"""STAND-IN CHECK (test helper, not part of the program): plays the program's side against
stubs/device/device.py and checks the stand-in's replies with the program's own rules.

* Requests are built as src/Form1.2.cs TransmitPacket builds them (FF, connectID u64, cmd u16,
  len u16, payload, CRC over bytes 0..N+12, the 0xA0 layout slot by slot).
* Replies are cut out with src/Form1.3.cs ReceivedPacket's algorithm (IndexOf 0xFF from
  rxPosition+start++, the check index+length+4 <= _bytes, GetCRC16(rx, index, index+length+4)
  against the u16 at index+length+5) and decoded with its absolute offsets (index + X) and its
  length guards, copied from the C# code, not from protocol.md.
* The decoded values are compared with the stand-in's state file (--state of device.py), and the
  poll chain is run with ReceivedPacket's txCmd transitions.

Usage (device.py must be running with --state):
    python3 stubs/device/check_replies.py --port /dev/ttyUSB90 --state /tmp/dev-state.json \
        [--writes --config stubs/device/device-235.json]
Exit status 0 when every check passed. The write checks change the stand-in's state (serial,
settings, clock, counters...) and put most of it back at the end (factory reset, serial, time).
"""

import argparse
import json
import os
import select
import struct
import sys
import time
import tty

sys.dont_write_bytecode = True
sys.path.insert(0, os.path.dirname(os.path.abspath(__file__)))
from device import crc16_modbus  # noqa: E402  (the same CRC-16/MODBUS as Form1.GetCRC16)

FAILS = []
PASSES = [0]


def check(cond, what):
    if cond:
        PASSES[0] += 1
    else:
        FAILS.append(what)
        print('FAIL:', what)


def get_crc16(array, beg, end):
    """Form1.GetCRC16: both bounds inclusive."""
    return crc16_modbus(array[beg:end + 1])


def transmit_packet(cmd, payload=b'', connect_id=0):
    """TransmitPacket: txData[0]=0xFF, connectID at 1, cmd at 9, DataLength at 11, payload at 13,
    CRC = GetCRC16(txData, 0, DataLength + 12) at DataLength + 13; DataLength + 15 bytes written."""
    tx = bytearray(256)
    tx[0] = 0xFF
    tx[1:9] = struct.pack('<Q', connect_id)
    tx[9:11] = struct.pack('<H', cmd)
    n = len(payload)
    tx[13:13 + n] = payload
    tx[11:13] = struct.pack('<H', n)
    tx[n + 13:n + 15] = struct.pack('<H', get_crc16(tx, 0, n + 12))
    return bytes(tx[:n + 15])


def ascii_slot(s):
    return s.encode('ascii')


def payload_a0(p):
    """TransmitPacket case 0xA0, field by field (strings copied at DataLength+13, slot added)."""
    b = bytearray(256)
    n = 0

    def put(raw, slot=None):
        nonlocal n
        b[n:n + len(raw)] = raw
        n += slot if slot is not None else len(raw)
    put(struct.pack('<Q', p['serial']))
    put(struct.pack('<H', p['period']))
    put(struct.pack('<b', p['time_zone']))
    put(ascii_slot(p['apn']), 64)
    put(bytes([p['psm_tau'], p['psm_active_time'], p['psm'], p['network_mode']]))
    put(struct.pack('<HHHHH', p['leakage_level'], p['battery_level'], p['max_active_time'],
                    p['max_reg_time'], p['period_read_sensor']))
    n += 26
    put(ascii_slot(p['hostname']), 64)
    put(ascii_slot(p['pri_dns']), 16)
    put(ascii_slot(p['sec_dns']), 16)
    put(struct.pack('<I', p['utc']))
    put(struct.pack('<hhh', *p['motion_sensor_calibration']))
    put(bytes([p['listen_mode']]))
    return bytes(b[:n])


class Host:
    """The program's receive side: rxBuffer[4096], _bytes, rxPosition, cleared before each send."""

    def __init__(self, port):
        self.fd = os.open(port, os.O_RDWR | os.O_NOCTTY | os.O_NONBLOCK)
        tty.setraw(self.fd)
        self.rx = bytearray(4096)
        self._bytes = 0
        self.rx_position = 0
        time.sleep(0.1)
        self.drain()

    def drain(self):
        while select.select([self.fd], [], [], 0.05)[0]:
            try:
                os.read(self.fd, 4096)
            except BlockingIOError:
                break

    def send(self, frame):
        self.rx = bytearray(4096)
        self._bytes = 0
        self.rx_position = 0
        os.write(self.fd, frame)

    def received_packet(self):
        """ReceivedPacket's search; returns (rxCmd, length, index) of the first good frame."""
        start = 0
        while True:
            try:
                index = self.rx.index(0xFF, self.rx_position + start)
            except ValueError:
                return None
            start += 1
            rx_cmd = struct.unpack_from('<H', self.rx, index + 1)[0]
            length = struct.unpack_from('<H', self.rx, index + 3)[0]
            if index + length + 4 <= self._bytes:
                rx_crc = get_crc16(self.rx, index, index + length + 4)
                if struct.unpack_from('<H', self.rx, index + length + 5)[0] == rx_crc:
                    self.rx_position = self._bytes
                    return rx_cmd, length, index

    def request(self, cmd, payload=b'', timeout=2.0, frame=None):
        """One exchange; returns (rxCmd, length, index, rx) or None after timeout."""
        self.send(frame if frame is not None else transmit_packet(cmd, payload))
        deadline = time.time() + timeout
        while time.time() < deadline:
            if select.select([self.fd], [], [], 0.01)[0]:
                try:
                    data = os.read(self.fd, 4096 - self._bytes)
                except BlockingIOError:
                    data = b''
                self.rx[self._bytes:self._bytes + len(data)] = data
                self._bytes += len(data)
                got = self.received_packet()
                if got:
                    time.sleep(0.02)       # a second frame would show up here
                    extra = b''
                    while select.select([self.fd], [], [], 0.03)[0]:
                        extra += os.read(self.fd, 4096)
                    check(not extra, 'exactly one frame for cmd 0x%02X (extra %s)' % (cmd, extra.hex()))
                    return got + (self.rx,)
        return None


# Decoding tables copied from ReceivedPacket: (guard: length >= g, name, format, index offset).
R0 = [
    (8, 'serial_number', 'Q', 5), (24, 'sw_version', 's8', 13), (24, 'hw_version', 's8', 21),
    (25, 'b24', 'B', 29), (26, 'b25', 'B', 30), (27, 'band', 'B', 31), (28, 'rssi', 'b', 32),
    (29, 'snr', 'b', 33), (33, 'unixtime', 'i', 34), (37, 'voltage', 'f', 38),
    (41, 'temperature', 'f', 42), (42, 'level_battery', 'B', 46), (46, 'message_counter', 'I', 47),
    (48, 'period', 'H', 51), (52, 'sleeptime', 'I', 53), (54, 'activetime', 'H', 57),
    (58, 'regtime', 'H', 61), (60, 'metrology_counter', 'H', 63), (64, 'connect_unixtime', 'i', 65),
    (66, 'storage_counter', 'H', 69), (70, 'rng', 'i', 71), (74, 'upd', 'i', 75),
    (75, 'stage', 'B', 79), (76, 'b80', 'B', 80), (77, 'state', 'B', 81), (78, 'psm_tau', 'B', 82),
    (79, 'psm_active', 'B', 83), (81, 'leakage_abs', 'H', 84), (85, 'psm_counter', 'I', 86),
    (89, 'total_minutes', 'I', 90), (93, 'modem_seconds', 'I', 94), (95, 'leakage_level', 'H', 98),
    (97, 'battery_level', 'B', 100), (98, 'server_command', 'H', 101),
    (100, 'max_active_time', 'H', 103), (102, 'max_reg_time', 'H', 105),
    (104, 'period_read_sensor', 'H', 107), (108, 'zone0', 'I', 109), (112, 'zone1', 'I', 113),
    (116, 'zone2', 'I', 117), (120, 'errors', 'H', 121), (122, 'status', 'H', 123),
    (124, 'cal0', 'h', 125), (126, 'cal1', 'h', 127), (128, 'cal2', 'h', 129),
    (133, 'wc_state', 'H', 128), (133, 'wc_consumption', 'd', 130), (133, 'wc_velocity', 'd', 138),
    (133, 'wc_k0', 'd', 146), (133, 'wc_k1', 'd', 154), (133, 'wc_k2', 'd', 162),
    (133, 'wc_alarmOpenCaseTime', 'i', 170), (133, 'wc_alarmMagnitTime', 'i', 174),
    (133, 'wc_alarmReverseTime', 'i', 178), (133, 'wc_notifyLeakage', 'B', 182), (133, 'wc_leakageTime', 'B', 183),
    (133, 'wc_velocityMin', 'H', 184), (133, 'wc_notifyPipeBreak', 'B', 186), (133, 'wc_pipeBreakTime', 'B', 187),
    (133, 'wc_velocityMax', 'H', 188), (133, 'wc_flags', 'B', 190),
]
WC_R0 = {'state': 'wc_state', 'consumption': 'wc_consumption', 'velocity': 'wc_velocity',
         'alarm_open_case_time': 'wc_alarmOpenCaseTime', 'alarm_magnet_time': 'wc_alarmMagnitTime',
         'alarm_reverse_time': 'wc_alarmReverseTime', 'notify_leakage': 'wc_notifyLeakage',
         'leakage_time': 'wc_leakageTime', 'velocity_min': 'wc_velocityMin', 'notify_pipe_break': 'wc_notifyPipeBreak',
         'pipe_break_time': 'wc_pipeBreakTime', 'velocity_max': 'wc_velocityMax', 'flags': 'wc_flags'}
R1 = [
    (16, 'model', 's16', 5), (32, 'revision', 's16', 21), (64, 'iccid', 's32', 37),
    (72, 'imei', 'Q', 69), (80, 'imsi', 'Q', 77), (96, 'local_ip', 's16', 85),
    (112, 'primary_dns', 's16', 101), (128, 'secondary_dns', 's16', 117),
    (130, 'lastErrorCode', 'H', 133), (138, 'ecoModeTime', 'Q', 135), (139, 'runStatus', 'B', 143),
    (140, 'fixStatus', 'B', 144), (141, 'satGPS', 'B', 145), (142, 'satGNSS', 'B', 146),
    (143, 'satGLONASS', 'B', 147), (151, 'latitude', 'd', 148), (159, 'longitude', 'd', 156),
    (163, 'msl', 'i', 164), (167, 'unixTime', 'I', 168), (169, 'speed', 'H', 172),
    (170, 'gnssId', 'B', 174), (171, 'state', 'B', 175), (175, 'velocity', 'd', 176),
    (183, 'mg0', 'f', 184), (187, 'mg1', 'f', 188), (199, 'mg2', 'f', 192),
    (200, 'snrGPS', 'B', 196), (201, 'snrGLONASS', 'B', 197), (209, 'hdop', 'd', 198),
    (225, 'infoVersion', 's16', 206),
    (226, 'sat0', 'B', 222), (227, 'snr0', 'B', 223), (228, 'sat1', 'B', 224), (229, 'snr1', 'B', 225),
    (230, 'sat2', 'B', 226), (231, 'snr2', 'B', 227), (232, 'sat3', 'B', 228), (233, 'snr3', 'B', 229),
]
# Reply 2: only apn has its NULs removed ('s'); the others keep them ('raw').
R2 = [
    (64, 'apn', 's64', 5), (128, 'address_name', 'raw64', 69), (192, 'state', 'raw64', 133),
    (194, 'connectCounter', 'H', 197), (198, 'upload', 'f', 199), (202, 'download', 'f', 203),
    (266, 'domain_name', 'raw64', 207), (298, 'ip1', 'raw32', 271), (330, 'ip2', 'raw32', 303),
    (331, 'dnsError', 'B', 335), (371, 'transmitTime', 'Q', 336), (371, 'receiveTime', 'Q', 344),
    (371, 'diffTime', 'q', 352), (371, 'transmit', 'H', 360), (371, 'receive', 'H', 362),
    (371, 'transmitedBytes', 'H', 364), (371, 'receivedBytes', 'H', 366), (371, 'code', 'B', 368),
    (499, 'tx', 'raw128', 376), (627, 'rx', 'raw128', 504), (635, 'srvReceivedBytes', 'Q', 632),
    (643, 'srvTransmitedBytes', 'Q', 640),
]


def decode(table, rx, index, length):
    out = {}
    for guard, name, fmt, off in table:
        if length < guard:
            continue
        at = index + off
        if fmt.startswith('s'):
            out[name] = bytes(rx[at:at + int(fmt[1:])]).replace(b'\x00', b'').decode('ascii')
        elif fmt.startswith('raw'):
            out[name] = bytes(rx[at:at + int(fmt[3:])]).decode('ascii')
        else:
            out[name] = struct.unpack_from('<' + fmt, rx, at)[0]
    return out


def nul_pad(s, n):
    raw = s.encode('ascii')[:n]
    return (raw + bytes(n - len(raw))).decode('ascii')


def close(a, b, eps=1e-3):
    return abs(float(a) - float(b)) <= eps * max(1.0, abs(float(b)))


POLL3_TYPES = {210, 214, 222, 235, 242, 243, 250, 251, 252, 253, 254, 261, 262, 263, 264, 265, 266}


def check_reply0(r, st):
    s, d, c, m, n = st['settings'], st['device'], st['counters'], st['modem'], st['net']
    check(r['serial_number'] == st['serial'], 'r0 serial %s == %s' % (r['serial_number'], st['serial']))
    check(r['serial_number'] // 1000000000 == st['type'], 'r0 type')
    check(r['sw_version'] == st['sw_version'] and r['hw_version'] == st['hw_version'], 'r0 versions')
    b24 = r['b24']
    check((b24 >> 1) & 1 == (1 if m['powered'] else 0), 'r0 modem.state bit')
    check((b24 >> 2) & 1 == (1 if m['sim_error'] else 0), 'r0 sim bit')
    check((b24 >> 3) & 3 == n['state'], 'r0 net.state bits')
    check((b24 >> 5) & 3 == m['psm_mode'], 'r0 psm_mode bits')
    check((r['b25'] >> 3) & 1 == d['sd_card'] and (r['b25'] >> 4) & 1 == d['eeprom'], 'r0 sd/eeprom bits')
    check(r['band'] == n['band'] and r['rssi'] == n['rssi'] and r['snr'] == n['snr'], 'r0 band/rssi/snr')
    check(abs(r['unixtime'] - st['clock_local']) <= 2, 'r0 unixtime %d ~ %d' % (r['unixtime'], st['clock_local']))
    check(close(r['voltage'], d['voltage']) and close(r['temperature'], d['temperature']), 'r0 voltage/temp')
    check(r['level_battery'] == d['level_battery'], 'r0 level_battery')
    for k in ('message_counter', 'sleeptime', 'activetime', 'regtime', 'metrology_counter',
              'connect_unixtime', 'storage_counter', 'psm_counter', 'total_minutes', 'modem_seconds'):
        check(r[k] == c[k], 'r0 %s %s == %s' % (k, r[k], c[k]))
    check([r['zone0'], r['zone1'], r['zone2']] == c['modem_seconds_by_zone'], 'r0 zones')
    check(r['period'] == s['period'], 'r0 period %s == %s' % (r['period'], s['period']))
    check(r['b80'] & 15 == s['psm'] and (r['b80'] >> 4) & 15 == s['network_mode'], 'r0 psm/mode nibbles')
    check(r['psm_tau'] == s['psm_tau'] and r['psm_active'] == s['psm_active_time'], 'r0 tau/active')
    check(r['leakage_abs'] == d['factory_date'], 'r0 leakage_abs (factory date)')
    check(r['leakage_level'] == s['leakage_level'], 'r0 leakage_level')
    check(r['battery_level'] == s['battery_level'], 'r0 battery_level')
    check(r['max_active_time'] == s['max_active_time'] and r['max_reg_time'] == s['max_reg_time'], 'r0 max times')
    check(r['period_read_sensor'] == s['period_read_sensor'], 'r0 period_read_sensor')
    if st['water_counter'] is None:       # the water-counter block overlaps p123..125
        check([r['cal0'], r['cal1'], r['cal2']] == s['motion_sensor_calibration'], 'r0 motion calibration')
    else:
        w = st['water_counter']
        for k, name in WC_R0.items():
            check(close(r[name], w[k], 1e-9), 'r0 water counter %s %s == %s' % (k, r[name], w[k]))
        check([r['wc_k0'], r['wc_k1'], r['wc_k2']] == w['coefficient'], 'r0 water counter coefficients')
    check(r['stage'] == d['stage'] and r['state'] == d['state'], 'r0 stage/state')
    check(r['errors'] == d['errors'] and r['status'] == d['status'], 'r0 errors/status')
    # The program's derived values (Modules.Device.time_zone / isValidTime).
    tz = device_time_zone(r['unixtime'])
    check(tz == s['time_zone'], 'r0 derived time zone %d == %d' % (tz, s['time_zone']))
    check(is_valid_time(r['unixtime']), 'r0 clock valid for the program')


def device_time_zone(unixtime):
    """Modules.Device.time_zone: round((unixtime - UTC now) / 1 h) within +-14 h, else the
    PC's base offset (Math.Round and Python's round both round halves to even)."""
    hours = (unixtime - time.time()) / 3600.0
    if hours > 14.0 or hours < -14.0:
        return int(-time.timezone // 3600)
    return int(round((unixtime - time.time()) / 3600.0))


def is_valid_time(unixtime):
    """Modules.Device.isValidTime: PC now - (unixtime - time_zone h) < 60 s."""
    return time.time() - (unixtime - device_time_zone(unixtime) * 3600) < 60.0


def check_reply1(r, st):
    m, s, g = st['modem'], st['settings'], st['gnss']
    check(r['model'] == m['model'] and r['revision'] == m['revision'], 'r1 model/revision')
    check(r['iccid'] == m['iccid'], 'r1 iccid')
    check(r['imei'] == m['imei'] and r['imsi'] == m['imsi'], 'r1 imei/imsi')
    check(r['local_ip'] == m['local_ip'], 'r1 ip')
    check(r['primary_dns'] == s['pri_dns'] and r['secondary_dns'] == s['sec_dns'], 'r1 dns %s %s' % (r['primary_dns'], r['secondary_dns']))
    check(r['lastErrorCode'] == m['last_error_code'], 'r1 lastErrorCode')
    check(close(r['latitude'], g['latitude'], 1e-9) and close(r['longitude'], g['longitude'], 1e-9), 'r1 lat/lon')
    check(r['fixStatus'] == g['fix_status'] and r['satGPS'] == g['sat_gps'], 'r1 fix/sat')
    check(close(r['hdop'], g['hdop'], 1e-9) and r['infoVersion'] == g['info_version'], 'r1 hdop/infoVersion')
    check([r['sat%d' % i] for i in range(4)] == g['sat'] and [r['snr%d' % i] for i in range(4)] == g['snr'], 'r1 sat/snr')
    if g['unix_time'] == 'now':
        check(abs(r['unixTime'] - st['clock_utc']) <= 2, 'r1 gnss unixTime now')


def check_reply2(r, st):
    s, v = st['settings'], st['server']
    check(r['apn'] == s['apn'], 'r2 apn %r == %r' % (r['apn'], s['apn']))
    check(r['address_name'] == nul_pad(s['hostname'], 64), 'r2 address_name')
    check(r['state'] == nul_pad(v['state'], 64), 'r2 server state')
    check(r['connectCounter'] == v['connect_counter'], 'r2 connectCounter')
    check(close(r['upload'], v['upload']) and close(r['download'], v['download']), 'r2 upload/download')
    check(r['domain_name'] == nul_pad(v['domain_name'], 64), 'r2 domain')
    check(r['ip1'] == nul_pad(v['ip1'], 32) and r['ip2'] == nul_pad(v['ip2'], 32), 'r2 ip1/ip2')
    check(r['transmit'] == v['log']['transmit'] and r['code'] == v['log']['code'], 'r2 log')
    check(r['tx'] == nul_pad(v['tx'], 128) and r['rx'] == nul_pad(v['rx'], 128), 'r2 tx/rx')
    check(r['srvReceivedBytes'] == v['received_bytes'] and r['srvTransmitedBytes'] == v['transmited_bytes'], 'r2 byte counters')


# --------------------------------------------------------------------------------------------
# Reply 3: ReceivedPacket case 3, offsets from index copied from the C# code, decoded under the
# names the stand-in's JSON uses, then compared with the state ("reply3", sensor_parameters).
# --------------------------------------------------------------------------------------------

def rd(rx, at, fmt):
    if fmt[0] == 's':                                       # Regex.Replace(..., "\\x00", "")
        return bytes(rx[at:at + int(fmt[1:])]).replace(b'\x00', b'').decode('ascii')
    if fmt[0] == 'r':                                       # raw (NULs kept)
        return bytes(rx[at:at + int(fmt[1:])]).decode('ascii')
    if fmt == 'v3':                                         # $"{b}.{b}.{b}"
        return '%d.%d.%d' % tuple(rx[at:at + 3])
    return struct.unpack_from('<' + fmt, rx, at)[0]


def fields(rx, at, table):
    return {name: rd(rx, at + off, fmt) for name, fmt, off in table}


HDC_OLD = [('serial', 'Q', 5), ('temperature', 'f', 13), ('humidity', 'f', 17), ('voltage', 'f', 21),
           ('unix_time', 'i', 25), ('state', 'H', 31), ('hdc_period', 'H', 33), ('log_period', 'H', 35),
           ('type', 'B', 37), ('bor', 'B', 38), ('locked', 'B', 39), ('connected', 'B', 40),
           ('get_version', 'B', 41), ('ignored', 'B', 43), ('percent', 'B', 44), ('t_max', 'b', 45),
           ('t_min', 'b', 46), ('h_max', 'b', 47), ('h_min', 'b', 48), ('hw', 's8', 49), ('sw', 's8', 57)]
HDC_NEW = [('serial', 'Q', 5), ('factory_number', 'Q', 13), ('temperature', 'f', 21), ('humidity', 'f', 25),
           ('voltage', 'f', 29), ('unix_time', 'i', 33), ('status', 'H', 37), ('state', 'H', 39),
           ('hdc_period', 'H', 41), ('log_period', 'H', 43), ('alarm', 'B', 45), ('type', 'B', 46),
           ('bor', 'B', 47), ('locked', 'B', 48), ('connected', 'B', 49), ('get_version', 'B', 50),
           ('ignored', 'B', 52), ('percent', 'B', 53), ('t_max', 'b', 54), ('t_min', 'b', 55),
           ('h_max', 'b', 56), ('h_min', 'b', 57), ('hw', 's8', 58), ('sw', 's8', 66), ('alarm_start', 'B', 74)]
HDC_SINGLE = [('serial', 'Q', 5), ('status', 'H', 13), ('temperature', 'f', 15), ('humidity', 'f', 19),
              ('t_max', 'b', 23), ('t_min', 'b', 24), ('h_max', 'b', 25), ('h_min', 'b', 26),
              ('hdc_period', 'H', 27), ('log_period', 'H', 29), ('bor', 'B', 31), ('type', 'B', 32),
              ('locked', 'B', 33), ('ignored', 'B', 34)]
# Trailer at index + 72m (names: sensor_parameters keys; [k] = list element k).
HDC_TRAILER = [('alarm', 'H', 5), ('total', 'B', 7), ('number', 'B', 8), ('attempt', 'B', 9),
               ('received', 'B', 10), ('stage', 'B', 11)]
HDC_TRAILER13 = [('call_by_alarm', 'B', 12), ('call_by_change_parameter', 'B', 13),
                 ('period_read_sensor', 'H', 14), ('alarm_periods[0]', 'H', 16), ('alarm_periods[1]', 'H', 18),
                 ('alarm_periods[2]', 'H', 20), ('temperature_deviations[0]', 'B', 22),
                 ('temperature_deviations[1]', 'B', 23), ('humidity_deviations[0]', 'B', 24),
                 ('humidity_deviations[1]', 'B', 25), ('alarm_delay', 'H', 26)]
HDC_TRAILER_FULL = [('period_log_sensor', 'H', 28), ('pending_time', 'H', 30), ('num_cold_chain', 'B', 32),
                    ('temperature_max', 'b', 33), ('temperature_min', 'b', 34), ('humidity_max', 'b', 35),
                    ('humidity_min', 'b', 36), ('ignored_limits_sensor', 'B', 37), ('level_bor', 'B', 38),
                    ('locked_sensor', 'B', 39), ('beep', 'B', 40), ('wireless_archive', 'B', 41)]
BS_COMMON = [('queue', 'B', 12), ('protocol', 'B', 13), ('board_id', 'Q', 16), ('serial_number', 'Q', 24),
             ('channel', 'B', 32), ('cmd', 'B', 33), ('utc', 'I', 35), ('board_status', 'H', 39),
             ('board_interval', 'H', 41), ('rssi', 'b', 43), ('snr', 'b', 44), ('percent', 'B', 45)]
BS_PROTO = {
    2: [('status', 'H', 46), ('temperature', 'h', 48), ('humidity', 'h', 50), ('board_sw', 'v3', 52),
        ('board_hw', 'v3', 55)],
    3: [('status', 'H', 46), ('temperature', 'h', 48), ('humidity', 'h', 50), ('t_max', 'b', 52),
        ('t_min', 'b', 53), ('h_max', 'b', 54), ('h_min', 'b', 55), ('board_period', 'H', 56),
        ('hdc_period', 'H', 58), ('log_period', 'H', 60), ('ignored', 'B', 62), ('bor', 'B', 63),
        ('locked', 'B', 64), ('board_sw', 'v3', 104), ('board_hw', 'v3', 107)],
    4: [('status', 'H', 46), ('temperature', 'h', 48), ('humidity', 'h', 50), ('t_max', 'b', 52),
        ('t_min', 'b', 53), ('h_max', 'b', 54), ('h_min', 'b', 55), ('board_period', 'H', 95),
        ('hdc_period', 'H', 97), ('log_period', 'H', 99), ('ignored', 'B', 101), ('bor', 'B', 102),
        ('locked', 'B', 103), ('board_sw', 'v3', 104), ('board_hw', 'v3', 107), ('last_utc', 'I', 110)],
    6: [('status', 'I', 46), ('temperature', 'h', 50), ('humidity', 'h', 52), ('pressure', 'h', 54),
        ('t_max', 'b', 56), ('t_min', 'b', 57), ('h_max', 'b', 58), ('h_min', 'b', 59), ('p_max', 'b', 60),
        ('p_min', 'b', 61), ('board_period', 'H', 97), ('hdc_period', 'H', 99), ('log_period', 'H', 101),
        ('ignored', 'B', 103), ('bor', 'B', 104), ('locked', 'B', 105), ('board_sw', 'v3', 106),
        ('board_hw', 'v3', 109), ('last_utc', 'I', 112)],
}
BS_PROTO[5] = BS_PROTO[4]
BS_TAIL = [('sw', 'v3', 77), ('hw', 'v3', 80), ('factory_number', 'Q', 83)]
BS_OLD = [('t_max', 'b', 91), ('t_min', 'b', 92), ('h_max', 'b', 93), ('h_min', 'b', 94), ('board_period', 'H', 95),
          ('hdc_period', 'H', 97), ('log_period', 'H', 99), ('ignored', 'B', 101), ('bor', 'B', 102),
          ('locked', 'B', 103)]
SEAL_ITEM = [('id', 'Q', 7), ('rssi_base', 'b', 15), ('cmd_queue', 'B', 16), ('utc', 'I', 17), ('time_span', 'H', 21),
             ('status', 'I', 23), ('errors', 'B', 27), ('full_scale', 'B', 28), ('cap', 'B', 29), ('rssi', 'b', 30),
             ('temperature', 'b', 31), ('rope_scale', 'B', 32), ('revision', 'H', 33)]
SEAL = [('status', 'I', 5), ('errors', 'B', 9), ('full_scale', 'B', 10), ('base_serial', 'Q', 11), ('rssi', 'h', 19),
        ('rope_scale', 'B', 21), ('rope_value', 'H', 22), ('rope_limit', 'H', 24)]
HDC_TYPES = {235, 253, 242, 252, 256, 266, 254, 261, 263, 264, 265}


def decode_reply3(typ, sw_major, rx, index, length):
    """ReceivedPacket case 3 for `typ` (length > 0). Returns a dict in the JSON's names."""
    if typ == 210:
        out = {}
        for guard, name, fmt, off in ((16, 'deveui', 's16', 5), (32, 'appeui', 's16', 21), (64, 'appkey', 's32', 37),
                                      (72, 'devadr', 's8', 69), (200, 'message', 'r128', 77)):
            if length >= guard:
                out[name] = rd(rx, index + off, fmt)
        return out
    if typ == 214:
        if length < 93:
            return {}
        return {'no_answer': rx[index + 5], 'state': rd(rx, index + 6, 'H'),
                'wsr': [{'state': rx[index + i + 7], 'rssi': rd(rx, index + i + 18, 'b'), 'number': rx[index + 28 + 7 * i],
                         'version': rx[index + 30 + 7 * i],
                         'address': struct.unpack('<I', bytes(rx[index + 31 + 7 * i:index + 34 + 7 * i]) + b'\0')[0]}
                        for i in range(10)]}
    if typ in (222, 243):
        return {'system_flags': rx[index + 5], 'flags_reason_send': rd(rx, index + 6, 'H'),
                'situation_flags': rd(rx, index + 8, 'H'),
                'wsr': [{'state': rx[index + i + 10], 'rssi': rd(rx, index + i + 42, 'b')} for i in range(32)]}
    if typ == 262:
        out = {'rf_pwr': rx[index + 5], 'rf_status': rd(rx, index + 6, 'H'), 'current': rd(rx, index + 8, 'H'),
               'total': rd(rx, index + 10, 'H'), 'items': []}
        out['current'] = min(out['current'], (length + 10) // 128)
        for i in range(out['current']):
            at = index + i * 128
            it = fields(rx, at, BS_COMMON)
            it.update(fields(rx, at, BS_PROTO.get(it['protocol'], [])))
            it.update(fields(rx, at, BS_TAIL))
            if it['protocol'] < 3:
                it.update(fields(rx, at, BS_OLD))
            for k in ('temperature', 'humidity'):
                if k in it:
                    it[k] /= 100.0
            if 'pressure' in it:
                it['pressure'] *= 0.0750064
                it['p_max'] *= 7.50064
                it['p_min'] *= 7.50064
            if it.get('last_utc', 0) > 0:
                it['utc'] = it['last_utc']
            it.pop('last_utc', None)
            out['items'].append(it)
        return out
    if typ == 250:
        total = min(rd(rx, index + 5, 'H'), length // 32)
        return {'items': [fields(rx, index + 32 * i, SEAL_ITEM) for i in range(total)]}
    if typ == 251:
        out = fields(rx, index, SEAL)
        out['rssi'] = struct.unpack('b', struct.pack('B', out['rssi'] & 0xFF))[0]    # (sbyte)(short)
        return out
    if typ in (242, 252, 256, 266):
        s = fields(rx, index, HDC_SINGLE)
        return {'sensors': [s], 'beep': rx[index + 40], 'wireless_archive': rx[index + 41]}
    if typ in HDC_TYPES:
        if typ in (235, 253) and sw_major < 13:
            n, m, table = 64, 4, HDC_OLD
        else:
            n, m, table = 72, min(max((length - 23) // 72, 0), 5), HDC_NEW
        out = {'sensors': [fields(rx, index + i * n, table) for i in range(m)]}
        if typ in (235, 253):
            for s in out['sensors']:
                s.pop('factory_number', None)            # hdc.sensor[i].factoryNumber = 0
        out.update(fields(rx, index + m * n, HDC_TRAILER))
        if table is HDC_NEW:
            out.update(fields(rx, index + m * n, HDC_TRAILER13))
            if typ not in (235, 253):
                out.update(fields(rx, index + m * n, HDC_TRAILER_FULL))
        return out
    return {}


SENSOR_PARAMS = (('hdc_period', 'period_read_sensor'), ('log_period', 'period_log_sensor'),
                 ('t_max', 'temperature_max'), ('t_min', 'temperature_min'), ('h_max', 'humidity_max'),
                 ('h_min', 'humidity_min'), ('ignored', 'ignored_limits_sensor'), ('bor', 'level_bor'),
                 ('locked', 'locked_sensor'))


def utc_of(st, v):
    now = time.time() + st['clock_offset']
    if v is None or v == 'now':
        return now
    return now + v if v < 0 else v


def ver(s):
    parts = [int(x) for x in str(s or '0.0.0').split('.')[:3]]
    return '.'.join(str(x) for x in parts + [0] * (3 - len(parts)))


def expected_reply3(st):
    """What the program should decode, from the state file (same names as decode_reply3)."""
    typ, r, sp = st['type'], st['reply3'], st['sensor_parameters']
    if typ in HDC_TYPES:
        out = dict(r)
        out.update({k: v for k, v in sp.items() if not isinstance(v, list)})
        for k, v in sp.items():
            if isinstance(v, list):
                out.update({'%s[%d]' % (k, i): x for i, x in enumerate(v)})
        sensors = []
        for s in r.get('sensors', []) or ([{}] if typ in (242, 252, 256, 266) else []):
            e = {'serial': st['serial'] if typ in (242, 252, 256, 266) else 0, 'connected': 1}
            e.update(s)
            e['unix_time'] = utc_of(st, s.get('unix_time'))
            e.update({k: s.get(k, sp[src]) for k, src in SENSOR_PARAMS})
            sensors.append(e)
        out['sensors'] = sensors
        out.setdefault('total', sum(1 << i for i, s in enumerate(sensors[:5]) if s['connected']))   # HDC.count: a mask
        return out
    out = json.loads(json.dumps(r))
    if typ == 210:
        out['message'] = nul_pad(out.get('message', ''), 128)
    if typ == 262:
        for it in out.get('items', []):
            it['utc'] = utc_of(st, it.get('last_utc') if it.get('protocol', 3) in (4, 5, 6) and it.get('last_utc') is not None
                               else it.get('utc'))
            it.setdefault('protocol', 3)
            it.setdefault('board_status', 2)
            for k in ('sw', 'hw', 'board_sw', 'board_hw'):
                it[k] = ver(it.get(k))
    for it in out.get('items', []) if typ == 250 else []:
        it['utc'] = utc_of(st, it.get('utc'))
    return out


TOLERANCE = {'temperature': 0.006, 'humidity': 0.006, 'pressure': 0.04, 'p_max': 3.8, 'p_min': 3.8,
             'utc': 3, 'unix_time': 3}


def same(key, got, want):
    if want is None:
        want = 0 if not isinstance(got, str) else ''
    if isinstance(got, str):
        return got == want
    return abs(float(got) - float(want)) <= TOLERANCE.get(key, 1e-4 * max(1.0, abs(float(want))))


def compare(what, got, want):
    """Every decoded field against the state; a key missing from the state is 0 / ""."""
    for k, v in got.items():
        if isinstance(v, list):
            for i, x in enumerate(v):
                compare('%s.%s[%d]' % (what, k, i), x, (want.get(k) or [])[i] if i < len(want.get(k) or []) else {})
        else:
            check(same(k, v, want.get(k)), '%s.%s: decoded %r, state %r' % (what, k, v, want.get(k)))


def check_reply3(st, got, seen_items=None):
    """Reply 3 as the program decodes it vs the state. 262: one page; its items must be the
    next ones of the list (cursor), and are collected in seen_items."""
    rx_cmd, length, index, rx = got
    typ = st['type']
    sw_major = int(st['sw_version'].split('.')[0] or 0)
    dec = decode_reply3(typ, sw_major, rx, index, length)
    want = expected_reply3(st)
    if typ == 262:
        items = want.get('items', [])
        check(dec['total'] == len(items), 'r3 262 totalItems %d == %d' % (dec['total'], len(items)))
        check(dec['rf_pwr'] == want.get('rf_pwr', 0) and dec['rf_status'] == want.get('rf_status', 0), 'r3 262 rf')
        for it in dec['items']:
            match = [w for w in items if w.get('board_id', 0) == it['board_id'] and w.get('channel', 0) == it['channel']]
            check(len(match) == 1, 'r3 262 item %d/%d is in the list' % (it['board_id'], it['channel']))
            if match:
                compare('r3 262 item %d/%d' % (it['board_id'], it['channel']), it, match[0])
                if seen_items is not None:
                    seen_items[(it['channel'], it['board_id'])] = it
        return dec
    if typ == 214:
        # The program reads wsr.state[0] at index+7, the high byte of state (index+6..7).
        check(dec['wsr'][0]['state'] == dec['state'] >> 8, 'r3 214 wsr.state[0] is the high byte of state')
        want.setdefault('wsr', [])
        want['wsr'] = (want['wsr'] + [{}] * 10)[:10]
        want['wsr'][0] = dict(want['wsr'][0], state=dec['state'] >> 8)
    compare('r3 %d' % typ, dec, want)
    if typ in HDC_TYPES and typ not in (242, 252, 256, 266):
        n = len(want['sensors'])
        check(len(dec['sensors']) == (4 if typ in (235, 253) and sw_major < 13 else min(n, 5)),
              'r3 %d sensor count %d' % (typ, len(dec['sensors'])))
    return dec


def check_reply4(st, got):
    rx_cmd, length, index, rx = got
    w = st['wifi']
    check(length > 202, 'r4 length %d > 202' % length)
    r = {'state': rx[index + 5], 'manual': rx[index + 6], 'channel': rd(rx, index + 7, 'h'), 'rssi': rd(rx, index + 9, 'h'),
         'ssid_settings': rd(rx, index + 11, 's32'), 'pwd_settings': rd(rx, index + 43, 's32'),
         'mac_settings': rd(rx, index + 75, 's18'), 'ssid_current': rd(rx, index + 93, 's32'),
         'mac_current': rd(rx, index + 125, 's18'), 'status': rd(rx, index + 143, 's64'),
         'mac_local': rd(rx, index + 207, 's32')}
    compare('r4', r, w)
    return r


def check_reply5(st, got):
    rx_cmd, length, index, rx = got
    count = min(rx[index + 5], (length - 1) // 54)
    aps = [{'ecn': rx[index + 6 + i * 54], 'rssi': rd(rx, index + 7 + i * 54, 'b'), 'connect': rd(rx, index + 8 + i * 54, 'b'),
            'channel': rx[index + 9 + i * 54], 'ssid': rd(rx, index + 10 + i * 54, 's32'),
            'mac': rd(rx, index + 42 + i * 54, 's18')} for i in range(count)]
    check(count == len(st['wifi']['access_points']), 'r5 count %d' % count)
    compare('r5', {'access_points': aps}, st['wifi'])
    return aps


# --------------------------------------------------------------------------------------------
# Write checks per type: what the program sends (built as its handlers build it) and where the
# effect must show up in later replies.
# --------------------------------------------------------------------------------------------

def water_cmd(sub, data=b''):
    """WaterCouterSendCommand: FF 03 cmd lenLo lenHi data."""
    return bytes([0xFF, 0x03, sub]) + struct.pack('<H', len(data)) + data


def base_station_cmd(op, sn, factory=False):
    """onReqParams/onReqVersions/onDeleteQueue/onResetQueue/onFactoryParams: 40 bytes."""
    b = bytearray(40)
    b[0] = op
    b[1:9] = struct.pack('<Q', sn)
    if factory:                       # interval, tMax, tMin, hMax, hMin, archive, period, delay, locked, BOR, beep
        b[9:24] = struct.pack('<HbbbbHHHBBB', 13, 80, -40, 95, 5, 1440, 60, 600, 0, 8, 0)
    return bytes(b)


def d0(host, payload):
    got = host.request(0xD0, payload)
    check(got and got[0] == 0xD0, '0xD0 %s answered with 0xD0' % payload[:6].hex())
    return bytes(got[3][got[2] + 5:got[2] + 5 + got[1]]) if got else b''


def writes_for_type(host, st0, cfg, poll, state):
    typ = st0['type']

    def r3():
        got = poll(3)
        return check_reply3(state(), got) if got else {}

    if typ in HDC_TYPES:
        # 0x90 was sent with (10, 1, 2, 3, 4, 5, 6, 7, 8, 9, 30, -10, 90, 10, 3, 9, 1, 1, 1).
        dec = r3()
        sent = {'hdc_period': 10, 'log_period': 9, 't_max': 30, 't_min': -10, 'h_max': 90, 'h_min': 10,
                'ignored': 3, 'bor': 9, 'locked': 1}
        for i, s in enumerate(dec.get('sensors', [])):
            if s.get('connected', 1) or typ in (242, 252, 256, 266):
                check(all(s[k] == v for k, v in sent.items() if k in s), 'r3 sensor %d carries the 0x90 values: %s' % (i, s))
        if 'alarm_periods[0]' in dec:
            check(dec['period_read_sensor'] == 10 and [dec['alarm_periods[%d]' % i] for i in range(3)] == [1, 2, 3]
                  and dec['alarm_delay'] == 8, 'r3 trailer carries the 0x90 periods')
        if 'beep' in dec:
            check(dec['beep'] == 1 and dec['wireless_archive'] == 1, 'r3 beep/wirelessArchive from 0x90')
        if 'period_log_sensor' in dec:
            check(dec['period_log_sensor'] == 9 and dec['temperature_min'] == -10 and dec['level_bor'] == 9,
                  'r3 trailer carries the 0x90 limits')

    if st0['water_counter'] is not None:
        def r0():
            got = poll(0)
            r = decode(R0, got[3], got[2], got[1])
            check_reply0(r, state())
            return r
        t = int(time.time())
        ans = d0(host, water_cmd(0x01, struct.pack('<Q', 207900000920)))
        check(ans == water_cmd(0x01, struct.pack('<Q', 207900000920)), 'wc 0x01 serial answer')
        ans = d0(host, water_cmd(0x02, struct.pack('<3d', 456.789, 0, 0)))
        check(ans[5:] == struct.pack('<d', 456.789) and r0()['wc_consumption'] == 456.789, 'wc 0x02 volume in reply 0')
        d0(host, water_cmd(0x03, struct.pack('<3d', 1.5, 0.25, -0.125)))
        r = r0()
        check([r['wc_k0'], r['wc_k1'], r['wc_k2']] == [1.5, 0.25, -0.125], 'wc 0x03 coefficients in reply 0')
        ans = d0(host, water_cmd(0x04, struct.pack('<I', t)))
        check(ans[5:] == struct.pack('<I', t) and state()['water_counter']['time'] == t, 'wc 0x04 time')
        d0(host, water_cmd(0x06, struct.pack('<BBHBBHB', 1, 45, 22, 0, 5, 2500, 0x15)))
        r = r0()
        check((r['wc_notifyLeakage'], r['wc_leakageTime'], r['wc_velocityMin'], r['wc_notifyPipeBreak'],
               r['wc_pipeBreakTime'], r['wc_velocityMax'], r['wc_flags']) == (1, 45, 22, 0, 5, 2500, 0x15),
              'wc 0x06 parameters in reply 0')
        ans = d0(host, water_cmd(0x05, bytes([7]) + bytes(12)))
        r = r0()
        check(r['wc_alarmOpenCaseTime'] == r['wc_alarmMagnitTime'] == r['wc_alarmReverseTime'] == 0
              and r['wc_state'] & 0x0D == 0 and ans[5:] == struct.pack('<H', r['wc_state']), 'wc 0x05 alarms reset')
        d0(host, water_cmd(0x11))
        check(r0()['wc_state'] & 0x10, 'wc 0x11 metrology mode: state bit 4')
        d0(host, water_cmd(0x12, b'\x01'))
        check(r0()['wc_state'] & 0x20, 'wc 0x12 technological mode on: state bit 5')
        d0(host, water_cmd(0x12, b'\x00'))
        check(not r0()['wc_state'] & 0x20, 'wc 0x12 technological mode off')
        d0(host, water_cmd(0x10))
        r = r0()
        check(r['wc_consumption'] == 0 and r['wc_state'] == 0x10, 'wc 0x10 memory cleared')

    if typ in (250, 251):
        def seal(sub, v):
            return d0(host, water_cmd(sub, struct.pack('<h', v)))[5:]
        targets = lambda dec: dec.get('items', []) if typ == 250 else [dec]
        base = st0['reply3'].get('base_serial', 0)
        for sub, v, test in ((0x20, 0, lambda s: s['status'] >> 4 & 1 == 0), (0x20, 1, lambda s: s['status'] >> 4 & 1),
                             (0x22, 1, lambda s: s['status'] >> 7 & 15 == 1), (0x22, 2, lambda s: s['status'] >> 7 & 15 == 2),
                             (0x23, 3, lambda s: s['full_scale'] == 3), (0x24, 2, lambda s: s['rope_scale'] == 2),
                             (0x21, 0, lambda s: s['status'] >> 6 & 1 == 0 and s.get('base_serial', 0) == 0),
                             (0x21, 1, lambda s: s['status'] >> 6 & 1 and s.get('base_serial', base) == base)):
            ans = seal(sub, v)
            dec = r3()
            ok = all(test(s) for s in targets(dec))
            check(ok and (not targets(dec) or struct.unpack('<h', ans)[0] == v),
                  'seal 0x%02X %d -> reply 3 %s' % (sub, v, targets(dec)[:1]))

    if typ in (254, 264):
        aps = st0['wifi']['access_points']
        got = host.request(0xA7)
        check(got and got[0] == 0xA7, '0xA7 ack')
        r5 = check_reply5(state(), poll(5))
        check([a['rssi'] for a in r5] == sorted((a['rssi'] for a in r5), reverse=True), '0xA7: list sorted by RSSI')
        if aps:
            ap = sorted(aps, key=lambda a: -a['rssi'])[1 if len(aps) > 1 else 0]
            payload = (ap['ssid'].ljust(32, '\0') + 'secret-pw'.ljust(32, '\0') + ''.ljust(18, '\0')).encode('ascii')
            check(len(payload) == 82, 'Wifi.access_point is 82 bytes')
            got = host.request(0xA8, payload)
            check(got and got[0] == 0xA8, '0xA8 ack')
            r4 = check_reply4(state(), poll(4))
            check(r4['state'] == 4 and r4['ssid_settings'] == r4['ssid_current'] == ap['ssid']
                  and r4['pwd_settings'] == 'secret-pw' and r4['mac_current'] == ap['mac']
                  and r4['channel'] == ap['channel'] and r4['rssi'] == ap['rssi'], '0xA8: joined in reply 4')
            r5 = check_reply5(state(), poll(5))
            check([a['ssid'] for a in r5 if a['connect'] == 1] == [ap['ssid']], '0xA8: AP connected in reply 5')
        manual = state()['wifi']['manual']
        check(host.request(0xAA)[0] == 0xAA, '0xAA ack')
        check(check_reply4(state(), poll(4))['manual'] == (0 if manual else 1), '0xAA toggles manual')
        check(host.request(0xA9)[0] == 0xA9, '0xA9 ack')
        r4 = check_reply4(state(), poll(4))
        check(r4['state'] == 6 and r4['ssid_current'] == '', '0xA9: disconnected in reply 4')

    if typ == 262:
        items = st0['reply3'].get('items', [])
        pages = -(-len(items) // max(1, st0['reply3'].get('page_size', 4))) + 1

        def collect():
            seen = {}
            for _ in range(pages):
                got = poll(3)
                if got:
                    check_reply3(state(), got, seen)
            return seen
        if items:
            bid = items[0].get('board_id', 0)
            n = sum(1 for it in items if it.get('board_id', 0) == bid)
            ans = d0(host, base_station_cmd(0x98, bid, factory=True))
            check(ans == struct.pack('<BQH', 0x98, bid, n), 'bs 0x98 factory answer (op, sn, %d items)' % n)
            mine = [it for k, it in collect().items() if k[1] == bid]
            check(len(mine) == n and all(it['board_interval'] == 13 and it['t_max'] == 80 and it['t_min'] == -40
                                         and it['h_max'] == 95 and it['h_min'] == 5 and it['log_period'] == 1440
                                         and it['hdc_period'] == 60 and it['bor'] == 8 and it['cmd'] == 0x98
                                         and it['queue'] >= 1 for it in mine), 'bs 0x98 factory params in reply 3')
            d0(host, base_station_cmd(0x00, bid))
            check(all(it['queue'] == 0 and it['cmd'] == 0 for k, it in collect().items() if k[1] == bid), 'bs 0x00 queue cleared')
            for op in (0x92, 0x83, 0x98):
                ans = d0(host, base_station_cmd(op, 0))
                check(ans == struct.pack('<BQH', op, 0, len(items)), 'bs 0x%02X to all' % op)
            seen = collect()
            check(len(seen) == len({(it.get('channel', 0), it.get('board_id', 0)) for it in items})
                  and all(it['queue'] == 3 and it['cmd'] == 0x98 for it in seen.values()), 'bs 0x92/0x83/0x98 queued for all')
            d0(host, base_station_cmd(0x00, 0))
            check(all(it['queue'] == 0 for it in collect().values()), 'bs 0x00 to all')

    if typ == 214:
        def el(op):
            return d0(host, bytes([0xFF, 0xC0, op]) + (b'\x00' if op == 0x11 else b''))
        check(el(0x2C) == b'\xff\xc0\x2c\x02' and r3()['state'] & 3 == 2, 'elmerex close -> valve 2 in reply 3')
        check(el(0x5D) == b'\xff\xc0\x5d\x01' and r3()['state'] >> 15 == 1, 'elmerex forbid opening -> state bit 15')
        check(el(0x20) == b'\xff\xc0\x20\x02' and r3()['state'] & 3 == 2, 'elmerex open refused while forbidden')
        check(el(0x5E) == b'\xff\xc0\x5e\x00' and r3()['state'] >> 15 == 0, 'elmerex allow opening')
        check(el(0x20) == b'\xff\xc0\x20\x01' and r3()['state'] & 3 == 1, 'elmerex open -> valve 1 in reply 3')
        check(el(0x11) == b'\xff\xc0\x11\x01', 'elmerex drive state')
        wsr = (st0['reply3'].get('wsr', []) + [{}] * 10)[:10]
        check(el(0x12)[3:] == bytes(w.get('state', 0) & 0xFF for w in wsr), 'elmerex WSR states')
        check(el(0x13)[3:] == bytes(w.get('rssi', 0) & 0xFF for w in wsr), 'elmerex WSR RSSI')

    if typ in (222, 243):
        def es(op):
            return d0(host, bytes([0xFF, op, op, 0]))
        check(es(0x22) == b'\xff\x22\x22\x02' and r3()['situation_flags'] >> 8 & 15 == 2, 'standard close -> valve 2')
        check(es(0x21) == b'\xff\x21\x21\x01' and r3()['situation_flags'] >> 8 & 15 == 1, 'standard open -> valve 1')
        r = state()['reply3']
        check(es(0x10) == b'\xff\x10\x10' + struct.pack('<BHH', r.get('system_flags', 0), r.get('flags_reason_send', 0),
                                                         r['situation_flags']), 'standard general data')
        wsr = (r.get('wsr', []) + [{}] * 32)[:32]
        check(es(0x11)[3:] == bytes(w.get('state', 0) & 0xFF for w in wsr), 'standard WSR states')
        check(es(0x14)[3:] == bytes(w.get('rssi', 0) & 0xFF for w in wsr), 'standard WSR RSSI')
        check(es(0xA1) == b'\xff\xa1\xa1\x00', 'standard factory reset answer')
        if cfg is not None:
            check(r3()['situation_flags'] == (cfg.get('reply3') or {}).get('situation_flags', 0),
                  'standard factory reset: the file\'s situation flags again')


def check_bootloader(host, state):
    """The program's upload (Form1-Events.cs backgroundFirmwareUpload + ReceivedPacket case 176/177):
    chunks of min(128, end - address); advance only when the answer carries the address sent and
    errors == 0, else send the same chunk again; then 0xB1 and compare CRCs."""
    start, image = 0x8000, bytes((i * 37 + (i >> 7)) & 0xFF for i in range(700))
    end = start + len(image)

    def chunk(addr, size=None):
        size = min(128, end - addr) if size is None else size
        got = host.request(0xB0, struct.pack('<IH', addr, size) + image[addr - start:addr - start + size])
        check(got and got[0] == 0xB0 and got[1] == 12, '0xB0 answer of 12 bytes')
        return struct.unpack_from('<III', got[3], got[2] + 5) if got else (None, None, None)

    a, s, e = chunk(0x1000, 16)
    check(e != 0, '0xB0 below 0x4000 refused (errors %s)' % e)
    address, resent, steps = start, 0, 0
    while address < end and steps < 100:
        steps += 1
        a, s, e = chunk(address)
        if a == address and e == 0:
            if address == start:             # out of sequence, then a repeat of the last chunk
                a2, _, e2 = chunk(start + 256)
                check(a2 == start + 256 and e2 != 0, '0xB0 out of sequence refused (errors %s)' % e2)
                a3, _, e3 = chunk(start)
                check(e3 == 0, '0xB0 repeat of the last chunk accepted')
            address += min(128, end - address)
        else:
            resent += 1
    check(address == end and resent == 0, '0xB0 upload done in order (%d resends)' % resent)
    got = host.request(0xB1)
    check(got and got[0] == 0xB1 and got[1] == 2, '0xB1 answer crc u16')
    crc = struct.unpack_from('<H', got[3], got[2] + 5)[0]
    b = state()['bootloader']
    held = bytearray(image)
    if b['damage_byte'] is not None and b['damage_byte'] < len(held):
        held[b['damage_byte']] ^= 0xFF
    check(b['start'] == start and b['image'] == held.hex(), 'bootloader image in the state file')
    check(crc == crc16_modbus(held), '0xB1 crc %04X of the bytes held' % crc)
    verdict = 'Успешно' if crc == crc16_modbus(image) else 'Ошибка'
    check((verdict == 'Ошибка') == (b['damage_byte'] is not None and b['damage_byte'] < len(image)),
          'program verdict %s' % verdict)
    print('bootloader: %d bytes at 0x%X, crc %04X, file %04X -> the program logs «%s»'
          % (len(image), start, crc, crc16_modbus(image), verdict))


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument('--port', default='/dev/ttyUSB90')
    ap.add_argument('--state', required=True)
    ap.add_argument('--writes', action='store_true', help='also check the write commands (changes the state)')
    ap.add_argument('--config', help="the stand-in's JSON file (for the login check's password)")
    a = ap.parse_args()
    host = Host(a.port)

    def state():
        time.sleep(0.05)
        with open(a.state) as f:
            return json.load(f)

    def poll(cmd):
        got = host.request(cmd)
        check(got is not None, 'reply to 0x%02X' % cmd)
        return got

    # 1. The poll chain, with ReceivedPacket's txCmd transitions (clock valid, debug off), until
    #    it has come back to 0 twice (262: and every item has been seen).
    st = state()
    tx_cmd, seen, rounds = 0, [], 0
    count_items, items_seen = 0, {}            # LoRaBaseStation.countItems, the program's list
    bs_items = {(it.get('channel', 0), it.get('board_id', 0)) for it in st['reply3'].get('items', [])} if st['type'] == 262 else set()
    for _ in range(80):
        if tx_cmd == 0 and seen:
            rounds += 1
            if rounds >= 2 and bs_items <= set(items_seen):
                break
        got = poll(tx_cmd)
        if not got:
            break
        rx_cmd, length, index, rx = got
        check(rx_cmd == tx_cmd, 'reply cmd 0x%02X == request 0x%02X' % (rx_cmd, tx_cmd))
        seen.append(tx_cmd)
        if rx_cmd == 0:
            r0 = decode(R0, rx, index, length)
            check_reply0(r0, state())
            check(length <= 132 or st['water_counter'] is not None, 'r0 length %d <= 132' % length)
            tx_cmd = 1
        elif rx_cmd == 1:
            check(length >= 233, 'r1 length %d >= 233' % length)
            check_reply1(decode(R1, rx, index, length), state())
            tx_cmd = 2
        elif rx_cmd == 2:
            check(length >= 643, 'r2 length %d >= 643' % length)
            check_reply2(decode(R2, rx, index, length), state())
            tx_cmd = 3 if st['type'] in POLL3_TYPES else 0
        elif rx_cmd == 3:
            dec = check_reply3(state(), got, items_seen)
            if st['type'] == 262:               # countItems += currentItems; Update(); the chain rule
                count_items += dec['current']
                updated = count_items > dec['total']
                if updated:
                    count_items -= dec['total']
                tx_cmd = 4 if updated or count_items % 12 == 0 else 3
            else:
                tx_cmd = 4 if st['type'] in (254, 264) else 0
        elif rx_cmd == 4:
            check_reply4(state(), got)
            tx_cmd = 5
        elif rx_cmd == 5:
            check_reply5(state(), got)
            tx_cmd = 0
    print('poll sequence:', ' '.join('%X' % c for c in seen))
    if st['type'] == 262:
        check(bs_items <= set(items_seen), 'r3 262: every item arrived (%d of %d)' % (len(items_seen), len(bs_items)))
    check(seen[:3] == [0, 1, 2] and 0 in seen[1:], 'chain returns to 0')

    if a.writes:
        st0 = state()
        # 2. 0xA1 sets the clock.
        # (2 h 20 min behind: a clock off by whole hours passes as another time zone.)
        t = int(time.time()) - 8400
        got = host.request(0xA1, struct.pack('<I', t))
        check(got and got[0] == 0xA1 and got[1] == 0, '0xA1 ack')
        got = poll(0)
        r0 = decode(R0, got[3], got[2], got[1])
        check(abs(r0['unixtime'] - (t + st0['settings']['time_zone'] * 3600)) <= 2, '0xA1 clock adopted')
        check(not is_valid_time(r0['unixtime']), 'clock 2 h 20 min behind is invalid for the program')
        host.request(0xA1, struct.pack('<I', int(time.time())))

        # 3. 0xA0 settings, laid out as TransmitPacket does.
        new = dict(serial=st0['serial'], period=15, time_zone=5, apn='"nb.inetd.gdsp","u","p"',
                   psm_tau=12, psm_active_time=3, psm=1, network_mode=2, leakage_level=700,
                   battery_level=20, max_active_time=600, max_reg_time=180, period_read_sensor=30,
                   hostname='"test.example.net",7000', pri_dns='9.9.9.9', sec_dns='149.112.112.112',
                   utc=int(time.time()), motion_sensor_calibration=[-5, 7, 1000], listen_mode=1)
        payload = payload_a0(new)
        check(len(payload) == 222, '0xA0 payload is 222 bytes (%d)' % len(payload))
        got = host.request(0xA0, payload)
        check(got and got[0] == 0xA0, '0xA0 ack')
        st = state()
        check(st['settings']['period'] == 15 and st['settings']['apn'] == new['apn']
              and st['settings']['hostname'] == new['hostname'] and st['settings']['listen_mode'] == 1,
              '0xA0 stored')
        for cmd, table, fn in ((0, R0, check_reply0), (1, R1, check_reply1), (2, R2, check_reply2)):
            got = poll(cmd)
            fn(decode(table, got[3], got[2], got[1]), state())

        # 4. 0x80 serial; 0x81 date; 0xA4 counters; 0xA6 baud; 0x90 sensor parameters.
        got = host.request(0x80, struct.pack('<Q', 205000000777))
        check(got and got[0] == 0x80, '0x80 ack')
        got = poll(0)
        check(decode(R0, got[3], got[2], got[1])['serial_number'] == 205000000777, '0x80 serial in reply 0')
        host.request(0x80, struct.pack('<Q', st0['serial']))
        host.request(0x81, struct.pack('<H', 25 + (6 << 8)))
        got = host.request(0xA4, bytes(16))
        check(got and got[0] == 0xA4, '0xA4 ack')
        got = poll(0)
        r0 = decode(R0, got[3], got[2], got[1])
        check(r0['total_minutes'] == 0 and r0['modem_seconds'] == 0 and r0['message_counter'] == 0
              and r0['psm_counter'] == 0, '0xA4 counters zeroed in reply 0')
        check(r0['leakage_abs'] == 25 + (6 << 8), '0x81 date in reply 0')
        got = host.request(0xA6, struct.pack('<I', 57600))
        check(got and got[0] == 0xA6 and b'57600' in bytes(got[3][got[2] + 5:got[2] + 5 + got[1]]), '0xA6 answer carries the rate')
        sp = struct.pack('<HHHHBBBBHHbbbbBBBBB', 10, 1, 2, 3, 4, 5, 6, 7, 8, 9, 30, -10, 90, 10, 3, 9, 1, 1, 1)
        got = host.request(0x90, sp)
        check(got and got[0] == 0x90 and state()['sensor_parameters']['temperature_min'] == -10, '0x90 stored')

        # 5. Authorization: wrong login -> 0xBE for it and every later request; right -> back.
        if st0['login']:
            def login_payload(l, p):
                b = bytearray(32)
                b[0:len(l)] = l.encode()
                b[16:16 + len(p)] = p.encode()
                return bytes(b)
            got = host.request(0xF0, login_payload('intruder', 'nope'))
            check(got and got[0] == 0xBE, 'wrong login -> 0xBE')
            got = poll(0)
            check(got and got[0] == 0xBE, 'poll after wrong login -> 0xBE')
            pw = json.load(open(a.config)).get('password', '') if a.config else None
            if pw is None:
                print('note: no --config, the right-login check is skipped')
            else:
                got = host.request(0xF1, login_payload(st0['login'], pw))
                check(got and got[0] == 0xF1, 'right login -> ack')
                got = poll(0)
                check(got and got[0] == 0x00, 'poll after right login -> reply 0')

        # 6. Factory reset, reboot, pass-through, a bad-CRC frame.
        got = host.request(0xAF)
        check(got and got[0] == 0xAF, '0xAF ack')
        check(state()['settings'] == st0['settings'], '0xAF restores the initial settings')
        got = host.request(0xC0)
        check(got and got[0] == 0xC0 and state()['reboots'] == st0['reboots'] + 1, '0xC0 ack + reboot')
        got = host.request(0xD0, bytes([0xFF, 0x7E, 0x01]))
        check(got and got[0] == 0xD0 and got[1] == 3, '0xD0 answer (unknown sub-command: echo)')
        writes_for_type(host, st0, json.load(open(a.config)) if a.config else None, poll, state)
        check_bootloader(host, state)
        bad = bytearray(transmit_packet(0))
        bad[-1] ^= 0x55
        got = host.request(0, frame=bytes(bad), timeout=0.5)
        check(got is None, 'bad-CRC request gets no reply')
        got = poll(0)
        check(got and got[0] == 0, 'good request after a bad one is answered')
        host.request(0xA1, struct.pack('<I', int(time.time())))

    print('%d checks passed, %d failed' % (PASSES[0], len(FAILS)))
    sys.exit(1 if FAILS else 0)


if __name__ == '__main__':
    main()
