namespace cysadex
{
    /// <summary>
    /// Carries the tap position, as X and Y, for a drop-down control.
    /// </summary>
    public class DropDownTapArgs
    {
        public float X { get; set; }
        public float Y { get; set; }


        public DropDownTapArgs(float x, float y)
        {
            X = x;
            Y = y;
        }
    }
}
