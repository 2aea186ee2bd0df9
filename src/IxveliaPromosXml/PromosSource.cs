namespace IxveliaPromosXml
{
    /// <summary>Where Promos.Current came from (PManager: downloaded while running).</summary>
    public enum PromosSource
    {
        Disk,
        Recources,
        PManager,
        Empty,
    }
}
