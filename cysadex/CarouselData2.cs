/*
 * Plain data holder pairing a name with a company string.
 */
namespace cysadex
{
    public class CarouselData2
    {
        public string Name;
        public string Company;
    }
}
