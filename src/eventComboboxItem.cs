/*
 * Pairs a display string with two byte values for use as a combo box item. ToString returns only
 * the string, so a combo box that shows items through ToString displays the text while the bytes
 * stay attached to the selected item.
 */
namespace EvriTec
{
    public class eventComboboxItem
    {
        private string _Contents;
        public string Contents
        {
            get { return _Contents; }
            set { _Contents = value; }
        }

        private byte _EventPTA;
        public byte EventPTA
        {
            get { return _EventPTA; }
            set { _EventPTA = value; }
        }

        private byte _EventPTB;
        public byte EventPTB
        {
            get { return _EventPTB; }
            set { _EventPTB = value; }
        }

        /// <summary>
        /// The arguments are written straight to the backing fields, so the property setters are
        /// not run.
        /// </summary>
        public eventComboboxItem(string contents, byte EventPTA, byte EventPTB)
        {
            _Contents = contents; _EventPTA = EventPTA; _EventPTB = EventPTB;
        }

        public override string ToString()
        {
            return _Contents;
        }

    }
}
