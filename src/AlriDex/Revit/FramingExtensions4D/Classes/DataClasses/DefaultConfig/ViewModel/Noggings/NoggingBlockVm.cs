using AlriDex.Revit.FramingExtensions4D.Forms.RP;

namespace AlriDex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>
    /// One block of noggings; blocks after the first are numbered.
    /// </summary>
    public class NoggingBlockVm : IRuleParameterExtendedProvider
    {
        public int Index { get; set; }
        public string TAG { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; }
        public string DisplayName { get; set; }

        /// <summary>
        /// "" for the first block (index 0), else a space and the block number.
        /// </summary>
        public string GetIndexString() => Index == 0 ? "" : " " + (Index + 1);
    }
}
