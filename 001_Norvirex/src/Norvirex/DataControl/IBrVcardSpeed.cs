using System.Collections.Generic;

namespace Norvirex.DataControl
{
    /// <summary>
    /// idx1 and index1 are taken as they stand.
    /// </summary>
    public interface IBrVcardSpeed<T> : IBrVcardBase<T>
    {
        /// <summary>
        /// Returns contact inforamtion object.
        /// </summary>
        BrContactInfoBase getContactInfo(int idx1);
        /// <summary>
        /// Get contact information by contact id. This is a flat parse method to simple cases such as group vcards.
        /// </summary>
        BrContactInfoBase getContactInfoByContactId(BrBaMember.BrContactId cid, BrContactInfoBase defaultValue);
        /// <summary>
        /// Sets contact information.
        /// </summary>
        T setContactInfo(int index1, BrContactInfoBase newInfo);
        /// <summary>
        /// Returns all contact information that specific kind on the list.
        /// </summary>
        List<TypeCInfo> getContactInfoList<TypeCInfo>(TypeCInfo filterClass) where TypeCInfo : BrContactInfoBase;
        /// <summary>
        /// Sets all of contact information.
        /// </summary>
        IBrVcardSpeed<T> setContactInfoList(List<BrContactInfoBase> list);
        /// <summary>
        /// Add specific kind of contact information to the list.
        /// </summary>
        IBrVcardSpeed<T> addContactInfoList(List<BrContactInfoBase> list);

        /// <summary>
        /// Get Telephone List.
        /// </summary>
        List<BrTel> getTel();
        /// <summary>
        /// Set Telephone List.
        /// </summary>
        T setTel(List<BrTel> newList);
        /// <summary>
        /// Get Email List.
        /// </summary>
        List<BrEmail> getEmail();
        /// <summary>
        /// Set Email List.
        /// </summary>
        T setEmail(List<BrEmail> newList);
    }
}
