/*
 * Helpers that fill documents for the tests and wrap every parameter write in a transaction, plus
 * a Trace listener that captures the status lines a command writes.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Autodesk.Revit.DB;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlriDex.Tests
{
    /// <summary>
    /// Fills stand-in documents the way a Revit model would hold them.
    /// </summary>
    internal static class TestModel
    {
        /// <summary>
        /// Adds a family, a symbol of that family and an instance of the symbol, with Truss Mode
        /// set to Automatic and Auto set to 1, the state the command tests expect of an unchanged
        /// grid.
        /// </summary>
        public static FamilyInstance AddGrid(Document document, string familyName)
        {
            var family = document.Add(new Family { Name = familyName });
            var grid = document.Add(new FamilyInstance { Symbol = document.Add(new FamilySymbol { Family = family }) });
            SetParameters(grid, ("Truss Mode", "Automatic"));
            grid.AddParameter("Auto", StorageType.Integer);
            InTransaction(document, () => grid.LookupParameter("Auto").Set(1));
            return grid;
        }

        /// <summary>
        /// Each pair adds a new string parameter to the element and sets its value in a separate
        /// transaction.
        /// </summary>
        public static void SetParameters(Element element, params (string Name, string Value)[] parameters)
        {
            foreach (var (name, value) in parameters)
            {
                Parameter parameter = element.AddParameter(name, StorageType.String);
                InTransaction(element.Document, () => parameter.Set(value));
            }
        }

        /// <summary>
        /// Starts a transaction, runs the action and commits; if the action throws, Commit is
        /// skipped and the using block disposes the transaction.
        /// </summary>
        public static void InTransaction(Document document, System.Action action)
        {
            using (var transaction = new Transaction(document, "test"))
            {
                transaction.Start();
                action();
                transaction.Commit();
            }
        }
    }

    /// <summary>
    /// Collects the lines written to Trace while it is open.
    /// </summary>
    internal sealed class StatusLines : TraceListener
    {
        public List<string> Lines { get; } = new List<string>();

        /// <summary>
        /// Registering in the constructor means lines are captured from creation until disposal.
        /// </summary>
        public StatusLines() => Trace.Listeners.Add(this);

        /// <summary>
        /// Write without a newline is ignored, so only whole lines written through WriteLine are
        /// collected.
        /// </summary>
        public override void Write(string message) { }
        public override void WriteLine(string message) => Lines.Add(message);

        /// <summary>
        /// Removing the listener on dispose stops it from capturing lines written by later tests.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Trace.Listeners.Remove(this);
            base.Dispose(disposing);
        }
    }
}
