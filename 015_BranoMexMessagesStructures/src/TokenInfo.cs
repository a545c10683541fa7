/*
 * Carries one token string; CommunicationMessageHelper.TokenInfoRequest caches the body-less
 * request for this content type.
 */
using System;
using System.Xml.Serialization;

namespace BranoMex.Messages.Structures
{
    [Serializable]
    [XmlRoot("TokenInfo")]
    public class TokenInfo
    {
        public string Token { get; set; }
    }
}
