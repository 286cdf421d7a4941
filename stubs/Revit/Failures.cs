// Stand-in for the Revit API's failure processing (Autodesk.Revit.DB): the failures posted while a
// transaction commits, with only the members the project calls. AddMessage is the stand-in's plain
// way to post messages and the resolutions tried on them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }

    /// <summary>
    /// Revit's enum also has ProceedWithCommit and WaitForUserInput, which this stub lacks.
    /// </summary>
    public enum FailureProcessingResult { Continue, ProceedWithRollBack }

    /// <summary>
    /// Revit has many more resolution types; only these three exist here.
    /// </summary>
    public enum FailureResolutionType { Default, DeleteElements, SkipElements }

    public class FailureDefinitionId
    {
        public FailureDefinitionId(Guid guid) { Guid = guid; }
        public Guid Guid { get; }
        public override bool Equals(object obj) => obj is FailureDefinitionId other && other.Guid == Guid;
        public override int GetHashCode() => Guid.GetHashCode();
        public static bool operator ==(FailureDefinitionId a, FailureDefinitionId b) => Equals(a, b);
        public static bool operator !=(FailureDefinitionId a, FailureDefinitionId b) => !Equals(a, b);
    }

    public static class BuiltInFailures
    {
        public static class FamilyFailures
        {
            public static FailureDefinitionId CannotMakeTypeCB { get; } = new FailureDefinitionId(new Guid("5d1b7c1e-3f0a-4c1e-9a43-0c2f6b1d7e01"));
        }
    }

    public class FailureMessageAccessor
    {
        private readonly FailureDefinitionId _id;
        public FailureMessageAccessor(FailureDefinitionId id) { _id = id; }
        public FailureDefinitionId GetFailureDefinitionId() => _id;
    }

    public class FailuresAccessor
    {
        private readonly Dictionary<FailureMessageAccessor, List<FailureResolutionType>> _messages =
            new Dictionary<FailureMessageAccessor, List<FailureResolutionType>>();

        public FailuresAccessor AddMessage(FailureMessageAccessor message, params FailureResolutionType[] attempted)
        {
            _messages[message] = attempted.ToList();
            return this;
        }

        public IList<FailureMessageAccessor> GetFailureMessages() => _messages.Keys.ToList();
        public IList<FailureResolutionType> GetAttemptedResolutionTypes(FailureMessageAccessor failure) => _messages[failure].ToList();
    }
}
