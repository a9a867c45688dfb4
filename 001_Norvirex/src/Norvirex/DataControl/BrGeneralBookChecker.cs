/*
 * Adds a case-insensitive type match to the name match of BrStringNameChecker. An item passes only
 * when both its name and the type given at construction agree.
 */
using System;

namespace Norvirex.DataControl
{
    /// <summary>
    /// 名前と種別にてアイテムをチェックするクラス
    /// </summary>
    /// <typeparam name="TITEM">対象のクラス</typeparam>
    public class BrGeneralBookChecker<TITEM> : BrStringNameChecker<TITEM>, IBrFindAllChecker<TITEM>
    {
        private string mType = null;

        public override bool equal(TITEM item2)
        {
            // Items that fail the name test are rejected before the cast to
            // IBrNameBdiType<string>, so the type comparison runs only on name matches.
            if (!base.equal(item2)) return false;

            //種別が同じか？
            return ((IBrNameBdiType<string>)item2).getType().Equals(mType, StringComparison.OrdinalIgnoreCase);
        }

        public BrGeneralBookChecker(string name, string type) : base(name)
        {
            this.mType = type;
        }

    }
}
