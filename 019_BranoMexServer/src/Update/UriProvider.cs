/*
 * Pairs a fixed URI with a supplied function that converts a raw response string. GetUri returns
 * the URI unchanged, and TranslateResponse passes the response to that function.
 */
using System;

namespace BranoMex.Server.Update
{
    internal sealed class UriProvider
    {
        private readonly Uri _uri;
        private readonly Func<string, string> _translator;

        public UriProvider(Uri uri, Func<string, string> translator)
        {
            _uri = uri;
            _translator = translator;
        }

        public Uri GetUri()
        {
            return _uri;
        }

        public string TranslateResponse(string response)
        {
            return _translator(response);
        }
    }
}
