/*
 * Relative service paths, each beginning with '/' and carrying no host, grouped as feature,
 * account and activation endpoints; being static readonly, they are set once when the type is
 * initialized.
 */
namespace JalriMex.AI
{
    public static class ApiUrl
    {
        public static readonly string GetFeatureList = "/FeatureService/GetList";
        public static readonly string GetVersion = "/FeatureService/GetVersion";
        public static readonly string Backup = "/FeatureService/Backup";
        public static readonly string Recovery = "/FeatureService/Recovery";
        public static readonly string DeleteBackup = "/FeatureService/DeleteBackup";

        public static readonly string Register = "/AccountService/Register";

        public static readonly string ActivationLicense = "/ActivationService/License";
    }
}
