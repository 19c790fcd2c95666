/*
 * Wraps a Revit host object type with a small preview image, a curtain-wall setting and a
 * visibility value for that setting. The constructor renders the type's preview through a GDI
 * bitmap into a WPF BitmapSource. Among the members added here, only
 * CurtainWallCenterlineIsInCoreLayer is written to XML.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Xml.Serialization;

using AlriDex.Revit.FramingExtensions4D.FrameHost.HostObjAttributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Ac.Revit.Framing4D.UI.ViewModels;

    public class HostObjAttributesInfoExtended : HostObjAttributesInfoBase
    {
        [XmlIgnore]
        public BitmapSource PreviewImage { get; set; }
        /// <summary>
        /// Lets XmlSerializer create instances; these have no host type and no preview image.
        /// </summary>
        public HostObjAttributesInfoExtended()
        {
        }

        [XmlIgnore]
        public HostObjAttributes FrameHostType { get; set; }

        [XmlIgnore]
        public Visibility IsCurtainWallSettingsVisible =>
            (this.FrameHostType is WallType wallType && wallType.Kind == WallKind.Curtain)
            ? Visibility.Visible
            : Visibility.Collapsed;

        public bool CurtainWallCenterlineIsInCoreLayer { get; set; }

        public HostObjAttributesInfoExtended(HostObjAttributes frameHostType, bool curtainWallCenterlineIsInCoreLayer) : base(frameHostType)
        {
            CurtainWallCenterlineIsInCoreLayer = curtainWallCenterlineIsInCoreLayer;
            this.FrameHostType = frameHostType;

            // The preview is requested at 256 by 256 and scaled to 32 by 32 for the WPF image.
            // The bitmap and its GDI handle are released once the WPF copy is made.
            using var bitmap = frameHostType.GetPreviewImage(new System.Drawing.Size(256, 256));

            // When Revit returns no preview, PreviewImage stays null.
            if (bitmap != null)
            {
                IntPtr hBitmap = bitmap.GetHbitmap();
                try
                {
                    PreviewImage = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                        hBitmap,
                        IntPtr.Zero,
                        Int32Rect.Empty,
                        BitmapSizeOptions.FromWidthAndHeight(32, 32));
                }
                finally
                {
                    DeleteObject(hBitmap);
                }
            }
        }

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
    }
