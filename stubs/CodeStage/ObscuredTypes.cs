// Stand-in for Code Stage's Anti-Cheat Toolkit obscured types (CodeStage.AntiCheat.ObscuredTypes):
// values that behave as a plain double or string; nothing is obscured here.
using System;
using System.Globalization;
using Newtonsoft.Json;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    [JsonConverter(typeof(ObscuredDoubleConverter))]
    public struct ObscuredDouble
    {
        readonly double value;
        ObscuredDouble(double value) { this.value = value; }

        public static implicit operator ObscuredDouble(double value) => new ObscuredDouble(value);
        public static implicit operator double(ObscuredDouble d) => d.value;

        public string ToString(string format) => value.ToString(format);
        public override string ToString() => value.ToString();
        public override bool Equals(object obj) => obj is ObscuredDouble d ? d.value.Equals(value) : obj is double v && v.Equals(value);
        public override int GetHashCode() => value.GetHashCode();
    }

    /// <summary>Reads and writes an ObscuredDouble as a plain JSON number.</summary>
    public class ObscuredDoubleConverter : JsonConverter<ObscuredDouble>
    {
        public override void WriteJson(JsonWriter writer, ObscuredDouble value, JsonSerializer serializer) => writer.WriteValue((double)value);

        public override ObscuredDouble ReadJson(JsonReader reader, Type objectType, ObscuredDouble existingValue, bool hasExistingValue, JsonSerializer serializer) =>
            Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
    }

    public sealed class ObscuredString
    {
        readonly string value;
        ObscuredString(string value) { this.value = value; }

        public static implicit operator ObscuredString(string value) => value == null ? null : new ObscuredString(value);
        public static implicit operator string(ObscuredString s) => s?.value;

        public override string ToString() => value;
        public override bool Equals(object obj) => obj is ObscuredString s ? s.value == value : obj is string v && v == value;
        public override int GetHashCode() => value.GetHashCode();
    }
}
