/*
 * Static helpers that turn drawing parameters, mostly given as decimals, into WW.Cad entities and
 * append each to a block; a few also register objects on the model itself. Most methods convert
 * decimal inputs to double on entry, build one entity and add it to the block's entity list. The
 * public rectangle methods turn negative sizes into positive ones and compute the quarter-circle
 * bulge. They then hand off to private builders that emit either a closed lightweight polyline or
 * a hatch boundary. The imported-model methods parse DXF bytes into a temporary model and copy its
 * entities across with a CloneContext.
 */
using System.Drawing;
using System.IO;
using VelroRa.Core.Domain;
using WW.Cad.Drawing;
using WW.Cad.IO;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Objects;
using WW.Cad.Model.Tables;
using WW.Drawing;
using WW.Math;

namespace VelroRa.Core.Service.Cad.Impl.Drawer.Utils
{
    internal class DrawerUtils
    {
        /// <summary>
        /// The image definition goes into model.Images while the image entity that points at it
        /// goes into block, with its insertion point at position; the bitmap is wrapped in a
        /// GdiBitmap and attached in memory, consistent with ImageIsLoaded being set.
        /// </summary>
        public static void DrawImage(DxfModel model, DxfBlock block, string filename, DecimalPoint3D position, Bitmap bitmap)
        {
            DxfImageDef imageDef = new DxfImageDef(model)
            {
                Filename = filename,
                Size = Size2D.Zero,
                DefaultPixelSize = new Size2D(1, 1),
                ImageIsLoaded = true
            };
            imageDef.SetBitmap(new GdiBitmap(bitmap));
            model.Images.Add(imageDef);

            var image = new DxfImage
            {
                ImageDef = imageDef,
                InsertionPoint = position.Point,
                ImageDisplayFlags = ImageDisplayFlags.ShowImage | ImageDisplayFlags.Transparency
            };
            image.SetDefaultBoundaryVertices();
            block.Entities.Add(image);
        }

        /// <summary>
        /// Builds an aligned dimension measured between the two extension line start points, with
        /// the dimension line drawn through dimensionLinePosition; text height, arrow size and text
        /// placement go into this dimension's own style overrides.
        /// </summary>
        public static void DrawDimension
            (
            DxfBlock block,
            DxfDimensionStyle dimensionStyle,
            DecimalPoint3D line1Start,
            DecimalPoint3D line2Start,
            DecimalPoint3D dimensionLinePosition,
            decimal dimensionTextSize,
            EntityColor color,
            decimal textRotation = 0,
            double arrowSize = 5
            )
        {
            // Create the aligned Dimension.
            var dimension = new DxfDimension.Aligned(dimensionStyle)
            {
                ExtensionLine1StartPoint = line1Start.Point,
                ExtensionLine2StartPoint = line2Start.Point,
                DimensionLineLocation = dimensionLinePosition.Point
            };
            dimension.DimensionStyleOverrides.TextHeight = (double)dimensionTextSize;
            dimension.DimensionStyleOverrides.ArrowSize = arrowSize;
            dimension.Color = color;
            dimension.DimensionStyleOverrides.TextAboveDimensionLine = true;
            dimension.TextRotation = (double)textRotation;
            // Unlike the settings above, this is set on the dimension style object rather than on
            // the overrides, so it is not limited to this one dimension.
            dimension.DimensionStyle.ZeroHandling = ZeroHandling.SuppressDecimalTrailingZeroes;
            // Add the dimension to the block that was passed.
            block.Entities.Add(dimension);
        }

        /// <summary>
        /// Copies every top-level entity of a DXF file, given as raw bytes, into block at its
        /// source coordinates; the clones target the model that already owns block.
        /// </summary>
        public static void DrawImportedModel(WW.Cad.Model.Tables.DxfBlock block, byte[] dxfObject)
        {
            MemoryStream symbolFileStream = new MemoryStream(dxfObject);
            DxfModel toImportModel = DxfReader.Read(symbolFileStream);
            // The stream can be disposed here because the whole model has already been read from
            // it; only toImportModel is used afterwards.
            symbolFileStream.Dispose();
            // CloneMissing lets clones bring along referenced objects the target model lacks, and
            // RenameClashingBlocks gives an incoming block a new name when its name is already
            // taken in the target.
            CloneContext ctx = new CloneContext(toImportModel, block.Model, ReferenceResolutionType.CloneMissing)
            {
                RenameClashingBlocks = true,
            };
            foreach (DxfEntity entity in toImportModel.Entities)
            {
                var clonedEntity = (DxfEntity)entity.Clone(ctx);
                block.Entities.Add(clonedEntity);
            }
            // References are resolved once, after all entities have been cloned, so links between
            // cloned objects can be bound together; the source model is disposed only after that.
            ctx.ResolveReferences();
            toImportModel.Dispose();
        }

        /// <summary>
        /// Same flow as the overload above, but with an explicit target model, and each clone is
        /// moved by position right after cloning, so the imported drawing's origin lands at
        /// position inside block.
        /// </summary>
        public static void DrawImportedModel(DxfBlock block, DxfModel model, byte[] dxfObject, Vector3D position)
        {
            MemoryStream symbolFileStream = new MemoryStream(dxfObject);
            DxfModel toImportModel = DxfReader.Read(symbolFileStream);
            symbolFileStream.Dispose();
            CloneContext ctx = new CloneContext(toImportModel, model, ReferenceResolutionType.CloneMissing)
            {
                RenameClashingBlocks = true,
            };
            foreach (DxfEntity entity in toImportModel.Entities)
            {
                var clonedEntity = (DxfEntity)entity.Clone(ctx);
                // The translation is applied per entity before it is added, so block's existing
                // entities are not moved.
                clonedEntity.TransformMe(new TransformConfig(), Transformation4D.Translation(position));
                block.Entities.Add(clonedEntity);
            }
            ctx.ResolveReferences();
            toImportModel.Dispose();
        }

        /// <summary>
        /// Wraps the imported entities in a new block named blockName, registers it in model.Blocks
        /// and places one insert of it in model space at position, so the drawing appears as a
        /// block reference rather than as loose entities.
        /// </summary>
        public static void DrawImportedModel(DxfModel model, byte[] dxfObject, DecimalPoint3D position, string blockName)
        {
            MemoryStream symbolFileStream = new MemoryStream(dxfObject);
            DxfModel toImportModel = DxfReader.Read(symbolFileStream);
            symbolFileStream.Dispose();

            DxfBlock block = new DxfBlock(blockName);
            CloneContext ctx = new CloneContext(toImportModel, model, ReferenceResolutionType.CloneMissing)
            {
                RenameClashingBlocks = true,
            };
            foreach (DxfEntity entity in toImportModel.Entities)
            {
                var clonedEntity = (DxfEntity)entity.Clone(ctx);
                block.Entities.Add(clonedEntity);
            }
            ctx.ResolveReferences();
            // The block is registered after its references are resolved and before the insert that
            // refers to it is added to the model's entities.
            model.Blocks.Add(block);

            model.Entities.Add(new DxfInsert(block, position.Point));
            toImportModel.Dispose();
        }

        public static void DrawText(DxfBlock block, string text, DecimalPoint3D position, decimal exactSize, EntityColor color)
        {
            double size = (double)exactSize;
            var textEntity = new DxfText(text, position.Point, size)
            {
                Color = color
            };

            block.Entities.Add(textEntity);
        }

        /// <summary>
        /// Thickness is the DXF extrusion depth along the line's normal, not a line weight; it
        /// defaults to 20 here.
        /// </summary>
        public static void DrawLine(DxfBlock block, DecimalPoint2D start, DecimalPoint2D end, EntityColor color, double thickness = 20)
        {
            var line = new DxfLine(start.Point, end.Point)
            {
                Color = color,
                Thickness = thickness
            };

            block.Entities.Add(line);
        }

        /// <summary>
        /// Outlines an axis-aligned square with its lower-left corner at (exactX, exactY); e.g.
        /// x=10, y=5, side 4 gives corners (10,5), (10,9), (14,9), (14,5), visited clockwise, and
        /// Closed adds the edge from (14,5) back to (10,5).
        /// </summary>
        public static void DrawSquare(DxfBlock block, decimal exactX, decimal exactY, decimal exactSideLength, EntityColor color)
        {
            double x = (double)exactX;
            double y = (double)exactY;
            double sideLength = (double)exactSideLength;

            var square = new DxfPolyline2D
            {
                Color = color
            };

            // Set the polyline vertices to the corners of the required square.
            square.Vertices.AddRange(
                new DxfVertex2D(x, y),
                new DxfVertex2D(x, y + sideLength),
                new DxfVertex2D(x + sideLength, y + sideLength),
                new DxfVertex2D(x + sideLength, y));

            square.Closed = true;

            // Add the square to the block.
            block.Entities.Add(square);
        }

        public static void DrawCircle(DxfBlock block, DecimalPoint3D center, decimal exactRadius, EntityColor color)
        {
            double radius = (double)exactRadius;
            var circle = new DxfCircle(center.Point, radius)
            {
                Color = color
            };

            block.Entities.Add(circle);
        }

        /// <summary>
        /// Draws the outline for the given corner type as one closed lightweight polyline inside
        /// the size-by-size square whose lower-left corner is (x, y).
        /// </summary>
        public static void DrawCBlock(DxfBlock block, decimal x, decimal y, decimal size, CornerType type)
        {
            DxfLwPolyline.Vertex[] vertices = CreateCBlockVertices(x, y, size, type);

            var cBlock = new DxfLwPolyline();
            cBlock.Vertices.AddRange(vertices);
            cBlock.Closed = true;

            block.Entities.Add(cBlock);
        }

        /// <summary>
        /// For the four named corner types, one segment is a 90° arc of radius size, centred on the
        /// corner opposite the named one and bowing toward the named corner. The other edges trace
        /// a square notch whose inner corner lies cuttedSize from that opposite corner on both
        /// axes. A bulge belongs to the segment leaving its vertex, and a positive bulge turns
        /// counterclockwise.
        /// </summary>
        private static DxfLwPolyline.Vertex[] CreateCBlockVertices(decimal exactX, decimal exactY, decimal exactSize, CornerType type)
        {
            double x = (double)exactX;
            double y = (double)exactY;
            double size = (double)exactSize;
            // With size 50 this gives 30, so the notch leaves a 20-unit band between the notch and
            // the square's outer edges.
            double cuttedSize = size - 20;
            // A bulge of tan(angle/4) makes a segment an arc of that included angle; tan(π/8)
            // gives a quarter circle.
            double bulge = System.Math.Tan(System.Math.PI / 8);

            switch (type)
            {
                // Size 50 at the origin: (50,0), (50,20), (20,20), (20,50), (0,50), then (0,50)
                // again with the bulge. The zero-length step lets the closing segment back to
                // (50,0) carry the arc, which is centred on (50,50).
                case CornerType.BOTTOM_LEFT_CORNER:
                    return new[]
                    {
                        new DxfLwPolyline.Vertex(new Point2D(x + size, y), 0),
                        new DxfLwPolyline.Vertex(new Point2D(x + size, y + size - cuttedSize), 0),
                        new DxfLwPolyline.Vertex(new Point2D(x + size - cuttedSize, y + size - cuttedSize), 0),
                        new DxfLwPolyline.Vertex(new Point2D(x + size - cuttedSize, y + size), 0),
                        new DxfLwPolyline.Vertex(new Point2D(x, y + size), 0),
                        new DxfLwPolyline.Vertex(new Point2D(x, y + size), bulge)
                        };
                // Size 50: the arc runs from (0,0) to (50,50) around (0,50), then the path goes
                // through (30,50), (30,20) and (0,20). The final (0,0) repeats the start with no
                // bulge.
                case CornerType.BOTTOM_RIGHT_CORNER:
                    return new[]
                    {
                        new DxfLwPolyline.Vertex(new Point2D(x, y), bulge),
                        new DxfLwPolyline.Vertex(new Point2D(x + size, y + size), 0),
                        new DxfLwPolyline.Vertex(new Point2D(x + cuttedSize, y + size), 0),
                        new DxfLwPolyline.Vertex(new Point2D(x + cuttedSize, y + size - cuttedSize), 0),
                        new DxfLwPolyline.Vertex(new Point2D(x, y + size - cuttedSize), 0),
                        new DxfLwPolyline.Vertex(new Point2D(x, y), 0)
                    };
                // Size 50: the duplicated (50,0) carries the arc to (0,50) around (0,0), then the
                // path returns through (0,30), (30,30) and (30,0).
                case CornerType.TOP_RIGHT_CORNER:
                    return new[]
                    {
                        new DxfLwPolyline.Vertex(new Point2D(x + size, y), 0),
                        new DxfLwPolyline.Vertex(new Point2D(x + size, y), bulge),
                        new DxfLwPolyline.Vertex(new Point2D(x, y + size), 0),
                        new DxfLwPolyline.Vertex(new Point2D(x, y + cuttedSize), 0),
                        new DxfLwPolyline.Vertex(new Point2D(x + cuttedSize, y + cuttedSize), 0),
                        new DxfLwPolyline.Vertex(new Point2D(x + cuttedSize, y), 0)
                    };
                // Size 50: (20,0), (20,30), (50,30), (50,50), then (50,50) again with the arc to
                // (0,0) around (50,0), closing back to (20,0).
                case CornerType.TOP_LEFT_CORNER:
                    return new[]
                    {
                        new DxfLwPolyline.Vertex(new Point2D(x + size - cuttedSize, y), 0),
                        new DxfLwPolyline.Vertex(new Point2D(x + size - cuttedSize, y + cuttedSize), 0),
                        new DxfLwPolyline.Vertex(new Point2D(x + size, y + cuttedSize), 0),
                        new DxfLwPolyline.Vertex(new Point2D(x + size, y + size), 0),
                        new DxfLwPolyline.Vertex(new Point2D(x + size, y + size), bulge),
                        new DxfLwPolyline.Vertex(new Point2D(x, y), 0)
                        };
                // Any other corner type yields the plain square with no arcs.
                default:
                    return new[]
                    {
                        new DxfLwPolyline.Vertex(x, y),
                        new DxfLwPolyline.Vertex(x + size, y),
                        new DxfLwPolyline.Vertex(x + size, y + size),
                        new DxfLwPolyline.Vertex(x, y + size),
                    };
            }
        }

        /// <summary>
        /// The four flags map, in this order, to the private overload's corners 1 to 4:
        /// lower-right, upper-right, upper-left, lower-left.
        /// </summary>
        public static void DrawRectangle(DxfBlock block, decimal x, decimal y, decimal width, decimal height, decimal radius,
            bool lowerRightRounded, bool upperRightRounded, bool upperLeftRounded, bool lowerLeftRounded)
        {
            // A negative size is mirrored so the same area is covered with a positive size, e.g.
            // x=100, width=-30 becomes x=70, width=30.
            if (width < 0)
            {
                width = -width;
                x -= width;
            }
            if (height < 0)
            {
                height = -height;
                y -= height;
            }

            double bulge = System.Math.Tan(System.Math.PI / 8);
            DrawRectangle(block, x, y, width, height, radius, (decimal)bulge, lowerRightRounded, upperRightRounded, upperLeftRounded, lowerLeftRounded);
        }

        /// <summary>
        /// Walks the outline counterclockwise starting at (x + radius, y). A rounded corner is one
        /// vertex carrying the bulge, which turns the segment to the next vertex into a quarter
        /// arc, e.g. corner 1 arcs from (x + width - radius, y) to (x + width, y + radius). An
        /// unrounded corner instead gets a vertex exactly at the corner with bulge 0, so the
        /// outline runs straight into the corner and out along the next edge.
        /// </summary>
        private static void DrawRectangle(DxfBlock block, decimal exactX, decimal exactY, decimal exactWidth, decimal exactHeight, decimal exactRadius, decimal exactBulge,
            bool roundCorner1, bool roundCorner2, bool roundCorner3, bool roundCorner4)
        {
            double x = (double)exactX;
            double y = (double)exactY;
            double width = (double)exactWidth;
            double height = (double)exactHeight;
            double radius = (double)exactRadius;
            double bulge = (double)exactBulge;

            DxfLwPolyline.Vertex[] vertices;
            // With a radius of zero or less, the corner flags have no effect and a plain
            // four-vertex rectangle is drawn.
            if (radius > 0)
            {
                vertices = new[]
                {
                    new DxfLwPolyline.Vertex(new Point2D(x + radius, y)),
                    roundCorner1 ? new DxfLwPolyline.Vertex(new Point2D(x + width - radius, y), bulge) : new DxfLwPolyline.Vertex(new Point2D (x + width, y), 0),

                    new DxfLwPolyline.Vertex(new Point2D(x + width, y + radius)),
                    roundCorner2 ? new DxfLwPolyline.Vertex(new Point2D(x + width, y + height - radius), bulge) : new DxfLwPolyline.Vertex(new Point2D (x + width, y + height), 0),

                    new DxfLwPolyline.Vertex(new Point2D(x + width - radius, y + height)),
                    roundCorner3 ? new DxfLwPolyline.Vertex(new Point2D(x + radius, y + height), bulge) : new DxfLwPolyline.Vertex(new Point2D(x, y + height), 0),

                    new DxfLwPolyline.Vertex(new Point2D(x, y + height - radius)),
                    roundCorner4 ? new DxfLwPolyline.Vertex(new Point2D(x, y + radius), bulge) : new DxfLwPolyline.Vertex(new Point2D(x, y), 0),
                };
            }
            else
            {
                vertices = new[]
                {
                    new DxfLwPolyline.Vertex(x, y),
                    new DxfLwPolyline.Vertex(x + width, y),
                    new DxfLwPolyline.Vertex(x + width, y + height),
                    new DxfLwPolyline.Vertex(x, y + height),
                };
            }

            var rectangle = new DxfLwPolyline();
            rectangle.Vertices.AddRange(vertices);
            rectangle.Closed = true;

            block.Entities.Add(rectangle);
        }

        /// <summary>
        /// Every corner is rounded when radius is positive. With filled set, the outline becomes a
        /// hatch boundary instead of a polyline.
        /// </summary>
        public static void DrawRectangle(DxfBlock block, decimal x, decimal y, decimal width, decimal height, decimal radius, bool filled = false)
        {
            if (width < 0)
            {
                width = -width;
                x -= width;
            }
            if (height < 0)
            {
                height = -height;
                y -= height;
            }

            // The bulge is passed as decimal and converted back to double by the builders.
            decimal bulge = (decimal)System.Math.Tan(System.Math.PI / 8);
            if (filled)
            {
                DrawFilledRectangle(block, x, y, width, height, radius, bulge);
            }
            else
            {
                DrawRectangle(block, x, y, width, height, radius, bulge);
            }
        }

        /// <summary>
        /// Same vertex layout as the corner-selective overload, with all four corners rounded.
        /// </summary>
        private static void DrawRectangle(DxfBlock block, decimal exactX, decimal exactY, decimal exactWidth, decimal exactHeight, decimal exactRadius, decimal exactBulge)
        {
            double x = (double)exactX;
            double y = (double)exactY;
            double width = (double)exactWidth;
            double height = (double)exactHeight;
            double radius = (double)exactRadius;
            double bulge = (double)exactBulge;

            DxfLwPolyline.Vertex[] vertices;
            if (radius > 0)
            {
                vertices = new[] {new DxfLwPolyline.Vertex(new Point2D(x + radius, y)),
                    new DxfLwPolyline.Vertex(new Point2D(x + width - radius, y), bulge),

                    new DxfLwPolyline.Vertex(new Point2D(x + width, y + radius)),
                    new DxfLwPolyline.Vertex(new Point2D(x + width, y + height - radius), bulge),

                    new DxfLwPolyline.Vertex(new Point2D(x + width - radius, y + height)),
                    new DxfLwPolyline.Vertex(new Point2D(x + radius, y + height), bulge),

                    new DxfLwPolyline.Vertex(new Point2D(x, y + height - radius)),
                    new DxfLwPolyline.Vertex(new Point2D(x, y + radius), bulge),
                };
            }
            else
            {
                vertices = new[]
                {
                    new DxfLwPolyline.Vertex(x, y),
                    new DxfLwPolyline.Vertex(x + width, y),
                    new DxfLwPolyline.Vertex(x + width, y + height),
                    new DxfLwPolyline.Vertex(x, y + height),
                };
            }

            var rectangle = new DxfLwPolyline();
            rectangle.Vertices.AddRange(vertices);
            rectangle.Closed = true;

            block.Entities.Add(rectangle);
        }

        /// <summary>
        /// Uses the same counterclockwise vertices and bulges as the outline version, but as hatch
        /// boundary vertices in a single outermost polyline path.
        /// </summary>
        private static void DrawFilledRectangle(DxfBlock block, decimal exactX, decimal exactY, decimal exactWidth, decimal exactHeight, decimal exactRadius, decimal exactBulge)
        {
            double x = (double)exactX;
            double y = (double)exactY;
            double width = (double)exactWidth;
            double height = (double)exactHeight;
            double radius = (double)exactRadius;
            double bulge = (double)exactBulge;

            DxfHatch.BoundaryPath.Polyline.Vertex[] vertices;
            if (radius > 0)
            {
                vertices = new[] {new DxfHatch.BoundaryPath.Polyline.Vertex(x + radius, y),
                    new DxfHatch.BoundaryPath.Polyline.Vertex(x + width - radius, y, bulge),

                    new DxfHatch.BoundaryPath.Polyline.Vertex(x + width, y + radius),
                    new DxfHatch.BoundaryPath.Polyline.Vertex(x + width, y + height - radius, bulge),

                    new DxfHatch.BoundaryPath.Polyline.Vertex(x + width - radius, y + height),
                    new DxfHatch.BoundaryPath.Polyline.Vertex(x + radius, y + height, bulge),

                    new DxfHatch.BoundaryPath.Polyline.Vertex(x, y + height - radius),
                    new DxfHatch.BoundaryPath.Polyline.Vertex(x, y + radius, bulge),
                };
            }
            else
            {
                vertices = new[]
                {
                    new DxfHatch.BoundaryPath.Polyline.Vertex(x, y),
                    new DxfHatch.BoundaryPath.Polyline.Vertex(x + width, y),
                    new DxfHatch.BoundaryPath.Polyline.Vertex(x + width, y + height),
                    new DxfHatch.BoundaryPath.Polyline.Vertex(x, y + height),
                };
            }

            var hatch = new DxfHatch();
            hatch.Pattern = null;

            var path = new DxfHatch.BoundaryPath(BoundaryPathType.Polyline | BoundaryPathType.Outermost);

            // The true argument marks the boundary polyline closed, so the last vertex's arc
            // connects back to the first vertex.
            var polylineData = new DxfHatch.BoundaryPath.Polyline(true, vertices);
            path.PolylineData = polylineData;
            hatch.BoundaryPaths.Add(path);
            block.Entities.Add(hatch);
        }
    }
}
