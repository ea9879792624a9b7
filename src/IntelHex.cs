using System;

namespace EvriTec
{
    class intelHex
    {
        /// <summary>
        /// Convert HEX to INT
        /// </summary>
        private int hexToInt(string hexString)
        {
            return int.Parse(hexString, System.Globalization.NumberStyles.AllowHexSpecifier);           
        }

        /// <summary>
        /// Convert INT to HEX
        /// </summary>
        private string intToHex(int intNumber)
        {
            return intNumber.ToString("X2");
        }

        /// <summary>
        /// Calculate and return checksum
        /// </summary>
        private string calculateChecksum(string hexString)
        {
            int iChecksum = 0;

            // The length check leaves 2*count+8 characters here, so pairs never run short.
            for (int i = 0; i < hexString.Length; i += 2)
            {
                iChecksum = iChecksum + hexToInt(hexString.Substring(i,2));
            }

            // Two's complement of the low byte of the sum. For a byte sum of 0x1F3, (~0x1F3 + 1) &
            // 0xFF gives 0x0D. The "X2" format is uppercase, so a record with a lowercase checksum
            // fails the comparison.
            return intToHex((~iChecksum + 1) & 0xFF);
        }

        /// <summary>
        /// Check hex input for valid intel HEX input; gives "" for a valid record, else what is wrong
        /// </summary>
        public string parseInput(string hexInput)
        {
            try
            {

            //Check for null string
            if (hexInput == null)
            {
                //NULL EXEPTION
                throw new ArgumentException("Hex input is NULL");
            }

            //Check for min length
            if (hexInput.Length < 11)
            {
                //Min length exeption
                throw new ArgumentException("Hex input is too short");
            }

            //Check for colon as first character
            if (hexInput.Substring(0, 1) != ":")
            {
                //Missing Colon Exeption
                throw new ArgumentException("Missing : at start of reccord");
            }

            //Check for correct length of record
            int iTotalLength = hexToInt(hexInput.Substring(1, 2));
            // 11 is the colon, count, address, type and checksum characters; each data byte adds
            // two. A count of 0x10 needs 43 characters.
            if (((iTotalLength * 2) + 11) != hexInput.Length)
            {
                throw new ArgumentException("Hex input incorrect length");
            }

            //Check for correct Record Type (00=Data,01=EOF)
            if ((hexInput.Substring(7, 2) != "00") && (hexInput.Substring(7, 2) != "01"))
            {
                throw new ArgumentException("Incorrect record type");
            }

            //Check checksum
            if (calculateChecksum(hexInput.Substring(1, hexInput.Length - 3)) != hexInput.Substring(hexInput.Length - 2, 2))
            {
                throw new ArgumentException("CRC Failure");
            }
            }
            catch (Exception e)
            {
                // Every failure, including non-hex digits, ends here; callers get its message
                // instead of an exception.
                System.Console.WriteLine("Exception " + e.ToString());
                return e.Message;
            }
            finally
            {

            }
            return "";
        }
    }
}
