/*
 * Matches list items by name for BrUtility.findAll: an item passes only if it implements
 * IStringName and its name equals the stored one, ignoring case.
 */
using System;

namespace Norvirex.DataControl
{
    /// <summary>
    ///     stringNameChecker
    /// </summary>
    public class BrStringNameChecker<T>:IBrFindAllChecker<T>
    {
        private string mName;

        /// <summary>
        /// check 
        /// </summary>
        /// <param name="item2"></param>
        /// <returns></returns>
        public virtual bool equal(T item2)
        {
            if(item2 == null)
            {
                return false;
            }
            if(! (item2 is IStringName))
            {
                return false;
            }
            string itemName = ((IStringName)item2).getNameString();
            // A null item name never matches. For example, "psf:MaxValue" matches "PSF:MAXVALUE".
            return (itemName != null) && itemName.Equals(mName,StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="name"></param>
        public BrStringNameChecker(string name)
        {
            // Rejecting null here lets equal compare without checking mName.
            if(name == null)
            {
                throw new ArgumentNullException("args name = null");
            }
            mName = name;
        }
    }
}
