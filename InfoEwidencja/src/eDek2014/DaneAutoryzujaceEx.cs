/*
 * Adds XML round-tripping to DaneAutoryzujace, to and from strings and files, all through one
 * XmlSerializer created on first use. Saving serializes to a string and writes it out. Loading
 * reads the whole file into a string and deserializes that. Each operation has a throwing form and
 * bool-returning wrappers that catch any exception, return false and hand the exception back
 * through an out parameter. Overloads without an encoding use UTF-8.
 */
using System;
using System.IO;
using System.Text;

namespace Info_Ewidencja.eDek2014
{
    partial class DaneAutoryzujace
    {
        #region Fields

        /// <summary>
        /// Shared by every instance and every static method; assigned only by the Serializer
        /// getter.
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer serializer;

        #endregion

        #region Properties

        private static System.Xml.Serialization.XmlSerializer Serializer
        {
            get
            {
                // Created on the first access and reused for all later calls.
                if (serializer == null)
                {
                    serializer = new System.Xml.Serialization.XmlSerializer(typeof(DaneAutoryzujace));
                }

                return serializer;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The encoding sets the XML declaration and the bytes written, and the reader decodes them
        /// with it unless a byte order mark names another.
        /// </summary>
        public virtual string Serialize(System.Text.Encoding encoding)
        {
            System.IO.StreamReader streamReader = null;
            System.IO.MemoryStream memoryStream = null;

            try
            {
                memoryStream = new System.IO.MemoryStream();
                System.Xml.XmlWriterSettings xmlWriterSettings = new System.Xml.XmlWriterSettings();
                xmlWriterSettings.Encoding = encoding;
                System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(memoryStream, xmlWriterSettings);
                Serializer.Serialize(xmlWriter, this);
                // Rewinds to the start so the reader sees everything the writer produced instead
                // of starting at the end.
                memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                streamReader = new System.IO.StreamReader(memoryStream, encoding);
                // The string still begins with the XML declaration naming the chosen encoding,
                // because XmlWriterSettings doesn't omit it by default.
                return streamReader.ReadToEnd();
            }
            finally
            {
                // The reader disposes the memory stream it wraps, so the second Dispose acts on an
                // already closed stream, which MemoryStream allows.
                if (streamReader != null) streamReader.Dispose();
                if (memoryStream != null) memoryStream.Dispose();
            }
        }

        public virtual string Serialize()
        {
            return this.Serialize(System.Text.Encoding.UTF8);
        }

        public static bool Deserialize(string xml, out DaneAutoryzujace obj, out System.Exception exception)
        {
            exception = null;
            // obj stays null unless deserialization succeeds.
            obj = default(DaneAutoryzujace);
            try
            {
                obj = Deserialize(xml);
                return true;
            }
            catch (System.Exception ex)
            {
                // Any exception, such as malformed XML or an unexpected root element, is reported
                // instead of thrown.
                exception = ex;
                return false;
            }
        }

        public static bool Deserialize(string xml, out DaneAutoryzujace obj)
        {
            System.Exception exception = null;
            // The exception is discarded, so callers see only the false result.
            return Deserialize(xml, out obj, out exception);
        }

        public static DaneAutoryzujace Deserialize(string xml)
        {
            System.IO.StringReader stringReader = null;
            try
            {
                stringReader = new System.IO.StringReader(xml);
                // XmlSerializer wraps parse failures and a wrong root element in
                // InvalidOperationException, which the bool overloads catch.
                return ((DaneAutoryzujace)(Serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
            finally
            {
                if (stringReader != null) stringReader.Dispose();
            }
        }

        public virtual bool SaveToFile(string fileName, System.Text.Encoding encoding, out System.Exception exception)
        {
            exception = null;
            try
            {
                SaveToFile(fileName, encoding);
                return true;
            }
            catch (System.Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        public virtual bool SaveToFile(string fileName, out System.Exception exception)
        {
            return SaveToFile(fileName, System.Text.Encoding.UTF8, out exception);
        }

        public virtual void SaveToFile(string fileName)
        {
            SaveToFile(fileName, System.Text.Encoding.UTF8);
        }

        public virtual void SaveToFile(string fileName, System.Text.Encoding encoding)
        {
            System.IO.StreamWriter streamWriter = null;
            try
            {
                string xml = this.Serialize(encoding);
                // Passing false overwrites any existing file instead of appending. With
                // Encoding.UTF8 the StreamWriter writes a byte order mark first.
                streamWriter = new System.IO.StreamWriter(fileName, false, encoding);
                // WriteLine adds a line break after the XML.
                streamWriter.WriteLine(xml);
                streamWriter.Close();
            }
            finally
            {
                // Releases the file if WriteLine throws after the file was opened; on success the
                // writer is already closed.
                if (streamWriter != null) streamWriter.Dispose();
            }
        }

        public static bool LoadFromFile(string fileName, System.Text.Encoding encoding, out DaneAutoryzujace obj, out System.Exception exception)
        {
            exception = null;
            obj = default(DaneAutoryzujace);
            try
            {
                obj = LoadFromFile(fileName, encoding);
                return true;
            }
            catch (System.Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        public static bool LoadFromFile(string fileName, out DaneAutoryzujace obj, out System.Exception exception)
        {
            return LoadFromFile(fileName, System.Text.Encoding.UTF8, out obj, out exception);
        }

        public static bool LoadFromFile(string fileName, out DaneAutoryzujace obj)
        {
            System.Exception exception = null;
            return LoadFromFile(fileName, out obj, out exception);
        }

        public static DaneAutoryzujace LoadFromFile(string fileName)
        {
            return LoadFromFile(fileName, System.Text.Encoding.UTF8);
        }

        public static DaneAutoryzujace LoadFromFile(string fileName, System.Text.Encoding encoding)
        {
            System.IO.FileStream file = null;
            System.IO.StreamReader sr = null;
            try
            {
                // FileMode.Open throws if the file is missing; the try-style overloads turn that
                // into a false result.
                file = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                // A byte order mark in the file overrides the given encoding.
                sr = new System.IO.StreamReader(file, encoding);
                string xml = sr.ReadToEnd();
                sr.Close();
                file.Close();
                return Deserialize(xml);
            }
            finally
            {
                // Both are already closed on success; these calls release them when reading
                // throws.
                if (file != null) file.Dispose();
                if (sr != null) sr.Dispose();
            }
        }

        #endregion
    }
}
