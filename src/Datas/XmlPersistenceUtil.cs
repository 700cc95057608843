/*
 * Saves and loads objects as XML files in UTF-8 without a byte-order mark through XmlSerializer.
 * Exceptions go to ExceptionUtil.getMessage, whose result is discarded, so callers see only false
 * or default(T).
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace TorneVel.QR.Datas
{
    static class XmlPersistenceUtil
    {
        /// <summary>
        /// obj is serialized as type T; the false argument makes the writer overwrite any existing
        /// file.
        /// </summary>
        public static Boolean save<T>(String file_path, object obj)
        {
            try
            {
                var serializer = new XmlSerializer(typeof(T));
                // A missing target folder makes the writer throw, which ends in false.
                using (var sw = new StreamWriter(file_path, false, new UTF8Encoding(false)))
                {
                    serializer.Serialize(sw, obj);
                }
                return true;
            }
            catch (Exception e)
            {
                TorneVel.QR.Common.ExceptionUtil.getMessage(file_path, e);
            }
            return false;
        }

        public static T load<T>(String file_path)
        {
            try
            {
                // A missing file gives default(T), the same as a read or parse failure, so callers
                // cannot tell these apart.
                if (!Common.FileUtil.exist(file_path))
                {
                    return default(T);
                }
                var serializer = new XmlSerializer(typeof(T));
                using (var sr = new StreamReader(file_path, new UTF8Encoding(false)))
                {
                    return (T)serializer.Deserialize(sr);
                }
            }
            catch (Exception e)
            {
                Common.ExceptionUtil.getMessage(file_path, e);
            }
            return default(T);
        }
    }
}
