// Does Revit's part and no more: fills a stand-in document with a "3D Grid" family instance and a
// wall, selects them, runs the Core command as Revit would, and prints the grid's parameters and
// the command's status lines. First the wall alone is selected, then the wall and the grid.
using System;
using System.Diagnostics;
using AlriDex.Revit.TrussRT;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

Trace.Listeners.Add(new ConsoleTraceListener());

var document = new Document();
var wall = document.Add(new Element { Name = "Basic Wall" });
var family = document.Add(new Family { Name = "3D Grid Truss" });
var grid = document.Add(new FamilyInstance { Name = "Grid 1", Symbol = document.Add(new FamilySymbol { Name = "Standard", Family = family }) });
using (var transaction = new Transaction(document, "Place grid"))
{
    transaction.Start();
    grid.AddParameter("Truss Mode", StorageType.String).Set("Automatic");
    grid.AddParameter("Auto", StorageType.Integer).Set(1);
    transaction.Commit();
}

var uiDocument = new UIDocument(document);
var commandData = new ExternalCommandData { Application = new UIApplication(uiDocument) };
foreach (var selection in new[] { new[] { wall.Id }, new[] { wall.Id, grid.Id } })
{
    uiDocument.Selection.SetElementIds(selection);
    Console.WriteLine($"Selected: {selection.Length} element(s)");
    string message = "";
    Result result = new Core().Execute(commandData, ref message, new ElementSet());
    Console.WriteLine($"Result: {result}");
    Console.WriteLine($"Truss Mode: {grid.LookupParameter("Truss Mode").AsString()}");
    Console.WriteLine($"Auto: {grid.LookupParameter("Auto").AsInteger()}");
    Console.WriteLine();
}
