/*
 * Holds one framing configuration entry: a configuration type, a name, an identifier string and a
 * structural material type, plus a display name kept only in memory. Ct, Name, Guid and the public
 * StrMaterialType field are written to XML. DisplayName is not written and falls back to Name.
 * GetNone builds the placeholder entry for ConfigurationType.NONE.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using AlriDex.CommonControls.UI.DisplayModel;
using AlriDex.Revit.FramingExtensions4D.Annotations;
using AlriDex.Revit.FramingExtensions4D.FrameHost.HostObjAttributes;
using AlriDex.Revit.FramingExtensions4D.Classes.Mark;

namespace Ac.Revit.Framing4D.UI.ViewModels;
using ConfigurationType = AlriDex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config.ConfigurationType;

    public class FrameConfigurationBase
    {
        private string _name;
        private string _displayName;

        private string _guid;
        private ConfigurationType _ct;
        public ConfigurationType Ct
        {
            get { return _ct; }
            set 
            {
                _ct = value;
            }
        }

        public string Name
        {
            get { return _name; }
            set 
            {
                _name = value;
            }
        }

        [XmlIgnore]
        public string DisplayName
        {
            // Null, empty or whitespace-only display text falls back to Name. For example, an
            // entry built with displayName "  ", or one read back from XML, shows its Name.
            get { return string.IsNullOrWhiteSpace(_displayName) ? Name : _displayName; }
            set
            {
                _displayName = value;
            }
        }

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        /// <summary>
        /// The parameterless constructor keeps Wood, and the other constructor replaces it with the
        /// cast integer.
        /// </summary>
        public Autodesk.Revit.DB.Structure.StructuralMaterialType StrMaterialType = Autodesk.Revit.DB.Structure.StructuralMaterialType.Wood;

        public FrameConfigurationBase()
        {
        }

        public FrameConfigurationBase(string name, string guid, ConfigurationType configurationType,
            int structuralMaterialType, string displayName = null)
        {
            _name = name;
            _guid = guid;
            Ct = configurationType;
            
            try
            {
                StrMaterialType = (Autodesk.Revit.DB.Structure.StructuralMaterialType)structuralMaterialType;
            }
            catch { }

            _displayName = displayName;
        }

        public static FrameConfigurationBase GetNone()
        {
            // The placeholder uses the NONE description as its name, "-1" as its identifier and
            // material value 0. It passes no display name, so DisplayName shows that description.
            return new FrameConfigurationBase(GetNoneString(), "-1", ConfigurationType.NONE, 0); 
        }

        public static string GetNoneString()
        {
            return AlriDex.Revit.FramingExtensions4D.Classes.Utils.EnumHellper.GetDescription(ConfigurationType.NONE);
        }

    }
