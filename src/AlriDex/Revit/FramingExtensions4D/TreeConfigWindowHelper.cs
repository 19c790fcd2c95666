/*
 * Loads XAML template dictionaries from this assembly's resources and merges them into a
 * TreeConfigMainWindow so its views can find their templates by key. SetTemplateDictionaries
 * merges ten dictionaries in a fixed order. SetTrussNumberingTemplateDictionaries adds the truss
 * member mark templates on their own. Both methods write into the same MergedDictionaries
 * collection of the window they are given. When the truss call comes after the main one, its keys
 * take precedence over those of the ten dictionaries.
 */
using AlriDex.CommonControls.UI.TreeConfiguration;
using AlriDex.Revit.FramingExtensions4D.Classes.Mark;
using AlriDex.Revit.FramingExtensions4D.Forms.SmartAssemblies;
using System;
using System.Windows;
using Ac.Revit.Framing4D.UI.ViewModels;
using AlriDex.CommonControls.UI.DisplayModel;
using AlriDex.Revit.FramingExtensions4D.Classes.Utils;

namespace AlriDex.Revit.FramingExtensions4D;
using ConfigurationType = AlriDex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config.ConfigurationType;

/// <summary>
/// The class keeps no state of its own; both methods change only the Resources of the window passed
/// in.
/// </summary>
public static class TreeConfigWindowHelper
{
    /// <summary>
    /// Each dictionary is built from a pack URI inside this assembly, so the XAML files must be
    /// compiled into it as resources.
    /// </summary>
    public static void SetTemplateDictionaries(TreeConfigMainWindow window)
    {
        // A new dictionary is built on every call, so each window gets its own loaded instances
        // rather than sharing them with other windows.
        ResourceDictionary comboBoxDictionary = new ResourceDictionary();
        // A missing or misspelled path only fails when the dictionary is created, which happens
        // here at window setup.
        comboBoxDictionary.Source = new Uri("pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Dictionaries\\ComboBox.xaml",
            UriKind.RelativeOrAbsolute);
        ResourceDictionary headerTemplatesDictionary = new ResourceDictionary();
        headerTemplatesDictionary.Source = new Uri("pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Dictionaries\\HeaderTemplates.xaml",
            UriKind.RelativeOrAbsolute);

        ResourceDictionary smartAssembliesTemplates = new ResourceDictionary();
        smartAssembliesTemplates.Source = new Uri("pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\SmartAssemblies\\Templates.xaml",
            UriKind.RelativeOrAbsolute);

        ResourceDictionary smartAssembliesConfigTemplates = new ResourceDictionary();
        smartAssembliesConfigTemplates.Source = new Uri("pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\SmartAssemblies\\ConfigTemplates.xaml",
            UriKind.RelativeOrAbsolute);

        ResourceDictionary partClassesTemplateDict = new ResourceDictionary();
        partClassesTemplateDict.Source = new Uri("pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\View\\TabTemplates.xaml",
            UriKind.RelativeOrAbsolute);

        ResourceDictionary CustomJoinTabDict = new ResourceDictionary();
        CustomJoinTabDict.Source = new Uri("pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Classes\\Joins\\CustomFramingJoins\\ViewModel\\CustomJoinVmTabTemplates.xaml",
            UriKind.RelativeOrAbsolute);

        ResourceDictionary hipValleyHeaderTemplate = new ResourceDictionary();
        hipValleyHeaderTemplate.Source = new Uri("pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Classes\\Roof\\HipValley\\HipValleyConfigVmTabTemplates.xaml",
            UriKind.RelativeOrAbsolute);

        ResourceDictionary formsResourceDictionary = new ResourceDictionary();
        formsResourceDictionary.Source = new Uri("pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\FramingDimensioning\\UI\\Resources\\TemplateResources\\TabTemplates.xaml",
            UriKind.RelativeOrAbsolute);

        ResourceDictionary CncTabDict = new ResourceDictionary();
        CncTabDict.Source = new Uri("pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Classes\\CNC\\MarkingConfig\\Templates.xaml",
            UriKind.RelativeOrAbsolute);

        ResourceDictionary markConfigHeaderTemplate = new ResourceDictionary();
        markConfigHeaderTemplate.Source = new Uri("pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Classes\\Mark\\NumberingSetup\\View\\NumberingSetupTabTemplates.xaml",
            UriKind.RelativeOrAbsolute);

        // The truss member mark templates are built here but not merged; they reach a window
        // through SetTrussNumberingTemplateDictionaries.
        ResourceDictionary markConfigtrussHeaderTemplate = new ResourceDictionary();
        markConfigtrussHeaderTemplate.Source = new Uri("pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\TrussRT\\TrussMemberMark\\View\\TrussMemberMarkTabTemplates.xaml",
            UriKind.RelativeOrAbsolute);

        //подгружаем шаблоны в окно
        window.Resources.MergedDictionaries.Add(comboBoxDictionary);
        // For a key defined in more than one merged dictionary, WPF uses the one added last, so
        // this order decides which template wins.
        window.Resources.MergedDictionaries.Add(headerTemplatesDictionary);
        // The smart assemblies templates are merged before their config templates, so a key
        // defined in both resolves to the config version.
        window.Resources.MergedDictionaries.Add(smartAssembliesTemplates);
        window.Resources.MergedDictionaries.Add(smartAssembliesConfigTemplates);
        window.Resources.MergedDictionaries.Add(partClassesTemplateDict);
        window.Resources.MergedDictionaries.Add(CustomJoinTabDict);
        window.Resources.MergedDictionaries.Add(hipValleyHeaderTemplate);
        window.Resources.MergedDictionaries.Add(formsResourceDictionary);
        window.Resources.MergedDictionaries.Add(CncTabDict);
        // The numbering setup templates are merged last in this method, so any key they share with
        // the nine earlier dictionaries resolves to their version.
        window.Resources.MergedDictionaries.Add(markConfigHeaderTemplate);
    }


    /// <summary>
    /// Each call creates and merges a new dictionary, so calling it twice for one window adds it
    /// twice.
    /// </summary>
    public static void SetTrussNumberingTemplateDictionaries(TreeConfigMainWindow window)
    {
        // This loads the same XAML file that SetTemplateDictionaries builds from, again as a fresh
        // dictionary for this window.
        ResourceDictionary markConfigtrussHeaderTemplate = new ResourceDictionary();
        markConfigtrussHeaderTemplate.Source = new Uri("pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\TrussRT\\TrussMemberMark\\View\\TrussMemberMarkTabTemplates.xaml",
            UriKind.RelativeOrAbsolute);

        // Because the dictionary is appended after whatever the window already holds, calling this
        // after SetTemplateDictionaries gives its keys precedence over all ten dictionaries merged
        // there.
        window.Resources.MergedDictionaries.Add(markConfigtrussHeaderTemplate);
    }
}
