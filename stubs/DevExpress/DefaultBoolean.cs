// Stand-in for DevExpress (see README): the DevExpress types the program uses, built on Windows Forms.
namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
}
