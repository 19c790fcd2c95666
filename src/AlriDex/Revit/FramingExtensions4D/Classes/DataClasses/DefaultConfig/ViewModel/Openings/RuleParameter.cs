namespace AlriDex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings
{
    /// <summary>
    /// One parameter of an opening rule and its value.
    /// </summary>
    public class RuleParameter
    {
        public object ValueObject { get; set; }
    }
}
