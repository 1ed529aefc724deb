/*
 * Declares callback contracts between pages and their hosts. They cover login changes, master
 * pages that refresh their detail by address or by index, alerts and confirmations, and fire
 * assessment steps such as photos, comments and moving between classifications.
 */
using DralaVio.Core;
using DralaVio.Core.Modules;
using System;
using System.Threading.Tasks;

namespace DralaVio.Util
{
    public interface ILoginManager
    {
        void LoggedIn();
        void LoggingOut();
    }

    internal interface IMaster
	{
		void UpdateDetail(Address address);
		void Logout();
	}

	internal interface IInteraction
	{
		void DisplayAlert(string alertTitle, string alertText, string btnText);
	    /// <summary>
	    /// Takes any number of action labels through params and returns a string asynchronously.
	    /// </summary>
	    Task<string> ShowConfirmation(string confirmTitle, string confirmText, params string[] actions);
	}

	public interface IFireAction
	{
		Task<Attachment> TakePhoto(int lifespanReference, int commentSequence);
		Task<Attachment> SelectPhoto(int lifespanReference, int commentSequence);
		int AddComment(int lifespanReference);
		void ScrollToLastComment();
		DateTime GetAssessmentDate();
		/// <summary>
		/// Cost and the deadline are nullable, so they can be left unset, while quantity must
		/// always be given.
		/// </summary>
		Task<string> SaveComment(int lifespanReference, int commentSequence, string text, bool isAction, string priority, double? cost, double quantity, string rateDescription, DateTime? actionDeadline);
	}

    public interface IFireInterface
    {
        Task EditQuestion(FRAQuestion question);
        void SwitchClassification(FRAClassification classification);
        Task<string> RequestPicklist(string title, string[] options);
        void NextClassification();
        void PreviousClassification();
        void SetClassificationStatus();
    }

    internal interface IMasterEnergy
	{
		/// <summary>
		/// Selects the detail by an integer index, unlike IMaster, which takes an Address.
		/// </summary>
		void UpdateDetail (int intIndex);
		void RefreshDetail ();
		double GetWidthDetail ();
	}
}
