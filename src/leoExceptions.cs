using System;

namespace EvriTec
{
    /// <summary>
    /// Thrown by leoComms when the unit does not return a command.
    /// </summary>
    public class leoExceptions : Exception
    {
        public leoExceptions(string message) : base(message)
        {
        }
    }
}
