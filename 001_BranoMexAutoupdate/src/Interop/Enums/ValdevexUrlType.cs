namespace BranoMex.Autoupdate.Interop.Enums
{
    /// <summary>
    /// Типы внутренних для СО предопределнных URL
    /// </summary>
    public enum ValdevexUrlType
    {
        /// <summary>
        /// Numeric values are passed to native code and must stay fixed.
        /// </summary>
        None = 0,
        CheckUpdate = 1,
        CreateKey = 2,
        ViewLicense = 3,
        MapLicense = 4,
        SubmitNames = 5
    }
}
