using BTIS.MetaDraw;
using VelroRa.Helper;

namespace VelroRa.UI.Extensions
{
    public static class MetaDrawExtension
    {
        public static void AddResourceImage(this global::BTIS.MetaDraw.MetaDraw metaDraw, string resourceKey, int left, int top, int right, int bottom)
        {
            metaDraw.PictureOptions = PictureFlags.Keep_Aspect;
            byte[] byteArray = ResourceHelper.GetResource(resourceKey);
            int ret = metaDraw.LoadPicture(byteArray, PictureSource.PictureSource_Memory, PictureType.PicType_Gif);

            metaDraw.AddObject(ObjectTypes.Object_Picture, left, top, right, bottom);
            metaDraw.PictureOptions = PictureFlags.Keep_Aspect;
        }


        public static void AddThinLine(this global::BTIS.MetaDraw.MetaDraw metaDraw, int startX, int startY, int stopX, int stopY)
        {
            metaDraw.AddObject(ObjectTypes.Object_Line, startX, startY, stopX, stopY);
            metaDraw.LineWidth = 0;
            metaDraw.LineStyle = BTIS.MetaDraw.LineStyle.Solid;
            metaDraw.ObjSelected = true;
        }
    }
}
