#region namespaces
using System;
using System.Collections;
using System.IO;
#endregion

namespace JALTETRA.WAR.DAL
{
    /// <summary>
    /// Orders FileInfo items by creation time, earliest first, for Array.Sort.
    /// </summary>
    public class CompareFileByDate : IComparer
    {
        #region methods
        /// <summary>
        /// To compare two files by their creation time.
        /// </summary>
        /// <param name="pobjFirst"></param>
        /// <param name="pobjSecond"></param>
        /// <returns></returns>
        int IComparer.Compare(object pobjFirst, object pobjSecond)
        {
            // Both arguments must be FileInfo objects, or the cast throws InvalidCastException.
            FileInfo firstFile = (FileInfo)pobjFirst;
            FileInfo secondFile = (FileInfo)pobjSecond;
            return DateTime.Compare(firstFile.CreationTime, secondFile.CreationTime);
        }
        #endregion
    }
}
