/*
 * Holds the display data for one tree node: name, image resource, preview image, tag and
 * visibility. The properties are plain fields with no change notification, so WPF bindings will
 * not see values changed after binding. The constructor sets everything except visibility, which
 * starts as true.
 */
using AlriDex.CommonControls.UI.TreeConfiguration.Classes;

namespace AlriDex.Revit.FramingExtensions4D.Forms
{
    public class TreeNodeInfoVM
    {
        private string _displayName;
        private string _resourceImage;
        private string _previewResourceImage;

        public string PreviewResourceImage
        {
            get { return _previewResourceImage; }
            set { _previewResourceImage = value; }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; }
        }
        private bool _isVisible=true;
        

		public string TAG = "";
        public string DisplayName
		{
			get { return _displayName; }
			set { _displayName = value; }
		}

		public string ResourceImage
		{
			get { return _resourceImage; }
			set { _resourceImage = value; }
		}

        /// <summary>
        /// The parameter order differs from the property layout: name, image, tag, then preview
        /// image.
        /// </summary>
        public TreeNodeInfoVM(string name,string imageResource,string tag,string previewImageResource)
		{
            _displayName = name;
            _resourceImage = imageResource;
            _previewResourceImage = previewImageResource;
            TAG = tag;
		}

	

	}
}
