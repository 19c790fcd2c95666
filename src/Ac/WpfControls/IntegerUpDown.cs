using System.Windows.Controls;

namespace Ac.WpfControls
{
    /// <summary>
    /// A box for whole numbers.
    /// </summary>
    public class IntegerUpDown : Control
    {
    }
}
