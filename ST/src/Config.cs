/*
 * Loads an object of a caller-chosen type from an XML file with XmlSerializer, and returns null
 * instead of throwing when the file is absent or cannot be parsed.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Diagnostics;

namespace ST
{
    [SerializableAttribute()]
    public class Config : IDisposable
    {
        public Config()
        {
        }

        /// <summary>
        /// The result is null both when the file does not exist and when deserialization throws,
        /// and the error goes only to debug output, so callers must test for null before use.
        /// </summary>
        public static object ReadConfig(String filePath, Type type)
        {
			FileStream fs = null;
            System.Object result = null;
            FileInfo fileInfo = new FileInfo(filePath);

            try
            {
                // The serializer uses a fixed default namespace, so the file's root element must
                // be in that namespace or Deserialize throws and null is returned.
                if (fileInfo.Exists)
                {
                    // Generate a serializer object.
                    XmlSerializer xmlSerializer = new XmlSerializer(type, "http://www.ellebex.com/ns/CustomPDF");

                    // Open XML-File
                    fs = fileInfo.OpenRead();

                    // Deserialize the object.
                    result = xmlSerializer.Deserialize(fs);

                }
            }
            catch (Exception e)
            {
                Debug.WriteLine("File read error：" + e.Message);
            }
            finally
            {
                // Close file.
                if (fs != null)
                {
                    // The stream is closed here so the file is released even after a
                    // deserialization error.
                    fs.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Nothing is held by this class, so disposing does no work.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
