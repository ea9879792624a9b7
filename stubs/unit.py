#!/usr/bin/env python3
"""Stand-in for the DalraRo unit, a device that is not rebuilt here.

It answers the unit's serial menu as ../shared/UNIT.md fixes it, holding its settings in memory
for as long as it runs, over a pseudo-terminal linked as COM<n> in the program's folder (Mono
opens the port name as a path) and as /dev/ttyUSB<n> (so SerialPort.GetPortNames lists it).
Mono's SerialPort needs stubs/ptyioctl.so preloaded to open a pseudo-terminal.

    python3 stubs/unit.py [--port 1] [--pin 0000] [--model DALRARO] [--firmware 2.6] [--serial 10001]
        [--dir .] [--silent]

--silent opens and links the port but never answers: a port where no unit listens.
"""
import argparse
import os
import select
import signal
import sys
import time
import tty

DEFAULTS = {'71': 'n', '72': 'n', '73': 'n', '74': '', '75': '10', '76': 'n',
            'e': '000', 'v': '000', 's': '|' * 7, 'u': '|' * 7, 't': '00000000', 'k': '000'}
CODES = ['71', '72', '73', '74', '75', '76', '81', 'e', 'v', 's', 'u', 't', 'k']


class Unit:
    def __init__(self, pin, model, firmware, serial_no):
        self.pin = pin
        self.model = model
        self.firmware = firmware
        self.serial_no = serial_no
        self.settings = dict(DEFAULTS)
        self.log = []
        self.state = 'idle'

    def add_log(self, text):
        self.log.append(time.strftime('%d/%m/%Y %H:%M ') + text)

    def answer(self, line):
        """Returns the unit's answer to one line, '' for none."""
        if self.state == 'loader':
            if line == 'G 0 A':
                self.state = 'idle'
            return ''
        if line in ('', '0'):
            return ''
        if line == '*':
            self.state = 'idle'
            return ''
        if self.state == 'idle':
            if line == 'at@m':
                self.state = 'pin'
                return 'Enter PIN:\r\n'
            return ''
        if line.startswith('@@'):
            if line[2:] == self.pin:
                self.state = 'menu'
                return '0288\r\n'
            self.state = 'pin'
            return 'Enter PIN:\r\n'
        if self.state != 'menu' or not line.startswith('@'):
            return ''
        return self.menu(line[1:])

    def menu(self, cmd):
        if cmd == 'a':
            return '%s-%s-3-%s I:12.3-0 B:4.1-0 S:7 OK \r\n' % (self.model, self.firmware, self.serial_no)
        if cmd == 'c4':
            return '300234010%06dOK\r\n' % int(self.serial_no)
        if cmd == 'l':
            return ''.join(entry + '\r\n' for entry in self.log) + ' OK \r\n'
        if cmd == '82y':
            self.settings = dict(DEFAULTS)
            self.add_log('Factory defaults')
            return ' OK \r\n'
        if cmd == '617y':
            return ' OK \r\n'
        if cmd == '9y':
            self.state = 'loader'
            return '(y)\r\n'
        for code in CODES:
            if cmd.startswith(code):
                value = cmd[len(code):]
                if code == '81':
                    if value == '':
                        return 'ERROR\r\n'
                    self.pin = value
                    self.add_log('Setting 81 = ****')
                elif value == '':
                    return '(%s) OK \r\n' % self.settings[code]
                else:
                    self.settings[code] = value
                    self.add_log('Setting %s = %s' % (code, value))
                return ' OK \r\n'
        return 'ERROR\r\n'


def main():
    parser = argparse.ArgumentParser(description='Stand-in for the DalraRo unit')
    parser.add_argument('--port', type=int, default=1)
    parser.add_argument('--pin', default='0000')
    parser.add_argument('--model', default='DALRARO')
    parser.add_argument('--firmware', default='2.6')
    parser.add_argument('--serial', default='10001')
    parser.add_argument('--dir', default='.')
    parser.add_argument('--silent', action='store_true')
    args = parser.parse_args()

    master, slave = os.openpty()
    tty.setraw(slave)
    links = [os.path.join(args.dir, 'COM%d' % args.port), '/dev/ttyUSB%d' % args.port]
    for link in links:
        if os.path.lexists(link):
            os.remove(link)
        os.symlink(os.ttyname(slave), link)

    def stop(signum, frame):
        for link in links:
            if os.path.lexists(link):
                os.remove(link)
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)

    unit = Unit(args.pin, args.model, args.firmware, args.serial)
    print('unit on COM%d (%s)' % (args.port, os.ttyname(slave)), flush=True)
    pending = b''
    while True:
        select.select([master], [], [])
        pending += os.read(master, 4096)
        lines = pending.replace(b'\r', b'\n').split(b'\n')
        pending = lines.pop()
        for raw in lines:
            reply = '' if args.silent else unit.answer(raw.decode('latin-1').strip())
            if reply:
                os.write(master, reply.encode('latin-1'))


if __name__ == '__main__':
    main()
