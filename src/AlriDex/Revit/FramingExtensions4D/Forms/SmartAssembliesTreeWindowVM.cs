/*
 * Builds the tree of nodes and tabs for a smart assemblies settings window, and keeps each tab's
 * preview image in step with the current settings. The constructor subscribes SettingsChanged to
 * the settings object and several of its sub-settings, then builds the tree, which ends with one
 * SettingsChanged call so the images match the starting state. SettingsChanged walks every node
 * and tab and uses reflection to call a public RefreshTabImages method on each tab that has one,
 * passing SAS. Each provider builds an image file name from a base name plus suffix letters chosen
 * from setting values and assigns it to TabInnerImage or TabOutterImage. Exceptions are swallowed
 * at each level, so a failing tab keeps its previous image.
 */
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
	public class SmartAssembliesTreeWindowVM:TreeWindowVM
	{

        public Document ProjectDocument { get; set; }
		public SmartAssembliesSettingsVM SAS
		{
			get { return _sas; }
			set { _sas = value; }
		}
		/// <summary>
		/// This default instance is replaced by the constructor argument, so the settings in use
		/// are always the ones the caller passed in.
		/// </summary>
		SmartAssembliesSettingsVM _sas=new SmartAssembliesSettingsVM();

		/// <summary>
		/// The event aggregator is handed to the settings before any handler is attached. The
		/// handlers below send every settings source to SettingsChanged, so any edit redraws all
		/// tab images.
		/// </summary>
		public SmartAssembliesTreeWindowVM(SmartAssembliesSettingsVM sas, IEventAggregator eventAggregator=null):base(sas)
		{
			sas._eventAggregator=eventAggregator;
			_sas=sas;
			_sas.PropertyChanged+=SettingsChanged;
			try
			{
				// If MainElementPriorities or its Priorities is null, the exception is swallowed
				// and construction goes on without this subscription.
				_sas.MainElementPriorities.Priorities.ItemPropertyChanged+=SettingsChanged;
			}
			catch
			{
				
			}
			_sas.VisibilityMainElement.PropertyChanged+=_sas.VisibilityMainElement.SettingsChanged;
            _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChanged;

            _sas.MainElementSplitOnEquality.PropertyChanged += SettingsChanged;
			// The handler is attached once to each item present at this moment. An item added to
			// Priority later gets no handler, so its edits will not refresh the images.
			_sas.DimensionPriorities.Priority.ForEach(x => x.PropertyChanged+=SettingsChanged);
			_sas.DimensionPriorities.NotePositioningSettings.PropertyChanged+=SettingsChanged;

			// This must come after the subscriptions and after the settings are assigned, because
			// BuildTree ends by refreshing images from SAS.
			BuildTree();

		
			
		}
		/// <summary>
		/// Adds four nodes in this order: Main Element Geometry with six tabs, Smart Dimensions,
		/// Dimensioning Priority &amp; Notes, and Note Positioning. Each tab provider is created
		/// once here, and SettingsChanged later reaches it through TreeNodes.
		/// </summary>
		void BuildTree()
		{

			CommonDimensioningInViewTabProvider commonDimensioningTab = new CommonDimensioningInViewTabProvider();
			DimensioningRulesTabProvider dimensioningRulesTab = new DimensioningRulesTabProvider();
			NonStandartCutsTabProvider nonStandardCutsTab = new NonStandartCutsTabProvider();
			StandartCutsTabProvider standardCutsTab = new StandartCutsTabProvider();
			OpeningsTabProvider openingsTab = new OpeningsTabProvider();
			MeSlitOnEqualityTabProvider splitOnEqualityTab = new MeSlitOnEqualityTabProvider();

	

            // ImageResourceName is a WPF pack URI that points to an image compiled into the
            // AlriDex.Revit.FramingExtensions4D assembly.
            TreeViewNodeProvider mainElementNode=new TreeViewNodeProvider("Main Element Geometry",new ObservableCollectionEx<ITreeViewTabProvider>() { commonDimensioningTab, dimensioningRulesTab, nonStandardCutsTab, standardCutsTab,openingsTab,splitOnEqualityTab }, "MainElementGeometry") 


				{ ImageResourceName = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\MainGeometry.png" };

			SmartDimensioningTabProvider smartDimensioningTab = new SmartDimensioningTabProvider();
			TreeViewNodeProvider smartDimensionsNode = new TreeViewNodeProvider("Smart Dimensions", new ObservableCollectionEx<ITreeViewTabProvider>() { smartDimensioningTab }, "SmartDimensions") { ImageResourceName = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\SmartDimensions.png" };

			this.TreeNodes.Add(mainElementNode);
			this.TreeNodes.Add(smartDimensionsNode);



			DimensionPriorityTabProvider priorityTab = new DimensionPriorityTabProvider();
			TreeViewNodeProvider dimensioningPriorityNode = new TreeViewNodeProvider("Dimensioning Priority & Notes", new ObservableCollectionEx<ITreeViewTabProvider>() { priorityTab }, "DimPriority") { ImageResourceName = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\DimensioningPriority.png" };

			this.TreeNodes.Add(dimensioningPriorityNode);

			NotePositioningTabProvider notePositioningTab = new NotePositioningTabProvider();
			TreeViewNodeProvider notePositioningNode = new TreeViewNodeProvider("Note Positioning", new ObservableCollectionEx<ITreeViewTabProvider>() { notePositioningTab }, "DimPriority") { ImageResourceName = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\NotePositioning.png" };

			this.TreeNodes.Add(notePositioningNode);

			// This first refresh gives every tab an image derived from the initial settings. It
			// passes null for sender and args, which is allowed because SettingsChanged reads
			// neither.
			SettingsChanged(null, null);
		}


		/// <summary>
		/// The signature matches PropertyChangedEventHandler, so it can be attached directly to
		/// PropertyChanged events. Every change redraws every tab, whichever setting changed.
		/// </summary>
		public void SettingsChanged(object sender,PropertyChangedEventArgs e)
		{
			try
			{
				foreach(TreeViewNodeProvider node in TreeNodes)
				{
					
					foreach(ITreeViewTabProvider tab in node.TabsProvider)
					{
						// Each tab has its own try, so an exception from one tab's refresh does
						// not stop the remaining tabs from refreshing.
						try
						{
						
							// GetMethod finds a public method by name. A tab type without
							// RefreshTabImages returns null, and the null-conditional operator
							// skips the call.
							tab.GetType().GetMethod("RefreshTabImages")?.Invoke(tab,new object[] { SAS});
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
	/// <summary>
	/// The side image of this tab shows which dimension priority item is currently selected.
	/// </summary>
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
				string imageName = "DimensionPrioritySide"; 
				try
				{
					// Find returns the first item with IsSelected set, or null when no item is
					// selected.
					PriorityItemOnOff<DimensionableItemType> selectedItem =
					settings.DimensionPriorities.Priority.Find(x => x.IsSelected);
                    if (selectedItem != null)
					{

					// Each type appends a two-letter code. For example, selecting Openings gives
					// "DimensionPrioritySideOO". HostedElements and HostedSteelElements both
					// append "HE". With no selection, or a type not listed here, the name stays
					// "DimensionPrioritySide", which is the same image the constructor sets.
					switch (selectedItem.Item)
					{
						case DimensionableItemType.HostedElements:
							imageName += "HE";
							break;
						case DimensionableItemType.Openings:
							imageName += "OO";
							break;
						case DimensionableItemType.ClosedLoopHoles:
							imageName += "HH";
							break;
						case DimensionableItemType.TotalDimenison:
							imageName += "TD";
							break;
						case DimensionableItemType.CutOpeningByDepth:
							imageName += "SC";
							break;
						case DimensionableItemType.CutOpeningNonStandart:
							imageName += "NC";
							break;
							case DimensionableItemType.HostedMasses:
										imageName += "WS";
										break;
										case DimensionableItemType.HostedSteelElements:
													imageName += "HE";
													break;
								case DimensionableItemType.CutHole:
															imageName += "PC";
															break;
								case DimensionableItemType.Rebar:
										imageName += "RB";
										break;
								default:
										break;
					};
					};
					

				}
				catch
				{
					
				}

				// This runs even when the inner try failed, so the outer image falls back to the
				// base name.
				TabOutterImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\"+ imageName + ".png"; 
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

		/// <summary>
		/// Underline letters are added only when PutNoteUnderlines is true, in the order T, B, L,
		/// R, and "C" always comes last. Top and left underlines with joined corners give
		/// "NotePositioningTLC.png". With underlines off but corners joined, the name is
		/// "NotePositioningC.png".
		/// </summary>
		public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{

			try
			{
				string imageName = "NotePositioning";
				if (settings.DimensionPriorities.NotePositioningSettings.PutNoteUnderlines)
                {
					if(settings.DimensionPriorities.NotePositioningSettings.NoteUnderlineTop) { imageName += "T"; }
					if(settings.DimensionPriorities.NotePositioningSettings.NoteUnderlineBottom) { imageName += "B"; }
                    if (settings.DimensionPriorities.NotePositioningSettings.NoteUnderlineLeft) { imageName += "L"; }
                    if (settings.DimensionPriorities.NotePositioningSettings.NoteUnderlineRight) { imageName += "R"; }
                }
				if (settings.DimensionPriorities.NotePositioningSettings.JoinDimensionCorners)
				{
					imageName += "C";
				}
			
                imageName += ".png";



                TabInnerImage = @"..\Resources\Images\SM\Tabs\" + imageName;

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

		/// <summary>
		/// Letters are appended in F, S, B order, one for each of Front, Side and Back that returns
		/// true. All three give "CommonDimensioningFSB.png", and none gives
		/// "CommonDimensioning.png".
		/// </summary>
		public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{

			try
			{
				string imageName = "CommonDimensioning";
                if (settings.MainElementPriorities.Front())
					imageName += "F";
                if (settings.MainElementPriorities.Side())
                    imageName += "S";
                if (settings.MainElementPriorities.Back())
                    imageName += "B";

                imageName += ".png";



                TabInnerImage = @"..\Resources\Images\SM\Tabs\" + imageName;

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
				string imageName = "DimensioningRules";
                // At most one of the two suffixes applies, since both checks test the same value.
                // Any other rule leaves "DimensioningRules.png".
                if (settings.PositioningRule == DimensionPositioningRules.TopView)
					imageName += "TL";
                if (settings.PositioningRule == DimensionPositioningRules.NoRule)
                    imageName += "NS";

                imageName += ".png";



                TabInnerImage = @"..\Resources\Images\SM\Tabs\" + imageName;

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
				string imageName = "NonStandartCuts";
				// The rule suffix comes first and "J" second. For example, TopView with joining on
				// gives "NonStandartCutsTLJ.png".
				if (settings.PositioningRule == DimensionPositioningRules.TopView)
					imageName += "TL";
				else if (settings.PositioningRule == DimensionPositioningRules.NoRule)
					imageName += "NS";
				if (settings.JoinNonStandartCuts == true)
					imageName += "J";

				imageName += ".png";



				TabInnerImage = @"..\Resources\Images\SM\Tabs\" + imageName;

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
				string imageName = "StandartCuts";

				if (settings.PositioningRule == DimensionPositioningRules.TopView)
					imageName += "TL";
				else if (settings.PositioningRule == DimensionPositioningRules.NoRule)
					imageName += "NS";

				// The combined flag takes priority. When JoinStandartAndNonStandartCuts is true,
				// the name gets "JALL" whatever JoinStandartCuts holds. For example, TopView plus
				// both flags gives "StandartCutsTLJALL.png".
				if (settings.JoinStandartAndNonStandartCuts == true)
					imageName += "JALL";
				else if(settings.JoinStandartCuts == true)
					imageName += "J";

				imageName += ".png";



				TabInnerImage = @"..\Resources\Images\SM\Tabs\" + imageName;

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
				string imageName = "Openings";

				if (settings.PositioningRule == DimensionPositioningRules.TopView)
					imageName += "TL";
				else if (settings.PositioningRule == DimensionPositioningRules.NoRule)
					imageName += "NS";



				if (settings.JoinOpeningsInOneLine == true)
					imageName += "J";


				// Exactly one of "DO" or "DC" is always appended. With NoRule, joining off and a
				// value of 5, the name is "OpeningsNSDO.png". A value of exactly 4 gives
				// "OpeningsNSDC.png".
				if (settings.CutIsOpeningIfBiggerThen > 4) imageName += "DO";
				else imageName += "DC";



                imageName += ".png";



				TabInnerImage = @"..\Resources\Images\SM\Tabs\" + imageName;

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
				string imageName = "JointDimensions";

				// This reads MainElementSplitOnEquality, whose PropertyChanged the window VM
				// subscribes to, so toggling the flag redraws this tab.
				if (settings.MainElementSplitOnEquality.SplitDimensionsOnEquality == true)
					imageName += "J";
				

				imageName += ".png";



				TabInnerImage = @"..\Resources\Images\SM\Tabs\" + imageName;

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
			// The display name is taken from a localization lookup by key when the provider is
			// constructed, so it does not change later.
			DisplayName = Ac.Mui.Localization.GetString("globalCaptionSmartDimensions");
            TabOutterImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\SmartDimensionsSide.png";
			TabInnerImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\SmartDimensionsBottom.png";
		}

		/// <summary>
		/// The reflective call in SettingsChanged finds this method and does nothing, so both
		/// images stay as set in the constructor.
		/// </summary>
		public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{


		}
	}

}
