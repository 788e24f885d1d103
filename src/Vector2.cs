/*
 * Serializes Unity Vector2 values as two named floats, X and Y, with writer and reader extensions
 * that go through Cementery.Serializer.
 */
using Trite.Cement.Formats;
using UnityEngine;

namespace Trite.Cement.Unity
{
    public class Vector2Serializer : TypeSerializer<Vector2>
    {
        public override void Write(IFormatWriter writer, Vector2 value)
        {
            writer.WriteFloat("X", value.x);
            writer.WriteFloat("Y", value.y);
        }

        public override Vector2 Read(IFormatReader reader)
        {
            // Starts from zero, and then both components are replaced by the stored values.
            var result = Vector2.zero;

            result.x = reader.ReadFloat("X");
            result.y = reader.ReadFloat("Y");

            return result;
        }
    }

    public static class Vector2Extensions
    {
        public static void WriteVector2(this IFormatWriter writer, Vector2 vector)
        {
            // Goes through Cementery.Serializer rather than calling Vector2Serializer directly.
            Cementery.Serializer.Save(vector, writer);
        }

        public static Vector2 ReadVector2(this IFormatReader reader)
        {
            return Cementery.Serializer.Load<Vector2>(reader);
        }
    }
}
