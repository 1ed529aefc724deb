/*
 * Groups FRA questions into classifications and classifications into categories. FraCategory both
 * derives from List<FRAClassification> and carries a separate FraClassifications list, which its
 * constructor starts empty; FRAClassification likewise starts with an empty question list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DralaVio.Core.Modules
{

    public class FraCategory : List<FRAClassification>
    {
        public FraCategory()
        {
            FraClassifications = new List<FRAClassification>();
        }

        public int Id { get; set; }
        public string Title { get; set; }
        public List<FRAClassification> FraClassifications { get; set; }

    }

    public class FRAClassification : INotifyPropertyChanged
    {
        public FRAClassification()
        {
            FRAQuestions = new List<FRAQuestion>();
        }

        public FRAClassification(string name, int number)
            : this()
        {
            Name = name;
            ClassificationNumber = number;
        }

        public string Name { get; set; }
        public int ClassificationNumber { get; set; }
        public bool IsSectionComplete { get; set; }
        public IList<FRAQuestion> FRAQuestions { get; set; }

        #region INotifyPropertyChanged
        
        string _Status;
        
        /// <summary>
        /// Only Status raises PropertyChanged; changes to Name, IsSectionComplete or the question
        /// list are not announced to bound listeners.
        /// </summary>
        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                _Status = value;
                // CallerMemberName supplies "Status" as the property name.
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged([CallerMemberName] string name = null)
        {
            // The null-conditional call skips raising the event when no handler is attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        #endregion
    }
}
