/*
 * Bundles a survey upload: a validation status plus lists of values, components, attachments and
 * deletes. The constructor creates the first three lists empty, but Deletes stays null until
 * assigned.
 */
using System.Collections.Generic;

namespace DralaVio.Core.Transfer
{
	public class TransferMobileSurvey
	{
		public TransferMobileSurvey ()
		{
			Values = new List<TransferMobileSurveyValues>();
			Components = new List<TransferMobileSurveyComponent>();
			Attachments = new List<TransferMobileSurveyAttachment>();
		}

		public short ValidationStatus { get; set; }

		public List<TransferMobileSurveyValues> Values { get; set; }

		public List<TransferMobileSurveyComponent> Components { get; set; }

		public List <TransferMobileSurveyAttachment>  Attachments { get; set; }

		public List <TransferMobileSurveyDeleteValue> Deletes { get; set; }
	}
}
