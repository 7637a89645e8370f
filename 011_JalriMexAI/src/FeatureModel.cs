namespace JalriMex.AI
{
    public class FeatureModel
    {
        public string id { get; set; }

        public string features { get; set; }

        /// <summary>
        /// norm is a float here but a decimal in JALDETECModel; converting between the two can change
        /// the value.
        /// </summary>
        public float norm { get; set; }

        public int feature_id { get; set; }
    }
}
