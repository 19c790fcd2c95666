namespace AlriDex.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    /// <summary>
    /// Keeps all point-based elements, only face-based ones, or only hosted ones.
    /// </summary>
    public enum PointFaceOrHostBasedFilter
    {
        None,
        FaceBased,
        Hosted
    }
}
