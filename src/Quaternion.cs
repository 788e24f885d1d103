/*
 * Serializes Unity quaternions as four named floats, and adds reader and writer extension methods
 * that reach them through the shared Cementery.Serializer.
 */
using Trite.Cement.Formats;
using UnityEngine;

namespace Trite.Cement.Unity
{
    public class QuaternionSerializer : TypeSerializer<Quaternion>
    {
        public override void Write(IFormatWriter writer, Quaternion value)
        {
            // Keys X, Y, Z and W must match the keys Read asks for. The components are stored raw,
            // with no normalization.
            writer.WriteFloat("X", value.x);
            writer.WriteFloat("Y", value.y);
            writer.WriteFloat("Z", value.z);
            writer.WriteFloat("W", value.w);
        }

        public override Quaternion Read(IFormatReader reader)
        {
            // Identity is only a starting value, because every component is overwritten below.
            var result = Quaternion.identity;

            result.x = reader.ReadFloat("X");
            result.y = reader.ReadFloat("Y");
            result.z = reader.ReadFloat("Z");
            result.w = reader.ReadFloat("W");

            return result;
        }
    }
    public static class QuaternionExtensions
    {
        public static void WriteQuaternion(this IFormatWriter writer, Quaternion quaternion)
        {
            Cementery.Serializer.Save(quaternion, writer);
        }

        public static Quaternion ReadQuaternion(this IFormatReader reader)
        {
            return Cementery.Serializer.Load<Quaternion>(reader);
        }
    }
}
