/*
 * Runs the Core command on small documents built with TestModel. It checks which grid instances in
 * the selection are switched to manual mode and which status lines the command writes to Trace.
 */
using AlriDex.Revit.TrussRT;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace AlriDex.Tests
{
    public class CoreCommandTests
    {
        /// <summary>
        /// Selects the given elements by id, wraps the document in a UIApplication and runs
        /// Core.Execute. It returns the result together with the Trace lines captured during the
        /// call; the listener is removed when the using block ends, but its Lines list stays
        /// readable afterwards.
        /// </summary>
        private static (Result Result, StatusLines Status) Run(Document document, params Element[] selection)
        {
            var uiDocument = new UIDocument(document);
            uiDocument.Selection.SetElementIds(System.Array.ConvertAll(selection, e => e.Id));
            var status = new StatusLines();
            string message = "";
            using (status)
            {
                var result = new Core().Execute(new ExternalCommandData { Application = new UIApplication(uiDocument) }, ref message, new ElementSet());
                return (result, status);
            }
        }

        [Fact]
        public void Execute_SetsOnlyTheFirstSelectedGridToManual()
        {
            var document = new Document();
            var wall = document.Add(new Element { Name = "Wall" });
            var first = TestModel.AddGrid(document, "3D Grid Truss");
            var second = TestModel.AddGrid(document, "3D Grid Truss");

            // The wall comes first in the selection, so non-grid elements must be passed over
            // before the first grid is found; the second grid stays Automatic, showing that only
            // one grid is changed.
            var (result, status) = Run(document, wall, first, second);

            Assert.Equal(Result.Succeeded, result);
            Assert.Equal("Manual", first.LookupParameter("Truss Mode").AsString());
            Assert.Equal(0, first.LookupParameter("Auto").AsInteger());
            Assert.Equal("Automatic", second.LookupParameter("Truss Mode").AsString());
            Assert.Equal(1, second.LookupParameter("Auto").AsInteger());
            // The status lines must match exactly, in this order, with nothing else traced.
            Assert.Equal(new[] { "Reading model...", "3D grid modified." }, status.Lines);
        }

        [Fact]
        public void Execute_WithoutGridInTheSelection_ReportsItAndChangesNothing()
        {
            var document = new Document();
            var wall = document.Add(new Element { Name = "Wall" });
            // Matched by the left part of the family name only.
            var notAGrid = TestModel.AddGrid(document, "Steel 3D Grid");
            // This grid is in the document but not in the selection, so the report of no grid
            // shows that only selected elements are searched.
            TestModel.AddGrid(document, "3D Grid unselected");

            var (result, status) = Run(document, wall, notAGrid);

            Assert.Equal(Result.Succeeded, result);
            Assert.Equal("Automatic", notAGrid.LookupParameter("Truss Mode").AsString());
            Assert.Equal(1, notAGrid.LookupParameter("Auto").AsInteger());
            Assert.Contains("No 3D grid in the selection.", status.Lines);
            Assert.DoesNotContain("3D grid modified.", status.Lines);
        }
    }
}
