namespace AlriDex.Revit.FramingExtensions4D.FrameHost.HostObjAttributes
{
    /// <summary>
    /// A host type (wall, floor or roof type) as the framing settings keep it.
    /// </summary>
    public class HostObjAttributesInfoBase
    {
        public string Name { get; set; }

        public HostObjAttributesInfoBase()
        {
        }

        public HostObjAttributesInfoBase(Autodesk.Revit.DB.HostObjAttributes hostObjAttributes)
        {
            Name = hostObjAttributes.Name;
        }
    }
}
