/*
 * Holds a snapshot of one Revit element: its id, insertion point and host, plus optional facing
 * and hand directions and a rotation value. Every field is exposed through a plain read-write
 * property with no checks, so callers can overwrite any part after construction.
 */
using Autodesk.Revit.DB;
namespace AlriDex.Revit.Extentions.Forms
{
    public class SelectedElementsInfo
    {
        private ElementId _id;
        private XYZ _insertionPoint; 
        private Element _host; 
        private XYZ _facingOrientation;      
        private XYZ _handOrientation;        
        private double _rotation;              
        public XYZ HandOrientation
        {
            get { return _handOrientation; }
            set { _handOrientation = value; }
        }       
        public XYZ FacingOrientation
        {
            get { return _facingOrientation; }
            set { _facingOrientation = value; }
        }
        public double Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }

        public Element Host
        {
            get { return _host; }
            set { _host = value; }
        }

        /// <summary>
        /// This shorter constructor leaves FacingOrientation and HandOrientation null and Rotation
        /// at 0, so readers must handle those defaults.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
        }
        /// <summary>
        /// Both facing and handOrientation are XYZ arguments, so passing them in swapped order
        /// still compiles but silently exchanges the two directions.
        /// </summary>
        public SelectedElementsInfo( ElementId id, XYZ insertionPoint, Element host, XYZ facing, double rotation, XYZ handOrientation)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
            _facingOrientation = facing;
            _rotation = rotation;
            _handOrientation = handOrientation;
        }
        public XYZ InsertionPoint
        {
            get { return _insertionPoint; }
            set { _insertionPoint = value; }
        }
        public ElementId Id
        {
            get { return _id; }
            set { _id = value; }
        }              
    }
}
