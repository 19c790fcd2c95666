/*
 * Checks the add-in manifest that is copied next to the test binaries against the assembly holding
 * Core. It expects exactly two AddIn entries, and each entry must name the built assembly file and
 * a class implementing IExternalCommand.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using AlriDex.Revit.TrussRT;
using Autodesk.Revit.UI;
using Xunit;

namespace AlriDex.Tests
{
    public class AddinManifestTests
    {
        [Fact]
        public void Manifest_NamesTheBuiltAssemblysCommands()
        {
            var manifest = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AlriDex.addin"));
            var assembly = typeof(Core).Assembly;
            var addIns = manifest.Root.Elements("AddIn").ToList();

            Assert.Equal(2, addIns.Count);
            foreach (var addIn in addIns)
            {
                Assert.Equal(Path.GetFileName(assembly.Location), (string)addIn.Element("Assembly"));
                // throwOnError makes an unknown class name fail here with an exception, rather
                // than passing a null type to the assertion.
                var command = assembly.GetType((string)addIn.Element("FullClassName"), throwOnError: true);
                Assert.True(typeof(IExternalCommand).IsAssignableFrom(command), command.FullName);
            }
        }
    }
}
