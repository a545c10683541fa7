using Newtonsoft.Json;
using System;

namespace BranoMex.Server.LicenseManagement
{
    /// <summary>
    /// Reads and writes a DateTime (or DateTime?) as the number of microseconds since
    /// 1970-01-01 00:00:00 UTC.
    /// </summary>
    public class MicrosecondEpochConverter : JsonConverter
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(DateTime) || objectType == typeof(DateTime?);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return objectType == typeof(DateTime?) ? (object)null : default(DateTime);

            var microseconds = Convert.ToInt64(reader.Value);
            // TicksPerMillisecond / 1000 is 10 ticks per microsecond, so 1500000 gives 1970-01-01
            // 00:00:01.5 UTC.
            return Epoch.AddTicks(microseconds * (TimeSpan.TicksPerMillisecond / 1000));
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
            {
                writer.WriteNull();
                return;
            }

            var time = ((DateTime)value).ToUniversalTime();
            // The value is converted to UTC first, so a local time writes the same number as its
            // UTC equivalent. Integer division drops ticks below a microsecond.
            writer.WriteValue((time - Epoch).Ticks / (TimeSpan.TicksPerMillisecond / 1000));
        }
    }
}
