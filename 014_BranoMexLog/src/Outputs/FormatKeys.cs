// ReSharper disable once CheckNamespace
namespace BranoMex.Log.Outputs
{
    public static class FormatKeys
    {
        public const string Type = "%Type";
        public const string Time = "%Time";
        public const string Source = "%Source";
        public const string Message = "%Message";
        /// <summary>
        /// "%Owner" is a prefix of "%OwnerType", so callers must replace OwnerType first.
        /// </summary>
        public const string Owner = "%Owner";
        public const string OwnerType = "%OwnerType";
    }
}
