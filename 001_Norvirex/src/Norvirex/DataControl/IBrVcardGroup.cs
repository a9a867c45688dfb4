/*
 * Adds a group's linked address and member list to the base vCard contract. The getters take a
 * caller-supplied default, and the setters return T.
 */
using System.Collections.Generic;

namespace Norvirex.DataControl
{
    public interface IBrVcardGroup<T> : IBrVcardBase<T>
    {
        BrGroupLinkedAddress getGroupLinkedAddress(BrGroupLinkedAddress defaultGLA);
        T setGroupLinkedAddress(BrGroupLinkedAddress gla);
        List<BrBaMember> getGroupMembers(List<BrBaMember> defaultMemberList);
        T setGroupMembers(List<BrBaMember> newMemberList);
    }
}
