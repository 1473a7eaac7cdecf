/*
 * Static helpers around a MetaDraw canvas: adding a polygon, tagging objects with their domain
 * object, finding, selecting, listing and removing objects, and exporting the canvas as PNG bytes.
 * Nearly every method works through the canvas's single current object: it sets Current, or moves
 * it with ObjMove, and then reads or writes that object's properties and tags, so many calls leave
 * Current pointing somewhere new. Shapes are matched to domain objects by the ObjectId tag that
 * SetObjectDetails writes and FindMetaDrawObject searches for. A shape's text label is reached
 * through its TextObjectId tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BTIS.MetaDraw;
using System.Drawing;
using VelroRa.UI.Extensions;
using System.IO;
using VelroRa.Core.Domain;
using VelroRa.UI.ColorScheme;
using System.Drawing.Imaging;

namespace VelroRa.UI.MetaDraw
{
    public static class MetaDrawUtil
    {
        /// <summary>
        /// Adds a polygon whose float bounding box is rounded by Convert.ToInt32 (10.5 gives 10,
        /// 11.5 gives 12), styles it as an unfilled solid outline, selects it and then sets its
        /// vertices; the style lines apply to the object just added, so they must follow AddObject.
        /// </summary>
        public static void DrawPolyGon(BTIS.MetaDraw.MetaDraw metaDraw, float left, float top, float right, float bottom, Color color, Point[] points)
        {
            // initialize polygon
            metaDraw.AddObject(ObjectTypes.mdPoly, Convert.ToInt32(left), Convert.ToInt32(top), Convert.ToInt32(right), 
                Convert.ToInt32(bottom));
            metaDraw.LineStyle = LineStyle.mdSolidLine;
            metaDraw.LineWidth = 0;
            metaDraw.LineColor = color;
            metaDraw.FillStyle = FillStyle.mdTransparent;
            metaDraw.ObjSelected = true;
            // draw polygon
            metaDraw.ObjSetParams(0, points.Length, points);
        }

        /// <summary>
        /// Writes tags onto the current object, so the caller must make the intended shape current
        /// first. A null obj skips only Object and ObjectId; Locked and Selectable are written in
        /// every case.
        /// </summary>
        public static void SetObjectDetails(BTIS.MetaDraw.MetaDraw metaDraw, IDomainObject obj, bool locked, bool selectable)
        {
            if (obj != null)
            {
                metaDraw.ObjTags["Object"] = obj;
                metaDraw.ObjTags["ObjectId"] = obj.Id;
            }

            metaDraw.ObjTags["Locked"] = locked;
            metaDraw.ObjTags["Selectable"] = selectable;
        }

        /// <summary>
        /// The label handle stored here is what FindMetaDrawTextObject reads back to reach the
        /// label from its shape.
        /// </summary>
        public static void SetTextObjectDetails(BTIS.MetaDraw.MetaDraw metaDraw, ObjHandle textHandle)
        {
            metaDraw.ObjTags["TextObjectId"] = textHandle;
        }

        /// <summary>
        /// Clears the whole selection through mdClientObjects, then selects only obj's shape; the
        /// lookup runs in required mode, so a missing ObjectId tag throws instead of selecting
        /// nothing.
        /// </summary>
        public static void SelectCurrentObject(BTIS.MetaDraw.MetaDraw metaDraw, IDomainObject obj, bool moveFront = true)
        {
            metaDraw.Current = ObjHandle.mdClientObjects;
            metaDraw.ObjSelected = false;

            metaDraw.Current = FindMetaDrawObject(metaDraw, obj);
            metaDraw.ObjSelected = true;

            if(moveFront)
                metaDraw.Action(Actions.mdObjMoveFront);
        }

        /// <summary>
        /// Non-required lookup, so a model with no shape on the canvas is ignored; only handles
        /// greater than mdErrBase count as found.
        /// </summary>
        public static void RemoveMetaDrawObject(BTIS.MetaDraw.MetaDraw metaDraw, IDomainObject model)
        {
            ObjHandle handle = FindMetaDrawObject(metaDraw, model, false);
            if (handle > ObjHandle.mdErrBase)
            {
                // The label handle comes from the current object's tags, so it is fetched after
                // the lookup and before the shape is removed.
                var textHandle = FindMetaDrawTextObject(metaDraw);
                metaDraw.RemoveObject(handle);
                if (textHandle > ObjHandle.mdErrBase)
                {
                    metaDraw.RemoveObject(textHandle);
                }
            }
        }

        /// <summary>
        /// Searches for the object whose ObjectId tag equals model.Id. The search result is only
        /// compared with mdNoObject; the value returned is whatever metaDraw.Current holds
        /// afterwards. On a miss, required mode throws and otherwise mdNoObject is returned.
        /// </summary>
        public static ObjHandle FindMetaDrawObject(BTIS.MetaDraw.MetaDraw metaDraw, IDomainObject model, bool required = true)
        {
            ObjHandle objHandle=(ObjHandle) metaDraw.FindObjectTags(
                   "ObjectId",
                    model.Id, 0);

            if (objHandle == ObjHandle.mdNoObject)
            {
                if(required)
                    throw new Exception("Object couldn't be found " + model);
                return ObjHandle.mdNoObject;
            }

            return metaDraw.Current;
        }

        /// <summary>
        /// An object that never received SetTextObjectDetails has no TextObjectId tag and yields
        /// mdNoObject.
        /// </summary>
        public static ObjHandle FindMetaDrawTextObject(BTIS.MetaDraw.MetaDraw metaDraw)
        {
            var obj=metaDraw.ObjTags["TextObjectId"];

            if(obj==null)
                return ObjHandle.mdNoObject;

            return (ObjHandle) obj;
        }


        /// <summary>
        /// One slot per selected object, filled by walking from the first selected object with
        /// mdNextSelObj; the early return keeps Current unmoved when nothing is selected.
        /// </summary>
        public static ObjHandle[] GetSelectedMDObjects(BTIS.MetaDraw.MetaDraw metaDraw)
        {
            ObjHandle[] objHandles = new ObjHandle[metaDraw.get_ObjCount(ObjHandle.mdSelectedObjects)];
            if (objHandles.Length == 0)
                return objHandles;

            metaDraw.ObjMove(ObjMove.mdFirstSelObj);

            for (int i = 0; i < objHandles.Length; i++)
            {
                objHandles[i] = metaDraw.Current;
                metaDraw.ObjMove(ObjMove.mdNextSelObj);
            }

            return objHandles;
        }

        /// <summary>
        /// Moves Current to the first selected object as a side effect; mdNoObject on an empty
        /// selection.
        /// </summary>
        public static ObjHandle GetFirstSelectedMDObject(BTIS.MetaDraw.MetaDraw metaDraw)
        {
            if (metaDraw.get_ObjCount(ObjHandle.mdSelectedObjects) == 0)
                return ObjHandle.mdNoObject;

            metaDraw.ObjMove(ObjMove.mdFirstSelObj);

            return metaDraw.Current;
        }

        public static void DeselectAllObjects(BTIS.MetaDraw.MetaDraw metaDraw)
        {
            metaDraw.Current = ObjHandle.mdClientObjects;
            metaDraw.ObjSelected = false;
        }

        /// <summary>
        /// Because the selection is cleared first, exactly the listed handles end up selected; an
        /// empty list leaves nothing selected.
        /// </summary>
        public static void SelectObjects(BTIS.MetaDraw.MetaDraw metaDraw, IList<ObjHandle> handles)
        {
            DeselectAllObjects(metaDraw);
            foreach (var handle in handles)
            {
                metaDraw.Current = handle;
                metaDraw.ObjSelected = true;
            }
        }

        /// <summary>
        /// MetaDraw: mdClientObjects
        /// </summary>
        public static ObjHandle[] GetAllMDObjects(BTIS.MetaDraw.MetaDraw metaDraw)
        {
            // One slot per client object; the walk starts at the last object, steps back once with
            // mdBackObj, then moves forward with mdNextObj, storing Current each step.
            ObjHandle[] objHandles = new ObjHandle[metaDraw.get_ObjCount(ObjHandle.mdClientObjects)];
            if (objHandles.Length == 0)
                return objHandles;

            metaDraw.ObjMove(ObjMove.mdLastObj);
            metaDraw.ObjMove(ObjMove.mdBackObj);

            for (int i = 0; i < objHandles.Length; i++)
            {
                objHandles[i] = metaDraw.Current;
                metaDraw.ObjMove(ObjMove.mdNextObj);
            }

            return objHandles;
        }

        /// <summary>
        /// Same walk as GetAllMDObjects, but only objects whose Object tag holds an IModule are
        /// kept, each paired with its handle.
        /// </summary>
        public static MetaDrawModuleHolder[] GetAllCableObjects(BTIS.MetaDraw.MetaDraw metaDraw)
        {
            IList<MetaDrawModuleHolder> objHandles = new List<MetaDrawModuleHolder>();

            int count = metaDraw.get_ObjCount(ObjHandle.mdClientObjects);
            if (count == 0)
                return new MetaDrawModuleHolder[0];

            metaDraw.ObjMove(ObjMove.mdLastObj);
            metaDraw.ObjMove(ObjMove.mdBackObj);

            for (int i = 0; i < count; i++)
            {
                var obj = metaDraw.ObjTags["Object"] as IModule;
                if (obj != null)
                {
                    objHandles.Add(new MetaDrawModuleHolder
                                       {DomainObject = obj, Handle = metaDraw.Current});
                }

                metaDraw.ObjMove(ObjMove.mdNextObj);
            }

            return objHandles.ToArray();
        }
        

        public class MetaDrawModuleHolder
        {
            public ObjHandle Handle { get; set;}

            public IDomainObject DomainObject { get; set;}
        }

        /// <summary>
        /// Switches to screen export as a bitmap and encodes the Picture image to PNG in memory,
        /// using the GetCodec codec with 8-bit colour depth when one is found and ImageFormat.Png
        /// otherwise.
        /// </summary>
        public static ExportedImage GetMetaDrawAsPngByteArray(BTIS.MetaDraw.MetaDraw metaDraw)
        {
            metaDraw.ExportOptions = ExportFlags.mdExportScreen;
            metaDraw.PictureType = PictureType.mdBitmap;

            byte[] result;

            MemoryStream stream = new MemoryStream();

            ImageCodecInfo pngCodec = GetCodec();

            if (pngCodec != null)
            {
                metaDraw.Picture.Image.Save(stream, pngCodec, GetEncoderParameters());    
            }
            else
            {
                metaDraw.Picture.Image.Save(stream,ImageFormat.Png);    
            }
            
            // Size is read here because the image is disposed below.
            int width = metaDraw.Picture.Image.Width;
            int height = metaDraw.Picture.Image.Height;

            result = new byte[stream.Length];
            stream.Seek(0, SeekOrigin.Begin);
            stream.Read(result, 0, (int)stream.Length);

            stream.Close();

            // Exceptions from disposing are discarded so the bytes are still returned.
            try
            {
                metaDraw.Picture.Image.Dispose();
            }
            catch (Exception)
            { }

            return new ExportedImage {Data = result, Width = width, Height = height};
        }

        /// <summary>
        /// First codec whose extension list contains png in any case; null makes the export fall
        /// back to ImageFormat.Png.
        /// </summary>
        public static ImageCodecInfo GetCodec()
        {
            ImageCodecInfo[] info = ImageCodecInfo.GetImageDecoders();
            foreach (var info1 in info)
            {
                if (info1.FilenameExtension.ToLower().Contains("png"))
                {
                    return info1;
                }
            }

            return null;
        }

        public static EncoderParameters GetEncoderParameters()
        {
            EncoderParameters encoderParameters = new EncoderParameters();

            encoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.ColorDepth, 8L);

            return encoderParameters;
        }

    }
}
