/*
 * Holds clipboard text in a static field, so every instance shares one value, starting empty.
 */
using DralaVio.Common;

namespace DralaVio.Shared
{
    public class Clipboard : IClipboard
    {
        private static string mText = "";

        public void SetClipboardText(string strText)
        {
            mText = strText;
        }

        public string GetClipboardText()
        {
            return mText;
        }
    }
}
