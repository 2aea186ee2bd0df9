namespace IxveliaRetail_Common
{
    public static class IxveliaRetailConstants
    {
        /// <summary>The printer name that means "no printer chosen".</summary>
        public const string Type_None = "None";
    }
}
