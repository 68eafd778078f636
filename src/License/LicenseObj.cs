namespace Watermark_Studio.License
{
    /// <summary>
    /// The program's licence. It runs as a trial: nothing makes a key or changes the type, so
    /// every output carries the evaluation mark.
    /// </summary>
    public sealed class LicenseObj
    {
        public static readonly LicenseObj Instance = new LicenseObj();

        public readonly LicenseType _LicenseType = LicenseType.Trial;

        private LicenseObj()
        {
        }

        public enum LicenseType
        {
            Trial
        }
    }
}
