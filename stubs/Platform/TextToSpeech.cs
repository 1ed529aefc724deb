// Stand-in for the phone's speech engine (ITextToSpeech, done on the phone by Android's
// TextToSpeech): there is no speaker here, so nothing is said.
using DralaVio.Common;

namespace DralaVio.Shared
{
    /// <summary>
    /// There is no speech engine here, so nothing is said.
    /// </summary>
    public class TextToSpeech : ITextToSpeech
    {
        public void Finish()
        {
        }

        public void Speak(string strText)
        {
        }
    }
}
