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
