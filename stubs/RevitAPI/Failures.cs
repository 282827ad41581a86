// Stand-in for Revit's failure API (Autodesk.Revit.DB), which only the Revit host provides. A
// FailuresAccessor holds what Revit hands a preprocessor when a transaction commits: its failure
// messages and the resolutions already tried for each. It is not Revit.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public enum FailureProcessingResult { Continue, ProceedWithCommit, WaitForUserInput, ProceedWithRollBack }

    public enum FailureResolutionType { Invalid, Default, DeleteElements, FixElements, UnlockConstraints, SkipElements, SetValue }

    public class FailureDefinitionId
    {
        public FailureDefinitionId(Guid guid) { Guid = guid; }
        public Guid Guid { get; }
        public static bool operator ==(FailureDefinitionId a, FailureDefinitionId b) => a?.Guid == b?.Guid;
        public static bool operator !=(FailureDefinitionId a, FailureDefinitionId b) => !(a == b);
        public override bool Equals(object obj) => obj is FailureDefinitionId other && other.Guid == Guid;
        public override int GetHashCode() => Guid.GetHashCode();
    }

    public static class BuiltInFailures
    {
        public static class FamilyFailures
        {
            public static FailureDefinitionId CannotMakeTypeCB => new FailureDefinitionId(new Guid("2f7e1c63-6ad1-4a54-9c3e-3b0d7a4c1e01"));
        }
    }

    public class FailureMessageAccessor
    {
        private readonly FailureDefinitionId _id;
        public FailureMessageAccessor(FailureDefinitionId id, params FailureResolutionType[] attemptedResolutions)
        {
            _id = id;
            AttemptedResolutions = attemptedResolutions;
        }
        internal IList<FailureResolutionType> AttemptedResolutions { get; }
        public FailureDefinitionId GetFailureDefinitionId() => _id;
    }

    public class FailuresAccessor
    {
        private readonly IList<FailureMessageAccessor> _messages;
        public FailuresAccessor(params FailureMessageAccessor[] messages)
        {
            _messages = messages;
        }
        public IList<FailureMessageAccessor> GetFailureMessages() => _messages;
        public IList<FailureResolutionType> GetAttemptedResolutionTypes(FailureMessageAccessor message) => message.AttemptedResolutions;
    }

    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }
}
