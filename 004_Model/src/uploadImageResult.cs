/*
 * Carries three photo strings returned together, with no logic or checks.
 */
namespace Model
{
    public class uploadImageResult
    {
        public string photo { get; set; }

        public string photo_min { get; set; }

        public string photo_min1 { get; set; }
    }
}
