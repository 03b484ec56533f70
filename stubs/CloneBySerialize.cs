// Stand-in for CSharp.Library.Extensions.CloneBySerialize, from an outside utility library that no
// registry serves: a deep copy made by serializing the object and reading it back.
using System.IO;
using System.Runtime.Serialization;

namespace CSharp.Library.Extensions
{
    public static class ObjectExtensions
    {
        public static T CloneBySerialize<T>(this T source)
        {
            var serializer = new DataContractSerializer(source.GetType());
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, source);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }
    }
}
