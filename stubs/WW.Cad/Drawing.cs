// Stand-in for WW.Cad (WW.Cad.Drawing: bounds calculation); only the members VelroRa calls.
using System.Collections.Generic;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Math;

namespace WW.Cad.Drawing;

public class TransformConfig
{
}

public class BoundsCalculator
{
    public Bounds3D Bounds { get; private set; } = new Bounds3D();

    public void GetBounds(DxfModel model, IEnumerable<DxfEntity> entities)
    {
        Bounds = new Bounds3D();
        foreach (var e in entities)
        {
            e.AddBounds(Bounds, Matrix4D.Identity);
        }
    }
}
