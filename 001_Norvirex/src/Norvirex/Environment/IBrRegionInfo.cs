/*
 * Region queries. When callers omit includeJapan, InEastAsia's parameter defaults to true.
 */
using System;

namespace Norvirex.Environment
{
    public interface IBrRegionInfo
    {
        bool InJapan();
        bool InEastAsia(bool includeJapan = true);
    }
}
