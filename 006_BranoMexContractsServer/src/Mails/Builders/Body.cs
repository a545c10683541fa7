namespace BranoMex.Contracts.Server.Mails.Builders
{
    using System;
    using System.IO;

    /// <summary>
    /// Holds a private in-memory copy of a built mail body, so the source stream can be disposed at
    /// once.
    /// </summary>
    public sealed class Body : IDisposable
    {
        public Body(Func<Stream> bodyBuilder)
        {
#pragma warning disable IDISP001 // Dispose created.
            using (var stream = bodyBuilder())
            {
                // Rewinds first, because builders may return a stream positioned at its end.
                stream.Seek(0, SeekOrigin.Begin);
                var cache = new byte[stream.Length];
                if (stream.Length > 0)
                {
                    // A single Read call; a stream that returns fewer bytes leaves the rest of the
                    // cache zero-filled.
                    stream.Read(cache, 0, (int)stream.Length);
                }

                _cache = cache.Length != 0 ? new MemoryStream(cache) : new MemoryStream();
            }
#pragma warning restore IDISP001 // Dispose created.
        }

        /// <summary>
        /// Method guarantees, that _cache does not become disposed outside this class
        /// Creator of the stream has to take care of disposing it
        /// </summary>
        /// <returns>copy of _cache</returns>
        public MemoryStream GetStream()
        {
            this._cache.Seek(0, SeekOrigin.Begin);
            var result = new MemoryStream();
            _cache.WriteTo(result);
            result.Seek(0, SeekOrigin.Begin);

            return result;
        }

        public void Dispose()
        {
            _cache.Close();
            _cache.Dispose();
        }

        private readonly MemoryStream _cache;
    }
}
