/*
 * Tests three Revit helpers: the failure preprocessor that decides between rollback and
 * continuing, the line comparer used for hash sets, and the GetMax extension. The failure tests
 * build accessors from message lists and read the result that PreprocessFailures returns.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using BelneRio.Geometry;
using BelneRio.Revit.Extentions.Forms;
using BelneRio.Revit.SmartDetails.Extensions;
using Xunit;

namespace BelneRio.Tests
{
    public class CantReplaceWarningSwallowerTests
    {
        /// <summary>
        /// Wraps the messages in one accessor and returns the preprocessor's decision for that
        /// transaction.
        /// </summary>
        private static FailureProcessingResult Commit(params FailureMessageAccessor[] messages)
        {
            return new CantReplaceWarningSwallower().PreprocessFailures(new FailuresAccessor(messages));
        }

        /// <summary>
        /// A new Guid matches no built-in failure, so only the resolution count or other messages
        /// can decide the result.
        /// </summary>
        private static readonly FailureDefinitionId OtherFailure = new FailureDefinitionId(Guid.NewGuid());

        [Fact]
        public void ThreeTriedResolutionsRollBackAndShowTheDialog()
        {
            // Console output is captured to check for the rollback notice; the finally block
            // restores the console even when the assertion fails.
            var output = new System.IO.StringWriter();
            var previous = Console.Out;
            Console.SetOut(output);
            try
            {
                // A message with three resolution types is expected to roll back.
                Assert.Equal(FailureProcessingResult.ProceedWithRollBack, Commit(new FailureMessageAccessor(OtherFailure,
                    FailureResolutionType.Default, FailureResolutionType.DeleteElements, FailureResolutionType.FixElements)));
            }
            finally
            {
                Console.SetOut(previous);
            }
            Assert.Contains("rolled back", output.ToString());
        }

        [Fact]
        public void CannotMakeTypeRollsBackAndAnythingElseContinues()
        {
            // A CannotMakeTypeCB message anywhere in the list forces a rollback, while a message
            // with two resolution types lets the commit continue.
            Assert.Equal(FailureProcessingResult.ProceedWithRollBack,
                Commit(new FailureMessageAccessor(OtherFailure), new FailureMessageAccessor(BuiltInFailures.FamilyFailures.CannotMakeTypeCB)));
            Assert.Equal(FailureProcessingResult.Continue,
                Commit(new FailureMessageAccessor(OtherFailure, FailureResolutionType.Default, FailureResolutionType.DeleteElements)));
        }
    }

    public class LineComparerTests
    {
        [Fact]
        public void EqualLinesMatchInAHashSetAndOthersDoNot()
        {
            var set = new HashSet<Line>(new LineComparer()) { Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 3)) };
            Assert.Contains(Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 3)), set);
            Assert.DoesNotContain(Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 4)), set);
            // A line drawn the other way hashes differently, so the comparer must not call it equal either.
            var reversed = Line.CreateBound(new XYZ(1, 2, 3), new XYZ(0, 0, 0));
            Assert.DoesNotContain(reversed, set);
            Assert.False(new LineComparer().Equals(Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 3)), reversed));
        }
    }

    public class GetMaxTests
    {
        [Fact]
        public void FirstTopScoringItemWinsAndEmptyThrows()
        {
            // "b" and "c" both score 3, and the first one reached, "b", is returned; an empty
            // sequence throws InvalidOperationException.
            var items = new[] { ("a", 1), ("b", 3), ("c", 3) };
            Assert.Equal("b", items.GetMax(x => x.Item2).Item1);
            Assert.Throws<InvalidOperationException>(() => Array.Empty<int>().GetMax(x => x));
        }
    }
}
