using AlriDex.CommonControls.UI.TreeConfiguration;
using AlriDex.Revit.FramingExtensions4D.Forms.SmartAssemblies;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace AlriDex.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// The Revit command that opens the Smart Assemblies settings tree.
    /// </summary>
    [Transaction(TransactionMode.ReadOnly)]
    public class SmartAssembliesSettingsCommand : IExternalCommand
    {
        /// <summary>
        /// Returns Succeeded however the dialog closes. ReadOnly mode means this command cannot
        /// change the model.
        /// </summary>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // A new settings object is made on each run, and nothing here loads or keeps values
            // between runs.
            var window = new TreeConfigMainWindow
            {
                DataContext = new SmartAssembliesTreeWindowVM(new SmartAssembliesSettingsVM())
            };
            TreeConfigWindowHelper.SetTemplateDictionaries(window);
            window.ShowDialog();
            return Result.Succeeded;
        }
    }
}
