namespace AlriDex.Wpf.Extensions
{
    public class TextChangedBehavior
    {
    }
}
