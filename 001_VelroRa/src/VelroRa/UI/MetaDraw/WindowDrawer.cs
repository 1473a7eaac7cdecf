using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BTIS.MetaDraw;
using VelroRa.Core.Domain;
using VelroRa.UI.ColorScheme;

namespace VelroRa.UI.MetaDraw
{
    public static class WindowDrawer
    {
        private const int Wall = 50;
        private const int StayPlateOverhang = 40;
        private const int StayPlateThickness = 20;

        public static void DrawWindow(global::BTIS.MetaDraw.MetaDraw metaDraw, Window window, Frame frame, IColorScheme colorScheme,
                                      int offsetX, int offsetY, bool windowEdit, bool textLabels, DrawMode drawMode,
                                      bool drawModules, bool reportMode)
        {
            var left = window.Left + offsetX;
            var top = window.Top + offsetY;
            var right = window.Right + offsetX;
            var bottom = window.Bottom + offsetY;

            DeselectAll(metaDraw);
            if (frame.FrameSpecification.IsRound)
            {
                var ring = frame.FrameType.RoundFrameOffset * 10;
                var circle = Enumerable.Range(0, 120).Select(i => i * Math.PI / 60)
                    .Select(a => new PointF((left + right) / 2f + (float)Math.Cos(a) * ((right - left) / 2f - Wall + ring),
                                            (top + bottom) / 2f + (float)Math.Sin(a) * ((bottom - top) / 2f - Wall + ring))).ToList();
                AddRingPart(metaDraw, Clip(circle, p => p.Y - top), colorScheme.RoundFrameColor);
                AddRingPart(metaDraw, Clip(circle, p => bottom - p.Y), colorScheme.RoundFrameColor);
                AddRingPart(metaDraw, Clip(Clip(Clip(circle, p => p.X - left), p => top - p.Y), p => p.Y - bottom), colorScheme.RoundFrameColor);
                AddRingPart(metaDraw, Clip(Clip(Clip(circle, p => right - p.X), p => top - p.Y), p => p.Y - bottom), colorScheme.RoundFrameColor);
            }
            AddFilled(metaDraw, ObjectTypes.Rectangle, left, top, right, top + Wall, colorScheme.FrameColor);
            AddFilled(metaDraw, ObjectTypes.Rectangle, left, bottom - Wall, right, bottom, colorScheme.FrameColor);
            AddFilled(metaDraw, ObjectTypes.Rectangle, left, top, left + Wall, bottom, colorScheme.FrameColor);
            AddFilled(metaDraw, ObjectTypes.Rectangle, right - Wall, top, right, bottom, colorScheme.FrameColor);
            MakeLockedGroup(metaDraw);

            DrawStayPlates(metaDraw, window, colorScheme, left, top, right);

            if (!drawModules)
                return;

            var withDesktop = windowEdit && !reportMode;
            foreach (var cable in frame.Cables.Where(c => c.Window == window || (withDesktop && c.Window == null)).ToList())
            {
                CableDrawer.DrawCable(cable, metaDraw, colorScheme, Offset(cable, offsetX), Offset(cable, offsetY), textLabels, drawMode);
            }
            foreach (var endPacking in frame.EndPackings.Where(e => e.Window == window || (withDesktop && e.Window == null)).ToList())
            {
                EndPackingDrawer.DrawEndPacking(frame, endPacking, metaDraw, Offset(endPacking, offsetX), Offset(endPacking, offsetY));
            }
            foreach (var spareBlock in frame.SpareBlocks.Where(s => s.Window == window || (withDesktop && s.Window == null)).ToList())
            {
                SpareBlockDrawer.DrawSpareBlock(metaDraw, spareBlock, colorScheme, Offset(spareBlock, offsetX), Offset(spareBlock, offsetY), textLabels, drawMode);
            }
        }

        private static void DrawStayPlates(global::BTIS.MetaDraw.MetaDraw metaDraw, Window window, IColorScheme colorScheme, int left, int top, int right)
        {
            if (Context.FrameService == null)
                return;

            foreach (var position in Context.FrameService.GetValidStayplatePositions(window))
            {
                var y = top + position.TopPosition;
                DeselectAll(metaDraw);
                AddFilled(metaDraw, ObjectTypes.Rectangle, left + Wall - StayPlateOverhang, y - StayPlateThickness / 2,
                          right - Wall + StayPlateOverhang, y + StayPlateThickness / 2, colorScheme.StayplateColor);
                metaDraw.AddObject(ObjectTypes.Line, left + Wall - StayPlateOverhang, y, right - Wall + StayPlateOverhang, y);
                metaDraw.LineWidth = 0;
                metaDraw.LineStyle = LineStyle.Solid;
                metaDraw.LineColor = colorScheme.StayplateMiddleColor;
                metaDraw.ObjSelected = true;
                MakeLockedGroup(metaDraw);
            }
        }

        private static int Offset(IModule module, int windowOffset)
        {
            return module.Window != null ? windowOffset : 0;
        }

        private static List<PointF> Clip(List<PointF> polygon, Func<PointF, float> outside)
        {
            var result = new List<PointF>();
            for (var i = 0; i < polygon.Count; i++)
            {
                PointF a = polygon[i], b = polygon[(i + 1) % polygon.Count];
                float sa = outside(a), sb = outside(b);
                if (sa <= 0)
                    result.Add(a);
                if (sa * sb < 0)
                    result.Add(new PointF(a.X + (b.X - a.X) * sa / (sa - sb), a.Y + (b.Y - a.Y) * sa / (sa - sb)));
            }
            return result;
        }

        private static void AddRingPart(global::BTIS.MetaDraw.MetaDraw metaDraw, List<PointF> polygon, Color color)
        {
            if (polygon.Count < 3)
                return;
            var points = polygon.Select(Point.Round).ToArray();
            AddFilled(metaDraw, ObjectTypes.mdPoly, points.Min(p => p.X), points.Min(p => p.Y), points.Max(p => p.X), points.Max(p => p.Y), color);
            metaDraw.ObjSetParams(0, points.Length, points);
        }

        private static void AddFilled(global::BTIS.MetaDraw.MetaDraw metaDraw, ObjectTypes type, int left, int top, int right, int bottom, Color color)
        {
            metaDraw.AddObject(type, left, top, right, bottom);
            metaDraw.FillStyle = FillStyle.Solid;
            metaDraw.FillColor = color;
            metaDraw.LineWidth = 0;
            metaDraw.LineStyle = LineStyle.Transparent;
            metaDraw.ObjSelected = true;
        }

        private static void MakeLockedGroup(global::BTIS.MetaDraw.MetaDraw metaDraw)
        {
            metaDraw.Current = ObjHandle.New;
            metaDraw.Action(Actions.MakeGroup);
            MetaDrawUtil.SetObjectDetails(metaDraw, null, true, false);
            DeselectAll(metaDraw);
        }

        private static void DeselectAll(global::BTIS.MetaDraw.MetaDraw metaDraw)
        {
            metaDraw.Current = ObjHandle.mdClientObjects;
            metaDraw.ObjSelected = false;
        }
    }
}
