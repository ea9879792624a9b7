using System;
using System.Collections.Generic;
using System.Globalization;

namespace EvriTec
{
    /// <summary>
    /// The unit's setup as the screens edit it: tracking, the event table, the constants, the
    /// rules (alarmFormat) and the user strings, triggers and variables. Each part is one
    /// settings code of the unit; getValue and setValue turn a part into the text the unit
    /// stores under its code and back.
    /// </summary>
    public class alarm
    {
        /// <summary>
        /// The codes of the setup that the event wizard reads.
        /// </summary>
        public static readonly string[] setupCodes = { "e", "v", "k", "s", "u", "t" };

        /// <summary>
        /// Every setting of the unit that a backup holds.
        /// </summary>
        public static readonly string[] allCodes = { "71", "72", "73", "74", "75", "76", "e", "v", "s", "u", "t", "k" };

        public bool tracking = false;
        public bool bluetooth = false;
        public bool phoneLine = false;
        public string hotline = "";
        public int aliveTime = 10;
        public bool wakeOnIgnition = false;
        public string[] userStrings = new string[(int)ALARM_GLOBALS.STRCONSTS];
        public bool[] userTriggers = new bool[32];
        public string[] userVariables = new string[8];
        public byte[,] events = new byte[(int)ALARM_GLOBALS.EVENTS, 2];
        public int eventCount = 0;
        public long[] constants = new long[(int)ALARM_GLOBALS.CONST];
        public List<alarmFormat> alarmFormats = new List<alarmFormat>();
        private List<string> loaded = new List<string>();

        public alarm()
        {
            for (int i = 0; i < userStrings.Length; i++)
                userStrings[i] = "";
            for (int i = 0; i < userVariables.Length; i++)
                userVariables[i] = "";
        }

        /// <summary>
        /// Appends one row to the event table and returns its index, which a rule's alarmIDXA or
        /// alarmIDXB names.
        /// </summary>
        public byte addEvent(byte category, byte item)
        {
            events[eventCount, 0] = category;
            events[eventCount, 1] = item;
            return (byte)eventCount++;
        }

        public string getValue(string code)
        {
            switch (code)
            {
                case "71":
                    return tracking ? "y" : "n";
                case "72":
                    return bluetooth ? "y" : "n";
                case "73":
                    return phoneLine ? "y" : "n";
                case "74":
                    return hotline;
                case "75":
                    return aliveTime.ToString();
                case "76":
                    return wakeOnIgnition ? "y" : "n";
                case "e":
                    string rules = alarmFormats.Count.ToString("000");
                    foreach (alarmFormat rule in alarmFormats)
                        rules += BitConverter.ToString(rule.compileMessageFormat(), 0, 8).Replace("-", "");
                    return rules;
                case "v":
                    string rows = eventCount.ToString("000");
                    for (int i = 0; i < eventCount; i++)
                        rows += events[i, 0].ToString("X2") + events[i, 1].ToString("X2");
                    return rows;
                case "k":
                    int used = constants.Length;
                    while (used > 0 && constants[used - 1] == 0)
                        used--;
                    string values = used.ToString("000");
                    for (int i = 0; i < used; i++)
                        values += "|" + constants[i];
                    return values;
                case "s":
                    return string.Join("|", userStrings);
                case "u":
                    return string.Join("|", userVariables);
                case "t":
                    uint bits = 0;
                    for (int i = 0; i < userTriggers.Length; i++)
                        if (userTriggers[i])
                            bits |= 1u << i;
                    return bits.ToString("X8");
            }
            throw new ArgumentException("Unknown setting " + code);
        }

        public void setValue(string code, string value)
        {
            switch (code)
            {
                case "71":
                    tracking = value == "y";
                    break;
                case "72":
                    bluetooth = value == "y";
                    break;
                case "73":
                    phoneLine = value == "y";
                    break;
                case "74":
                    hotline = value;
                    break;
                case "75":
                    aliveTime = int.Parse(value);
                    break;
                case "76":
                    wakeOnIgnition = value == "y";
                    break;
                case "e":
                    alarmFormats.Clear();
                    for (int i = 0; i < int.Parse(value.Substring(0, 3)); i++)
                    {
                        byte[] b = hexBytes(value.Substring(3 + i * 16, 16));
                        alarmFormat rule = new alarmFormat();
                        rule.alarmMODA = b[(int)EQUATIONS.MODA];
                        rule.alarmIDXA = b[(int)EQUATIONS.IDXA];
                        rule.alarmMODB = b[(int)EQUATIONS.MODB];
                        rule.alarmIDXB = b[(int)EQUATIONS.IDXB];
                        rule.alarmOP = b[(int)EQUATIONS.OP];
                        rule.alarmACT = b[(int)EQUATIONS.ACT];
                        rule.alarmOUT = b[(int)EQUATIONS.OUT];
                        rule.alarmMORE = b[(int)EQUATIONS.MORE];
                        rule.newAlarm = false;
                        alarmFormats.Add(rule);
                    }
                    break;
                case "v":
                    eventCount = 0;
                    for (int i = 0; i < int.Parse(value.Substring(0, 3)); i++)
                    {
                        byte[] b = hexBytes(value.Substring(3 + i * 4, 4));
                        addEvent(b[0], b[1]);
                    }
                    break;
                case "k":
                    string[] parts = value.Split('|');
                    Array.Clear(constants, 0, constants.Length);
                    for (int i = 0; i < int.Parse(parts[0]); i++)
                        constants[i] = long.Parse(parts[i + 1]);
                    break;
                case "s":
                    value.Split('|').CopyTo(userStrings, 0);
                    break;
                case "u":
                    value.Split('|').CopyTo(userVariables, 0);
                    break;
                case "t":
                    uint bits = uint.Parse(value, NumberStyles.HexNumber);
                    for (int i = 0; i < userTriggers.Length; i++)
                        userTriggers[i] = (bits & (1u << i)) != 0;
                    break;
                default:
                    throw new ArgumentException("Unknown setting " + code);
            }
        }

        private static byte[] hexBytes(string hex)
        {
            byte[] b = new byte[hex.Length / 2];
            for (int i = 0; i < b.Length; i++)
                b[i] = byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber);
            return b;
        }

        /// <summary>
        /// Reads one setting from the unit into this setup; false when the unit does not answer.
        /// </summary>
        public bool read(leoComms comms, string code)
        {
            string reply = "";
            if (!comms.sendCommand("@" + code, " OK ", 5000, ref reply))
                return false;
            setValue(code, comms.parseResult(reply));
            if (!loaded.Contains(code))
                loaded.Add(code);
            return true;
        }

        /// <summary>
        /// Reads the settings that this setup does not hold yet, connecting for them; a screen
        /// opened again on the same connection shows the values held here.
        /// </summary>
        public bool load(leoComms comms, params string[] codes)
        {
            List<string> missing = new List<string>(codes).FindAll(delegate(string code) { return !loaded.Contains(code); });
            return missing.Count == 0 || readAll(comms, missing.ToArray());
        }

        /// <summary>
        /// Connects and reads the given settings of the unit into this setup.
        /// </summary>
        public bool readAll(leoComms comms, params string[] codes)
        {
            return connected(comms, codes, delegate(string code) { return read(comms, code); });
        }

        /// <summary>
        /// Connects and stores the given settings of this setup in the unit.
        /// </summary>
        public bool save(leoComms comms, params string[] codes)
        {
            return connected(comms, codes, delegate(string code) { return write(comms, code); });
        }

        /// <summary>
        /// Connects, takes the step for each code until one fails, and disconnects; false when
        /// the unit does not let it in or does not answer.
        /// </summary>
        private static bool connected(leoComms comms, string[] codes, Predicate<string> step)
        {
            if (!comms.connect())
                return false;
            bool ok = true;
            try
            {
                foreach (string code in codes)
                    ok = ok && step(code);
            }
            catch (leoExceptions)
            {
                ok = false;
            }
            comms.disconnect();
            return ok;
        }

        /// <summary>
        /// Stores one setting of this setup in the unit.
        /// </summary>
        public bool write(leoComms comms, string code)
        {
            string reply = "";
            return comms.sendCommand("@" + code + getValue(code), "OK", 5000, ref reply);
        }

        public bool readSetup(leoComms comms)
        {
            foreach (string code in setupCodes)
                if (!read(comms, code))
                    return false;
            return true;
        }
    }
}
