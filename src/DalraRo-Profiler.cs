/*
 * Defines the shared constant sets that alarmFormat reads by casting to byte or long and masking:
 * event categories and sub-event lists, bit flags for actions, outputs and extended actions,
 * operator and modifier codes, and byte positions of a compiled equation. It also defines a
 * delegate for a connection flag. Enums without explicit values number from 0 in declaration
 * order. Changing any value changes both the text descriptions and the compiled bytes.
 */
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Management;
using EvriTec.LTOAlarmSynchronizer;

namespace EvriTec
{
    /// <summary>
    /// Fits any method that takes a single bool and returns nothing; true means connected.
    /// </summary>
    public delegate void UpdateConnectionState(bool connected);
}

namespace EvriTec
{
    internal enum GSM
    {
        STATE = 0,
        ERR,
        REG,
        SIGNAL,
        SIMLCK,
        SMS_ERR,
        GPRS_ERR,
        CALL
    }

    internal enum IRIDIUM
    {
        STATE = 0,
        ERR,
        REG,
        SIGNAL,
        SMS_ERR,
        SBD_ERR,
        IMEI_Valid,
        MAX
    }

    /// <summary>
    /// Numbering starts at 1, not 0. getIDXDescription compares column 0 of the event table with
    /// these values, and CONST (13) marks a row whose column 1 indexes the constants list.
    /// </summary>
    internal enum EVENT_CATEGORY
    {
        SD = 1,
        BATTERY,
        SYSTEM,
        BUTTON,
        USB,
        IO,
        IRIDIUM,
        GSM,
        TRACK,
        SSAS,
        TIME,
        TIMER,
        CONST,
        VARB,
        TRIG,
        HEAD
    }

    /// <summary>
    /// alarmFormat uses EQUATIONS (250) as the limit above which a GOTO target byte reads as STOP.
    /// </summary>
    internal enum ALARM_GLOBALS
    {
        EVENTS = 250,
        CONST = 200,
        FORMATS = 10,
        TIMERS = 20,
        HEADER = 18,
        EQUATIONS = 250,
        STRCONSTS = 8,
        PREFIXS = 44
    }

    /// <summary>
    /// Each action is one bit, so several combine in alarmACT. EXT tells updateDescription to read
    /// alarmEXT as well.
    /// </summary>
    internal enum ALARM_ACTION
    {
        NONE = 0x00,
        LOG = 0x01,
        MSG = 0x02,
        LIFE = 0x04,
        SLEEP = 0x08,
        EXT = 0x10,
        MENU = 0x20,
        BUZZ = 0x40,
        TRST = 0x80
    }

    /// <summary>
    /// Target bits share a byte with OUTON, which sets the level for every target bit set with it.
    /// Value 0x08 is unassigned.
    /// </summary>
    internal enum ALARM_OUTPUT
    {
        NONE = 0x00,
        OUTON = 0x01,
        AUX = 0x02,
        TRIGSET = 0x04,
        GP1 = 0x10,
        GP2 = 0x20,
        ALM1 = 0x40,
        ALM2 = 0x80
    }

    /// <summary>
    /// Values from 0x00010000 up are kind flags in bits 16 to 23 of alarmEXT. The small values live
    /// in the low byte and several share a number (0x01, 0x02, 0x08), so their meaning depends on
    /// the kind flag tested with them.
    /// </summary>
    internal enum ALARM_EXTENDED_ACTION
    {
        DISP = 0x00010000,
        DONE = 0x00020000,
        CLEAR = 0x00040000,
        SETTO = 0x00080000,
        SETVAR = 0x00200000,
        GOTO = 0x00100000,
        LOOPS = 0x01,
        KEY = 0x02,
        DIST = 0x04,
        FUNC = 0x08,
        LATCH = 0x10,
        LOOPEN1 = 0x01,
        LOOPEN2 = 0x02,
        ALERTLED = 0x08,
        AMSG = 0x00800000
    }

    internal enum AdvanceMsgBoxButtons
    {
        YesNo = 0,
        OK,
        OkCancel,
        Next,
        Continue
    }

    internal enum AdvanceMsgBoxFontSize
    {
        x_Small = 0,
        small,
        medium,
        large,
        x_large
    }

    internal enum AdvanceMsgBoxImage
    {
        DisconnectPower = 0,
        ConnectPower,
        DisconnectUSB,
        ConnectUSB,
        none,
        PDMS_IgnitionOn,
        PDMS_TrackButton
    }

    /// <summary>
    /// Each value is the character code of the symbol updateDescription prints for it, such as 0x3E
    /// for '&gt;'. TRUE is the exception, and it leaves the second operand unused.
    /// </summary>
    internal enum OPERATORS
    {
        GREATER = 0x3E,
        LESSTHAN = 0x3C,
        EQUALS = 0x3D,
        AND = 0x26,
        OR = 0x7C,
        TRUE = 0x61,
        MINUS = 0x2D,
        PLUS = 0x2B,
        TIMES = 0x78,
        DIVIDE = 0x2F
    }

    /// <summary>
    /// RISE (0x05) contains the CHG bit, and FALL (0x07) contains the CHG, NOT and RISE bits. ACT
    /// marks the index as an alarm number.
    /// </summary>
    internal enum MODIFIERS
    {
        NONE = 0x00,
        CHG = 0x01,
        NOT = 0x02,
        RISE = 0x05,
        FALL = 0x07,
        ACT = 0x10,
        LOGIC = 0x20
    }

    internal enum SD
    {
        evsd_IN,
        evsd_FULL,
        evsd_BAD,
        evsd_SIZE,
        evsd_USED
    }

    internal enum BATTERY
    {
        THERE,
        FLAT,
        USING,
        CHARGE,
        CHARGED,
        UNABLE,
        VOLTS,
        TEMPA,
        TEMPB
    }

    internal enum SYS
    {
        UNIX,
        VIN,
        TEMP,
        WAKEUP,
        RMT,
        ERROR,
        STATUS,
        FLASH,
        SETUP,
        USER,
        DEVICE,
        POWERUP,
        MSGQ,
        MOSTIMPORT
    }

    internal enum BUTTON
    {
        ALERT_PRESS = 0,
        ALERT_LATCH,
        MUTE_PRESS,
        MUTE_LATCH,
        BEAM_PRESS,
        BEAM_LATCH,
        MAX
    }

    internal enum USB
    {
        IN,
        SERIAL,
        AUDIO,
        STOR,
        HID
    }

    internal enum IO
    {
        ACC = 0,
        GP1,
        GP1_LATCH_HI,
        GP1_LATCH_LO,
        GP2,
        GP2_LATCH_HI,
        GP2_LATCH_LO,
        AUX,
        AUX_LATCH_HI,
        AUX_LATCH_LOW,
        ALM1,
        ALM2,
        ANALOG,
        COUNT
    }

    internal enum SSAS
    {
        ENB,
        TEST,
        ALERT,
        LOOP,
        LP1EN,
        LP2EN
    }

    internal enum TIME
    {
        YEAR,
        MONTH,
        DAY,
        HOUR,
        MINUTE,
        DOW,
        VALID
    }
    
       
    internal enum TRACKING
    {
        DIRN,
        HEIGHT,
        SPEED,
        SATTS,
        VALID,
        STALE,
        FIXTIM,
        ANTOK,
        GEOIN1,
        GEOIN2,
        GEOIN3,
        GEOIN4,
        MOVED,
        DIST,
        SENDING,
        BUSY
    }

    internal enum HEAD
    {
        ON = 0,
        EMERG,
        ALMHIT,
        FUNC,
        KEY,
        MODE,
        LED,
        TIMEOUT
    }

    /// <summary>
    /// Byte positions in the array that compileMessageFormat builds.
    /// </summary>
    internal enum EQUATIONS
    {
        MODA = 0,
        IDXA,
        MODB,
        IDXB,
        OP,
        ACT,
        OUT,
        MORE
    }

    }
