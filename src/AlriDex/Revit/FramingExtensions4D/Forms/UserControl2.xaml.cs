using Autodesk.Revit.DB;
using System.Windows;
using System.Windows.Controls;



namespace AlriDex.Revit.FramingExtensions4D.Forms
{
	/// <summary>
	/// Логика взаимодействия для UserControl2.xaml
	/// </summary>
	public partial class UserControl2 : UserControl
	{
		/// <summary>
		/// Only loads the XAML layout; this control has no other logic.
		/// </summary>
		public UserControl2()
		{
			InitializeComponent();
		}
	}
}
