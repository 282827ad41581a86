/*
 * Rolls back a Revit transaction when any failure message has had three or more resolution
 * attempts or is CannotMakeTypeCB, and otherwise lets Revit continue.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;

namespace BelneRio.Revit.Extentions.Forms {
    public class CantReplaceWarningSwallower : IFailuresPreprocessor {
        public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor) {
            IList<FailureMessageAccessor> failureMessageAccessors = failuresAccessor.GetFailureMessages();
            foreach (FailureMessageAccessor failureMessageAccessor in failureMessageAccessors) {
                // Three or more attempted resolution types means earlier attempts did not clear
                // this message, so the user is told and the transaction is undone.
                if (failuresAccessor.GetAttemptedResolutionTypes(failureMessageAccessor).Count >= 3) {
                    TaskDialog.Show("Error", "Cannot resolve failures - transaction will be rolled back.");
                    return FailureProcessingResult.ProceedWithRollBack;
                }
                FailureDefinitionId idFailureDef = failureMessageAccessor.GetFailureDefinitionId();
                // This check runs after the attempt count, so this failure rolls back without a
                // dialog.
                if (idFailureDef == BuiltInFailures.FamilyFailures.CannotMakeTypeCB) {
                    return FailureProcessingResult.ProceedWithRollBack;
                }
            }
            // This is reached when no message forced a rollback, including when the list is empty.
            return FailureProcessingResult.Continue;
        }
    }
}
