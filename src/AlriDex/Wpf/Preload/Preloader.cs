/*
 * Creates and discards one instance each of several WPF types, which loads their assemblies and
 * runs their constructors whenever Load is called.
 */
using AlriDex.HelpWindow.ToolTipModlessWindow;
using AlriDex.Wpf.Common;
using AlriDex.Wpf.Controls;
using AlriDex.Wpf.Extensions;
using AlriDex.Wpf.Styles;
using Microsoft.Xaml.Behaviors.Media;

using Ac.WpfControls;

namespace AlriDex.Wpf.Preload
{
  public static class Preloader
  {
    public static void Load()
    {
      // Both imported namespaces declare a WpfStylesPreload, so the short name would be ambiguous;
      // full names tell them apart.
      new AlriDex.Wpf.Extensions.WpfStylesPreload();
      new AlriDex.Wpf.Styles.WpfStylesPreload();
      new AlriDex.Wpf.Controls.Preload();
      new AlriDex.Wpf.Common.Preload();
      new IntegerUpDown();
      new TextChangedBehavior();
      new HelpItem();
      new PlaySoundAction();
    }
  }
}
