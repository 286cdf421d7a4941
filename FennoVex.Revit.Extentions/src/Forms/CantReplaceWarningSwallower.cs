/*
 * Checks a Revit transaction's failure messages and rolls the whole transaction back if any has
 * been retried three or more times or is the cannot-make-type family failure. Otherwise Revit
 * continues.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace FennoVex.Revit.Extentions.Forms
{
	public class CantReplaceWarningSwallower : IFailuresPreprocessor
	{
		public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
		{
			var failureMessageAccessors = failuresAccessor.GetFailureMessages();
			foreach (var failureMessageAccessor in failureMessageAccessors)
			{
				int count = failuresAccessor.GetAttemptedResolutionTypes(failureMessageAccessor).Count;
				// This check runs before the failure-id check, so a cannot-make-type failure
				// retried three times still shows the dialog.
				if (count >= 3)
				{
					TaskDialog.Show("Error", "Cannot resolve failures - transaction will be rolled back.");
					return FailureProcessingResult.ProceedWithRollBack;
				}

				if (failureMessageAccessor.GetFailureDefinitionId() == BuiltInFailures.FamilyFailures.CannotMakeTypeCB)
				{
					return FailureProcessingResult.ProceedWithRollBack;
				}
			}

			// Also returned when there are no failure messages.
			return FailureProcessingResult.Continue;
		}
	}
}
