/*
 * Orders FileInfo objects oldest first by last write time; any non-FileInfo argument makes the
 * cast throw.
 */
using System;
using System.Collections;
using System.IO;
namespace Elsazo.CF
{
    class CompareFileInfo : IComparer
    {
        public int Compare(object x, object y)
        {
            FileInfo fx = (FileInfo)x;
            FileInfo fy = (FileInfo)y;

            return DateTime.Compare(fx.LastWriteTime, fy.LastWriteTime);
        }
    }
}
