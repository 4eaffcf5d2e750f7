/*
 * Saves a dictionary of CacheItem values keyed by string to a file with BinaryFormatter, and reads
 * it back. Load always returns a usable dictionary: it is empty when the file is missing, cannot
 * be read, or deserializes to null.
 */
using ZensaZa.Cache;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Xml.Serialization;

namespace ZensaZa.App.Processing
{
	internal static class BinaryFormatCacheManager
	{
		internal static void Save(Dictionary<string, CacheItem> imageCache, string binarySerialFile)
		{
			BinaryFormatter formatter = new BinaryFormatter();
			// FileMode.Create replaces any existing file, so each save holds only the dictionary
			// passed in.
			using (Stream stream = File.Open(binarySerialFile, FileMode.Create))
			{
				formatter.Serialize(stream, imageCache);
				stream.Close();
			}
		}

		internal static Dictionary<string, CacheItem> Load(string binarySerialFile)
		{
            Dictionary<string, CacheItem> dictionary;
			if (File.Exists(binarySerialFile))
			{
                try
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    using (Stream stream = File.Open(binarySerialFile, FileMode.Open))
                    {
                        // If the file holds some other type, this cast throws, and the catch below
                        // handles it.
                        dictionary = (Dictionary<string, CacheItem>)formatter.Deserialize(stream);
                        stream.Close();
                    }
                    if (dictionary == null)
                    {
                        dictionary = new Dictionary<string, CacheItem>();
                    }
                }
                catch
                {
                    // Any failure, such as corrupt data or a locked file, gives an empty cache and
                    // is not reported.
                    dictionary = new Dictionary<string, CacheItem>();
                }
			}
			else
			{
				dictionary = new Dictionary<string, CacheItem>();
			}
			return dictionary;
		}
	}
}
