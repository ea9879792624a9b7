/*
 * Holds one alarm equation and turns it into either readable text or a packed byte array. The
 * equation is two operands, each with a modifier and an index, plus an operator, action and output
 * flags, a shared parameter byte and a wider extended-action word. updateDescription builds the
 * text from left to right, using the caller's event table and constant list to name operands. It
 * stores its results in the public description fields, so those fields are current only after a
 * call. compileMessageFormat copies the byte fields into alarmFormatCompiled in EQUATIONS order.
 */
using System;
using System.Windows.Forms;
namespace EvriTec
{
    public class alarmFormat
    {
        /// <summary>
        /// Each check runs in turn and a match replaces the earlier text, so the last match wins.
        /// 0x01 gives [ON CHANGE]. 0x05 matches CHG and then RISE, giving [ON RISE]. 0x07 matches
        /// all four, giving [ON FALL]. Any value with 0x20 gives [LOGIC], and 0x00 or 0x10 gives an
        /// empty string.
        /// </summary>
        private string getModifierDescription(byte tmpAlarmMOD)
        {
            String description = "";
            if ((tmpAlarmMOD & (byte)MODIFIERS.CHG) == (byte)MODIFIERS.CHG)
                description = "[ON CHANGE]";
            if ((tmpAlarmMOD & (byte)MODIFIERS.NOT) == (byte)MODIFIERS.NOT)
                description = "[NOT]";
            if ((tmpAlarmMOD & (byte)MODIFIERS.RISE) == (byte)MODIFIERS.RISE)
                description = "[ON RISE]";
            if ((tmpAlarmMOD & (byte)MODIFIERS.FALL) == (byte)MODIFIERS.FALL)
                description = "[ON FALL]";
            if ((tmpAlarmMOD & (byte)MODIFIERS.LOGIC) == (byte)MODIFIERS.LOGIC)
                description = "[LOGIC]";
            return description;

        }
        /// <summary>
        /// With the ACT modifier the index is shown as an alarm number. With a CONST row the
        /// constant's value is shown. Otherwise the category and sub-event names are joined.
        /// tmpEvents has one row per index: column 0 is a category and column 1 is a sub-event code
        /// or constant position. Any index out of range makes the array access throw.
        /// </summary>
        public String getIDXDescription(byte tmpIDX, byte tmpMOD,byte[,] tmpEvents, long[] tmpConstants)
        {
            String description = "";
            if ((tmpMOD & (byte)MODIFIERS.ACT) == (byte)MODIFIERS.ACT)
            {
                // Stored from 0 and shown from 1, so tmpIDX 4 reads [Alarm #5].
                description = "[Alarm #" + (tmpIDX+1)+"]";
            }
            else if (tmpEvents[tmpIDX,0] == (byte)EVENT_CATEGORY.CONST)
            {
                // Shows the stored value, not its position: a row {13, 2} with tmpConstants[2] =
                // 500 reads [Constant 500].
                description = "[Constant " + tmpConstants[tmpEvents[tmpIDX,1]] + "]";
            }
            else
            {

                // A throwaway ComboBox is filled by event_Alarm_Equation so its items can be
                // searched for the category's display name.
                ComboBox tmpBox = new ComboBox();
                event_Alarm_Equation newEvent = new event_Alarm_Equation();
                newEvent.setupPrimaryEventCombobox(tmpBox);
                int i;
                eventComboboxItem tmpEvent;
                for (i = 0; i < tmpBox.Items.Count; i++)
                {
                    tmpEvent = (eventComboboxItem)tmpBox.Items[i];
                    // There is no break, so the last matching item's text is kept. If no item
                    // matches, description stays empty and the sub-event search still runs.
                    if (tmpEvent.EventPTA == tmpEvents[tmpIDX, 0])
                    {
                        description = "["+tmpEvent.Contents+"]";
                    }

                }

                tmpBox.Dispose();
                // The secondary list depends on the category, so the box is refilled for
                // tmpEvents[tmpIDX, 0] and searched for the sub-event code in column 1.
                tmpBox = new ComboBox();
                newEvent.setupSecondaryEventCombobox(tmpBox, tmpEvents[tmpIDX, 0]);
                for (i = 0; i < tmpBox.Items.Count; i++)
                {
                    tmpEvent = (eventComboboxItem)tmpBox.Items[i];
                    if (tmpEvent.EventPTB == tmpEvents[tmpIDX, 1])
                    {
                        // Appends, giving [category][sub-event].
                        description = description + "[" + tmpEvent.Contents + "]";
                    }

                }
                tmpBox.Dispose();
                newEvent.Dispose();
            }

            return description;
        }
        /// <summary>
        /// Builds "IF &lt;modA&gt;&lt;operand A&gt; &lt;op&gt; &lt;modB&gt;&lt;operand B&gt; THEN
        /// &lt;actions&gt;" into descriptionComplete and keeps the action part alone in
        /// descriptionResult. Example: MODA 0x10 (ACT), IDXA 3, OP TRUE, ACT 0x02 and MORE 1 give
        /// "IF [Alarm #4] IS TRUE THEN [Send Message 1]".
        /// </summary>
        public void updateDescription( byte [,] tmpEvents, long [] tmpConstants)
        {
            descriptionComplete = "IF ";
            descriptionAlarmMODA = getModifierDescription(alarmMODA);
            descriptionComplete = descriptionComplete + descriptionAlarmMODA;

            descriptionAlarmIDXA = getIDXDescription(alarmIDXA, alarmMODA, tmpEvents, tmpConstants);
            descriptionComplete = descriptionComplete + descriptionAlarmIDXA;

            // With TRUE only operand A is described. descriptionAlarmOP, descriptionAlarmMODB and
            // descriptionAlarmIDXB keep whatever an earlier call left in them.
            if (alarmOP == (byte)OPERATORS.TRUE)
                descriptionComplete = descriptionComplete + " IS TRUE";
            else
            {
                // There is no default branch, so an unlisted code leaves descriptionAlarmOP
                // unchanged, which is empty on a new object.
                switch (alarmOP)
                {
                    
                    case ((byte)OPERATORS.GREATER):

                        descriptionAlarmOP = ">";
                        break;
                    case ((byte)OPERATORS.LESSTHAN):
                        descriptionAlarmOP = "<";
                        break;
                    case ((byte)OPERATORS.AND):
                        descriptionAlarmOP = "&";
                        break;
                    case ((byte)OPERATORS.OR):
                        descriptionAlarmOP = "|";
                        break;
                    case ((byte)OPERATORS.EQUALS):
                        descriptionAlarmOP = "=";
                        break;
                    case ((byte)OPERATORS.MINUS):
                        descriptionAlarmOP = "-";
                        break;
                    case ((byte)OPERATORS.PLUS):
                        descriptionAlarmOP = "+";
                        break;
                    case ((byte)OPERATORS.TIMES):
                        descriptionAlarmOP = "x";
                        break;
                    case ((byte)OPERATORS.DIVIDE):
                        descriptionAlarmOP = "/";
                        break;

                }
                descriptionComplete = descriptionComplete + " " + descriptionAlarmOP + " ";

                descriptionAlarmMODB = getModifierDescription(alarmMODB);
                descriptionComplete = descriptionComplete + descriptionAlarmMODB;
                descriptionAlarmIDXB = getIDXDescription(alarmIDXB, alarmMODB,tmpEvents, tmpConstants);
                descriptionComplete = descriptionComplete + descriptionAlarmIDXB;
            }
            // Reset on each call. Fragments are then appended in this fixed order, whatever the
            // bit order.
            descriptionResult = " THEN ";
            // alarmMORE serves several actions. It is shown as stored for the message and the
            // buzzer seconds, and plus one for the timer or trigger number. If several of these
            // flags are set, each fragment shows the same value.
            if ((alarmACT & (byte)ALARM_ACTION.MSG) == (byte)ALARM_ACTION.MSG)
                descriptionResult = descriptionResult + "[Send Message "+alarmMORE+"]";

            if ((alarmACT & (byte)ALARM_ACTION.EXT) == (byte)ALARM_ACTION.EXT)
            {
                // Bits 8 to 15 hold the message number and bits 0 to 7 the type, so 0x00800305
                // reads [Send Message 3] [Alarm ID: Type 5].
                if ((alarmEXT & (long)ALARM_EXTENDED_ACTION.AMSG) == (long)ALARM_EXTENDED_ACTION.AMSG)
                {
                    descriptionResult = descriptionResult +"[Send Message " + ((alarmEXT & 0xFF00) >> 8) +
                        "] [Alarm ID: Type " + (alarmEXT & 0xFF)+"]";
                }
            }

            if ((alarmACT & (byte)ALARM_ACTION.BUZZ) == (byte)ALARM_ACTION.BUZZ)
                descriptionResult = descriptionResult + "[Sound Buzzer for " + alarmMORE + " Second(s)]";

            if ((alarmACT & (byte)ALARM_ACTION.TRST) == (byte)ALARM_ACTION.TRST)
                descriptionResult = descriptionResult + "[Reset Timer " + (alarmMORE + 1) + "]";

            // The trigger and every output block read the same OUTON bit, so all targets set
            // together share one level.
            if ((alarmOUT & (byte)ALARM_OUTPUT.TRIGSET) == (byte)ALARM_OUTPUT.TRIGSET)
            {
                String tmp = "";
                if ((alarmOUT & (byte)ALARM_OUTPUT.OUTON) == (byte)ALARM_OUTPUT.OUTON)
                {
                    tmp = "ON";
                }
                else
                {
                    tmp = "OFF";
                }
                descriptionResult = descriptionResult + "[Trigger " + (alarmMORE + 1) + " = " + tmp + "]";

            }
            if ((alarmOUT & (byte)ALARM_OUTPUT.AUX) == (byte)ALARM_OUTPUT.AUX)
            {
                String tmp = "";
                if ((alarmOUT & (byte)ALARM_OUTPUT.OUTON) == (byte)ALARM_OUTPUT.OUTON)
                {
                    tmp = "High";
                }
                else
                {
                    tmp = "Low";
                }
                descriptionResult = descriptionResult + "[Set AUX " + tmp + "]";
            }
            if ((alarmOUT & (byte)ALARM_OUTPUT.GP1) == (byte)ALARM_OUTPUT.GP1)
            {
                String tmp = "";
                if ((alarmOUT & (byte)ALARM_OUTPUT.OUTON) == (byte)ALARM_OUTPUT.OUTON)
                {
                    tmp = "High";
                }
                else
                {
                    tmp = "Low";
                }
                descriptionResult = descriptionResult + "[Set GP Output 1 " + tmp + "]";
            }
            if ((alarmOUT & (byte)ALARM_OUTPUT.GP2) == (byte)ALARM_OUTPUT.GP2)
            {
                String tmp = "";
                if ((alarmOUT & (byte)ALARM_OUTPUT.OUTON) == (byte)ALARM_OUTPUT.OUTON)
                {
                    tmp = "High";
                }
                else
                {
                    tmp = "Low";
                }
                descriptionResult = descriptionResult + "[Set GP Output 2 " + tmp + "]";
            }
            if ((alarmOUT & (byte)ALARM_OUTPUT.ALM1) == (byte)ALARM_OUTPUT.ALM1)
            {
                String tmp = "";
                if ((alarmOUT & (byte)ALARM_OUTPUT.OUTON) == (byte)ALARM_OUTPUT.OUTON)
                {
                    tmp = "High";
                }
                else
                {
                    tmp = "Low";
                }
                descriptionResult = descriptionResult + "[Set Alarm Loop 1 " + tmp + "]";
            }
            if ((alarmOUT & (byte)ALARM_OUTPUT.ALM2) == (byte)ALARM_OUTPUT.ALM2)
            {
                String tmp = "";
                if ((alarmOUT & (byte)ALARM_OUTPUT.OUTON) == (byte)ALARM_OUTPUT.OUTON)
                {
                    tmp = "High";
                }
                else
                {
                    tmp = "Low";
                }
                descriptionResult = descriptionResult + "[Set Alarm Loop 2 " + tmp + "]";
            }



            if ((alarmACT & (byte)ALARM_ACTION.EXT) == (byte)ALARM_ACTION.EXT)
            {
                // Needs both LATCH and CLEAR. Bits 8 to 11 then pick the button (0 Mute, 1 Alert,
                // 2 Beam); any other value adds only [Clear Latches].
                if ((alarmEXT & (long)ALARM_EXTENDED_ACTION.LATCH) == (long)ALARM_EXTENDED_ACTION.LATCH) //EXT
                {
                    if ((alarmEXT & (long)ALARM_EXTENDED_ACTION.CLEAR) == (long)ALARM_EXTENDED_ACTION.CLEAR)
                    {
                        descriptionResult += "[Clear Latches]";
                        if (((alarmEXT & 0xF00) >> 8) == 0)
                            descriptionResult += "[Mute Button]";
                        if (((alarmEXT & 0xF00) >> 8) == 1)
                            descriptionResult += "[Alert Button]";
                        if (((alarmEXT & 0xF00) >> 8) == 2)
                            descriptionResult += "[Beam Button]";
                    }

                }
            }
            if ((alarmACT & (byte)ALARM_ACTION.EXT) == (byte)ALARM_ACTION.EXT)
            {
                if ((alarmEXT & (long)ALARM_EXTENDED_ACTION.GOTO) == (long)ALARM_EXTENDED_ACTION.GOTO) //EXT
                {
                    // A low byte above 250 reads [STOP]. Otherwise it is an index shown plus one,
                    // so 0x09 reads [GOTO Alarm #10].
                    if ((alarmEXT & 0xFF) > (uint)ALARM_GLOBALS.EQUATIONS)
                    {
                         descriptionResult +="[STOP]";
                    }
                    else
                    descriptionResult = descriptionResult + "[GOTO Alarm #" + ((alarmEXT & 0xFF) + 1) + "]";
                }
            }

            if ((alarmACT & (byte)ALARM_ACTION.EXT) == (byte)ALARM_ACTION.EXT)
            {
                if ((alarmEXT & (long)ALARM_EXTENDED_ACTION.SETVAR) == (long)ALARM_EXTENDED_ACTION.SETVAR) //EXT
                {
                    // The variable number is shown as stored, without adding one.
                    descriptionResult = descriptionResult + "[Store Result in VAR #" + (alarmEXT & 0xFF) + "]";
                }
            }

            if ((alarmACT & (byte)ALARM_ACTION.EXT) == (byte)ALARM_ACTION.EXT)
            {
                if ((alarmEXT & (long)ALARM_EXTENDED_ACTION.SETTO) == (long)ALARM_EXTENDED_ACTION.SETTO)
                {
                    // The mode sits in bits 8 to 11 (0 Off to 4 Fast Flash) and the colour in bits
                    // 12 to 15. The colour mask is shifted by only 8, so it is compared with 0x10
                    // to 0x30. For example, 0x00081208 reads [Set Alert LED to Dim][Color Red].
                    if ((alarmEXT & (long)ALARM_EXTENDED_ACTION.ALERTLED) == (long)ALARM_EXTENDED_ACTION.ALERTLED) //EXT
                    {
                        if (((alarmEXT & 0x0F00) >>8) == 0x00)
                        {
                            descriptionResult = descriptionResult + "[Set Alert LED to Off]";
                        }
                        if (((alarmEXT & 0x0F00) >>8) == 0x01)
                        {
                            descriptionResult = descriptionResult + "[Set Alert LED to On]";
                        }
                        if (((alarmEXT & 0x0F00) >>8) == 0x02)
                        {
                            descriptionResult = descriptionResult + "[Set Alert LED to Dim]";
                        }
                        if (((alarmEXT & 0x0F00) >>8) == 0x03)
                        {
                            descriptionResult = descriptionResult + "[Set Alert LED to Slow Flash]";
                        }
                        if (((alarmEXT & 0x0F00) >>8) == 0x04)
                        {
                            descriptionResult = descriptionResult + "[Set Alert LED to Fast Flash]";
                        }
                        if (((alarmEXT & 0xF000) >>8) == 0x10)
                        {
                            descriptionResult = descriptionResult + "[Color Red]";
                        }
                        if (((alarmEXT & 0xF000) >> 8) == 0x20)
                        {
                            descriptionResult = descriptionResult + "[Color Green]";
                        }
                        if (((alarmEXT & 0xF000) >> 8) == 0x30)
                        {
                            descriptionResult = descriptionResult + "[Color Orange]";
                        }
                    }
                }
            }
            if ((alarmACT & (byte)ALARM_ACTION.EXT) == (byte)ALARM_ACTION.EXT)
            {
                if ((alarmEXT & (long)ALARM_EXTENDED_ACTION.CLEAR) == (long)ALARM_EXTENDED_ACTION.CLEAR)
                {
                    // DIST is low-byte bit 0x04 and is read only together with CLEAR.
                    if ((alarmEXT & (long)ALARM_EXTENDED_ACTION.DIST) == (long)ALARM_EXTENDED_ACTION.DIST)
                    {
                        descriptionResult = descriptionResult + "[Clear Distance Counter]";
                    }

                }

            }
            if ((alarmACT & (byte)ALARM_ACTION.EXT) == (byte)ALARM_ACTION.EXT)
            {
                if ((alarmEXT & (long)ALARM_EXTENDED_ACTION.SETTO) == (long)ALARM_EXTENDED_ACTION.SETTO)
                {
                    // LOOPS and LOOPEN1 are both 0x01, so this tests bit 0. Bits 8 to 15 must be
                    // exactly 0x01 for Alarm mode or 0x00 for IO mode; any other value adds
                    // nothing.
                    if ((alarmEXT & (long)ALARM_EXTENDED_ACTION.LOOPS) == (long)ALARM_EXTENDED_ACTION.LOOPEN1)
                    {
                        if ((alarmEXT & 0xFF00) == 0x0100)
                        {
                            descriptionResult = descriptionResult + "[Set Alarm Loop 1 to Alarm MODE]";
                        }
                        if ((alarmEXT & 0xFF00) == 0x0000)
                        {
                            descriptionResult = descriptionResult + "[Set Alarm Loop 1 to IO MODE]";
                        }
                    }
                }
            }

            if ((alarmACT & (byte)ALARM_ACTION.EXT) == (byte)ALARM_ACTION.EXT)
            {
                if ((alarmEXT & (long)ALARM_EXTENDED_ACTION.SETTO) == (long)ALARM_EXTENDED_ACTION.SETTO)
                {
                    // Bit 1 selects loop 2. Both loops can be set in one alarm, but always to the
                    // same mode, because they share bits 8 to 15.
                    if ((alarmEXT & (long)ALARM_EXTENDED_ACTION.LOOPEN2) == (long)ALARM_EXTENDED_ACTION.LOOPEN2)
                    {
                        if ((alarmEXT & 0xFF00) == 0x0100)
                        {
                            descriptionResult = descriptionResult + "[Set Alarm Loop 2 to Alarm MODE]";
                        }
                        if ((alarmEXT & 0xFF00) == 0x0000)
                        {
                            descriptionResult = descriptionResult + "[Set Alarm Loop 2 to IO MODE]";
                        }
                    }
                }
            }
            if ((alarmACT & (byte)ALARM_ACTION.EXT) == (byte)ALARM_ACTION.EXT)
            {
                if ((alarmEXT & (long)ALARM_EXTENDED_ACTION.CLEAR) == (long)ALARM_EXTENDED_ACTION.CLEAR)
                {
                    // With CLEAR, bit 0 means clear the loops; with SETTO the same bit picks loop
                    // 1.
                    if ((alarmEXT & (long)ALARM_EXTENDED_ACTION.LOOPS) == (long)ALARM_EXTENDED_ACTION.LOOPS)
                    {
                        descriptionResult = descriptionResult + "[Clear Alarm Loops]";
                    }
                }
            }


            if ((alarmACT & (byte)ALARM_ACTION.LIFE) == (byte)ALARM_ACTION.LIFE)
                descriptionResult = descriptionResult + "[Extend Alive Time]";
            if ((alarmACT & (byte)ALARM_ACTION.SLEEP) == (byte)ALARM_ACTION.SLEEP)
                descriptionResult = descriptionResult + "[Sleep]";

            // Stored as the text "true" or "false", and not added to descriptionComplete.
            if ((alarmACT & (byte)ALARM_ACTION.LOG) == (byte)ALARM_ACTION.LOG)
                descriptionLog = "true";
            else
                descriptionLog = "false";

            descriptionComplete = descriptionComplete + descriptionResult;

        }

        /// <summary>
        /// Returns the alarmFormatCompiled array itself, so a later call changes any array already
        /// handed out. alarmEXT is not included.
        /// </summary>
        public byte[] compileMessageFormat()
        {

            alarmFormatCompiled[(int)EQUATIONS.MODA] = alarmMODA;
            alarmFormatCompiled[(int)EQUATIONS.IDXA] = alarmIDXA;
            alarmFormatCompiled[(int)EQUATIONS.MODB] = alarmMODB;
            alarmFormatCompiled[(int)EQUATIONS.IDXB] = alarmIDXB;
            alarmFormatCompiled[(int)EQUATIONS.OP] = alarmOP;
            alarmFormatCompiled[(int)EQUATIONS.ACT] = alarmACT;
            alarmFormatCompiled[(int)EQUATIONS.OUT] = alarmOUT;
            alarmFormatCompiled[(int)EQUATIONS.MORE] = alarmMORE;

            return alarmFormatCompiled;
        }


        /// <summary>
        /// Each operand has a MODIFIERS byte and an index into the caller's event table, which is
        /// read as an alarm number when ACT is set.
        /// </summary>
        public Byte alarmMODA = (byte)MODIFIERS.NONE;
        public Byte alarmIDXA = 0;
        public Byte alarmMODB = (byte)MODIFIERS.NONE;
        public Byte alarmIDXB = 0;
        public Byte alarmOP = 0;
        public Byte alarmACT = (byte)ALARM_ACTION.NONE;
        public Byte alarmOUT = (byte)ALARM_OUTPUT.NONE;
        public Byte alarmMORE = 0;
        /// <summary>
        /// Bits 16 to 23 select the extended kinds and the lower bits carry their parameters. Read
        /// only when alarmACT has the EXT bit.
        /// </summary>
        public long alarmEXT = 0;
        public String descriptionAlarmMODA = "";
        public String descriptionAlarmIDXA = "";
        public String descriptionAlarmMODB = "";
        public String descriptionAlarmIDXB = "";
        public String descriptionAlarmOP = "";
        public String descriptionAlarmACT = "";
        public String descriptionAlarmOUT = "";
        public String descriptionAlarmMORE = "";
        public String descriptionComplete = "";
        public String descriptionResult = "";
        public String descriptionLog = "";
        /// <summary>
        /// Nine bytes, of which compileMessageFormat writes only indexes 0 to 7.
        /// </summary>
        public byte[] alarmFormatCompiled = new byte[9];
        public bool newAlarm = true;
    }
}
