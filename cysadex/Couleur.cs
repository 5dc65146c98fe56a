namespace cysadex
{
    /// <summary>
    /// One colour of the colour picker list.
    /// </summary>
    public class Couleur
    {
        public string HexColor { get; set; }
        public string name { get; set; }
        public bool Selected { get; set; }
    }
}
