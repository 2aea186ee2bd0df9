// Stand-in for DevExpress (see README): the DevExpress.XtraPrinting.Drawing namespace, imported by StoiximanCash_Receipt; nothing in it is used.
namespace DevExpress.XtraPrinting.Drawing
{
    public class Watermark
    {
    }
}
