namespace AlriDex.Wpf.Styles
{
    public interface IThemeResources
    {
    }

    public class CommonTheme : IThemeResources
    {
    }

    public class LightTheme : IThemeResources
    {
    }

    public class DarkTheme : IThemeResources
    {
    }

    /// <summary>
    /// Light is 0, so an unset ThemeType is Light.
    /// </summary>
    public enum ThemeType
    {
        Light,
        Dark
    }
}
