/*
 * A WPF window that exposes one bindable FrameEndType value. The setter raises PropertyChanged
 * with the property name, so bound controls refresh. The value starts as _0Y2X.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace AlriDex.Revit.FramingExtensions4D.Forms
{
	/// <summary>
	/// Логика взаимодействия для UserControl1.xaml
	/// </summary>
	public partial class UserControl1 : Window, INotifyPropertyChanged
	{
		public FramingJoins.FrameEndType EndType
		{
			get { return _endType; }
			// The event is raised on every assignment, even when the new value equals the old one.
			set { _endType = value; RaisePropertyChanged(nameof(EndType)); }
		}
		FramingJoins.FrameEndType _endType=FramingJoins.FrameEndType._0Y2X;
		public UserControl1()
		{
			InitializeComponent();
		}
		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName)
		{
			// Copying the delegate first keeps the null check and the call on the same list of
			// subscribers, even if another thread unsubscribes in between.
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
