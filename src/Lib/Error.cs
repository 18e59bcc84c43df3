using System;

namespace Lib
{
    public static class Error
    {
        /// <summary>Tells the user what went wrong: the message given, else the exception's.</summary>
        public static void Handle(string message, Exception ex)
        {
            MsgLib.Alarm(string.IsNullOrEmpty(message) ? ex.Message : message);
        }
    }
}
