namespace PeldeTra
{
    /// <summary>
    /// An ACS destination product: Id goes to the server on activation, Name is printed as the
    /// destination.
    /// </summary>
    public class AcsProduct
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
