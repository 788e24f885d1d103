/*
 * Serializes Unity Vector3 values as three named floats, X, Y and Z, with writer and reader
 * extensions that go through Cementery.Serializer.
 */
using Trite.Cement.Formats;
using UnityEngine;

namespace Trite.Cement.Unity
{
    public class Vector3Serializer : TypeSerializer<Vector3>
    {
        public override void Write(IFormatWriter writer, Vector3 value)
        {
            // Write and Read must use the same keys, X, Y and Z, for a value to round-trip.
            writer.WriteFloat("X", value.x);
            writer.WriteFloat("Y", value.y);
            writer.WriteFloat("Z", value.z);
        }

        public override Vector3 Read(IFormatReader reader)
        {
            // Zero is only a starting value, because each component is overwritten from the
            // reader.
            var result = Vector3.zero;

            result.x = reader.ReadFloat("X");
            result.y = reader.ReadFloat("Y");
            result.z = reader.ReadFloat("Z");

            return result;
        }
    }

    public static class Vector3Extensions
    {
        public static void WriteVector3(this IFormatWriter writer, Vector3 vector)
        {
            Cementery.Serializer.Save(vector, writer);
        }

        public static Vector3 ReadVector3(this IFormatReader reader)
        {
            return Cementery.Serializer.Load<Vector3>(reader);
        }
    }
}
