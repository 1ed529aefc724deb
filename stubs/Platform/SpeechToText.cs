// Stand-in for the phone's microphone and speech recogniser (ISpeechToText, done on the phone by
// Android's speech recognition): there is no microphone here, so nothing is ever heard.
using System.Collections.Generic;
using System.Threading.Tasks;
using DralaVio.Common;

namespace DralaVio.Shared
{
    /// <summary>
    /// There is no microphone here, so nothing is ever heard.
    /// </summary>
    public class SpeechToText : ISpeechToText
    {
        public bool HasMicrophone()
        {
            return false;
        }

        public bool HasBluetoothHeadset()
        {
            return false;
        }

        public Task<IList<string>> SpeechToListAsync()
        {
            return Task.FromResult<IList<string>>(new List<string>());
        }

        public Task<string> SpeechToTextAsync()
        {
            return Task.FromResult("");
        }

        public void Finish()
        {
        }
    }
}
