/*
 * Stores named floats and byte arrays as key=value text lines. The reader takes all its input in
 * the constructor into a dictionary, so reads may come in any order. A repeated key keeps its last
 * value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Trite.Cement.Formats
{
    public interface IFormatWriter
    {
        void WriteFloat(string key, float value);
        void WriteBytes(string key, byte[] value);
    }

    public interface IFormatReader
    {
        float ReadFloat(string key);
        byte[] ReadBytes(string key);
    }

    public class TextFormatWriter : IFormatWriter
    {
        private readonly TextWriter writer;

        public TextFormatWriter(TextWriter writer)
        {
            this.writer = writer;
        }

        public void WriteFloat(string key, float value)
        {
            // "R" with the invariant culture gives text that parses back to the same float, with a
            // dot as separator whatever the locale.
            writer.WriteLine(key + "=" + value.ToString("R", CultureInfo.InvariantCulture));
        }

        public void WriteBytes(string key, byte[] value)
        {
            writer.WriteLine(key + "=" + Convert.ToBase64String(value));
        }
    }

    public class TextFormatReader : IFormatReader
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public TextFormatReader(TextReader reader)
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                // Splitting at the first '=' only keeps Base64 padding in the value: "K=QQ=="
                // gives key "K" and value "QQ==".
                var pair = line.Split(new[] { '=' }, 2);
                values[pair[0]] = pair[1];
            }
        }

        public float ReadFloat(string key)
        {
            return float.Parse(values[key], CultureInfo.InvariantCulture);
        }

        public byte[] ReadBytes(string key)
        {
            return Convert.FromBase64String(values[key]);
        }
    }
}
