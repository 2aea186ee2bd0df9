// Stand-in for DevExpress (see README): DevExpress.XtraPrinting.BarCode symbologies (kept by XRBarCode; nothing is drawn).
namespace DevExpress.XtraPrinting.BarCode
{
    public abstract class BarCodeGeneratorBase
    {
    }

    public class Code128Generator : BarCodeGeneratorBase
    {
        public Code128Charset CharacterSet { get; set; }
    }

    public class EAN13Generator : BarCodeGeneratorBase
    {
    }

    public class UPCAGenerator : BarCodeGeneratorBase
    {
    }

    public enum Code128Charset { CharsetA }
}
