using System.Windows;
using System.Windows.Controls;

using AlriDex.CommonControls.UI.TreeConfiguration.Classes;
using AlriDex.Wpf.Extensions.ObservableCollections;
using AlriDex.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using AlriDex.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using AlriDex.Utilities;


namespace AlriDex.Revit.FramingExtensions4D.Forms
{
	#region MainElementGeometry

	#region SuperCutDims

    #endregion	

	#endregion

	#region SmartDimensions
	#endregion

	#region ConfigPanels


    #endregion	
}
