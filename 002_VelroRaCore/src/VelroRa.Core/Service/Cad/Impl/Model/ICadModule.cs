/*
 * Describes a drawable module by a required decimal X and Y position. Its number, width and height
 * are optional (nullable), and all five are settable.
 */
namespace VelroRa.Core.Service.Cad.Impl.Model
{
    public interface ICadModule
    {
        decimal X { get; set; }

        decimal Y { get; set; }

        int? Number { get; set; }

        decimal? Width { get; set; }

        decimal? Height { get; set; }
    }
}
