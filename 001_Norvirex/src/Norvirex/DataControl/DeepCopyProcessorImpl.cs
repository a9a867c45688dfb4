/*
 * Deep-copies an object by serializing it with BinaryFormatter into an in-memory stream and
 * deserializing a new object graph from it.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Norvirex.DataControl
{
    // Deep Copy Object
    class DeepCopyProcessorImpl : IBrDeepCopyProcessor
    {

        /// <summary>
        /// deepCopy
        /// </summary>
        /// <typeparam name="T">target type</typeparam>
        /// <param name="origin">target object</param>
        /// <returns>copied object</returns>
        public T DeepCopyProcess<T>(T origin)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                binaryFormatter.Serialize(memoryStream, origin);
                // Rewinds the stream to its start; without this, Deserialize would begin reading
                // at the end and find no data.
                memoryStream.Position = 0;
                return (T)binaryFormatter.Deserialize(memoryStream);
            }
        }
    }
}
