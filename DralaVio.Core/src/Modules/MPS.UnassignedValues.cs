/*
 * Finds a property's attribute rows that have no survey type and assigns them, together with its
 * unassigned attachment rows, to one chosen survey type; it also lists the kinds of input control.
 */
using Xamarin.Forms;

using DralaVio.Core.Modules;
using DralaVio.Access;
using DralaVio.Access.Entities;

namespace DralaVio.Core.Modules
{
	public partial class MPS : ModuleBase<EntityMPS_DT_Attribute>
	{
		#region Common - Public Methods

		public bool HasUnassignedSurveyValules ()
		{
			int intPropertyId = Property.Id;

			// Deleted rows are ignored, so this is true only when a live attribute of the current
			// property still lacks a survey type.
			return objEntityMPS_DT_Attribute.Find ( f => f.PropertyId == intPropertyId && f.SurveyTypeId == null && !f.IsDeleted ).Count > 0;
		}

		public void ImportUnassignedSurveyValules ( int intSurveyTypeId )
		{
			// Unlike the check above, these updates do not filter out deleted rows; both tables
			// receive the same survey type for the current property.
			objEntityMPS_DT_Attribute.Execute ( string.Format ( "UPDATE MPS_DT_Attribute SET SurveyTypeId = {0} WHERE PropertyId = {1} AND SurveyTypeId IS NULL", intSurveyTypeId, Property.Id ) );
			objEntityMPS_DT_Attachment.Execute ( string.Format ( "UPDATE MPS_DT_Attachment SET SurveyTypeId = {0} WHERE PropertyId = {1} AND SurveyTypeId IS NULL", intSurveyTypeId, Property.Id ) );
		}

		#endregion

		public enum InputType : short
		{
			/// <summary>
			/// Unknown is 0, so an unset value reads as Unknown.
			/// </summary>
			Unknown,
			Button,
			Entry,
			Editor,
			DatePicker,
			Switch,
			Signature
		}
	}

}
