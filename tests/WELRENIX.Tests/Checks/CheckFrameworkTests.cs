/*
 * Runs PdfCheckBase checks through CheckRunner over small in-memory PDF files and asserts the
 * callbacks each check receives, its pass, warn and fail counts, its issues, its severity and the
 * aggregated score. File numbers the given objects from 1, and TaggedFile supplies the default
 * two-page tagged file that Check opens and runs one root check over, waiting until the run ends.
 * Recorder logs every callback by name and can throw from a chosen one, Set groups checks into one
 * AggregateCheckResult, and Weighted exposes Pass, Warn and a weight for the severity and score
 * tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Checks;
using Checks.Aggregation;
using ContrastScoring;
using ElementTypes;
using ErrorLevels;
using PdfAccessibilityChecks;
using PdfDocuments;
using PdfParsableChecks;
using ResourceKeys;
using Xunit;

namespace WELRENIX.Tests.Checks
{
    public class CheckFrameworkTests
    {
        /// <summary>
        /// The lookup result is written after the object and generation numbers of every indirect
        /// reference in the files below, so the references use whatever key the parser compares
        /// against.
        /// </summary>
        private static readonly string R = StringLookup.GetMessage(54752);

        /// <summary>
        /// The bytes of a file of the given objects, numbered from 1; object 1 is the catalog.
        /// </summary>
        internal static byte[] File(params string[] objects) => PdfFile.Build("1.7", string.Empty, objects);

        /// <summary>
        /// A tagged two-page document: a role map, one Document element holding a heading.
        /// </summary>
        internal static byte[] TaggedFile(string catalogEntries = "") => File(
            $"<< /Type /Catalog /Pages 2 0 {R} /StructTreeRoot 5 0 {R} /Lang (en) {catalogEntries} >>",
            $"<< /Type /Pages /Kids [3 0 {R} 4 0 {R}] /Count 2 /MediaBox [0 0 612 792] >>",
            $"<< /Type /Page /Parent 2 0 {R} >>",
            $"<< /Type /Page /Parent 2 0 {R} >>",
            $"<< /Type /StructTreeRoot /K 6 0 {R} /RoleMap << /Heading /H1 >> >>",
            $"<< /Type /StructElem /S /Document /P 5 0 {R} /K 7 0 {R} >>",
            $"<< /Type /StructElem /S /Heading /P 6 0 {R} >>");

        /// <summary>
        /// A null file falls back to TaggedFile; Wait blocks until CheckDocumentAsync finishes, so
        /// assertions after a call see a completed run, and a failure of the run surfaces from Wait
        /// as an AggregateException.
        /// </summary>
        private static void Check(NodeTraversal.ICheck root, byte[] file = null)
        {
            // The document is disposed as soon as the run has finished, so checks must not keep it
            // after OnEnd.
            using (var document = PdfDocument.OpenStream(new MemoryStream(file ?? TaggedFile())))
                new CheckRunner(null).CheckDocumentAsync(document, root, CancellationToken.None).Wait();
        }

        /// <summary>
        /// Records each callback it gets; Fail makes it throw from the named callback.
        /// </summary>
        private class Recorder : PdfCheckBase
        {
            /// <summary>
            /// One string serves as both Id and Caption, so two Recorders built with the same
            /// string collide, which the shadowing test relies on.
            /// </summary>
            private readonly string id;
            internal readonly List<string> Calls = new List<string>();
            /// <summary>
            /// Holds the callback name that makes Call throw; it stays null unless set, and no
            /// recorded name is null, so by default nothing throws.
            /// </summary>
            internal string Throws;

            internal Recorder(string id)
            {
                this.id = id;
            }

            public override string Id => id;
            public override string Caption => id;

            /// <summary>
            /// The name is added before the throw, so the failing callback still appears in Calls
            /// just ahead of "Terminated".
            /// </summary>
            private void Call(string name)
            {
                Calls.Add(name);
                if (name == Throws)
                    throw new InvalidOperationException(name);
            }

            public override void OnStart() => Call("Start");
            public override void OnDocumentStart() => Call("DocumentStart");
            /// <summary>
            /// Passes once per page, so the two-page TaggedFile gives a PassedCount of 2.
            /// </summary>
            public override void OnPageStart() { Call("PageStart"); Pass(); }
            public override void OnPageEnd() => Call("PageEnd");
            public override void OnStructureStart(StructureTrees.IStructureTree root) => Call("StructureStart");
            /// <summary>
            /// Only the role is recorded, so TaggedFile's role map yields the single entry
            /// "RoleMapping Heading".
            /// </summary>
            public override void OnRoleMapping(string role, string mappedRole) => Call("RoleMapping " + role);
            /// <summary>
            /// Warns once per element, so the Document and Heading elements of TaggedFile give two
            /// warnings.
            /// </summary>
            public override void OnStructureElementStart(StructureElement element) { Call("ElementStart"); Warn(element, "warned"); }
            public override void OnStructureElementEnd(StructureElement element) => Call("ElementEnd");
            public override void OnStructureEnd(StructureTrees.IStructureTree root) => Call("StructureEnd");
            public override void OnDocumentEnd() => Call("DocumentEnd");
            public override void OnEnd() => Call("End");
            public override void OnCompleted() => Call("Completed");
            public override void OnTerminated(Exception exception) => Call("Terminated");
        }

        /// <summary>
        /// Adds the checks in the order given; that order decides which of two checks with equal
        /// ids runs and which is shadowed.
        /// </summary>
        private class Set : AggregateCheckResult
        {
            internal Set(params NodeTraversal.ICheck[] checks)
            {
                foreach (var check in checks)
                    AddResult(check);
            }

            public override string Id => "set";
            public override string Caption => "set";
        }

        [Fact]
        public void CallbacksArriveInDocumentOrder()
        {
            var recorder = new Recorder("a");
            Check(recorder);

            // Both pages come before the structure tree, the role mapping precedes the elements,
            // and the Heading's start and end sit inside the Document's.
            Assert.Equal(new[]
            {
                "Start", "DocumentStart", "PageStart", "PageEnd", "PageStart", "PageEnd", "StructureStart",
                "RoleMapping Heading", "ElementStart", "ElementStart", "ElementEnd", "ElementEnd", "StructureEnd",
                "DocumentEnd", "End", "Completed"
            }, recorder.Calls);
            // Two page passes and two element warnings, with no failures.
            Assert.Equal((2, 2, 0), (recorder.PassedCount, recorder.WarnedCount, recorder.FailedCount));
            Assert.All(recorder.Issues, issue => Assert.Equal(CheckSeverity.Warn, issue.Severity));
        }

        [Fact]
        public void ACheckWithAnIdSeenBeforeIsShadowedAndReportsTheFirst()
        {
            var first = new Recorder("same");
            var second = new Recorder("same");
            var set = new Set(first, second);
            Check(set);

            // The second check gets no callbacks; it points at the first through ShadowCheck and
            // takes on its counts and issues, so the set counts the passes of both.
            Assert.Empty(second.Calls);
            Assert.Same(first, second.ShadowCheck);
            Assert.Equal(first.PassedCount, second.PassedCount);
            Assert.Equal(first.Issues, second.Issues);
            Assert.Equal(2 * first.PassedCount, set.PassedCount);
        }

        [Fact]
        public void AThrowingCallbackTerminatesOnlyThatCheck()
        {
            // Throws from the first PageEnd, so the second page and all later callbacks are
            // skipped and only Terminated follows.
            var failing = new Recorder("failing") { Throws = "PageEnd" };
            var other = new Recorder("other");
            var set = new Set(failing, other);
            Check(set);

            Assert.Equal(new[] { "Start", "DocumentStart", "PageStart", "PageEnd", "Terminated" }, failing.Calls);
            Assert.Equal("PageEnd", Assert.Single(failing.Terminations).Message);
            // A terminated check is Undetermined although it had already passed a page, and the
            // set that holds it becomes Undetermined too.
            Assert.Equal(CheckSeverity.Undetermined, failing.Severity);
            Assert.Contains("Completed", other.Calls);
            Assert.Single(set.Terminations);
            Assert.Equal(CheckSeverity.Undetermined, set.Severity);
        }

        [Fact]
        public void ACyclicOutlineFailsTheParsableCheckAndTheRunGoesOn()
        {
            var parsable = new PdfParsableCheck();
            var other = new Recorder("a");
            // Outline item 5 names itself as Next, so following the outline chain loops back to
            // the same object.
            Check(new Set(parsable, other), File(
                $"<< /Type /Catalog /Pages 2 0 {R} /Outlines 4 0 {R} >>",
                $"<< /Type /Pages /Kids [3 0 {R}] /Count 1 /MediaBox [0 0 612 792] >>",
                $"<< /Type /Page /Parent 2 0 {R} >>",
                $"<< /Type /Outlines /First 5 0 {R} >>",
                $"<< /Title (a) /Parent 4 0 {R} /Next 5 0 {R} >>"));

            // The loop is reported as exactly one failure whose issue code is -1, and the other
            // check still runs to completion.
            Assert.Equal(1, parsable.FailedCount);
            Assert.Equal(-1, Assert.Single(parsable.Issues).GetCode());
            Assert.Contains("Completed", other.Calls);
        }

        /// <summary>
        /// Each row adds one worse outcome to the one before, so the expected severity is always
        /// the worst present; a check that records nothing is NotApplicable.
        /// </summary>
        [Theory]
        [InlineData(0, 0, 0, false, "NotApplicable")]
        [InlineData(1, 0, 0, false, "Pass")]
        [InlineData(1, 1, 0, false, "Warn")]
        [InlineData(1, 1, 1, false, "Fault")]
        [InlineData(1, 1, 1, true, "Undetermined")]
        public void SeverityRunsFromTerminationToFaultToWarnToPass(int passed, int warned, int failed, bool terminated, string expected)
        {
            var check = new Weighted(1);
            for (var i = 0; i < passed; i++)
                check.Pass();
            for (var i = 0; i < warned; i++)
                check.Warn("w");
            for (var i = 0; i < failed; i++)
                check.AddError("f", -1, null, null);
            if (terminated)
                check.Terminate(new InvalidOperationException());

            Assert.Equal((CheckSeverity)Enum.Parse(typeof(CheckSeverity), expected), check.Severity);
            // Passes are not issues: for the last row, 1 warning plus 1 failure plus 1 for the
            // termination gives 3.
            Assert.Equal(warned + failed + (terminated ? 1 : 0), check.IssueCount);
        }

        [Fact]
        public void TheScoreWeighsEachCheckByTheCubeOfItsWeight()
        {
            var light = new Weighted(1);
            var heavy = new Weighted(2);
            light.AddError("f", -1, null, null);
            heavy.Pass();
            heavy.Pass();

            // light fails wholly with weight 1, heavy passes wholly with weight 8: 100 - 100 / 9.
            Assert.Equal(100.0 - 100.0 / 9.0, ScoreCalculator.Score(new Set(light, heavy)), 6);
            // A set whose only check recorded no outcome scores 0 rather than 100.
            Assert.Equal(0.0, ScoreCalculator.Score(new Set(new Weighted(3))));
        }

        /// <summary>
        /// Id is built from the weight, so Weighted(1) and Weighted(2) get different ids and
        /// neither shadows the other inside a Set.
        /// </summary>
        private class Weighted : PdfCheckBase
        {
            private readonly uint weight;

            internal Weighted(uint weight)
            {
                this.weight = weight;
            }

            public override string Id => "w" + weight;
            public override string Caption => Id;
            /// <summary>
            /// The weight that ScoreCalculator cubes: weight 1 counts as 1 and weight 2 as 8.
            /// </summary>
            public override uint UAWeight => weight;
            /// <summary>
            /// Hides the base Pass with an internal method so the tests can record passes directly.
            /// </summary>
            internal new void Pass() => base.Pass();
            /// <summary>
            /// Warns with a code of 0 and null for the two remaining arguments.
            /// </summary>
            internal void Warn(string message) => Warn(message, 0, null, null);
        }
    }
}
