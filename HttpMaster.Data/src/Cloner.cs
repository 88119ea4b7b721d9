/*
 * Deep-copies an object by serializing it to memory with BinaryFormatter and deserializing a new
 * object graph.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace HttpMaster.Data;

internal class Cloner
{
    public T DeepClone<T>(T obj)
    {
        using (var ms = new MemoryStream())
        {
            var formatter = new BinaryFormatter();
            formatter.Serialize(ms, obj);
            // Rewind so Deserialize reads from the stream's start.
            ms.Position = 0;

            return (T) formatter.Deserialize(ms);
        }
    }
}
