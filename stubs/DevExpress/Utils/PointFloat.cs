// Stand-in for DevExpress (see README): DevExpress.Utils.PointFloat, a report control's location.
namespace DevExpress.Utils
{
    public struct PointFloat
    {
        public PointFloat(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; }
        public float Y { get; }
    }
}
