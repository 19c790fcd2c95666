/*
 * Builds the descriptors for the settings navigation tree: each tree section gets a caption, a
 * tree-icon pack URI, a preview key and a visibility flag. These vary by frame host type (wall,
 * floor, roof) and by configuration type (wood, log, siding, vertical siding, batten, nailer).
 * Static factories start from a base instance and overwrite fields, and they build on each other:
 * GetSidingInfo starts from GetLogInfo, and GetVerticalSidingInfo and GetBattenInfo start from
 * GetSidingInfo. The internal SetTo pushes the finished descriptors onto the live tree tabs by
 * TAG, SetTabNames renames rule tabs from their stud types, and GetPreviewImage turns a tab tag
 * and a stud type into a preview key. Several visibility choices read GLOBAL_STATE and
 * GLOBAL_SETTINGS while a factory runs, so the result depends on that state at construction time.
 */
using Autodesk.Revit.DB.Structure;
using AlriDex.Revit.FramingExtensions4D.Classes.DataClasses;
using AlriDex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using AlriDex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using AlriDex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using AlriDex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using AlriDex.Revit.FramingExtensions4D.Classes.Mark;
using AlriDex.Revit.FramingExtensions4D.Classes.Utils;
using AlriDex.Revit.FramingExtensions4D.Forms.RP;
using AlriDex.Wpf.Extensions.ObservableCollections;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace AlriDex.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Holds one TreeNodeInfoVM per tree section, plus the host type and configuration type those
    /// nodes were built for. Assigning a node property swaps the object reference, so code that
    /// already holds the old node keeps seeing the old object.
    /// </summary>
    public class TreeNodesInfoVM
    {
        /// <summary>
        /// Defaults to FloorFrame. The public constructor overwrites it with its argument, and for
        /// non-wall hosts SetTo then overwrites it again with the Ft of the floor or roof template.
        /// </summary>
        private FrameHostType _ft = FrameHostType.FloorFrame;
        /// <summary>
        /// Every node starts from these defaults: a caption, a pack URI to an icon embedded in this
        /// assembly's Tree image folder, and two further strings for the TreeNodeInfoVM
        /// constructor. Localized captions are fetched once, when the instance is created.
        /// </summary>
        private TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings"), "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "CommonSettings", "WallFrame");
        /// <summary>
        /// This literal caption is replaced by a host-dependent localized one in the parameterless
        /// constructor, which every construction path runs.
        /// </summary>
        private TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing", "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "WallFraming", "OpeningFrame");
        private TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming"), "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png", "WindowFraming", "OpeningFrame");
        private TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming"), "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png", "DoorFraming", "DoorFraming");
        private TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming"), "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png", "OpeningFraming", "OpeningFrame");
        /// <summary>
        /// The literal L and T captions are replaced in the parameterless constructor, together
        /// with the V and free-end captions, by localized strings.
        /// </summary>
        private TreeNodeInfoVM _lConnection = new TreeNodeInfoVM("L Connection", "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png", "LConnection", "OpeningFrame");
        private TreeNodeInfoVM _tConnection = new TreeNodeInfoVM("T Connection", "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png", "TConnection", "OpeningFrame");
        private TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection"), "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png", "FConnection", "OpeningFrame");
        private TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree"), "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png", "VConnection", "OpeningFrame");
        private TreeNodeInfoVM _ridge = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud"), "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png", "Ridge", "OpeningFrame");
        /// <summary>
        /// Nogging and Nogging2 start with the same icon. The public constructor can replace both:
        /// for steel material, and again for any non-wall host.
        /// </summary>
        private TreeNodeInfoVM _nogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1"), "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Nogging");
        private TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2"), "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Bridging");
        private TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree"), "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png", "Nogging", "SecondaryNoggingNotAlternating");
        private TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles"), "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png", "Nogging", "HorizontalServiceHoles");
        private TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements"), "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png", "Nogging", "AddHorElement");
        private TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles"), "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddVerHoles");
        /// <summary>
        /// DetailsOnStud starts with the vertical-holes icon. The floor and roof templates give it
        /// the DetailsOnHorizontal icon of their folder instead.
        /// </summary>
        private TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud"), "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddDetailsonHorizontal");
        private TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal"), "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png", "Nogging", "AddDetailsonHorizontal");
        private TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud"), "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png", "Nogging", "AddVerElement");
        private TreeNodeInfoVM _brace = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing"), "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png", "Brace", "Bracing");

        /// <summary>
        /// Host type these nodes were configured for. GetPreviewImage reads it to decide whether a
        /// wood configuration gets the Floor prefix.
        /// </summary>
        public FrameHostType Ft
        {
            get
            {
                return _ft;
            }

            set
            {
                _ft = value;
            }
        }

        /// <summary>
        /// Set explicitly by every static factory. The WallFrame path of the public constructor
        /// leaves it at the enum's default value.
        /// </summary>
        private Config.ConfigurationType ct;
        /// <summary>
        /// Selects the prefix GetPreviewImage puts in front of preview keys. It is also passed to
        /// StudTypeUtilities through GetTabName.
        /// </summary>
        public Config.ConfigurationType Ct
        {
            get
            {
                return ct;
            }

            set
            {
                ct = value;
            }
        }

        /// <summary>
        /// The node properties below are plain field-backed accessors. SetTo(TreeNodesInfoVM)
        /// assigns through them, so after a copy both instances point at the same node objects.
        /// </summary>
        public TreeNodeInfoVM CommonSettings
        {
            get
            {
                return _commonSettings;
            }

            set
            {
                _commonSettings = value;
            }
        }

        public TreeNodeInfoVM WallFraming
        {
            get
            {
                return _wallFraming;
            }

            set
            {
                _wallFraming = value;
            }
        }

        /// <summary>
        /// Besides naming its own section, this node's preview key is what GetPreviewImage returns
        /// for window or opening tags whose stud type has no dedicated key.
        /// </summary>
        public TreeNodeInfoVM WindowFraming
        {
            get
            {
                return _windowFraming;
            }

            set
            {
                _windowFraming = value;
            }
        }

        /// <summary>
        /// Its preview key is the fallback GetPreviewImage returns for door tags with an unmatched
        /// stud type.
        /// </summary>
        public TreeNodeInfoVM DoorFraming
        {
            get
            {
                return _doorFraming;
            }

            set
            {
                _doorFraming = value;
            }
        }

        /// <summary>
        /// Its preview key is GetPreviewImage's last-resort result, returned when a step inside
        /// that method throws.
        /// </summary>
        public TreeNodeInfoVM OpeningFraming
        {
            get
            {
                return _openingFraming;
            }

            set
            {
                _openingFraming = value;
            }
        }

        public TreeNodeInfoVM LConnection
        {
            get
            {
                return _lConnection;
            }

            set
            {
                _lConnection = value;
            }
        }

        public TreeNodeInfoVM TConnection
        {
            get
            {
                return _tConnection;
            }

            set
            {
                _tConnection = value;
            }
        }

        public TreeNodeInfoVM FConnection
        {
            get
            {
                return _fConnection;
            }

            set
            {
                _fConnection = value;
            }
        }

        public TreeNodeInfoVM VConnection
        {
            get
            {
                return _vConnection;
            }

            set
            {
                _vConnection = value;
            }
        }

        /// <summary>
        /// The floor and roof templates show it, log walls hide it, and the siding-based factories
        /// tie it to IsRidgeVisible.
        /// </summary>
        public TreeNodeInfoVM Ridge
        {
            get
            {
                return _ridge;
            }

            set
            {
                _ridge = value;
            }
        }

        /// <summary>
        /// Besides the tab tagged Nogging, the internal SetTo also applies this descriptor to a tab
        /// tagged Bridging. Nogging2 likewise serves Bridging2.
        /// </summary>
        public TreeNodeInfoVM Nogging
        {
            get
            {
                return _nogging;
            }

            set
            {
                _nogging = value;
            }
        }

        public TreeNodeInfoVM Nogging2
        {
            get
            {
                return _nogging2;
            }

            set
            {
                _nogging2 = value;
            }
        }

        /// <summary>
        /// The siding factories reuse this node for vertical siding or longitudinal flooring
        /// captions. The batten factory finally gives it the vertical nogging caption.
        /// </summary>
        public TreeNodeInfoVM VerticalNogging
        {
            get
            {
                return _verticalNogging;
            }

            set
            {
                _verticalNogging = value;
            }
        }

        public TreeNodeInfoVM CutOpenings
        {
            get
            {
                return _cutOpenings;
            }

            set
            {
                _cutOpenings = value;
            }
        }

        public TreeNodeInfoVM HorAdditionalElements
        {
            get
            {
                return _horAdditionalElements;
            }

            set
            {
                _horAdditionalElements = value;
            }
        }

        /// <summary>
        /// The tree tab this node is applied to is matched by the tag VerHoleElements, not by the
        /// property name.
        /// </summary>
        public TreeNodeInfoVM VertHolesElements
        {
            get
            {
                return _vertHolesElements;
            }

            set
            {
                _vertHolesElements = value;
            }
        }

        public TreeNodeInfoVM DetailsOnStud
        {
            get
            {
                return _detailsOnStud;
            }

            set
            {
                _detailsOnStud = value;
            }
        }

        public TreeNodeInfoVM DetailsOnHorElements
        {
            get
            {
                return _detailsOnHorElements;
            }

            set
            {
                _detailsOnHorElements = value;
            }
        }

        public TreeNodeInfoVM VerAdditionalElements
        {
            get
            {
                return _verAdditionalElements;
            }

            set
            {
                _verAdditionalElements = value;
            }
        }

        /// <summary>
        /// The floor and roof templates keep it visible, the log and nailer templates hide it, and
        /// the siding-based factories tie it to IsBraceVisible.
        /// </summary>
        public TreeNodeInfoVM Brace
        {
            get
            {
                return _brace;
            }

            set
            {
                _brace = value;
            }
        }

        /// <summary>
        /// Builds the node set for a host type and a material. WallFrame keeps the field defaults.
        /// RoofFrame, and every other value, copy a roof or floor template, which also overwrites
        /// Ft and Ct with that template's values; for a FloorFrame argument, for example, Ft ends
        /// as FloorFrame and Ct as Wood.
        /// </summary>
        public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) :
            this()
        {
            // Stored first, but for non-wall hosts SetTo below replaces it. The template factories
            // use the parameterless constructor, so they never call back into this one.
            Ft = ft;
            switch (ft)
            {
                case FrameHostType.WallFrame:
                    break;

                case FrameHostType.RoofFrame:
                    // GetRoofInfo returns a fresh instance. SetTo copies its Ct, Ft and node
                    // references onto this one, so the temporary's node objects become this
                    // instance's nodes.
                    GetRoofInfo().SetTo(this);
                    break;

                default:
                    // Any host other than WallFrame and RoofFrame lands here. It gets floor icons,
                    // preview keys prefixed with Floor, and Ft set to FloorFrame by the copy.
                    GetFloorInfo().SetTo(this);
                    break;
            }

            // For steel, both nogging nodes get the bridging icon and their strings are reset. The
            // icon change lasts only for WallFrame, because for any other host the switch below
            // overwrites both ResourceImage values again.
            if (mt == StructuralMaterialType.Steel)
            {
                _nogging.ResourceImage = _nogging2.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging.TAG = "Nogging";
                _nogging.PreviewResourceImage = "Bridging";
                _nogging2.TAG = "Nogging";
            }

            // Runs for every host and material. It also replaces the prefixed key a template gave
            // Nogging2: for a floor host the value goes from Floor plus the original key back to
            // plain Bridging.
            _nogging2.PreviewResourceImage = "Bridging";
            switch (ft)
            {
                case FrameHostType.WallFrame:
                    break;
                default:
                    {
                        // Uses the argument's enum name, not Ft, as the folder name. A RoofFrame
                        // argument yields Tree\RoofFrame\Noging.png for Nogging and
                        // Tree\RoofFrame\ContinuousNoging.png for Nogging2.
                        string name = ft.ToString();
                        _nogging.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}\\Noging.png";
                        _nogging2.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}\\ContinuousNoging.png";
                        break;
                    }
            }
        }

        /// <summary>
        /// Sets the captions that depend on global state. Every other constructor and factory
        /// passes through here, so these names are the baseline the factories then overwrite.
        /// GLOBAL_STATE is read once, at creation.
        /// </summary>
        public TreeNodesInfoVM()
        {
            // Joins the current host string and the localized word for framing with one space
            // between them.
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming");
            // In a roof context the joined caption is replaced outright by a dedicated roof
            // caption.
            if (GLOBAL_STATE.IsRoof()) _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof");
            LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection");
            TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection");
            VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree");
            FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection");
        }

        /// <summary>
        /// Wood floor template. It switches every icon to the FloorFrame image folder, gives the
        /// detail and service-hole nodes floor captions, hides the door and L, T and V connection
        /// nodes, and prefixes most preview keys with Floor. Ft becomes FloorFrame and Ct becomes
        /// Wood; the public constructor copies both along with the nodes.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            // Starts from the parameterless constructor, so the GLOBAL_STATE-based captions are
            // already in place when this method overwrites some of them.
            TreeNodesInfoVM ti = new TreeNodesInfoVM();
            ti.Ft = FrameHostType.FloorFrame;
            ti.Ct = Config.ConfigurationType.Wood;
            // CommonSettings gets both its icon and a complete preview key here, so it is left out
            // of the prefix step below.
            ti.CommonSettings.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";
            ti.WallFraming.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";
            ti.WindowFraming.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";
            ti.DoorFraming.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";
            ti.OpeningFraming.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";
            ti.LConnection.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";
            ti.TConnection.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";
            ti.FConnection.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";
            ti.VConnection.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";
            ti.Ridge.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";
            ti.Nogging.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";
            ti.Nogging2.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            ti.VerticalNogging.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            ti.Brace.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";
            ti.HorAdditionalElements.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";
            ti.VerAdditionalElements.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";
            ti.CutOpenings.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";
            ti.DetailsOnHorElements.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            // DetailsOnStud reuses the DetailsOnHorizontal icon of this folder, the same icon as
            // DetailsOnHorElements.
            ti.DetailsOnStud.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            ti.VertHolesElements.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";
            ti.CommonSettings.PreviewResourceImage = "FloorWallFrame";
            ti.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");
            ti.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");
            ti.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor");
            ti.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor");
            ti.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor");
            // Only these six nodes get an explicit visibility. All other nodes keep whatever
            // IsVisible the TreeNodeInfoVM constructor gave them.
            ti.WindowFraming.IsVisible = true;
            ti.DoorFraming.IsVisible = false;
            ti.Ridge.IsVisible = true;
            ti.LConnection.IsVisible = false;
            ti.TConnection.IsVisible = false;
            ti.VConnection.IsVisible = false;
            ti.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor");
            // Prefixing builds the floor keys: a node whose preview key was K now carries FloorK.
            // HorAdditionalElements, VerAdditionalElements, CutOpenings and the two detail nodes
            // are not prefixed.
            string p = "Floor";
            ti.WallFraming.PreviewResourceImage = p + ti.WallFraming.PreviewResourceImage;
            ti.WindowFraming.PreviewResourceImage = p + ti.WindowFraming.PreviewResourceImage;
            ti.DoorFraming.PreviewResourceImage = p + ti.DoorFraming.PreviewResourceImage;
            ti.OpeningFraming.PreviewResourceImage = p + ti.OpeningFraming.PreviewResourceImage;
            ti.LConnection.PreviewResourceImage = p + ti.LConnection.PreviewResourceImage;
            ti.TConnection.PreviewResourceImage = p + ti.TConnection.PreviewResourceImage;
            ti.FConnection.PreviewResourceImage = p + ti.FConnection.PreviewResourceImage;
            ti.VConnection.PreviewResourceImage = p + ti.VConnection.PreviewResourceImage;
            ti.Ridge.PreviewResourceImage = p + ti.Ridge.PreviewResourceImage;
            ti.Nogging.PreviewResourceImage = p + ti.Nogging.PreviewResourceImage;
            ti.Nogging2.PreviewResourceImage = p + ti.Nogging2.PreviewResourceImage;
            ti.VerticalNogging.PreviewResourceImage = p + ti.VerticalNogging.PreviewResourceImage;
            // Brace keeps its preview key without the prefix.
            ti.Brace.PreviewResourceImage = ti.Brace.PreviewResourceImage;
            return ti;
        }

        /// <summary>
        /// Roof counterpart of GetFloorInfo. It has the same steps, but uses the RoofFrame image
        /// folder, the RoofWallFrame common preview and the Roof prefix. Ft becomes RoofFrame and
        /// Ct becomes Wood.
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            TreeNodesInfoVM ti = new TreeNodesInfoVM();
            ti.Ft = FrameHostType.RoofFrame;
            ti.Ct = Config.ConfigurationType.Wood;
            ti.CommonSettings.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Common_Settings.png";
            ti.WallFraming.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Wall_Framing.png";
            ti.WindowFraming.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Window_Framing.png";
            ti.DoorFraming.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Door_Framing.png";
            ti.OpeningFraming.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Opening_Framing.png";
            ti.LConnection.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\L_Connections.png";
            ti.TConnection.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\T_Connections.png";
            ti.FConnection.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Free_End_Connection.png";
            ti.VConnection.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\V_Connections.png";
            ti.Ridge.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Ridge.png";
            ti.Nogging.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Noging.png";
            ti.Nogging2.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            ti.VerticalNogging.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            ti.Brace.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Bracing.png";
            ti.HorAdditionalElements.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddHor.png";
            ti.VerAdditionalElements.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddVer.png";
            ti.CutOpenings.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\CutOpenings.png";
            ti.DetailsOnHorElements.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            ti.DetailsOnStud.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            ti.VertHolesElements.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\VerticalHoles.png";
            ti.CommonSettings.PreviewResourceImage = "RoofWallFrame";
            ti.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");
            // The floor caption keys are reused here, so roof and floor show the same text for the
            // detail, service-hole and ridge nodes.
            ti.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");
            ti.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor");
            ti.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor");
            ti.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor");
            ti.WindowFraming.IsVisible = true;
            ti.DoorFraming.IsVisible = false;
            ti.Ridge.IsVisible = true;
            ti.LConnection.IsVisible = false;
            ti.TConnection.IsVisible = false;
            ti.VConnection.IsVisible = false;
            ti.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor");
            // A key K becomes RoofK. GetPreviewImage computes Floor-prefixed keys for every
            // non-wall wood host, so these Roof keys reach callers only through its fallbacks that
            // return a node's own preview key.
            string p = "Roof";
            ti.WallFraming.PreviewResourceImage = p + ti.WallFraming.PreviewResourceImage;
            ti.WindowFraming.PreviewResourceImage = p + ti.WindowFraming.PreviewResourceImage;
            ti.DoorFraming.PreviewResourceImage = p + ti.DoorFraming.PreviewResourceImage;
            ti.OpeningFraming.PreviewResourceImage = p + ti.OpeningFraming.PreviewResourceImage;
            ti.LConnection.PreviewResourceImage = p + ti.LConnection.PreviewResourceImage;
            ti.TConnection.PreviewResourceImage = p + ti.TConnection.PreviewResourceImage;
            ti.FConnection.PreviewResourceImage = p + ti.FConnection.PreviewResourceImage;
            ti.VConnection.PreviewResourceImage = p + ti.VConnection.PreviewResourceImage;
            ti.Ridge.PreviewResourceImage = p + ti.Ridge.PreviewResourceImage;
            ti.Nogging.PreviewResourceImage = p + ti.Nogging.PreviewResourceImage;
            ti.Nogging2.PreviewResourceImage = p + ti.Nogging2.PreviewResourceImage;
            ti.VerticalNogging.PreviewResourceImage = p + ti.VerticalNogging.PreviewResourceImage;
            ti.Brace.PreviewResourceImage = ti.Brace.PreviewResourceImage;
            return ti;
        }

        /// <summary>
        /// Log-wall template with Ct set to WoodLog. It points icons at the Log folder and uses the
        /// LogOpeningFrame preview for most sections. All four connection nodes and both
        /// additional-element nodes are shown; brace, ridge, cut openings, vertical holes and both
        /// detail nodes are hidden.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            // The public constructor with WallFrame skips the template copy, so Ft is WallFrame.
            // With the default Wood material the steel branch does not run, and Nogging2's preview
            // key is already Bridging when this method starts.
            TreeNodesInfoVM ti = new TreeNodesInfoVM(FrameHostType.WallFrame);
            ti.Ct = Config.ConfigurationType.WoodLog;
            // Most log nodes share the LogOpeningFrame preview key. Only CommonSettings and,
            // further down, DoorFraming get their own keys.
            ti.CommonSettings.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
            ti.CommonSettings.PreviewResourceImage = "LogWallFrame";
            ti.WallFraming.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";
            ti.WindowFraming.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
            ti.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
            ti.DoorFraming.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";
            ti.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            ti.OpeningFraming.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
            ti.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            ti.LConnection.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";
            ti.TConnection.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";
            ti.FConnection.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";
            ti.VConnection.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";
            ti.Ridge.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";
            ti.Nogging.PreviewResourceImage = "LogOpeningFrame";
            ti.Nogging.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            ti.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            ti.Nogging2.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            ti.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            ti.VerticalNogging.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
            // A literal, unlocalized caption for the horizontal nogging node of log walls.
            ti.Nogging.DisplayName = ("Wood Log");
            ti.Brace.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";

            // Log walls show every connection node, unlike the floor and roof templates, which
            // hide L, T and V.
            ti.Brace.IsVisible = false;
            ti.Ridge.IsVisible = false;
            ti.LConnection.IsVisible = true;
            ti.TConnection.IsVisible = true;
            ti.VConnection.IsVisible = true;
            ti.FConnection.IsVisible = true;
            ti.CutOpenings.IsVisible = false;
            ti.HorAdditionalElements.IsVisible = true;
            ti.DetailsOnStud.IsVisible = false;
            ti.VerAdditionalElements.IsVisible = true;
            ti.VertHolesElements.IsVisible = false;
            ti.DetailsOnHorElements.IsVisible = false;
            // Door framing ends with the bottom-plate-cut preview key instead of the
            // LogOpeningFrame key it got earlier in this method.
            ti.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            ti.LConnection.PreviewResourceImage = "LogOpeningFrame";
            ti.TConnection.PreviewResourceImage = "LogOpeningFrame";
            ti.FConnection.PreviewResourceImage = "LogOpeningFrame";
            ti.VConnection.PreviewResourceImage = "LogOpeningFrame";
            // Nogging2 ends with the shared Tree\Noging.png icon rather than the icon from the Log
            // folder.
            ti.Nogging2.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

            return ti;
        }

        /// <summary>
        /// Nailer template for the configuration type passed in. It is also built on a WallFrame
        /// instance, with icons from the Nail folder and the NailerWallFrame common preview. Apart
        /// from CommonSettings, it leaves the preview keys the wall constructor produced.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, Config.ConfigurationType cf)
        {
            TreeNodesInfoVM ti = new TreeNodesInfoVM(FrameHostType.WallFrame);
            // Ct takes the caller's value. GetPreviewImage has no prefix case for the nailer
            // configuration types, so their keys come out without a prefix.
            ti.Ct = cf;
            ti.CommonSettings.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
            ti.CommonSettings.PreviewResourceImage = "NailerWallFrame";
            ti.WallFraming.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";
            ti.WindowFraming.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";
            ti.DoorFraming.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";
            ti.OpeningFraming.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";
            ti.LConnection.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";
            ti.TConnection.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";
            ti.FConnection.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";
            ti.VConnection.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";
            ti.Ridge.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";
            ti.Nogging.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            ti.Nogging2.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            ti.VerticalNogging.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";
            ti.Brace.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";

            ti.Brace.IsVisible = false;
            // Horizontal nogging is hidden only when the concrete tool is active and OPEN_ALL_TREE
            // is false, as IsConcreteVisible decides.
            ti.Nogging.IsVisible = IsHorizontalNoggingVisible(ti.Ct);
            ti.Nogging2.IsVisible = true;
            ti.TConnection.IsVisible = false;
            ti.DetailsOnStud.IsVisible = false;
            ti.CutOpenings.IsVisible = false;
            ti.HorAdditionalElements.IsVisible = true;
            ti.VerAdditionalElements.IsVisible = true;
            ti.VertHolesElements.IsVisible = false;
            ti.DetailsOnHorElements.IsVisible = false;
            // TConnection is set visible here, after the earlier false.
            ti.TConnection.IsVisible = true;
            return ti;
        }

        /// <summary>
        /// Vertical siding template. It starts from the full GetSidingInfo result for the host, so
        /// all of its host-dependent icons and visibility apply, then switches Ct and several
        /// preview keys to the VerticalSiding set.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            var ti = GetSidingInfo(ft);
            ti.Ct = Config.ConfigurationType.VerticalSiding;
            ti.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            ti.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            ti.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            ti.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            ti.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            // Door framing gets its own bottom-plate-cut key under the VerticalSiding prefix. The
            // other opening and connection nodes share VerticalSidingOpeningFrame.
            ti.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
            ti.Nogging2.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            ti.Nogging.PreviewResourceImage = "LogOpeningFrame";
            ti.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            ti.VerticalNogging.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
            // These icon assignments run for every host. For floor and roof they also replace the
            // flooring icons GetSidingInfo set for CommonSettings and VerticalNogging.
            ti.VerticalNogging.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            ti.CommonSettings.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            return ti;
        }

        /// <summary>
        /// Siding template built on GetLogInfo, so it inherits Ft WallFrame and the log icons, then
        /// sets Ct to Siding. A wall keeps log-style previews and shows its connections. A floor or
        /// roof becomes a flooring layout, with icons from Floor_Flooring or Roof_Flooring,
        /// transverse and longitudinal flooring captions, and most connection nodes hidden.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            var ti = GetLogInfo(ft);
            ti.Ct = Config.ConfigurationType.Siding;
            // In the floor and roof branch this key is replaced again by FlooringWallFrame.
            ti.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            ti.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Horizontal Siding");
            ti.VerticalNogging.DisplayName = (FramingLocalizationUtils.GetString("globalCaptionVerticalSiding"));
            // The branch follows the ft argument, because ti.Ft is WallFrame here for every host.
            switch (ft)
            {
                case FrameHostType.WallFrame:

                    // On walls the vertical node shows the vertical siding preview, while the
                    // horizontal nodes keep log-style keys. Nogging2 gets a non-alternating
                    // nogging preview.
                    ti.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                    ti.VerticalNogging.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
                    ti.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                    ti.Nogging2.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                    ti.VerticalNogging.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
                    ti.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
                    ti.LConnection.PreviewResourceImage = "LogOpeningFrame";
                    ti.TConnection.PreviewResourceImage = "LogOpeningFrame";
                    ti.FConnection.PreviewResourceImage = "LogOpeningFrame";
                    ti.VConnection.PreviewResourceImage = "LogOpeningFrame";
                    // Walls show the L, F and T connections. The later ridge assignment after the
                    // switch uses the same IsRidgeVisible rule.
                    ti.LConnection.IsVisible = true;
                    ti.FConnection.IsVisible = true;
                    ti.Ridge.IsVisible = IsRidgeVisible(ti.Ct);
                    ti.TConnection.IsVisible = true;
                    break;
                default:

                    {
                        // Any non-wall host other than RoofFrame uses the Floor folders. For
                        // example, ft = RoofFrame gives Tree\Roof_Flooring\Common_Settings.png for
                        // most icons and Tree\RoofFrame\AddVer.png for the additional-element node
                        // further down.
                        string name = "Floor";
                        if (ft == FrameHostType.RoofFrame) name = "Roof";
                        ti.CommonSettings.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Flooring\\Common_Settings.png";
                        ti.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                        ti.WallFraming.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Flooring\\Wall_Framing.png";
                        ti.WindowFraming.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Flooring\\Window_Framing.png";
                        ti.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
                        ti.DoorFraming.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Flooring\\Door_Framing.png";
                        ti.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
                        ti.OpeningFraming.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Flooring\\Opening_Framing.png";
                        ti.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
                        ti.LConnection.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Flooring\\L_Connections.png";
                        ti.TConnection.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Flooring\\T_Connections.png";
                        ti.FConnection.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Flooring\\Free_End_Connection.png";
                        ti.VConnection.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Flooring\\V_Connections.png";
                        ti.Ridge.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Flooring\\Ridge.png";
                        ti.Nogging.PreviewResourceImage = "LogOpeningFrame";
                        // Both horizontal nogging nodes reuse the common-settings icon of the
                        // flooring folder.
                        ti.Nogging.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Flooring\\Common_Settings.png";
                        ti.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                        ti.Nogging2.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Flooring\\Common_Settings.png";
                        ti.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                        ti.VerticalNogging.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Flooring\\FLFlooring.png";
                        // Nogging2 gets a literal caption, while Nogging and VerticalNogging get
                        // localized flooring captions a few steps below.
                        ti.Nogging2.DisplayName = ("Flooring");

                        ti.Brace.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Flooring\\Bracing.png";

                        ti.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                        // Flooring hides door framing and the L, T and V connections, and keeps
                        // the free-end connection. Horizontal nogging visibility depends on the
                        // concrete tool and OPEN_ALL_TREE.
                        ti.WallFraming.IsVisible = true;
                        ti.WindowFraming.IsVisible = true;
                        ti.DoorFraming.IsVisible = false;
                        ti.LConnection.IsVisible = false;
                        ti.FConnection.IsVisible = true;
                        ti.Ridge.IsVisible = IsRidgeVisible(ti.Ct);
                        ti.VConnection.IsVisible = false;
                        ti.TConnection.IsVisible = false;
                        ti.Nogging2.IsVisible = true;
                        ti.Brace.IsVisible = false;
                        ti.VerticalNogging.IsVisible = true;
                        ti.Nogging.IsVisible = IsHorizontalNoggingVisible(ti.Ct);
                        ti.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring");
                        ti.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring");
                        // These three nodes take images from the regular FloorFrame or RoofFrame
                        // folder, not from the flooring folder.
                        ti.VerAdditionalElements.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}Frame\\AddVer.png";
                        ti.HorAdditionalElements.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}Frame\\AddHor.png";
                        ti.CutOpenings.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}Frame\\CutOpenings.png";
                    }
                    break;
            }
            // Applied after the switch, so it holds for both wall and floor or roof siding. Cut
            // openings and additional elements are shown, detail and vertical-hole nodes are
            // hidden, and ridge and brace are shown unless the concrete tool is active with
            // OPEN_ALL_TREE off.
            ti.CutOpenings.IsVisible = true;
            ti.Ridge.IsVisible = IsRidgeVisible(ti.Ct);
            ti.HorAdditionalElements.IsVisible = true;
            ti.VerAdditionalElements.IsVisible = true;
            ti.Brace.IsVisible = IsBraceVisible(ti.Ct);
            ti.DetailsOnStud.IsVisible = false;
            ti.VertHolesElements.IsVisible = false;
            ti.DetailsOnHorElements.IsVisible = false;
            return ti;
        }

        /// <summary>
        /// Delegates to IsConcreteVisible, the shared visibility rule for optional nodes.
        /// </summary>
        private static bool IsRidgeVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// Delegates to IsConcreteVisible, the same rule the ridge and horizontal nogging nodes
        /// use.
        /// </summary>
        private static bool IsBraceVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// Delegates to IsConcreteVisible. GetNailerInfo and the flooring branch of GetSidingInfo
        /// use it for the Nogging node.
        /// </summary>
        private static bool IsHorizontalNoggingVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// Outside the concrete tool, every optional node is visible. Inside it,
        /// GLOBAL_SETTINGS.OPEN_ALL_TREE decides: true shows the nodes, false hides them. The value
        /// is read when a factory runs, and nodes built earlier keep the value they got then.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            if (GLOBAL_STATE.IsConcreteTool())
            {
                return GLOBAL_SETTINGS.OPEN_ALL_TREE;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Batten template built on GetSidingInfo, with Ct Batting and the BattenOpeningFrame
        /// preview for every opening, nogging and connection node. A wall becomes a
        /// horizontal-nailer layout. A floor or roof takes icons from Floor_Batten or Roof_Batten,
        /// uses free-end previews for the L, T and F connections, and hides the second nogging
        /// node.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            var ti = GetSidingInfo(ft);
            ti.Ct = Config.ConfigurationType.Batting;
            ti.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // Both branches of the switch below replace this caption, one with a localized string
            // and one with a literal.
            ti.Nogging.DisplayName = "Horizontal Siding";

            ti.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            ti.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            ti.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            ti.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            ti.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            ti.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            ti.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            ti.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            ti.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            ti.VConnection.PreviewResourceImage = "BattenOpeningFrame";
            // As in GetSidingInfo, the branch follows the ft argument, because ti.Ft stays
            // WallFrame.
            switch (ft)
            {
                case FrameHostType.WallFrame:
                    ti.VerticalNogging.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
                    ti.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer");
                    ti.Nogging2.DisplayName = (FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2"));
                    ti.Nogging.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                    // Nogging and CommonSettings both end with the HorizontalNailer Noging.png
                    // icon, while Nogging2 takes the shared tree icon.
                    ti.Nogging.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                    ti.CommonSettings.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                    ti.Nogging2.ResourceImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                    ti.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
                    ti.LConnection.IsVisible = true;
                    ti.FConnection.IsVisible = true;
                    ti.Ridge.IsVisible = IsRidgeVisible(ti.Ct);
                    break;
                default:

                    {
                        // For ft = FloorFrame the icons come from Tree\Floor_Batten, except
                        // VerticalNogging, which takes Tree\FloorFrame\ContinuousNoging.png from
                        // the regular frame folder.
                        string name = "Floor";

                        if (ft == FrameHostType.RoofFrame) name = "Roof";
                        ti.CommonSettings.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Batten\\Common_Settings.png";
                        ti.WallFraming.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Batten\\Wall_Framing.png";
                        ti.WindowFraming.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Batten\\Window_Framing.png";
                        ti.DoorFraming.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Batten\\Door_Framing.png";
                        ti.OpeningFraming.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Batten\\Opening_Framing.png";
                        ti.LConnection.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Batten\\L_Connections.png";
                        ti.TConnection.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Batten\\T_Connections.png";
                        ti.FConnection.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Batten\\Free_End_Connection.png";
                        ti.VConnection.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Batten\\V_Connections.png";
                        ti.Ridge.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Batten\\Ridge.png";
                        ti.Nogging.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Batten\\Noging.png";
                        ti.Nogging2.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Batten\\Noging.png";
                        ti.VerticalNogging.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}Frame\\ContinuousNoging.png";

                        ti.Brace.ResourceImage = $"pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{name}_Batten\\Bracing.png";

                        ti.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                        ti.Nogging.DisplayName = "Batten";
                        // The L, T and F connection previews change from BattenOpeningFrame to
                        // BattenFreeEnd, while VConnection keeps BattenOpeningFrame.
                        ti.LConnection.PreviewResourceImage = "BattenFreeEnd";
                        ti.TConnection.PreviewResourceImage = "BattenFreeEnd";
                        ti.FConnection.PreviewResourceImage = "BattenFreeEnd";

                        ti.WallFraming.IsVisible = true;
                        ti.LConnection.IsVisible = false;
                        ti.FConnection.IsVisible = true;
                        ti.Ridge.IsVisible = IsRidgeVisible(ti.Ct);
                        ti.TConnection.IsVisible = false;
                        ti.Nogging2.IsVisible = false;
                        ti.VerticalNogging.IsVisible = true;
                    }
                    break;
            }
            // Runs for every host. It replaces the vertical siding caption inherited from
            // GetSidingInfo with the vertical nogging caption.
            ti.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree");
            return ti;
        }

        /// <summary>
        /// Copies Ct, Ft and every node reference onto the target. Nodes are shared, not cloned, so
        /// a later change to a node's caption, icon or visibility through either instance shows in
        /// both. A null target is ignored.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            if (TreeInfo != null)
            {
                TreeInfo.Ct = Ct;
                TreeInfo.Ft = Ft;
                TreeInfo.CommonSettings = CommonSettings;
                TreeInfo.WallFraming = WallFraming;
                TreeInfo.WindowFraming = WindowFraming;
                TreeInfo.DoorFraming = DoorFraming;
                TreeInfo.OpeningFraming = OpeningFraming;
                TreeInfo.LConnection = LConnection;
                TreeInfo.TConnection = TConnection;
                TreeInfo.FConnection = FConnection;
                TreeInfo.VConnection = VConnection;
                TreeInfo.Ridge = Ridge;
                TreeInfo.Nogging = Nogging;
                TreeInfo.Nogging2 = Nogging2;
                TreeInfo.VerticalNogging = VerticalNogging;
                TreeInfo.Brace = Brace;
                TreeInfo.CutOpenings = CutOpenings;
                TreeInfo.HorAdditionalElements = HorAdditionalElements;
                TreeInfo.VerAdditionalElements = VerAdditionalElements;
                TreeInfo.VertHolesElements = VertHolesElements;
                TreeInfo.DetailsOnHorElements = DetailsOnHorElements;
                TreeInfo.DetailsOnStud = DetailsOnStud;
            }
        }

        /// <summary>
        /// Applies node captions, icons and visibility to the live tree tabs, matching each tab by
        /// TAG and taking the first match. A missing tab yields null and is skipped. A null
        /// collection or a null element makes that lookup throw; its own try absorbs the exception,
        /// so the remaining lookups still run.
        /// </summary>
        internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
        {
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), CommonSettings);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), WallFraming);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), WindowFraming);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), DoorFraming);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), OpeningFraming);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), LConnection);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), TConnection);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), FConnection);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), VConnection);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), Ridge);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), Nogging);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), Nogging2);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), VerticalNogging);
            }
            catch { }
            try
            {
                // Tabs tagged Bridging and Bridging2 receive the Nogging and Nogging2 descriptors,
                // so they show those nodes' captions and icons.
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), Nogging);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), Nogging2);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), CutOpenings);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), Brace);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), HorAdditionalElements);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), VerAdditionalElements);
            }
            catch { }
            try
            {
                // The tab tag VerHoleElements maps to the VertHolesElements descriptor.
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), VertHolesElements);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), DetailsOnHorElements);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), DetailsOnStud);
            }
            catch { }
        }

        /// <summary>
        /// Writes the caption and the icon every time. IsVisible is copied only while OPEN_ALL_TREE
        /// is false; with the setting on, each tab keeps its current visibility. A null descriptor
        /// throws on the first read, which the catch absorbs, leaving that tab unchanged.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try
            {
                if (realNode != null)
                {
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                        realNode.IsVisible = nodeInfo.IsVisible;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps a tab tag and a stud type to a preview key: a prefix chosen from Ct, and from Ft
        /// for wood, plus a fixed section key. For example, Ct Wood, Ft RoofFrame, tag
        /// WindowFraming and KingStud give FloorWindowFraming_King_Studs. Ct Siding, tag
        /// DoorFraming and HeaderStud give LogDoorFraming_Header.
        /// </summary>
        public string GetPreviewImage(string tag, StudType studType)
        {
            // Configurations not listed below, and wood walls, keep this empty prefix, so their
            // keys are the bare wall names.
            string path = "";
            switch (Ct)
            {
                case Config.ConfigurationType.WoodLog:
                // Siding shares the Log preview set with WoodLog.
                case Config.ConfigurationType.Siding:
                    path = "Log";
                    break;

                case Config.ConfigurationType.VerticalSiding:
                    path = "VerticalSiding";
                    break;

                case Config.ConfigurationType.Batting:
                    path = "Batten";
                    break;

                case Config.ConfigurationType.Wood:
                    // Wood floors and wood roofs both map to Floor keys.
                    if (Ft != FrameHostType.WallFrame)
                        path = "Floor";
                    break;
            }

            try
            {
                switch (tag)
                {
                    // Opening framing uses the same window keys.
                    case "OpeningFraming":
                    case "WindowFraming":
                        switch (studType)
                        {
                            case StudType.HeaderStud: return path + "WindowFraming_Header";
                            case StudType.KingStud: return path + "WindowFraming_King_Studs";
                            case StudType.SillStud: return path + "WindowFraming_Sill";
                            case StudType.TrimmerStud: return path + "WindowFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud: return path + "WindowFraming_Top_Trimmer_Studs";
                            case StudType.BottomCripleStud: return path + "WindowFraming_Bottom_Cripple_Studs";
                            case StudType.TopCrippleStud: return path + "WindowFraming_Top_Cripple_Studs";
                            case StudType.BottomTrimmerStud: return path + "WindowFraming_Bottom_Trimmer_Studs";
                            case StudType.TopSupportHeaderStud: return path + "WindowFraming_Header";
                        }
                        // Stud types without a window key fall back to the node's own preview key.
                        // That key carries the template's prefix, not the prefix computed above.
                        return WindowFraming.PreviewResourceImage;

                    case "DoorFraming":
                        switch (studType)
                        {
                            case StudType.HeaderStud: return path + "DoorFraming_Header";
                            case StudType.KingStud: return path + "DoorFraming_King_Studs";
                            // Door sills use the window sill key.
                            case StudType.SillStud: return path + "WindowFraming_Sill";
                            case StudType.TrimmerStud: return path + "DoorFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud: return path + "DoorFraming_Top_Trimmer_Studs";
                            case StudType.TopCrippleStud: return path + "DoorFraming_Top_Cripple_Studs";
                            case StudType.TopSupportHeaderStud: return path + "DoorFraming_Header";
                        }
                        return DoorFraming.PreviewResourceImage;

                    default:
                        switch (studType)
                        {
                            case StudType.TopStud: return path + "WallFraming_Top_Plate";
                            case StudType.BottomStud:
                                // For bottom plates the tag picks the cut or not-cut variant. Both
                                // tag strings must match exactly, including the double underscore;
                                // any other tag gives the plain bottom plate key.
                                switch (tag)
                                {
                                    case "Bottom_Plate_Cut": return path + "WallFraming_Bottom_Plate_Cut";
                                    case "Bottom_Plate__Not_Cut": return path + "WallFraming_Bottom_Plate__Not_Cut";

                                    default: return path + "WallFraming_Bottom_Plate";
                                }

                            // Nogging studs use the tag itself as the key. With Ct Batting and tag
                            // Nogging2 the result is BattenNogging2.
                            case StudType.NoggingStud: return path + tag;
                            case StudType.VerticalStud: return path + "WallFraming_Vertical_Stud";
                            // WallEndFEnd and every unlisted stud type get the generic
                            // OpeningFrame key under the prefix.
                            case StudType.WallEndFEnd:
                            default:
                                return path + "OpeningFrame";
                        }
                }
            }
            catch { }
            // Every branch inside the try returns, so this line runs only when a step there
            // throws, for example when a node property has been set to null.
            return OpeningFraming.PreviewResourceImage;
        }

        /// <summary>
        /// Renames the rule tabs under each tree tab from their stud type through GetTabName, and
        /// appends an index suffix for nogging entries. Tabs tagged DetailsOnHorElements,
        /// VerHoleElements, DetailsOnStud, AdditionalDetails and HorAdditionalElements are skipped
        /// entirely. Each tab has its own try, so a failure in one leaves the others renamed.
        /// </summary>
        public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
        {
            try
            {
                if (treeTabs != null)
                {
                    foreach (var item in treeTabs)
                    {
                        try
                        {
                            // Tabs without a rule provider collection, and null entries, are
                            // passed over.
                            if (item?.RuleParamProvider != null)
                            {
                                if (item.TAG != "DetailsOnHorElements" && item.TAG != "VerHoleElements" && item.TAG != "DetailsOnStud" && item.TAG != "AdditionalDetails" && item.TAG != "HorAdditionalElements")
                                {
                                    foreach (IRuleParameterExtendedProvider rule in item.RuleParamProvider)
                                    {
                                        // CustomDisplayName rules keep their name. The continue
                                        // also skips the nested-rule pass below for them.
                                        if (rule.TAG == "CustomDisplayName")
                                        {
                                            continue;
                                        }
                                        // These three rule tags keep their own names but still go
                                        // through the nested pass below.
                                        if (rule.TAG != "CustomHeaderSill" && rule.TAG != "JoinedOpeningBottomTrimmer" && rule.TAG != "JoinedTrimmerCustomType")
                                        {
                                            // GroupName is the fallback caption when the stud type
                                            // yields no name.
                                            string tabName = GetTabName(Ct, rule.TAG, rule.GroupName, rule.StudsType, mt);
                                            switch (rule)
                                            {
                                                // Nogging entries get a suffix built from their
                                                // index, so several rows with the same stud type
                                                // stay distinguishable. All other rule types get the
                                                // plain name.
                                                case NoggingInfoVM n: rule.DisplayName = tabName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(n.Index); break;
                                                case NoggingBlockVm n: rule.DisplayName = tabName + n.GetIndexString(); break;
                                                default: rule.DisplayName = tabName; break;
                                            }
                                        }

                                        // Double-tab opening rules keep child rules inside
                                        // collection-valued parameters, and those children are
                                        // renamed the same way. Only CustomHeaderSill and
                                        // CustomDisplayName children keep their names, so
                                        // JoinedOpeningBottomTrimmer and JoinedTrimmerCustomType
                                        // children are renamed in this pass.
                                        if (rule is DoubleTabOpeningRuleParameterProviderBase doubleTabRule)
                                            try
                                            {
                                                foreach (var subRule in doubleTabRule.RuleParameters)
                                                {
                                                    // Parameters whose value is not such a collection
                                                    // are passed over.
                                                    if (subRule.ValueObject is ObservableCollectionEx<IRuleParameterExtendedProvider> subRules)
                                                    {
                                                        foreach (var r in subRules)
                                                        {
                                                            if (r != null && r.TAG != "CustomHeaderSill" && r.TAG != "CustomDisplayName")
                                                            {
                                                                string tabName = GetTabName(Ct, r.TAG, r.GroupName, r.StudsType, mt);
                                                                switch (r)
                                                                {
                                                                    case NoggingInfoVM n: r.DisplayName = tabName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(n.Index); break;
                                                                    case NoggingBlockVm n: r.DisplayName = tabName + n.GetIndexString(); break;
                                                                    default: r.DisplayName = tabName; break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch { }
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Asks StudTypeUtilities for a name built from the stud type, configuration, material and
        /// tab tag, and returns it when it is not blank. An INVALID stud type, a blank result or an
        /// exception all fall through to defaultValue.
        /// </summary>
        private string GetTabName(Config.ConfigurationType ct, string tabTag, string defaultValue, StudType st, StructuralMaterialType mt)
        {
            try
            {
                if (st != StudType.INVALID)
                {
                    string value = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
                    if (!string.IsNullOrWhiteSpace(value))
                        return value;
                }
            }
            catch { }
            return defaultValue;
        }
    }
}
