namespace GarbeVia.BusinessLayer
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using GarbeVia.BusinessLayer.Model;

    /// <summary>
    /// Set of extension methods for easier management of base tasks.
    /// </summary>
    public static partial class Extensions
    {
        /// <summary>
        /// Returns the position of an entity in the sequence, keyed by its Id through the shared
        /// IndexOf helper.
        /// </summary>
        public static int IndexOfIEntity(this IEnumerable<IEntity> source, IEntity item)
        {
            return IndexOf(source, item, result => result.Id);
        }
        
        /// <summary>
        /// Copies the whole stream to a file from position 0, whatever the current position, so the
        /// stream must be seekable; an existing file at the path is overwritten.
        /// </summary>
        public static void SaveToFile(this Stream sourceStream, string filePath)
        {
            sourceStream.Seek(0, SeekOrigin.Begin);
            FileStream fileStream = new FileStream(filePath, FileMode.Create);
            int bytesRead;
            var buffer = new byte[8192];
            // Copies in 8192-byte chunks until Read returns 0, so no more than one buffer is held
            // in memory at a time.
            while ((bytesRead = sourceStream.Read(buffer, 0, buffer.Length)) != 0)
                fileStream.Write(buffer, 0, bytesRead);

            fileStream.Flush();
            fileStream.Close();
        }

        public static string GetLiteral(this UserControl control, string resourceKey)
        {
            // A missing resource key yields a fixed placeholder text instead of null, so callers
            // can always display the result.
            object literal = control.TryFindResource(resourceKey);
            return (literal == null ? "Literal not found!" : literal.ToString());
        }

        public static string GetLiteral(this string resourceKey)
        {
            object literal = Application.Current.TryFindResource(resourceKey);
            return (literal == null ? "Literal not found!" : literal.ToString());
        }

        /// <summary>
        /// Rewinds and reads the whole stream into one array sized to its Length, so the stream
        /// must be seekable and no longer than int.MaxValue bytes.
        /// </summary>
        public static byte[] ReadStreamIntoArray(this Stream sourceStream)
        {
            sourceStream.Seek(0, SeekOrigin.Begin);
            var ar = new byte[sourceStream.Length];
            sourceStream.Read(ar, 0, (int)sourceStream.Length);
            return ar;
        }

        public static int IndexOfIPrincipal(this IEnumerable<IPrincipal> source, IPrincipal item)
        {
            return IndexOf(source, item, result => result.Id);
        }

        /// <summary>
        /// Returns the position of the first element whose key equals the key of item, or -1 when
        /// there is none.
        /// </summary>
        private static int IndexOf<T, TKey>(IEnumerable<T> source, T item, Func<T, TKey> keySelector)
        {
            TKey key = keySelector(item);
            int index = 0;
            foreach (T element in source)
            {
                if (EqualityComparer<TKey>.Default.Equals(keySelector(element), key))
                    return index;
                index++;
            }
            return -1;
        }

        /// <summary>
        /// Converts degrees to radians, e.g. 30 degrees gives about 0.5236.
        /// </summary>
        public static double DegToRad(this double degrees)
        {
            return degrees * (Math.PI / 180d);
        }

        /// <summary>
        /// Elements from the specified sequence that are compatible with the target type are yielded.
        /// </summary>
        /// <typeparam name="T">The type to yield elements for.</typeparam>
        /// <param name="source">The sequence to filter.</param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="source"/> is <c>null</c>.
        /// </exception>
        public static List<T> SafeCast<T>(this IEnumerable source)
        {            
            // Elements that are not of type T are dropped silently instead of throwing, so the
            // result can be shorter than the source.
            List<T> list = new List<T>();

            list.AddRange(source.OfType<T>());

            return list;
        }
    }
}
