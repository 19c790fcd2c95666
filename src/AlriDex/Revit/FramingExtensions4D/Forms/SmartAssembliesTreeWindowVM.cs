using AlriDex.CommonControls.UI.TreeConfiguration.Classes;
using AlriDex.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using AlriDex.Revit.FramingExtensions4D.Forms.SmartAssemblies;
using AlriDex.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using Autodesk.Revit.DB;
using Prism.Events;
using System.Text;
using System.ComponentModel;

using AlriDex.Wpf.Extensions.ObservableCollections;
using System.Windows.Controls;
using AlriDex.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using System.Windows.Media.TextFormatting;

namespace AlriDex.Revit.FramingExtensions4D.Forms
{
	/// <summary>
	/// Builds the settings tree of four nodes that hold tab providers. It keeps each tab's preview
	/// image in step with the settings object passed in.
	/// </summary>
	public class SmartAssembliesTreeWindowVM:TreeWindowVM
	{

        public Document ProjectDocument { get; set; }
		public SmartAssembliesSettingsVM SAS
		{
			get { return _sas; }
			set { _sas = value; }
		}
		SmartAssembliesSettingsVM _sas=new SmartAssembliesSettingsVM();

		/// <summary>
		/// The event aggregator is handed to the settings before any handler is attached. The
		/// handlers below send every settings source to SettingsChangeed, so any edit redraws all
		/// tab images.
		/// </summary>
		public SmartAssembliesTreeWindowVM(SmartAssembliesSettingsVM sas, IEventAggregator eventAggregator=null):base(sas)
		{
			sas._eventAggregator=eventAggregator;
			_sas=sas;
			_sas.PropertyChanged+=SettingsChangeed;
			// Any exception while subscribing to the priority items is swallowed, so the remaining
			// subscriptions and the tree build still run.
			try
			{
				_sas.MainElementPriorities.Priorities.ItemPropertyChanged+=SettingsChangeed;
			}
			catch
			{
				
			}
			// Visibility changes go to the visibility settings' own handler, not to this tree's
			// refresh.
			_sas.VisibilityMainElement.PropertyChanged+=_sas.VisibilityMainElement.SettingsChangeed;
            _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChangeed;

            _sas.MainElementSplitOnEquality.PropertyChanged += SettingsChangeed;
			// Only the priority items present at this point are subscribed. Items added later do
			// not trigger a refresh.
			_sas.DimesnionPrioritys.Priority.ForEach(x => x.PropertyChanged+=SettingsChangeed);
			_sas.DimesnionPrioritys.NotePositioningSettings.PropertyChanged+=SettingsChangeed;

			TestInit();

		
			
		}
		/// <summary>
		/// Creates the nodes and adds them in this order: main element geometry with six tabs,
		/// smart dimensions, dimensioning priority, then note positioning.
		/// </summary>
		void TestInit()
		{

			CommonDimensioningInViewTabProvider centralLineViewTab = new CommonDimensioningInViewTabProvider();
			DimensioningRulesTabProvider allDimesnionsTab = new DimensioningRulesTabProvider();
			NonStandartCutsTabProvider crossbarConnectionTab = new NonStandartCutsTabProvider();
			StandartCutsTabProvider cutingTab = new StandartCutsTabProvider();
			OpeningsTabProvider addOpeningsTab = new OpeningsTabProvider();
			MeSlitOnEqualityTabProvider disableHorizontalInsertImageOutTab = new MeSlitOnEqualityTabProvider();

	

            TreeViewNodeProvider mainElementNode=new TreeViewNodeProvider("Main Element Geometry",new ObservableCollectionEx<ITreeViewTabProvider>() { centralLineViewTab, allDimesnionsTab, crossbarConnectionTab, cutingTab,addOpeningsTab,disableHorizontalInsertImageOutTab }, "MainElementGeometry") 


				{ ImageResourceName = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\MainGeometry.png" };

			SmartDimensioningTabProvider horizontalwallDimensioning = new SmartDimensioningTabProvider();
			TreeViewNodeProvider smartDimensionsNode = new TreeViewNodeProvider("Smart Dimensions", new ObservableCollectionEx<ITreeViewTabProvider>() { horizontalwallDimensioning }, "SmartDimensions") { ImageResourceName = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\SmartDimensions.png" };

			this.TreeNodes.Add(mainElementNode);
			this.TreeNodes.Add(smartDimensionsNode);



			DimensionPriorityTabProvider priorityTab = new DimensionPriorityTabProvider();
			TreeViewNodeProvider dimensioningPriorityNode = new TreeViewNodeProvider("Dimensioning Priority & Notes", new ObservableCollectionEx<ITreeViewTabProvider>() { priorityTab }, "DimPriority") { ImageResourceName = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\DimensioningPriority.png" };

			this.TreeNodes.Add(dimensioningPriorityNode);

			NotePositioningTabProvider notePositioningTab = new NotePositioningTabProvider();
			TreeViewNodeProvider notePositioningPriorityNode = new TreeViewNodeProvider("Note Positioning", new ObservableCollectionEx<ITreeViewTabProvider>() { notePositioningTab }, "DimPriority") { ImageResourceName = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\NotePositioning.png" };

			this.TreeNodes.Add(notePositioningPriorityNode);

			// Runs once after all nodes exist, so every tab shows the image for the initial
			// settings rather than its constructor default.
			SettingsChangeed(null, null);
		}


		/// <summary>
		/// Sender and e are ignored, so passing nulls forces a full refresh. Tabs are reached by
		/// reflection. Any provider with a public RefreshTabImages method is called with the
		/// current SAS. Providers without one are skipped because the lookup returns null.
		/// </summary>
		public void SettingsChangeed(object sender,PropertyChangedEventArgs e)
		{
			try
			{
				foreach(TreeViewNodeProvider msc in TreeNodes)
				{
					
					foreach(ITreeViewTabProvider folde in msc.TabsProvider)
					{
						// The per-tab try keeps one tab's failure from stopping the refresh of the
						// rest.
						try
						{
						
							folde.GetType().GetMethod("RefreshTabImages")?.Invoke(folde,new object[] { SAS});
						}
						catch
						{
							
						}
						

					}
				}
			}
			catch
			{
				
			}

		}
	}
	public class DimensionPriorityTabProvider : TreeViewTabProviderBase
	{
		public DimensionPriorityTabProvider()
		{

			TAG = "DimensioningPriority";
			DisplayName = "Dimensioning Priority and Notes";
			TabOutterImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensionPrioritySide.png";
			TabInnerImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\DimensioningPriority.png";
		}

		public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{

			try
			{
				// The side image name is this prefix plus a two-letter code for the selected
				// priority item. With nothing selected, or a type not listed, the plain prefix is
				// used. Example: Openings gives DimensionPrioritySideOO.png.
				string SettingIndent = "DimensionPrioritySide"; 
				try
				{
					// Find returns the first match, so only the earliest selected item counts when
					// several are selected.
					PriorityItemOnOff<DimensionableItemType>s = 


				

					settings.DimesnionPrioritys.Priority.Find(x => x.IsSelected);
                    if (s != null)
					{

					switch (s.Item)
					{
						case DimensionableItemType.HostedElements:
							SettingIndent += "HE";
							break;
						case DimensionableItemType.Openings:
							SettingIndent += "OO";
							break;
						case DimensionableItemType.ClosedLoopHoles:
							SettingIndent += "HH";
							break;
						case DimensionableItemType.TotalDimenison:
							SettingIndent += "TD";
							break;
						case DimensionableItemType.CutOpeningByDepth:
							SettingIndent += "SC";
							break;
						case DimensionableItemType.CutOpeningNonStandart:
							SettingIndent += "NC";
							break;
							case DimensionableItemType.HostedMasses:
										SettingIndent += "WS";
										break;
										case DimensionableItemType.HostedSteelElements:
													SettingIndent += "HE";
													break;
								case DimensionableItemType.CutHole:
															SettingIndent += "PC";
															break;
								case DimensionableItemType.Rebar:
										SettingIndent += "RB";
										break;
								default:
										break;
					};
					};
					

				}
				catch
				{
					
				}

				// This path is a pack URI into the assembly, while the inner images set in the
				// refresh methods are relative paths.
				TabOutterImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\"+ SettingIndent + ".png"; 
			}
			catch
			{
				
			}

		}
	}

	public class NotePositioningTabProvider : TreeViewTabProviderBase
	{
		public NotePositioningTabProvider()
		{

			TAG = "NotesPositioning";
			DisplayName = "Note Positioning";
			TabOutterImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NotePositioningSide.png";
		}

		public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{

			try
			{
				// Underline sides are added only when PutNoteUnderlines is on, always in T, B, L,
				// R order, then C for joined corners. Example: top and left with joined corners
				// gives NotePositioningTLC.png.
				string SettingIndent = "NotePositioning";
				if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines)
                {
					if(settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop) { SettingIndent += "T"; }
					if(settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom) { SettingIndent += "B"; }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft) { SettingIndent += "L"; }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight) { SettingIndent += "R"; }
                }
				if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners)
				{
					SettingIndent += "C";
				}
			
                SettingIndent += ".png";



                TabInnerImage = @"..\Resources\Images\SM\Tabs\" + SettingIndent;

			}
			catch
			{
				
			}

		}
	}

	public class OpeningsSettings
	{
        string CurrentNode = "Main";
        string CurrentTab = "InView";
		public OpeningsSettings() { }
    }
    
	public class CommonDimensioningInViewTabProvider : TreeViewTabProviderBase
	{
		public CommonDimensioningInViewTabProvider()
		{

			TAG = "CommonDimensioningInView";
			DisplayName = "Common Dimensioning in View";
			TabOutterImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\CommonDimensioningSide.png";

		}

		public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{

			try
			{
				// One letter is added for each true result of Front(), Side() and Back(), always
				// in that order. Example: Front and Back gives CommonDimensioningFB.png.
				string SettingInd = "CommonDimensioning";
                if (settings.MainElementPriorities.Front())
					SettingInd += "F";
                if (settings.MainElementPriorities.Side())
                    SettingInd += "S";
                if (settings.MainElementPriorities.Back())
                    SettingInd += "B";

                SettingInd += ".png";



                TabInnerImage = @"..\Resources\Images\SM\Tabs\" + SettingInd;

			}
			catch
			{
				
			}

		}
	}
    public class DimensioningRulesTabProvider : TreeViewTabProviderBase
	{
		public DimensioningRulesTabProvider()
		{

			TAG = "DimensioningRules";
			DisplayName = "Dimensioning Rules";
			TabOutterImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensioningRulesSide.png";
		}

		public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{

			try
			{
				// Only TopView and NoRule add a suffix. Any other rule leaves
				// DimensioningRules.png.
				string si = "DimensioningRules";
                if (settings.PositioningRule == DimensionPositioningRules.TopView)
					si += "TL";
                if (settings.PositioningRule == DimensionPositioningRules.NoRule)
                    si += "NS";

                si += ".png";



                TabInnerImage = @"..\Resources\Images\SM\Tabs\" + si;

			}
			catch
			{
				
			}

		}
	}
    public class NonStandartCutsTabProvider : TreeViewTabProviderBase
	{
		public NonStandartCutsTabProvider()
		{

			TAG = "NonStandartCuts";
			DisplayName = "NonStandardCuts";
			TabOutterImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NonStandartCutsSide.png";
		}

		public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{

			try
			{
				// The suffix order is the rule code, then J. Example: TopView with joining gives
				// NonStandartCutsTLJ.png.
				string si = "NonStandartCuts";
				if (settings.PositioningRule == DimensionPositioningRules.TopView)
					si += "TL";
				else if (settings.PositioningRule == DimensionPositioningRules.NoRule)
					si += "NS";
				if (settings.JoinNonStandartCuts == true)
					si += "J";

				si += ".png";



				TabInnerImage = @"..\Resources\Images\SM\Tabs\" + si;

			}
			catch
			{

			}

		}
	}
    public class StandartCutsTabProvider : TreeViewTabProviderBase
	{
		public StandartCutsTabProvider()
		{

			TAG = "StandartCuts";
			DisplayName = "StandardCuts";
			TabOutterImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\StandartCutsSide.png";
		}

		public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{

			try
			{
				string si = "StandartCuts";

				if (settings.PositioningRule == DimensionPositioningRules.TopView)
					si += "TL";
				else if (settings.PositioningRule == DimensionPositioningRules.NoRule)
					si += "NS";

				// JALL takes precedence, so J is not added when both joins are set. Example:
				// NoRule with both joins gives StandartCutsNSJALL.png.
				if (settings.JoinStandartAndNonStandartCuts == true)
					si += "JALL";
				else if(settings.JoinStandartCuts == true)
					si += "J";

				si += ".png";



				TabInnerImage = @"..\Resources\Images\SM\Tabs\" + si;

			}
			catch
			{
				
			}

		}
	}
	
    public class OpeningsTabProvider : TreeViewTabProviderBase
	{
		public OpeningsTabProvider()
		{

			TAG = "Openings";
			DisplayName = "Openings";
			TabOutterImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\OpeningsSide.png";
		}

		public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{

			try
			{
				string si = "Openings";

				if (settings.PositioningRule == DimensionPositioningRules.TopView)
					si += "TL";
				else if (settings.PositioningRule == DimensionPositioningRules.NoRule)
					si += "NS";



				if (settings.JoinOpeningsInOneLine == true)
					si += "J";


				// The comparison is strict, so a value of exactly 4 still gives DC. Example:
				// TopView, joined, value 5 gives OpeningsTLJDO.png.
				if (settings.CutIsOpeningIfBiggerThen > 4) si += "DO";
				else si += "DC";



                si += ".png";



				TabInnerImage = @"..\Resources\Images\SM\Tabs\" + si;

			}
			catch
			{
				
			}

		}
	}
  public class MeSlitOnEqualityTabProvider : TreeViewTabProviderBase
	{
		public MeSlitOnEqualityTabProvider()
		{

			TAG = "MESlitOnEquality";
			DisplayName = "Split Dimensions on Equality";
			TabOutterImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\JointDimensionsSide.png";
		}

		public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{

			try
			{
				string si = "JointDimensions";

				// J is added only when splitting on equality is on, giving JointDimensionsJ.png.
				if (settings.MainElementSplitOnEquality.SplitDimensionsOnEquality == true)
					si += "J";
				

				si += ".png";



				TabInnerImage = @"..\Resources\Images\SM\Tabs\" + si;

			}
			catch
			{
				
			}

		}
	}
  public class SmartDimensioningTabProvider : TreeViewTabProviderBase
	{
		public SmartDimensioningTabProvider()
		{

			TAG = "SmartDimensioningTabTemplate";
			// The caption comes from localization, unlike the fixed names on the other tabs.
			DisplayName = Ac.Mui.Localization.GetString("globalCaptionSmartDimensions");
            TabOutterImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\SmartDimensionsSide.png";
			TabInnerImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\SmartDimensionsBottom.png";
		}

		/// <summary>
		/// The reflection lookup finds this method, but it leaves the constructor images unchanged.
		/// </summary>
		public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{


		}
	}

}
