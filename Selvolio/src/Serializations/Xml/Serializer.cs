/*
 * Reads and writes objects as XML files with XmlSerializer, keeping one serializer per type in a
 * static Hashtable so later calls reuse it. LoadObject and SaveObject both get their serializer
 * through the generic GetSerializer, which passes typeof(T) to the Type overload. That overload
 * builds the serializer under a lock the first time a type is asked for.
 */
namespace Selvolio.Serializations.Xml
{
    using System;
    using System.IO;
    using System.Text;
    using System.Xml.Serialization;
    using System.Collections;

    /// <summary>
    /// XML 格式的对象序列化.
    /// </summary>
    public sealed class Serializer
    {
        /// <summary>
        /// xml 序列化器
        /// </summary>
        private static Hashtable _serializer;

        /// <summary>
        /// 静态构造函数.
        /// </summary>
        static Serializer()
        {
            // Starts empty and is filled one type at a time on first use.
            _serializer = new Hashtable();
        }

        /// <summary>
        /// 从 XML 格式化文件中加载对象
        /// </summary>
        /// <typeparam name="T">将要加载的对象的清单类型</typeparam>
        /// <param name="file">要加载的对象文件</param>
        /// <returns>返回
        ///        <typeparamref name="T"/>
        /// </returns>
        public static T LoadObject<T>(string file)
            where T : class
        {
            T t = null;

            // A missing file gives null instead of an exception.
            if (File.Exists(file))
            {
                try
                {
                    using (StreamReader reader = new StreamReader(file))
                    {
                        // The "as" cast gives null if the XML yields an object that is not a T.
                        t = GetSerializer<T>().Deserialize(reader) as T;
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
            }

            return t;
        }

        /// <summary>
        /// 将对象以 XML 格式化文件方式保存
        /// </summary>
        /// <typeparam name="T">对象的清单类型</typeparam>
        /// <param name="file">格式化文件的存储路径</param>
        /// <param name="item">将要保存的对象</param>
        public static void SaveObject<T>(string file, T item) 
            where T : class
        {
            try
            {
                // Passing false overwrites any existing file rather than appending, and the text
                // is written as UTF-8.
                using (StreamWriter writer = new StreamWriter(file, false, Encoding.UTF8))
                {
                    GetSerializer<T>().Serialize(writer, item);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 获得 XML 序列化容器中指定的序列化器
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private static XmlSerializer GetSerializer(Type type)
        {
            lock (_serializer)
            {
                // The check and the add share one lock, so two threads cannot both add the same
                // type, since Hashtable.Add throws on a duplicate key.
                if (!_serializer.Contains(type))
                {
                    _serializer.Add(type, new XmlSerializer(type));
                }
            }

            return _serializer[type] as XmlSerializer;
        }

        /// <summary>
        /// 获得序列化器
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        private static XmlSerializer GetSerializer<T>()
        {
            return GetSerializer(typeof(T));
        }
    }
}
