using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace CrossCOM.Utilities
{


    /// <summary>
    /// A simple file serializer utility
    /// </summary>
    public static class FileSerializer
    {
        ///<summary>
        ///Serializes an object to an XML string
        ///</summary>
        ///<param name="serializableObject">Object to Serialize</param>
        ///<returns>Raw XML in Base64-encoded string format</returns>   
        public static string SerializeObject<T>(this T serializableObject)
        {
            // The serializer is built from the runtime type, not T, so derived objects keep their
            // own members; a null object throws here.
            var xmlSerializer = new XmlSerializer(serializableObject.GetType());

            using (var stringWriter = new StringWriter())
            {
                xmlSerializer.Serialize(stringWriter, serializableObject);
                // Base64 over the UTF-8 bytes keeps the XML markup out of the returned text, so it
                // can travel as a plain string.
                return Base64Encode(stringWriter.ToString());
            }  
        }

       ///<summary>
       ///Serializes an object to a file
       ///</summary>
       ///<param name="serializableObject">Object to serialize</param>
       ///<param name="filePathAndName">Path on disk to serialize the file to</param>
        public static void SerializeObject<T>(T serializableObject, string filePathAndName)
        {
            // A null object writes nothing and leaves any existing file untouched.
            if (serializableObject == null) { return; }

            try
            {
                var xmlDocument = new XmlDocument();
                var serializer = new XmlSerializer(serializableObject.GetType());
                var file = new FileInfo(filePathAndName);
                // The target folder is created first so that Save does not fail on a missing
                // directory.
                file.Directory.Create(); // If the directory already exists, this method does nothing.
                
                using (var memoryStream = new MemoryStream())
                {
                    serializer.Serialize(memoryStream, serializableObject);
                    // The stream is rewound so the XmlDocument reads the XML from its start.
                    memoryStream.Position = 0;
                    xmlDocument.Load(memoryStream);
                    xmlDocument.Save(filePathAndName);
                    memoryStream.Close();
                }
                
            }
            catch
            {
                throw;
            }
        }

        ///<summary>
        ///Deserializes a Base64-encoded xml string to an object
        ///</summary>
        ///<param name="serializedObject">String to deserialize</param>
        ///<returns>The object to deserialize the string to</returns>   
        public static T DeSerializeObject<T>(string serializedObject)
        {
            // Null or empty text yields default(T) and not an exception; text that is not Base64
            // throws FormatException.
            if (String.IsNullOrEmpty(serializedObject)) { return default(T); }

            var objectOut = default(T);
            
            try
            {
                // The serializer uses typeof(T), so the XML must have been written for T or a type
                // T can read.
                var xmlSerializer = new XmlSerializer(typeof (T));
                using (TextReader reader = new StringReader(Base64Decode(serializedObject)))
                {
                    objectOut = (T) xmlSerializer.Deserialize(reader);
                }
            }
            catch
            {
                throw;
            }
            return objectOut;
        }

        ///<summary>
        ///Deserializes an xml file to an object
        ///</summary>
        ///<param name="fileName">Path of the file to deserialize</param>
        ///<returns>The object to deserialize the file to</returns>   
        public static T DeSerializeObjectFromFile<T>(string fileName)
        {
            // A null or empty path yields default(T) and not an exception.
            if (String.IsNullOrEmpty(fileName)) { return default(T); }

            var objectOut = default(T);

            try
            {
                var xmlDocument = new XmlDocument();
                // With no resolver, external resources referenced by the file are not fetched
                // while loading.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(fileName);
                string xmlString = xmlDocument.OuterXml;

                using (var stringReader = new StringReader(xmlString))
                {
                    var serializer = new XmlSerializer(typeof(T));
                    // The resolver is cleared again for the reader that feeds the serializer.
                    using (XmlReader reader = new XmlTextReader(stringReader) { XmlResolver = null })
                    {
                        objectOut = (T)serializer.Deserialize(reader);
                        reader.Close();
                    }
                    stringReader.Close();
                }

            }
            catch
            {
                throw;
            }
            return objectOut;
        }




        /// <summary>
        /// Encodes string to eliminate characters like '&lt;'.
        /// </summary>
        /// <param name="plainText">Text to encode</param>
        /// <returns>The encoded string</returns>
        public static string Base64Encode(string plainText)
        {
            // UTF-8 is used here and in Base64Decode; both sides must agree for text to
            // round-trip.
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        /// <summary>
        /// Decodes encoded string.
        /// </summary>
        /// <param name="base64EncodedData">the string to decode</param>
        /// <returns>The decoded string</returns>
        public static string Base64Decode(string base64EncodedData)
        {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }


    }
}
