// Stand-in for the maker's common utility (SYMETEC_COMMON_LIB), which can't be had.
using System.IO;
using System.Runtime.Serialization;

namespace SYMETEC_COMMON_LIB.Utility
{
    public static class CommonUtility
    {
        /// <summary>A copy of a data object that shares nothing with it.</summary>
        public static T DeepCopy<T>(this T target)
        {
            if (target == null)
            {
                return target;
            }
            var serializer = new DataContractSerializer(target.GetType());
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, target);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }
    }
}
