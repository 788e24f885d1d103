/*
 * Stores a Texture2D as PNG bytes under one key and rebuilds it on read, with extension methods
 * routed through Cementery.Serializer.
 */
using Trite.Cement.Formats;
using UnityEngine;

namespace Trite.Cement.Unity
{
    public class TextureSerializer : TypeSerializer<Texture2D>
    {
        public override void Write(IFormatWriter writer, Texture2D value)
        {
            // EncodeToPNG needs a readable texture, and the texture's size and pixels travel
            // inside the PNG data.
            writer.WriteBytes("Texture", value.EncodeToPNG());
        }

        public override Texture2D Read(IFormatReader reader)
        {
            // The 2x2 size is a placeholder, since LoadImage resizes the texture to the decoded
            // image.
            var result = new Texture2D(2, 2);

            result.LoadImage(reader.ReadBytes("Texture"));

            return result;
        }
    }
    public static class TextureExtensions
    {
        public static void WriteTexture(this IFormatWriter writer, Texture2D texture)
        {
            Cementery.Serializer.Save(texture, writer);
        }

        public static Texture2D ReadTexture(this IFormatReader reader)
        {
            return Cementery.Serializer.Load<Texture2D>(reader);
        }
    }
}
