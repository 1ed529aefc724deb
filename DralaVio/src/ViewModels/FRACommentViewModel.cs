/*
 * Holds one comment's text, its action-plan fields (priority, cost, quantity, rate, deadline) and
 * a photo count, all keyed by a lifespan code and a comment sequence. NewPhotoCommand pushes a
 * ButtonSelectPopup that is given this view model. OnNewPhoto reads PhotoOption to decide whether
 * to take a photo or select one through the injected IFireAction, raises OnPhotoTaken with the
 * result and increments PhotoCount. PhotoOption must therefore be set before OnNewPhoto runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Threading.Tasks;

using Xamarin.Forms;
using Rg.Plugins.Popup.Services;

using DralaVio.Util;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Controls;
using DralaVio.Common;
using DralaVio.Core.Dependency;

namespace DralaVio.ViewModels
{
    public class FRACommentViewModel : ViewModelBase
    {
		#region Members
		// DI
		IFireAction _fireAction;

		// data
		int _PhotoCount;
		string _Comment;
		bool _IsAction;

		string _priority;
		double _Cost;
		double _Quantity;
		string _RateDescription;
		DateTime? _ActionDeadline;

		const int MAX_PHOTO_PER_COMMENT = 3;
		/// <summary>
		/// These option strings are matched with Equals in OnNewPhoto, so PhotoOption must hold
		/// exactly one of them for a photo to be requested.
		/// </summary>
		public const string CAMERA_OPTION = "camera";
		public const string GALLERY_OPTION = "gallery";

		/// <summary>
		/// Raised only when OnNewPhoto receives a non-null attachment.
		/// </summary>
		public event PhotoTaken OnPhotoTaken;

		#endregion

		#region Properties
		public string PhotoOption { get; set; }
		public bool IsAddCommentEnabled { get; set; }

		// data
		public int LifespanCode { get; set; }
		public int Sequence { get; set; }
		public int PhotoCount
		{
			get { return _PhotoCount; }
			set
			{
				_PhotoCount = value;
				OnPropertyChanged("PhotoCount");
			}
		}
		public string Comment
		{
			get { return _Comment; }
			set
			{
				_Comment = value;
				OnPropertyChanged("Comment");
			}
		}
		public bool IsAction
		{
			get { return _IsAction; }
			set
			{
				_IsAction = value;
				OnPropertyChanged("IsAction");
			}
		}
		/// <summary>
		/// Computed on every read and never notified: it is true only on Android while a network
		/// connection exists and a microphone is reported.
		/// </summary>
		public bool IsVoiceRecordingEnabled
		{
			get
			{
				bool ret = false;

				if (UserInterface.DeviceType_Android == true && UserInterface.NetworkConnection_IsConnected() == true)
					ret = UserInterface.HasMicrophone();

				return ret;
			}
		}
		/// <summary>
		/// Depends only on a module setting and the Android check, not on connectivity, so the
		/// control can be visible while IsVoiceRecordingEnabled is false.
		/// </summary>
		public bool IsVoiceRecordingVisible
		{
			get { return Core.Modules.General.EnableVoiceRecorder && UserInterface.DeviceType_Android; }
		}

		// action plan
		public String Priority
		{
			get { return _priority; }
			set
			{
				_priority = value;
				OnPropertyChanged("Priority");
			}
		}
		public Double Cost
		{
			get { return _Cost; }
			set
			{
				_Cost = value;
				OnPropertyChanged("Cost");
			}
		}
		public Double Quantity
		{
			get { return _Quantity; }
			set
			{
				_Quantity = value;
				OnPropertyChanged("Quantity");
			}
		}
		public String RateDescription
		{
			get { return _RateDescription; }
			set
			{
				_RateDescription = value;
				OnPropertyChanged("RateDescription");
			}
		}
		public DateTime? ActionDeadline
		{
			get { return _ActionDeadline; }
			set
			{
				_ActionDeadline = value;
				OnPropertyChanged("ActionDeadline");
			}
		}
		public IList<string> RateOptions { get; set; }
		public IList<string> PriorityOptions { get; set; }

		public ICommand NewPhotoCommand { get; private set; }

		/// <summary>
		/// Reads through to the injected action object on every access; the value is not cached
		/// here.
		/// </summary>
		public DateTime? AssessmentDate
		{
			get { return _fireAction.GetAssessmentDate(); }
		}

		#endregion

		#region Constructor

		// constructor
		public FRACommentViewModel(IFireAction action, int lifespanCode, int commentSequence, String comment, 
			bool isAction, double cost, string priority, double quantity, String rateDescription, 
			DateTime? actionDeadline = null)
		{
			_fireAction = action;

			LifespanCode = lifespanCode;
			Sequence = commentSequence;

			// The command wraps the async popup call, so executing it starts the popup without the
			// caller awaiting it.
			NewPhotoCommand = new Command(async () =>
				{
					await SelectCameraOrGalleryPopup();
				}
			);

			// data init
			Comment = comment;
			IsAction = isAction;
			// The count starts at 0 no matter what the comment already holds; OnNewPhoto
			// increments it for each photo added through this instance.
			PhotoCount = 0;

			//actions init
			Cost = cost;
			Priority = priority;
			Quantity = quantity;
			RateDescription = rateDescription;
			ActionDeadline = actionDeadline;
        }

		#endregion

		#region Protected Methods
		/// <summary>
		/// Returns true once the push has been awaited; the result says nothing about which option
		/// the user picks.
		/// </summary>
		protected async Task<bool> SelectCameraOrGalleryPopup()
		{
			ButtonSelectPopup popup = new ButtonSelectPopup(this);
			await PopupNavigation.Instance.PushAsync(popup);

			return true;
		}
		#endregion

		#region Public Methods
		public async Task<bool> OnNewPhoto()
		{
			Attachment attachment = null;

			// PhotoOption must be non-null here, because Equals is called on it. Any value other
			// than the two options leaves attachment null, so the method returns false.
			if (PhotoOption.Equals(CAMERA_OPTION))
			{
				attachment = await _fireAction.TakePhoto(LifespanCode, Sequence);
            }
			else if (PhotoOption.Equals(GALLERY_OPTION))
			{
				attachment = await _fireAction.SelectPhoto(LifespanCode, Sequence);
			}

			// user canceled
			if (attachment == null)
				return false;

			// Handlers run before PhotoCount is incremented, so they still see the old count.
			if (OnPhotoTaken != null)
				OnPhotoTaken(attachment);

			PhotoCount++;

			return true;
        }
		#endregion

		public delegate void PhotoTaken(Attachment attachment);
	}
}
