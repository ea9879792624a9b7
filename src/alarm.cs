namespace EvriTec
{
    public class alarm
    {
        public string[] userStrings = new string[8];
        public bool[] userTriggers = new bool[32];
        public string[] userVariables = new string[8];
    }
}
