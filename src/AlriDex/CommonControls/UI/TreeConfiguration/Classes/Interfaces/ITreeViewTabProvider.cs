namespace AlriDex.CommonControls.UI.TreeConfiguration.Classes.Interfaces
{
    /// <summary>
    /// One tab of a settings tree node: its caption, images and the settings object it edits.
    /// </summary>
    public interface ITreeViewTabProvider
    {
        string TAG { get; }
        string DisplayName { get; }
        string GroupBoxDisplayName { get; }
        string TabInnerImage { get; }
        string TabOutterImage { get; }
        bool TabOutterImageVisible { get; }
        object Data { get; }
    }
}
