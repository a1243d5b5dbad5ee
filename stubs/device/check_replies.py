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
    (133, 'wc_velocityMin', 'H', 184), (133, 'wc_velocityMax', 'H', 188), (133, 'wc_flags', 'B', 190),
]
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
        check(r['wc_state'] == w['state'] and close(r['wc_consumption'], w['consumption'], 1e-9)
              and [r['wc_k0'], r['wc_k1'], r['wc_k2']] == w['coefficient']
              and r['wc_velocityMax'] == w['velocity_max'] and r['wc_flags'] == w['flags'], 'r0 water counter')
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

    # 1. The poll chain, with ReceivedPacket's txCmd transitions (clock valid, debug off).
    st = state()
    tx_cmd, seen = 0, []
    for _ in range(12):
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
            tx_cmd = 4 if st['type'] in (254, 264, 262) else 0
        elif rx_cmd == 4:
            tx_cmd = 5
        elif rx_cmd == 5:
            tx_cmd = 0
    print('poll sequence:', ' '.join('%X' % c for c in seen))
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
        got = host.request(0xD0, bytes([0xFF, 0xC0, 0x20]))
        check(got and got[0] == 0xD0 and got[1] == 3, '0xD0 answer')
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
