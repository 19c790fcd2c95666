/*
 * Adds a thickness value to a framing configuration; the value is held in memory only and is not
 * written to XML.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using AlriDex.CommonControls.UI.DisplayModel;
using AlriDex.Revit.FramingExtensions4D.Annotations;
using AlriDex.Revit.FramingExtensions4D.FrameHost.HostObjAttributes;
using AlriDex.Revit.FramingExtensions4D.Classes.Mark;

namespace Ac.Revit.Framing4D.UI.ViewModels;
using ConfigurationType = AlriDex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config.ConfigurationType;

    public class FrameConfigurationBaseSmartWalls : FrameConfigurationBase
    {
        [XmlIgnore]
        public double ThicknessApi = -1;
    

        public FrameConfigurationBaseSmartWalls() : base()
        {
        }

        public FrameConfigurationBaseSmartWalls(string name, string guid, 
            ConfigurationType configurationType, int structuralMaterialType, double thicknessApi) 
            : base(name, guid, configurationType, structuralMaterialType)
        {
            ThicknessApi = thicknessApi;
        }
    }
