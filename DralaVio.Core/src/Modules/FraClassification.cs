/*
 * A named, numbered group of FRA questions; the constructor starts the question list empty rather
 * than null.
 */
using System.Collections.Generic;


namespace DralaVio.Core.Modules
{
    public class FraClassification
    {
        public FraClassification()
        {
            FRAQuestions = new List<FraQuestion>();
        }

        public string Name { get; set; }

        public int ClassificationNumber { get; set; }

        public IList<FraQuestion> FRAQuestions { get; set; }

    }
}
