/*
 * Names a survey definition together with its SurveyType string.
 */
namespace DralaVio.Core.Transfer
	{
		public class TransferMobileSurveyDefinition
		{
			public string DefinitionName { get; set; }
			public string SurveyType {get;set;}
		}
	}
