// Stand-in for the phone's toasts (INotify, shown on the phone by Android's Toast): each message
// shown is recorded for a test to read.
using System.Collections.Generic;
using DralaVio.Common;

namespace DralaVio.Shared
{
    /// <summary>
    /// Toast messages; each one shown is kept in Messages, oldest first.
    /// </summary>
    public class Notify : INotify
    {
        public static List<string> Messages { get; } = new List<string>();

        public void NotifyLong(string strMessage, string strBackgroundColor, string strTextColor, float dblFontSize, bool bDrawShadow)
        {
            lock (Messages)
            {
                Messages.Add(strMessage);
            }
        }

        public void NotifyShort(string strMessage, string strBackgroundColor, string strTextColor, float dblFontSize, bool bDrawShadow)
        {
            NotifyLong(strMessage, strBackgroundColor, strTextColor, dblFontSize, bDrawShadow);
        }
    }
}
