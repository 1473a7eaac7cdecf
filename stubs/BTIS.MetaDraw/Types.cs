// Stand-in for BTIS MetaDraw (enums, handles, event types of the MetaDraw control): only the members VelroRa calls.
using System;

namespace BTIS.MetaDraw
{
    public enum ObjHandle
    {
        mdNoObject = -1,
        World = 0,
        ROOT = 0,
        Null = 0,
        mdClientObjects = 1,
        Selected = 2,
        SELECTED = 2,
        mdSelectedObjects = 2,
        New = 3,
        mdErrBase = 10
    }

    public enum ObjectTypes
    {
        Rectangle = 1,
        mdRect = 1,
        Line = 2,
        mdLine = 2,
        Object_Line = 2,
        Ellipse = 3,
        Text = 4,
        mdText = 4,
        mdPicture = 5,
        Object_Picture = 5,
        mdPoly = 6
    }

    public enum Actions
    {
        BringFront = 1,
        mdObjMoveFront = 1,
        SendToBack = 2,
        SendBack = 2,
        mdObjMoveBack = 2,
        BringForward = 3,
        SendBackward = 4,
        MakeGroup = 5,
        mdObjFlipHorz = 6,
        mdObjFlipVert = 7
    }

    public enum ObjMove
    {
        mdFirstSelObj,
        mdNextSelObj,
        mdLastObj,
        mdBackObj,
        mdNextObj,
        Next = mdNextObj,
        mdRightSide,
        SelectGroup,
        NextSelChild,
        PrevSelChild,
        NextSearch
    }

    [Flags]
    public enum LineStyle
    {
        Solid = 0,
        mdSolidLine = 0,
        Transparent = 5,
        mdInsideSolid = 6,
        mdNoEnds = 0x100
    }

    public enum FillStyle
    {
        Solid = 0,
        mdSolidFill = 0,
        Transparent = 1,
        mdTransparent = 1
    }

    public enum BackStyle
    {
        mdNormal,
        Opaque
    }

    public enum TextHAlign
    {
        Left,
        Center,
        mdTextHACenter = Center
    }

    public enum TextVAlign
    {
        Top,
        mdTextVATop = Top,
        Middle,
        Bottom
    }

    public enum ChangeType
    {
        e_Selected = 1,
        e_ObjAttributesChanged = 2
    }

    [Flags]
    public enum EventMasks
    {
        msg_ChangeObjectTagsInt = 1,
        msg_ChangeObjectTagsStr = 2
    }

    [Flags]
    public enum EditFlags
    {
        eSelect = 1,
        eResize = 2,
        eAdjust = 4,
        eHighLite = 8
    }

    public enum EditMode
    {
        Placed,
        WindowEdit
    }

    [Flags]
    public enum FindTagsFlags
    {
        eChildren = 1,
        eAnd = 2
    }

    [Flags]
    public enum InRectFlags
    {
        eSelective = 1,
        eExternal = 2,
        eBlockIfHit = 4
    }

    public enum HitTestFlags
    {
        eBoundingRect
    }

    public enum CoordType
    {
        Screen,
        mdScreenCoords = Screen
    }

    public enum PictureType
    {
        mdBitmap,
        BMP = mdBitmap,
        mdMask,
        PicType_Gif,
        Whole,
        Ansi_C65_V22in
    }

    public enum PictureSource
    {
        mdFile,
        InMemory,
        PictureSource_Memory = InMemory,
        EntireOriginalArea
    }

    [Flags]
    public enum PictureFlags
    {
        Keep_Aspect = 1
    }

    public enum ClipboardFormat
    {
        Bitmap
    }

    public enum ExportFlags
    {
        mdExportScreen
    }

    public enum GridView
    {
        Off,
        Dots
    }

    public enum GridStyle
    {
        Points
    }

    public enum MousePointer
    {
        Default,
        HourGlass
    }

    public enum ScaleUnits
    {
        Pixels
    }

    public enum ScrollType
    {
        Adaptive
    }

    public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);

    public class ChangeEventArgs : EventArgs
    {
        public ChangeEventArgs(ChangeType type)
        {
            Type = type;
        }

        public ChangeType Type { get; private set; }
    }

    public class ObjTagsIndexer
    {
        private readonly MetaDraw owner;

        internal ObjTagsIndexer(MetaDraw owner)
        {
            this.owner = owner;
        }

        public object this[string key]
        {
            get { return owner.get_ObjTags(key); }
            set { owner.set_ObjTags(key, value); }
        }
    }

    public class MetaDrawPicture
    {
        private readonly MetaDraw owner;

        internal MetaDrawPicture(MetaDraw owner)
        {
            this.owner = owner;
        }

        public System.Drawing.Image Image
        {
            get { return owner.ExportImage(); }
        }
    }
}
