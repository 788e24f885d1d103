/*
 * Finds a serializer for a type by reflection and passes it the writer or reader. Each Save or
 * Load repeats the search and builds a new instance.
 */
using System;
using System.Linq;
using Trite.Cement.Formats;

namespace Trite.Cement
{
    public abstract class TypeSerializer<T>
    {
        public abstract void Write(IFormatWriter writer, T value);

        public abstract T Read(IFormatReader reader);
    }

    public class Cementery
    {
        public static readonly Cementery Serializer = new Cementery();

        public void Save<T>(T value, IFormatWriter writer)
        {
            Find<T>().Write(writer, value);
        }

        public T Load<T>(IFormatReader reader)
        {
            return Find<T>().Read(reader);
        }

        private static TypeSerializer<T> Find<T>()
        {
            // When two types serialize the same T, the first one GetTypes yields wins, and
            // GetTypes gives no fixed order.
            var type = typeof(Cementery).Assembly.GetTypes()
                .FirstOrDefault(t => typeof(TypeSerializer<T>).IsAssignableFrom(t))
                ?? throw new NotSupportedException("No serializer for " + typeof(T));
            return (TypeSerializer<T>)Activator.CreateInstance(type);
        }
    }
}
