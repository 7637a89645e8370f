namespace Model
{
    public enum PaperWidth
    {
        Paper80mm = 80,
        Paper76mm = 76,
        /// <summary>
        /// Each value is the width in millimetres, so casting Paper58mm to int gives 58.
        /// </summary>
        Paper58mm = 58
    }
}
